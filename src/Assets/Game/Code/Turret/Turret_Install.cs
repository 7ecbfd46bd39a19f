using UnityEngine;

public class Turret_Install : MonoBehaviour
{

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        //나타나기
        if (transform.parent.GetComponent<Soldier>().Install)
        {
            // Looks up this soldier's row by IndexID and spawns its Unit_IndexID under this
            // object.
            string indexID = Manager_CSV.Instance.CSVParser_UnitInfo._DataMap[transform.parent.GetComponent<Soldier>().UnitInfo.IndexID].Unit_IndexID;
            Manager_Instance.Instance.spawninfo.SpawnList(indexID, -1, this.gameObject, false);

            // Cleared so the spawn happens once each time Install is set, not every frame.
            transform.parent.GetComponent<Soldier>().Install = false;
        }
        
    }
}
