/*
 * Takes one spawn request and turns it into an active pooled unit. It can instead spawn a fixed
 * substitute unit, either because RabbitActive is set or because a percentage roll against
 * GirlFriendProbability succeeds. Otherwise it looks up the requested type's UnitType and takes a
 * slot from EnemyList, AllyList or ObjectList, using a per-type static counter as the index. Each
 * slot is named, activated, set up with UnitSCVSet and placed with SpawnLinetransform.
 * GirlFriendProbability and Bossinfo are fields that persist across calls: the first is reset or
 * raised to a power on every call outside the RabbitActive path, and the second can open the boss
 * prologue popup at the end.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;



public partial class SpawnInfo : MonoBehaviour
{

    /// <summary>
    /// Type is the key into the unit info table. SpawnLine and ParentObject are passed unchanged to
    /// SpawnLinetransform. IsAirDrop blocks the substitute roll, and it turns on the parachute
    /// object for only two UnitType cases ("inf_Soldier" and "Arm_Panzer1"). Nothing is returned;
    /// all results are side effects on pooled objects and fields.
    /// </summary>
    public void SpawnList(string Type, int SpawnLine, GameObject ParentObject = null, bool IsAirDrop = false)
    {

        // With RabbitActive set, every call spawns the substitute with no roll and no type checks.
        // GirlFriendProbability is left unchanged on this path, unlike the other two branches.
        if (RabbitActive)
        {
            // The substitute uses the EnemyList slot at Soldier_Girl.UnitCount, the same counter
            // as the "Obj_Girl" case below, so both paths consume one shared run of slots.
            unitindexname = "Un_Ob_01_006";
            EnemyList[(Soldier_Girl.UnitCount)].GetComponent<Unit>().UnitInstanceName = "Un_Ob_01_006";
            EnemyList[(Soldier_Girl.UnitCount)].gameObject.SetActive(true);
            // UnitSCVSet runs after the instance name is assigned and the object is activated, so
            // it sees the substitute key rather than the requested type.
            EnemyList[(Soldier_Girl.UnitCount)].GetComponent<Unit>().UnitSCVSet();
            // The post-increment reads the index before advancing it. The slot placed here is
            // therefore the one just configured, and the next substitute takes the following slot.
            SpawnLinetransform(EnemyList[(Soldier_Girl.UnitCount++)].gameObject, SpawnLine, ParentObject);
            // The sound coroutine receives the requested Type, not the substitute key.
            StartCoroutine(SoundTimeControl(Type));
        }
        else if (Random.Range(0, 100) < GirlFriendProbability && !(IsAirDrop)
            && Manager_CSV.Instance.CSVParser_UnitInfo._DataMap[Type].ArmyType != "Boss" && Manager_CSV.Instance.CSVParser_UnitInfo._DataMap[Type].ArmyType != "AirForce" && Manager_CSV.Instance.CSVParser_UnitInfo._DataMap[Type].ArmyType != "Weapon")
        {
            // The condition above uses the int overload of Random.Range, which returns 0 to 99, so
            // the roll passes with a chance of GirlFriendProbability percent. For example, with 5,
            // results 0 to 4 pass, which is 5 in 100. Because && short-circuits, the three
            // ArmyType lookups run only after the roll passes and IsAirDrop is false. Boss,
            // AirForce and Weapon units are never replaced.
            unitindexname = "Un_Ob_01_006";
            EnemyList[(Soldier_Girl.UnitCount)].GetComponent<Unit>().UnitInstanceName = "Un_Ob_01_006";
            EnemyList[(Soldier_Girl.UnitCount)].gameObject.SetActive(true);
            EnemyList[(Soldier_Girl.UnitCount)].GetComponent<Unit>().UnitSCVSet();
            // Same placement and post-increment as the RabbitActive path, which advances
            // Soldier_Girl.UnitCount.
            SpawnLinetransform(EnemyList[(Soldier_Girl.UnitCount++)].gameObject, SpawnLine, ParentObject);

            // After a substitution, the probability is reset to the table Rate times 0.1, so a
            // Rate of 50 gives 5, a 5 in 100 chance on the next roll. A StageIndex outside 1 to 3
            // matches no case and leaves the value unchanged.
            switch (StageIndex)
            {
                case 1:
                    // Row choice is stage plus three times the difficulty position. Stage 1 uses
                    // rows 00001, 00004 and 00007 for easy, normal and any other difficulty;
                    // stages 2 and 3 shift each row by one and two.
                    switch (Manager_PlayerPrefs.Instance.Difficulty)
                    {
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                            GirlFriendProbability = Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00001"].Rate * 0.1f;
                            break;
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                            GirlFriendProbability = Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00004"].Rate * 0.1f;
                            break;
                        // Every difficulty other than easy and normal falls into this default and
                        // uses the third row for the stage.
                        default:
                            GirlFriendProbability = Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00007"].Rate * 0.1f;
                            break;
                    }
                    break;

                case 2:
                    switch (Manager_PlayerPrefs.Instance.Difficulty)
                    {
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                            GirlFriendProbability = Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00002"].Rate * 0.1f;
                            break;
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                            GirlFriendProbability = Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00005"].Rate * 0.1f;
                            break;
                        default:
                            GirlFriendProbability = Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00008"].Rate * 0.1f;
                            break;
                    }
                    break;

                case 3:
                    switch (Manager_PlayerPrefs.Instance.Difficulty)
                    {
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                            GirlFriendProbability = Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00003"].Rate * 0.1f;
                            break;
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                            GirlFriendProbability = Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00006"].Rate * 0.1f;
                            break;
                        default:
                            GirlFriendProbability = Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00009"].Rate * 0.1f;
                            break;
                    }
                    break;
            }
            // Started only after the probability reset; the coroutine again receives the requested
            // Type.
            StartCoroutine(SoundTimeControl(Type));
        }
        else
        {
            // Here unitindexname keeps the requested type, whereas both substitute paths store the
            // fixed substitute key.
            unitindexname = Type;

            // Each spawn that is not substituted raises the probability to the power Variable
            // times 0.0001, using the same row layout as the reset above. For example, 5 with a
            // Variable of 12000 gives an exponent of 1.2 and about 6.90. The next plain spawn
            // compounds from that value, because only a substitution resets it.
            switch (StageIndex)
            {
                case 1:
                    switch (Manager_PlayerPrefs.Instance.Difficulty)
                    {
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                            // For values above 1, an exponent above 1 raises the probability and
                            // an exponent below 1 lowers it. With a positive exponent, 0 stays 0
                            // and 1 stays 1, so the roll can then never pass or stays at 1 in 100.
                            GirlFriendProbability = Mathf.Pow(GirlFriendProbability, Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00001"].Variable * 0.0001f);
                            break;
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                            GirlFriendProbability = Mathf.Pow(GirlFriendProbability, Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00004"].Variable * 0.0001f);
                            break;
                        default:
                            GirlFriendProbability = Mathf.Pow(GirlFriendProbability, Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00007"].Variable * 0.0001f);
                            break;
                    }
                    break;

                case 2:
                    switch (Manager_PlayerPrefs.Instance.Difficulty)
                    {
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                            GirlFriendProbability = Mathf.Pow(GirlFriendProbability, Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00002"].Variable * 0.0001f);
                            break;
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                            GirlFriendProbability = Mathf.Pow(GirlFriendProbability, Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00005"].Variable * 0.0001f);
                            break;
                        default:
                            GirlFriendProbability = Mathf.Pow(GirlFriendProbability, Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00008"].Variable * 0.0001f);
                            break;
                    }
                    break;

                case 3:
                    switch (Manager_PlayerPrefs.Instance.Difficulty)
                    {
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                            GirlFriendProbability = Mathf.Pow(GirlFriendProbability, Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00003"].Variable * 0.0001f);
                            break;
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                            GirlFriendProbability = Mathf.Pow(GirlFriendProbability, Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00006"].Variable * 0.0001f);
                            break;
                        default:
                            GirlFriendProbability = Mathf.Pow(GirlFriendProbability, Manager_CSV.Instance.CSVParser_GirlRate_TB._DataMap["GirlRate_00009"].Variable * 0.0001f);
                            break;
                    }
                    break;
            }

            // Dispatch uses the UnitType column of the unit info row, not the Type string itself.
            // Each case picks a pool list and the static counter that indexes it. Most cases use
            // EnemyList; "inf_Ranger" and "Arm_Sherman" use AllyList; mines, wire and supplies use
            // ObjectList with InstancCount.
            switch (Manager_CSV.Instance.CSVParser_UnitInfo._DataMap[Type].UnitType)
            {
                case "inf_Soldier":

                    // The air-drop flag and parachute object are set before the slot is activated
                    // and before UnitSCVSet runs, so both are already in place during setup.
                    if (IsAirDrop)
                    {
                        EnemyList[(Soldier_Inf.UnitCount)].GetComponent<Unit>().IsAirDrop = true;
                        EnemyList[(Soldier_Inf.UnitCount)].GetComponent<Unit>().ParaObject.SetActive(true);
                    }
                    // The order used by most ground cases is name, activate, UnitSCVSet, then
                    // position, with the counter advanced in the position call.
                    EnemyList[(Soldier_Inf.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Soldier_Inf.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Soldier_Inf.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Soldier_Inf.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                // Rangers are drawn from AllyList, indexed by Soldier_Ranger's counter.
                case "inf_Ranger":
                    AllyList[(Soldier_Ranger.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    AllyList[(Soldier_Ranger.UnitCount)].gameObject.SetActive(true);
                    AllyList[(Soldier_Ranger.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(AllyList[(Soldier_Ranger.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                // "inf_Assault" is indexed by Soldier_Grenadier's counter, not by a counter named
                // after the case.
                case "inf_Assault":
                    EnemyList[(Soldier_Grenadier.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Soldier_Grenadier.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Soldier_Grenadier.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Soldier_Grenadier.UnitCount++)].gameObject, SpawnLine, ParentObject);

                    break;
                // "Arm_Sherman" is the second AllyList case, using Tank_Sharman's counter.
                case "Arm_Sherman":
                    AllyList[(Tank_Sharman.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    AllyList[(Tank_Sharman.UnitCount)].gameObject.SetActive(true);
                    AllyList[(Tank_Sharman.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(AllyList[(Tank_Sharman.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                case "inf_Mg":
                    EnemyList[(Soldier_MG42.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Soldier_MG42.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Soldier_MG42.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Soldier_MG42.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                case "inf_Mortar":
                    EnemyList[(Soldier_Motal.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Soldier_Motal.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Soldier_Motal.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Soldier_Motal.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                case "inf_Panzer":
                    EnemyList[(Soldire_Panzerfaust.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Soldire_Panzerfaust.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Soldire_Panzerfaust.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Soldire_Panzerfaust.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                case "inf_Pioneer":
                    EnemyList[(Soldier_kamikaze.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Soldier_kamikaze.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Soldier_kamikaze.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Soldier_kamikaze.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                case "Obj_Girl":
                    EnemyList[(Soldier_Girl.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Soldier_Girl.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Soldier_Girl.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Soldier_Girl.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                case "Arm_AntiTank":
                    EnemyList[(Tank_Pack38.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_Pack38.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_Pack38.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_Pack38.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                case "Arm_Bike":
                    EnemyList[(Tank_Bike.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_Bike.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_Bike.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_Bike.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                case "Arm_Bike1":
                    EnemyList[(Tank_Bike1.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_Bike1.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_Bike1.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_Bike1.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                // The two half-track cases each keep their own counter, Tank_FalfTruck and
                // Tank_HalfTruck1, into EnemyList.
                case "Arm_HalfTrack":
                    EnemyList[(Tank_FalfTruck.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_FalfTruck.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_FalfTruck.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_FalfTruck.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                case "Arm_HalfTrack1":
                    EnemyList[(Tank_HalfTruck1.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_HalfTruck1.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_HalfTruck1.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_HalfTruck1.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                // "Arm_Panzer1" is the only case besides "inf_Soldier" that honours IsAirDrop with
                // the unit flag and parachute object.
                case "Arm_Panzer1":
                    if (IsAirDrop)
                    {
                        EnemyList[(Tank_Panzer.UnitCount)].GetComponent<Unit>().IsAirDrop = true;
                        EnemyList[(Tank_Panzer.UnitCount)].GetComponent<Unit>().ParaObject.SetActive(true);
                    }
                    EnemyList[(Tank_Panzer.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_Panzer.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_Panzer.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_Panzer.UnitCount++)].gameObject, SpawnLine, ParentObject);

                    break;
                case "Arm_Panzer2":
                    EnemyList[(Tank_PanzerII.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_PanzerII.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_PanzerII.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_PanzerII.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                case "Arm_AssaultGun":
                    EnemyList[(Tank_StuH42.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_StuH42.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_StuH42.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_StuH42.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                // The four "Luf_" cases in this group position the slot before activating it and
                // calling UnitSCVSet, the reverse of the ground cases. They also never advance
                // their counter, so repeated calls address the same slot as long as the counter
                // keeps its value.
                case "Luf_Stuka":
                    
                    EnemyList[(Plain_Stuka.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    SpawnLinetransform(EnemyList[(Plain_Stuka.UnitCount)].gameObject, SpawnLine, ParentObject);
                    EnemyList[(Plain_Stuka.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Plain_Stuka.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    break;
                // Same order and fixed index as "Luf_Stuka", using Plain_BF109's counter.
                case "Luf_Fighter":
                    EnemyList[(Plain_BF109.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    SpawnLinetransform(EnemyList[(Plain_BF109.UnitCount)].gameObject, SpawnLine, ParentObject);
                    EnemyList[(Plain_BF109.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Plain_BF109.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    break;
                // Same pattern, indexed by Plain_Heinkel's counter.
                case "Luf_Bomber":
                    EnemyList[(Plain_Heinkel.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    SpawnLinetransform(EnemyList[(Plain_Heinkel.UnitCount)].gameObject, SpawnLine, ParentObject);
                    EnemyList[(Plain_Heinkel.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Plain_Heinkel.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    break;
                // Same pattern, indexed by Plain_AirDrop's counter.
                case "Luf_Airdrop":
                    EnemyList[(Plain_AirDrop.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    SpawnLinetransform(EnemyList[(Plain_AirDrop.UnitCount)].gameObject, SpawnLine, ParentObject);
                    EnemyList[(Plain_AirDrop.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Plain_AirDrop.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    break;
                // Boss cases do not advance their counter either. After positioning, the slot's
                // Unit is stored in Bossinfo, which the prologue check at the end of the method
                // reads.
                case "Boss_A7V":
                    EnemyList[(Tank_A7V.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_A7V.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_A7V.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_A7V.UnitCount)].gameObject, SpawnLine, ParentObject);
                    // Fetches the Unit component again from the same slot, so Bossinfo refers to
                    // the unit just configured.
                    Bossinfo = EnemyList[(Tank_A7V.UnitCount)].gameObject.GetComponent<Unit>();

                    break;
                // Same boss pattern, indexed by Tank_Kari's counter.
                case "Boss_Karl":
                    EnemyList[(Tank_Kari.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_Kari.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_Kari.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_Kari.UnitCount)].gameObject, SpawnLine, ParentObject);
                    Bossinfo = EnemyList[(Tank_Kari.UnitCount)].gameObject.GetComponent<Unit>();
                    break;
                // Same boss pattern, indexed by Tank_Maus's counter.
                case "Boss_Maus":
                    EnemyList[(Tank_Maus.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_Maus.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_Maus.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_Maus.UnitCount)].gameObject, SpawnLine, ParentObject);
                    Bossinfo = EnemyList[(Tank_Maus.UnitCount)].gameObject.GetComponent<Unit>();
                    break;
                // Same boss pattern, indexed by Tank_Ratte's counter.
                case "Boss_Ratte":
                    EnemyList[(Tank_Ratte.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_Ratte.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_Ratte.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_Ratte.UnitCount)].gameObject, SpawnLine, ParentObject);
                    Bossinfo = EnemyList[(Tank_Ratte.UnitCount)].gameObject.GetComponent<Unit>();
                    break;
                // Same boss pattern, indexed by Tank_Monstar's counter.
                case "Boss_Monster":
                    EnemyList[(Tank_Monstar.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_Monstar.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_Monstar.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_Monstar.UnitCount)].gameObject, SpawnLine, ParentObject);
                    Bossinfo = EnemyList[(Tank_Monstar.UnitCount)].gameObject.GetComponent<Unit>();
                    break;
                // "Luf_FBomber" follows the ground order (activate, then position) but, like the
                // other air cases, leaves Plain_Ju88's counter unchanged.
                case "Luf_FBomber":
                    EnemyList[(Plain_Ju88.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Plain_Ju88.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Plain_Ju88.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Plain_Ju88.UnitCount)].gameObject, SpawnLine, ParentObject);
                    break;
                // "Un_Aid_0002" shares Tank_Panzer's counter and slots with "Arm_Panzer1" and
                // advances it, but never sets the air-drop flag.
                case "Un_Aid_0002":
                    EnemyList[(Tank_Panzer.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Tank_Panzer.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Tank_Panzer.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Tank_Panzer.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                // The mine and wire cases take slots from ObjectList through InstancCount and
                // advance it after positioning.
                case "Obj_Mine1":
                    ObjectList[(Mine.InstancCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    ObjectList[(Mine.InstancCount)].gameObject.SetActive(true);
                    ObjectList[(Mine.InstancCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(ObjectList[(Mine.InstancCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                case "Obj_Mine2":
                    ObjectList[(Mine2.InstancCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    ObjectList[(Mine2.InstancCount)].gameObject.SetActive(true);
                    ObjectList[(Mine2.InstancCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(ObjectList[(Mine2.InstancCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                case "Obj_Mine3":
                    ObjectList[(Mine3.InstancCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    ObjectList[(Mine3.InstancCount)].gameObject.SetActive(true);
                    ObjectList[(Mine3.InstancCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(ObjectList[(Mine3.InstancCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                // Wire follows the mine pattern with its own InstancCount.
                case "Obj_Wire":
                    ObjectList[(Wire.InstancCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    ObjectList[(Wire.InstancCount)].gameObject.SetActive(true);
                    ObjectList[(Wire.InstancCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(ObjectList[(Wire.InstancCount++)].gameObject, SpawnLine, ParentObject);
                    break;
                // Supplies also come from ObjectList, but Plain_C47.InstancCount is not advanced,
                // so every supplies spawn addresses the same slot while the counter holds.
                case "Obj_Supplies":
                    ObjectList[(Plain_C47.InstancCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    ObjectList[(Plain_C47.InstancCount)].gameObject.SetActive(true);
                    ObjectList[(Plain_C47.InstancCount)].GetComponent<Unit>().UnitSCVSet();
                    // No increment here, unlike the mine and wire cases.
                    SpawnLinetransform(ObjectList[(Plain_C47.InstancCount)].gameObject, SpawnLine, ParentObject);
                    break;
                // An unmatched UnitType prints the type and falls back to an infantry slot, so
                // unknown types still consume and advance Soldier_Inf's counter.
                default:
                    print(Type + " == 유닛없음");
                    // This fallback does not apply IsAirDrop, even though the "inf_Soldier" case
                    // does.
                    EnemyList[(Soldier_Inf.UnitCount)].GetComponent<Unit>().UnitInstanceName = Type;
                    EnemyList[(Soldier_Inf.UnitCount)].gameObject.SetActive(true);
                    EnemyList[(Soldier_Inf.UnitCount)].GetComponent<Unit>().UnitSCVSet();
                    SpawnLinetransform(EnemyList[(Soldier_Inf.UnitCount++)].gameObject, SpawnLine, ParentObject);
                    break;


            }
        }
        #region 보스시 보스프롤로그 팝업
        // This check runs after every branch. Bossinfo is a field that is not cleared here, so a
        // boss set by an earlier call still satisfies the null test. The player-prefs flag is what
        // limits the popup.
        if (Bossinfo != null && !Manager_PlayerPrefs.Instance.IsBossProlog)
        {
            Manager_Instance.Instance.manager_ngui.OpenBossPrologPopup();
            // Setting the flag right after opening the popup means later calls skip it for as long
            // as the flag stays true.
            Manager_PlayerPrefs.Instance.IsBossProlog = true;
        }
        #endregion
    }
}
