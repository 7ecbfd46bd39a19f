/*
 * Turns an object toward the nearest live unit with the opposing tag, by at most rotSpeed degrees
 * per second, and eases it back to its parent's forward when no live target exists. Update calls
 * FindTarget only when the current target is missing or dead. FindTarget takes the opposing list
 * from Manager_Instance and keeps the closest live entry by squared distance. Awake replaces the
 * shared static unitList with a new empty list on every instance.
 */
using UnityEngine;
using System.Collections.Generic;

public class Homming : MonoBehaviour {

	public string targetTag;
	public GameObject targetobject = null;

	public float rotSpeed = 180f;

	private Vector3 dirToTarget;
	private float shotRange = 100f;

	public static List<Objects> unitList = null;

	public bool AntiAir = false;
	/// <summary>
	/// Candidates are ordered by distRange alone, ascending; distAngle plays no part.
	/// </summary>
	public struct TargetInfo : System.IComparable<TargetInfo>{
		public GameObject target;
		public float distAngle;
		public float distRange;

		public TargetInfo(GameObject target, float distAngle, float distRange)
		{
			this.target = target;
			this.distAngle = distAngle;
			this.distRange = distRange;
		}

		public int CompareTo(TargetInfo other){
			if(this.distRange < other.distRange)
				return -1;
			else if(this.distRange > other.distRange)
				return 1;
			return 0;
		}
	}
	void Awake(){
		unitList = new List<Objects> ();

	}

	void Start ()
	{
		

		SetTargetTag();
	}

	public void SetTargetTag()
	{
		//체크
		if(transform.gameObject.tag.CompareTo("Ally") == 0)
		{
			targetTag = "Enemy";
		}
		else
		{
			targetTag = "Ally";
		}
	}




	void Update ()
	{

		//타겟이 있을 경우
		if (targetobject != null) {
			dirToTarget = targetobject.transform.position - transform.position;
		}

		//타겟이 없을 경우 좌,우 0도로 돌아간다.
		if (targetobject == null || !targetobject.GetComponent<Unit> ().UnitInfo.IsLive) { 
			FindTarget ();

			if (targetobject == null || !targetobject.GetComponent<Unit> ().UnitInfo.IsLive) {

				// The dot product is clamped into Acos's domain so rounding just past ±1 cannot
				// yield NaN.
				float angle = Mathf.Acos(Mathf.Clamp(Vector3.Dot(transform.forward, transform.parent.forward), -1, 1)) * Mathf.Rad2Deg;
				float RotationSpeed = rotSpeed * Time.deltaTime;
				// This is the fraction of the remaining gap to close this frame. For example,
				// rotSpeed 180, deltaTime 0.02 and a 45° gap give t = 3.6/45 = 0.08. A gap of 0
				// makes t infinite, which also takes the snap branch.
				float t = RotationSpeed / angle;

				if (t >= 1.0f)
				{
					transform.forward = transform.parent.forward;

				}
				else
				{
					Vector3 targetDir = Vector3.Slerp(transform.forward, transform.parent.forward, t);
					transform.forward = targetDir;
				}
				// Returning here means the tracking turn below only runs with a live target.
				return;

			}
			dirToTarget = targetobject.transform.position - transform.position;
		}



		dirToTarget.Normalize();
		


		float angle2 = Mathf.Acos(Mathf.Clamp(Vector3.Dot(transform.forward, dirToTarget), -1, 1)) * Mathf.Rad2Deg;
			

		// The turn is skipped when already aligned, which also keeps t2 from dividing by zero.
		if (angle2 > 0.0000000001f) {
			
			float rotationSpeed = rotSpeed * Time.deltaTime;
			float t2 = rotationSpeed / angle2;


			if (t2 >= 1.0f) {
				transform.forward = dirToTarget;


			} 
			else 
			{
				Vector3 targetDir = Vector3.Slerp (transform.forward, dirToTarget, t2);
				transform.forward = targetDir;
			}
		}

	}
	


	public void FindTarget()
	{
		List<Objects> objectList = Manager_Instance.Instance.GetList (targetTag);

		if (objectList != null) {

			int objectCount = objectList.Count;

			if (objectCount > 0) {

				int i =0;
				targetobject = null;

				// The first live entry becomes the starting best. If no entry is live,
				// targetobject stays null and the method returns.
				while (true) {

					if (objectList.Count <= i) {
						return;
					}


					if (objectList [i].GetComponent<Unit> ().UnitInfo.IsLive) {
						targetobject = objectList [i].gameObject;
						break;
					}
					i++;
				}


				// Squared lengths order the same as true distances, so no square root is needed.
				// Dead entries are skipped.
				for (int j = 1; j < objectCount; j++) {
					if (objectList [j].GetComponent<Unit> ().UnitInfo.IsLive == false)
						continue;

					if ((targetobject.transform.position - transform.position).sqrMagnitude >
					    (objectList [j].transform.position - transform.position).sqrMagnitude) {
						targetobject = objectList [j].gameObject;
					}
				}


			}

		}
			
	}





}
