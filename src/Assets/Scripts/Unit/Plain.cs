/*
 * Flight-path coroutines for aircraft units: each one moves the plane along its own forward axis
 * by Speed * Time.deltaTime per frame and counts the inherited MoveDistance down to decide when to
 * fire, turn or deactivate. Fighter and Stukaco fly at the origin and then bend away upward.
 * Bummer and AirDrop fly straight and act after a fixed run, Cargo drops one pooled ParaBox, and
 * BossBummer repeats scripted passes forever. Subclasses start these coroutines by their string
 * names.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
public class Plain : Unit
{
	/// <summary>
	/// Cargo sets this after its box is released so the drop happens only once, and clears it when
	/// the flight ends so a reused plane drops again.
	/// </summary>
	public bool IsFuntionActive = false;
	IEnumerator Fighter()
	{
		// The approach length is the distance to the origin minus 15, so the plane stops closing
		// in about 15 units short; from (30,10,-30) that is about 43.6 - 15 = 28.6 units.
		MoveDistance = transform.position.magnitude - 15;
		Vector3 dirToTarget = new Vector3 (0, 50, 0) - transform.position;
		dirToTarget.Normalize ();

		yield return null;
		for(int i=0;i<guns.Length;++i)
		{
			guns[i].StateFire =true;
			guns[i].SoundName1 = "So_Pt_Mg_Atk_001";
		}
		while(true)
		{
			float MoveStep = Speed * Time.deltaTime;
			transform.Translate(0, 0, MoveStep,Space.Self);
			MoveDistance -= MoveStep;
			if(MoveDistance < 0)
			{
				// Angle in degrees between the current heading and the climb direction; the dot
				// product is clamped because rounding can push it just outside [-1,1], where Acos
				// returns NaN.
				float distAngleToTarget = Mathf.Acos(Mathf.Clamp(Vector3.Dot(transform.forward, dirToTarget),-1f,1f)) * Mathf.Rad2Deg;
				if (distAngleToTarget > 1e-09f)
				{			
					float rotDelta = 90f;
					rotDelta *= Time.deltaTime;
					// This is the share of the remaining angle that this frame's
					// 90-degree-per-second turn covers; at 60 fps with 30 degrees left it is 1.5 /
					// 30 = 0.05, and at 1 or more the heading snaps to the target instead of
					// overshooting.
					float factor = rotDelta / distAngleToTarget;
					
					if (factor >= 1.0f)
					{
						transform.forward = dirToTarget;
					}
					else
					{
						Vector3 newForward = Vector3.Slerp(transform.forward, dirToTarget, factor);
						transform.forward = newForward;
					}
				}
			}
			else
			{
				this.transform.LookAt(Vector3.zero);
			}
			if(MoveDistance < 0)
			{
				for(int i=0;i<guns.Length;++i)
				{
					guns[i].StateFire =false;
				}
			}
			// Deactivating the object also ends this coroutine, so the endless loop stops 50 units
			// after the turn begins.
			if(MoveDistance<-50)
				gameObject.SetActive(false);
			yield return null;
		}
	}
	IEnumerator Stukaco()
	{
		// Works like Fighter, but it ends 6 units short, climbs toward a point 100 above the
		// origin and turns at 360 degrees per second.
		MoveDistance = transform.position.magnitude - 6;
		Vector3 dirToTarget = new Vector3 (0, 100, 0) - transform.position;
		dirToTarget.Normalize ();
		
		yield return null;
		while(true)
		{
			float MoveStep = Speed * Time.deltaTime;
			transform.Translate(0, 0, MoveStep,Space.Self);
			MoveDistance -= MoveStep;
			if(MoveDistance < 0)
			{
				float distAngleToTarget = Mathf.Acos(Mathf.Clamp(Vector3.Dot(transform.forward, dirToTarget),-1f,1f)) * Mathf.Rad2Deg;
				if (distAngleToTarget > 1e-09f)
				{			
					float rotDelta = 360f;
					rotDelta *= Time.deltaTime;
					float factor = rotDelta / distAngleToTarget;
					
					if (factor >= 1.0f)
					{
						transform.forward = dirToTarget;
					}
					else
					{
						Vector3 newForward = Vector3.Slerp(transform.forward, dirToTarget, factor);
						transform.forward = newForward;
					}
				}
			}
			else
			{
				transform.LookAt(Vector3.zero);
			}
			// The guns fire every frame only in the last 5 units before the turn, for example from
			// MoveDistance 4.9 down to just above 0.
			if(MoveDistance < 5 && MoveDistance>0 )
			{
				for(int i=0;i<guns.Length;++i)
					guns[i].Fire();
			}

			if(MoveDistance<-50)
				break;
			yield return null;
		}
		gameObject.SetActive(false);
	}
	IEnumerator Bummer()
	{
		MoveDistance = 20;
		while(true)
		{
			transform.Translate(0, 0, Speed * Time.deltaTime);
			MoveDistance -= Speed*Time.deltaTime;
			if(MoveDistance < 0)
			{
				for(int i=0;i<guns.Length;++i)
					guns[i].Fire();
				
			}
			if(MoveDistance<-35)
				gameObject.SetActive(false);
			yield return null;
		}
	}
	IEnumerator AirDrop()
	{
		MoveDistance = 15;
		// Speed is forced to 20 here, and TropIndex caps the plane at 4 drops.
		Speed = 20.0f;
		int TropIndex = 4;
		while(true)
		{
			transform.Translate(0, 0, Speed * Time.deltaTime);
			MoveDistance -= Speed*Time.deltaTime;
			// The first drop comes after 15 units, and then the reset to 5 spaces later drops 5
			// units apart; at speed 20 they fall at about 0.75, 1.0, 1.25 and 1.5 seconds.
			if(MoveDistance < 0 && TropIndex>0)
			{
				string Spawnname = Manager_CSV.Instance.CSVParser_UnitInfo._DataMap[UnitInfo.IndexID].Unit_IndexID;
				// Each drop spawns one unit per child SpawnGizmo, so the number of gizmo children
				// sets the troops per drop.
				SpawnGizmo[] Point = GetComponentsInChildren<SpawnGizmo>();
				for(int i=0; i <Point.Length;++i)
				{
					Manager_Instance.Instance.spawninfo.SpawnList(Spawnname, -1, Point[i].gameObject, true);
				}
				MoveDistance = 5;
				--TropIndex;
			}
			if(transform.position.z < -10)
				gameObject.SetActive(false);
			yield return null;
		}
	}
	IEnumerator Cargo()
	{
		MoveDistance = 80;
		while(true)
		{
			transform.Translate(0, 0, Speed * Time.deltaTime);
			MoveDistance -= Speed*Time.deltaTime;
			// The box is released once 30 of the 80 units have been flown, when MoveDistance falls
			// below 50.
			if(MoveDistance < 50 && IsFuntionActive == false)
			{
				// The shared static ParaBox.InstancCount indexes the pool and advances only on the
				// last access, so one box is enabled, placed, rotated and given this unit's drop
				// group, and the next drop takes the next box.
				Manager_Instance.Instance.GetList("ParaBox")[ParaBox.InstancCount].gameObject.SetActive (true);
				Manager_Instance.Instance.GetList("ParaBox")[ParaBox.InstancCount].transform.position = transform.position;
				Manager_Instance.Instance.GetList("ParaBox")[ParaBox.InstancCount].transform.rotation = transform.rotation;
				Manager_Instance.Instance.GetList("ParaBox")[ParaBox.InstancCount++].GetComponent<ParaBox>().DropTableString = UnitInfo.DropGroup_IndexID;
				IsFuntionActive =true;
			}
			if(MoveDistance<0)
			{
				IsFuntionActive = false;
				gameObject.SetActive(false);
			}
			yield return null;
		}
	}
	IEnumerator BossBummer()
	{
		// Each cycle teleports the plane through six passes: a straight run from (0,10,53) heading
		// toward -z, dives from (30,10,-30) and (-30,10,-30), then straight runs from (0,10,-40),
		// (-30,10,30) and (30,10,30).
		while(true)
		{
			transform.position = new Vector3(0,10,53);
			transform.rotation = Quaternion.Euler(0,180,0);
			MoveDistance = 20;
			while(true)
			{
				transform.Translate(0, 0, Speed * Time.deltaTime);
				MoveDistance -= Speed*Time.deltaTime;
				if(MoveDistance < 0)
				{
					for(int i=0;i<guns.Length;++i)
					{
						// Only guns that carry a Turret_Bome component fire during the boss
						// passes.
						if(guns[i].GetComponent<Turret_Bome>())
							guns[i].Fire();
					}
					
				}
				yield return null;
				if(MoveDistance<-40)
					break;
			}

			transform.position = new Vector3(30,10,-30);
			// The dive length from this start is about 43.6 - 4 = 39.6 units.
			MoveDistance = transform.position.magnitude - 4;
			Vector3 dirToTarget = new Vector3 (0, 100, 0) - transform.position;
			dirToTarget.Normalize ();
			
			yield return null;
			while(true)
			{
				float MoveStep = Speed * Time.deltaTime;
				transform.Translate(0, 0, MoveStep,Space.Self);
				MoveDistance -= MoveStep;
				if(MoveDistance < 0)
				{
					float distAngleToTarget = Mathf.Acos(Mathf.Clamp(Vector3.Dot(transform.forward, dirToTarget),-1f,1f)) * Mathf.Rad2Deg;
					if (distAngleToTarget > 1e-09f)
					{			
						float rotDelta = 360f;
						rotDelta *= Time.deltaTime;
						float factor = rotDelta / distAngleToTarget;
						
						if (factor >= 1.0f)
						{
							transform.forward = dirToTarget;
						}
						else
						{
							Vector3 newForward = Vector3.Slerp(transform.forward, dirToTarget, factor);
							transform.forward = newForward;
						}
					}
				}
				else
				{
					transform.LookAt(Vector3.zero);
				}

				if(MoveDistance < 5 && MoveDistance>0 )
				{
					for(int i=0;i<guns.Length;++i)
					{
						if(guns[i].GetComponent<Turret_Bome>())
							guns[i].Fire();
					}
				}
				
				if(MoveDistance<-50)
					break;
				yield return null;
			}

			transform.position = new Vector3(-30,10,-30);
			MoveDistance = transform.position.magnitude - 4;
			dirToTarget = new Vector3 (0, 100, 0) - transform.position;
			dirToTarget.Normalize ();
			
			yield return null;
			while(true)
			{
				float MoveStep = Speed * Time.deltaTime;
				transform.Translate(0, 0, MoveStep,Space.Self);
				MoveDistance -= MoveStep;
				if(MoveDistance < 0)
				{
					float distAngleToTarget = Mathf.Acos(Mathf.Clamp(Vector3.Dot(transform.forward, dirToTarget),-1f,1f)) * Mathf.Rad2Deg;
					if (distAngleToTarget > 1e-09f)
					{			
						float rotDelta = 360f;
						rotDelta *= Time.deltaTime;
						float factor = rotDelta / distAngleToTarget;
						
						if (factor >= 1.0f)
						{
							transform.forward = dirToTarget;
						}
						else
						{
							Vector3 newForward = Vector3.Slerp(transform.forward, dirToTarget, factor);
							transform.forward = newForward;
						}
					}
				}
				else
				{
					transform.LookAt(Vector3.zero);
				}
				
				if(MoveDistance < 5 && MoveDistance>0 )
				{
					for(int i=0;i<guns.Length;++i)
					{
						if(guns[i].GetComponent<Turret_Bome>())
							guns[i].Fire();
					}
				}
				
				if(MoveDistance<-50)
					break;
				yield return null;
			}

			transform.position = new Vector3(0,10,-40);
			transform.rotation = Quaternion.Euler(0,0,0);
			MoveDistance = 20;
			while(true)
			{
				transform.Translate(0, 0, Speed * Time.deltaTime);
				MoveDistance -= Speed*Time.deltaTime;
				if(MoveDistance < 0)
				{
					for(int i=0;i<guns.Length;++i)
					{
						if(guns[i].GetComponent<Turret_Bome>())
							guns[i].Fire();
					}
				}
				yield return null;
				if(MoveDistance<-70)
					break;
			}

			transform.position =new Vector3(-30,10,30);
			transform.rotation = Quaternion.Euler(0,135,0);
			MoveDistance = 20;
			while(true)
			{
				transform.Translate(0, 0, Speed * Time.deltaTime);
				MoveDistance -= Speed*Time.deltaTime;
				if(MoveDistance < 0)
				{
					for(int i=0;i<guns.Length;++i)
					{
						if(guns[i].GetComponent<Turret_Bome>())
							guns[i].Fire();
					}
				}
				yield return null;
				if(MoveDistance<-70)
					break;
			}

			transform.position = new Vector3(30,10,30);
			transform.rotation = Quaternion.Euler(0,225,0);
			MoveDistance = 20;
			while(true)
			{
				transform.Translate(0, 0, Speed * Time.deltaTime);
				MoveDistance -= Speed*Time.deltaTime;
				if(MoveDistance < 0)
				{
					for(int i=0;i<guns.Length;++i)
					{
						if(guns[i].GetComponent<Turret_Bome>())
							guns[i].Fire();
					}
				}
				yield return null;
				if(MoveDistance<-70)
					break;
			}
		}
	}
}
