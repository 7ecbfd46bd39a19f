/*
 * Shows one of three movement effects chosen by the current stage's map row. Update polls
 * StageScroll.StageIndex and, only when it changes to a positive value, looks up key "Map_" +
 * three-digit index + "001" (stage 7 gives "Map_007001") and activates the effect its Move_Effect
 * names.
 */
using UnityEngine;

public class MoveEffect : MonoBehaviour
{
	public GameObject Effect1;
	public GameObject Effect2;
	public GameObject Effect3;
	
	private int NowStage = 0;
	
	void Awake()
    {
	}
	
	void MoveEffectSet ( int EffectNumber )
	{
		 Effect1.gameObject.SetActive(false);
		 Effect2.gameObject.SetActive(false);
		 Effect3.gameObject.SetActive(false);
	   
        // All three are switched off first, so a value other than 1, 2 or 3 leaves none active.
        switch (EffectNumber)
	    {		 
		case 1:
            Effect1.gameObject.SetActive(true);
			break;
		case 2:
            Effect2.gameObject.SetActive(true);
			break;
		case 3:
            Effect3.gameObject.SetActive(true);
			break;
		default : break;
        }
			
	}
	
	
	// Update is called once per frame
	void Update ()
	{
		if( NowStage != StageScroll.StageIndex && StageScroll.StageIndex > 0 )
		{
			MoveEffectSet(Manager_CSV.Instance.CSVParser_Map_TB._DataMap["Map_" +  StageScroll.StageIndex.ToString("000") + "001"].Move_Effect	);
			NowStage = StageScroll.StageIndex;
		}
		
		
	}
}
