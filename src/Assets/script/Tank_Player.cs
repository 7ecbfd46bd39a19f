/*
 * Configures the player's tank from saved equipment and CSV tables. On Start it registers with the
 * instance manager, then TankSet runs BodySet and a setter for each turret and machine-gun slot
 * whose object is assigned. Each setter takes the slot's equipped index into Equititem, uses that
 * entry's name as the key into the item table, and uses the row's ItemType_Variable1 as the key
 * into the body, turret or machine-gun table. Upgrade levels are turned into item-table keys whose
 * ItemType_Variable1 is read as a percent that scales the base stat. OnEnable restores health,
 * defence and the live flag, and Update shows or hides an effect object based on the commander
 * item's status type and the shield flag.
 */
using UnityEngine;
using System;

public class Tank_Player : Tank
{
    private Renderer[] Meterial ;
    /// <summary>
    /// Scratch prefix used to build upgrade-table keys, shared by all setters. Each setter sets it
    /// to null on entry and then picks a category digit followed by zeros, so that prefix plus
    /// level forms a five-digit run for levels 0 to 9999. For example, level 7 gives "1000" + "7"
    /// and level 42 gives "100" + "42". The value only means something inside a single setter call.
    /// </summary>
    private string FrontZero;
    /// <summary>
    /// Optional object that Update shows or hides every frame. When it is left unassigned, Update
    /// skips the whole commander lookup and the toggle.
    /// </summary>
    public GameObject Effect;
	// Use this for initialization
    private void Awake()
    {
        // Awake runs before Start, so this fixed move-sound name holds only until TankSet runs.
        // BodySet then overwrites Sound_Move with the name from the equipped body's row.
        UnitInfo.Sound_Move = "So_Pt_Deh_001";
    }
	void Start () {

        // The manager's player-tank setup and the registration of this object's Tank both happen
        // before any stats are computed from equipment.
        Manager_Instance.Instance.PlayerTankSet();

        // GetComponent<Tank>() returns a Tank-derived component on this object. Because this class
        // derives from Tank, that can be this component itself.
        Manager_Instance.Instance.Add(GetComponent<Tank>());

        // Equipment stats are loaded before base.Start. As a result, the base start-up runs with
        // UnitInfo and every child Turret already holding the values derived from equipment.
        TankSet();

        base.Start();

    }

    void OnEnable()
    {
        // In Unity, OnEnable runs before Start on the first activation. At that point MaxHP and
        // Defance still hold whatever they had before BodySet, and BodySet later sets HP and
        // NowDefance itself. On any later re-enable, these lines refill health and current defence
        // from the values BodySet computed and clear the dead flag.
        Manager_Instance.IsPlayerDead = false;
        UnitInfo.IsLive = true;
        UnitInfo.HP = UnitInfo.MaxHP;
        UnitInfo.NowDefance = UnitInfo.Defance;
        // The base OnEnable is called only after the reset, so it runs with a live unit at full
        // health.
        base.OnEnable();
    }

    // Update is called once per frame
    void Update () {

        // The base per-frame logic runs first each frame, before the effect check below.
        base.Update();

        // Four lookups are repeated every frame. The current tank's EquitCommander index selects
        // an entry in CommanderItem, that entry's name keys the item table, the row's
        // ItemType_Variable1 keys the Cd table, and that row's StatusType is compared with
        // "Super". EquitCommander is used as an index with no -1 check, so a commander has to be
        // equipped whenever Effect is assigned.
        if(Effect != null)
            if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].name].ItemType_Variable1].StatusType == "Super")
            {
                // For a "Super" commander, the effect follows IsSheild: it is visible while the
                // shield flag is set and hidden otherwise. This is checked again every frame.
                if (IsSheild)
                {
                    Effect.SetActive(true);

                }
                else
                {
                    Effect.SetActive(false);
                }
            }
            else {
                // Any other status type keeps the effect visible whatever the shield flag says.
                Effect.SetActive(true);
            }

    }

    /// <summary>
    /// Receives trigger contacts on this object's collider but takes no action on them.
    /// </summary>
    void OnTriggerEnter(Collider col)
    {
    }

    public void TankSet() {

        // BodySet runs first and without any condition. It sets HP, defence, the live flag and
        // sounds, so these are ready even if every turret and gun slot is empty.
        BodySet();

        // Each slot setter runs only when that slot's GameObject is assigned, and a null reference
        // skips the slot. An assigned object whose equipment index is -1 is handled inside
        // Turret2Set to Turret5Set and inside GunSet. Turret1Set has no such handling.
        if (Tank_Turret1 != null)
        Turret1Set();

        if (Tank_Turret2 != null)
        Turret2Set();

        if (Tank_Turret3 != null)
        Turret3Set();

        if (Tank_Turret4 != null)
        Turret4Set();

        if (Tank_Turret5 != null)
        Turret5Set();

        // Machine-gun slots pass their object and equipment index to the shared GunSet helper.
        if (Tank_Gun1 != null)
        Gun1Set();

         if (Tank_Gun2 != null)
        Gun2Set();

         if (Tank_Gun3 != null)
        Gun3Set();

        // Cleared after all setters finish. OnEnable clears the same flag when the object is
        // re-enabled.
        Manager_Instance.IsPlayerDead = false;
    }

    public void BodySet()
    {
        // Reset so the armor chain below starts from a known value.
        FrontZero = null;

        // Digit-count chain: the prefix gets shorter as the level gains digits, so prefix plus
        // level forms a five-digit run starting with 1, the body-defence category. For example,
        // Armorupgrade 7 gives "1000" and the key "Item_Up_By_D10007". Armorupgrade 350 gives "10"
        // and the key "Item_Up_By_D10350". A level of 10000 or more matches no branch and leaves
        // FrontZero null, which string concatenation treats as nothing.
        if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].Armorupgrade < 10)
        {
            FrontZero = "1000";
        }
        else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].Armorupgrade < 100)
        {
            FrontZero = "100";
        }
        else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].Armorupgrade < 1000)
        {
            FrontZero = "10";
        }
        else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].Armorupgrade < 10000)
        {
            FrontZero = "1";
        }

        // Defence is the body row's base Defense plus that base multiplied by the upgrade row's
        // ItemType_Variable1, read as a whole-number percent. For example, Defense 50 with an
        // upgrade value of 20 gives 50 + 50 * 20 * 0.01 = 60. The body row is found through
        // Equititem[EquitBody].name in the item table, then that row's ItemType_Variable1 in
        // Body_TB.
        UnitInfo.Defance = Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].name].ItemType_Variable1].Defense + Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].name].ItemType_Variable1].Defense * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_D" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].Armorupgrade.ToString()].ItemType_Variable1) * 0.01f) ;

        // Health uses the same scheme with category digit 2. HPupgrade 3 gives "2000" and the key
        // "Item_Up_By_H20003", and HPupgrade 45 gives "200" and "Item_Up_By_H20045". FrontZero is
        // not reset between the two chains, so a level of 10000 or more leaves the armor chain's
        // prefix in place.
        if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].HPupgrade < 10)
        {
            FrontZero = "2000";
        }
        else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].HPupgrade < 100)
        {
            FrontZero = "200";
        }
        else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].HPupgrade < 1000)
        {
            FrontZero = "20";
        }
        else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].HPupgrade < 10000)
        {
            FrontZero = "2";
        }

        // MaxHP is the base HP plus base HP * percent * 0.01. For example, HP 1000 with an upgrade
        // value of 15 gives 1000 + 150 = 1150.
        UnitInfo.MaxHP = Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].name].ItemType_Variable1].HP + Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].name].ItemType_Variable1].HP * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_H" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].HPupgrade.ToString()].ItemType_Variable1)*0.01f);

        // Current health and defence are refilled to the new maxima and the unit is marked alive.
        // Calling BodySet during play therefore also works as a full restore.
        UnitInfo.HP = UnitInfo.MaxHP;
        UnitInfo.NowDefance = UnitInfo.Defance;
        UnitInfo.IsLive = true;
        // The move and death sound names come from the body row and replace the fixed move sound
        // set in Awake.
        UnitInfo.Sound_Move = Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].name].ItemType_Variable1].Sound_Move;
        UnitInfo.Sound_Dead1 = Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].name].ItemType_Variable1].Sound_Dead1;
        UnitInfo.Sound_Dead2 = Manager_CSV.Instance.CSVParser_Body_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitBody].name].ItemType_Variable1].Sound_Dead1;
    }

    public void Turret1Set()
    {
        // Reset for each call. Inside the loop, each of the three chains overwrites it before it
        // is used in a key.
        FrontZero = null;

        // GetComponentsInChildren collects Turret components on Tank_Turret1 itself and on its
        // active descendants. Every one of them gets the same stats from the single item in slot
        // 1.
        Turret[] _TurretList = Tank_Turret1.GetComponentsInChildren<Turret>();
        for (int i = 0; i < _TurretList.Length; i++)
        {

            // The damage prefix uses category digit 3. Damageupgrade 7 gives "3000" and the key
            // "Item_Up_Tr_D30007", and Damageupgrade 12 gives "300" and "Item_Up_Tr_D30012".
            // EquitTurret1 is used as an index with no -1 check, unlike slots 2 to 5, so slot 1 is
            // expected to hold an item.
            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].Damageupgrade < 10)
            {
                FrontZero = "3000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].Damageupgrade < 100)
            {
                FrontZero = "300";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].Damageupgrade < 1000)
            {
                FrontZero = "30";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].Damageupgrade < 10000)
            {
                FrontZero = "3";
            }

            // The base damage is written first and then scaled in place by the next statement.
            // Swapping the two statements would scale the old value left on the turret.
            _TurretList[i].powerDamage = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].name].ItemType_Variable1].Damage;

            // Damage rises by the upgrade row's percent. For example, base 40 with a value of 25
            // gives 40 + 40 * 25 * 0.01 = 50.
            _TurretList[i].powerDamage = _TurretList[i].powerDamage +
                _TurretList[i].powerDamage * Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_D" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].Damageupgrade.ToString()].ItemType_Variable1) * 0.01f;

            // The minimum range takes the row's Attack_Min with no upgrade applied. Only the
            // maximum range is scaled.
            _TurretList[i].Range_Min = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].name].ItemType_Variable1].Attack_Min;


            // The range prefix uses category digit 4. Rangeupgrade 5 gives "4000" and the key
            // "Item_Up_Tr_R40005", and Rangeupgrade 60 gives "400" and "Item_Up_Tr_R40060".
            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].Rangeupgrade < 10)
            {
                FrontZero = "4000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].Rangeupgrade < 100)
            {
                FrontZero = "400";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].Rangeupgrade < 1000)
            {
                FrontZero = "40";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].Rangeupgrade < 10000)
            {
                FrontZero = "4";
            }
            // The base maximum range is stored first so the next statement can scale it in place.
            _TurretList[i].Range_Max = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].name].ItemType_Variable1].Attack_Max;

            // The maximum range grows by the percent. For example, Attack_Max 20 with a value of
            // 10 gives 20 + 20 * 10 * 0.01 = 22.
            _TurretList[i].Range_Max = _TurretList[i].Range_Max +
                _TurretList[i].Range_Max * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_R" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].Rangeupgrade.ToString()].ItemType_Variable1) * 0.01f);

            // The fire-rate prefix uses category digit 5. RateOfFireupgrade 120 gives "50" and the
            // key "Item_Up_Tr_F50120".
            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].RateOfFireupgrade < 10)
            {
                FrontZero = "5000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].RateOfFireupgrade < 100)
            {
                FrontZero = "500";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].RateOfFireupgrade < 1000)
            {
                FrontZero = "50";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].RateOfFireupgrade < 10000)
            {
                FrontZero = "5";
            }
            _TurretList[i].firePerSec = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].name].ItemType_Variable1].FireRate;

            // Unlike damage and range, the upgrade percent is subtracted here. For example,
            // FireRate 2 with a value of 10 gives 2 - 2 * 10 * 0.01 = 1.8, and a value of 100
            // would bring it to 0.
            _TurretList[i].firePerSec = _TurretList[i].firePerSec -
                _TurretList[i].firePerSec * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_F" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].RateOfFireupgrade.ToString()].ItemType_Variable1) * 0.01f);

            // Explosion range and continue time are copied from the turret row without any
            // upgrade.
            _TurretList[i].ExplotionRange = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].name].ItemType_Variable1].Explosion_Range;
            _TurretList[i].ContinueTime = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].name].ItemType_Variable1].ContinueTime;
            // The turret row's StatusID is stored on each turret as BulletStateIndex.
            _TurretList[i].BulletStateIndex = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].name].ItemType_Variable1].StatusID;
            // Called only after damage, both ranges and firePerSec are final for this turret, so
            // it works from the upgraded values.
            _TurretList[i].SetFireInvaliTime();
            // Both sound slots get the same Sound_Attack name from the turret row.
            _TurretList[i].SoundName1 = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].name].ItemType_Variable1].Sound_Attack;
            _TurretList[i].SoundName2 = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret1].name].ItemType_Variable1].Sound_Attack;
        }
    }

    public void Turret2Set()
    {

        FrontZero = null;
        // The turrets are collected before the -1 check. When slot 2 is empty, the method returns
        // and the turrets under Tank_Turret2 keep whatever stats they already had.
        Turret[] _TurretList = Tank_Turret2.GetComponentsInChildren<Turret>();
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2 == -1)
            return;

        for (int i = 0; i < _TurretList.Length; i++)
        {
            // Same damage, range and fire-rate key scheme as Turret1Set, with category digits 3, 4
            // and 5, driven by the item in slot 2.
            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].Damageupgrade < 10)
            {
                FrontZero = "3000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].Damageupgrade < 100)
            {
                FrontZero = "300";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].Damageupgrade < 1000)
            {
                FrontZero = "30";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].Damageupgrade < 10000)
            {
                FrontZero = "3";
            }

            // Base damage for slot 2, scaled in place by the next statement.
            _TurretList[i].powerDamage = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].name].ItemType_Variable1].Damage;

            _TurretList[i].powerDamage = _TurretList[i].powerDamage +
                 _TurretList[i].powerDamage * Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_D" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].Damageupgrade.ToString()].ItemType_Variable1) * 0.01f;

            _TurretList[i].Range_Min = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].name].ItemType_Variable1].Attack_Min;


            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].Rangeupgrade < 10)
            {
                FrontZero = "4000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].Rangeupgrade < 100)
            {
                FrontZero = "400";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].Rangeupgrade < 1000)
            {
                FrontZero = "40";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].Rangeupgrade < 10000)
            {
                FrontZero = "4";
            }

            _TurretList[i].Range_Max = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].name].ItemType_Variable1].Attack_Max;

            _TurretList[i].Range_Max = _TurretList[i].Range_Max +
                _TurretList[i].Range_Max * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_R" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].Rangeupgrade.ToString()].ItemType_Variable1) * 0.01f);
            // Writes each slot-2 turret's final maximum range to the Unity console.
            print(_TurretList[i].Range_Max);
            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].RateOfFireupgrade < 10)
            {
                FrontZero = "5000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].RateOfFireupgrade < 100)
            {
                FrontZero = "500";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].RateOfFireupgrade < 1000)
            {
                FrontZero = "50";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].RateOfFireupgrade < 10000)
            {
                FrontZero = "5";
            }
            // Base fire rate for slot 2, which the next statement reduces by the upgrade percent.
            _TurretList[i].firePerSec = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].name].ItemType_Variable1].FireRate;

            _TurretList[i].firePerSec = _TurretList[i].firePerSec -
                _TurretList[i].firePerSec * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_F" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].RateOfFireupgrade.ToString()].ItemType_Variable1) * 0.01f);

            _TurretList[i].ExplotionRange = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].name].ItemType_Variable1].Explosion_Range;
            _TurretList[i].ContinueTime = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].name].ItemType_Variable1].ContinueTime;
            _TurretList[i].BulletStateIndex = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].name].ItemType_Variable1].StatusID;
            // Runs after all upgraded values for this turret are written, as in the other slots.
            _TurretList[i].SetFireInvaliTime();
            _TurretList[i].SoundName1 = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].name].ItemType_Variable1].Sound_Attack;
            _TurretList[i].SoundName2 = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret2].name].ItemType_Variable1].Sound_Attack;

        }
    }

    public void Turret3Set()
    {
        FrontZero = null;
        // Collected before the empty-slot check, as in slot 2.
        Turret[] _TurretList = Tank_Turret3.GetComponentsInChildren<Turret>();

        // -1 means nothing is equipped in slot 3, and the turrets under Tank_Turret3 are left
        // unchanged.
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3 == -1)
            return;

        for (int i = 0; i < _TurretList.Length; i++)
        {
            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].Damageupgrade < 10)
            {
                FrontZero = "3000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].Damageupgrade < 100)
            {
                FrontZero = "300";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].Damageupgrade < 1000)
            {
                FrontZero = "30";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].Damageupgrade < 10000)
            {
                FrontZero = "3";
            }
            _TurretList[i].powerDamage = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].name].ItemType_Variable1].Damage;

            // Same percent increase for damage. For example, base 30 with a value of 50 gives 45.
            _TurretList[i].powerDamage = _TurretList[i].powerDamage +
               _TurretList[i].powerDamage * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_D" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].Damageupgrade.ToString()].ItemType_Variable1) * 0.01f);

            _TurretList[i].Range_Min = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].name].ItemType_Variable1].Attack_Min;


            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].Rangeupgrade < 10)
            {
                FrontZero = "4000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].Rangeupgrade < 100)
            {
                FrontZero = "400";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].Rangeupgrade < 1000)
            {
                FrontZero = "40";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].Rangeupgrade < 10000)
            {
                FrontZero = "4";
            }

            _TurretList[i].Range_Max = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].name].ItemType_Variable1].Attack_Max;

            _TurretList[i].Range_Max = _TurretList[i].Range_Max +
                _TurretList[i].Range_Max * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_R" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].Rangeupgrade.ToString()].ItemType_Variable1) * 0.01f);
            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].RateOfFireupgrade < 10)
            {
                FrontZero = "5000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].RateOfFireupgrade < 100)
            {
                FrontZero = "500";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].RateOfFireupgrade < 1000)
            {
                FrontZero = "50";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].RateOfFireupgrade < 10000)
            {
                FrontZero = "5";
            }
     
            // Base fire rate for slot 3. The next statement reduces it by the upgrade percent, as
            // in the other slots.
            _TurretList[i].firePerSec = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].name].ItemType_Variable1].FireRate;

            _TurretList[i].firePerSec = _TurretList[i].firePerSec - _TurretList[i].firePerSec * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_F" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].RateOfFireupgrade.ToString()].ItemType_Variable1) * 0.01f);
            _TurretList[i].ExplotionRange = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].name].ItemType_Variable1].Explosion_Range;
            _TurretList[i].ContinueTime = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].name].ItemType_Variable1].ContinueTime;
            _TurretList[i].BulletStateIndex = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].name].ItemType_Variable1].StatusID;
            // Runs after the upgraded values for this turret are in place.
            _TurretList[i].SetFireInvaliTime();
            _TurretList[i].SoundName1 = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].name].ItemType_Variable1].Sound_Attack;
            _TurretList[i].SoundName2 = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret3].name].ItemType_Variable1].Sound_Attack;


        }
    }

    public void Turret4Set()
    {
        FrontZero = null;
        Turret[] _TurretList = Tank_Turret4.GetComponentsInChildren<Turret>();
        // Slot 4 follows the same rule: a -1 index returns early and leaves its turrets as they
        // were.
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4 == -1)
            return;

        for (int i = 0; i < _TurretList.Length; i++)
        {

            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].Damageupgrade < 10)
            {
                FrontZero = "3000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].Damageupgrade < 100)
            {
                FrontZero = "300";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].Damageupgrade < 1000)
            {
                FrontZero = "30";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].Damageupgrade < 10000)
            {
                FrontZero = "3";
            }

            _TurretList[i].powerDamage = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].name].ItemType_Variable1].Damage;

            // Damage for slot 4 is scaled by the percent from key "Item_Up_Tr_D" plus prefix plus
            // level. For example, level 250 gives the key "Item_Up_Tr_D30250".
            _TurretList[i].powerDamage = _TurretList[i].powerDamage + _TurretList[i].powerDamage * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_D" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].Damageupgrade.ToString()].ItemType_Variable1) * 0.01f);

            _TurretList[i].Range_Min = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].name].ItemType_Variable1].Attack_Min;


            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].Rangeupgrade < 10)
            {
                FrontZero = "4000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].Rangeupgrade < 100)
            {
                FrontZero = "400";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].Rangeupgrade < 1000)
            {
                FrontZero = "40";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].Rangeupgrade < 10000)
            {
                FrontZero = "4";
            }

            _TurretList[i].Range_Max = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].name].ItemType_Variable1].Attack_Max;

            _TurretList[i].Range_Max = _TurretList[i].Range_Max +
                _TurretList[i].Range_Max * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_R" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].Rangeupgrade.ToString()].ItemType_Variable1) * 0.01f);

            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].RateOfFireupgrade < 10)
            {
                FrontZero = "5000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].RateOfFireupgrade < 100)
            {
                FrontZero = "500";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].RateOfFireupgrade < 1000)
            {
                FrontZero = "50";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].RateOfFireupgrade < 10000)
            {
                FrontZero = "5";
            }

            _TurretList[i].firePerSec = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].name].ItemType_Variable1].FireRate;

            // Fire rate for slot 4 is reduced by the percent, as in the other slots.
            _TurretList[i].firePerSec = _TurretList[i].firePerSec -
               _TurretList[i].firePerSec * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_F" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].RateOfFireupgrade.ToString()].ItemType_Variable1) * 0.01f);

            _TurretList[i].ExplotionRange = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].name].ItemType_Variable1].Explosion_Range;
            _TurretList[i].ContinueTime = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].name].ItemType_Variable1].ContinueTime;
            _TurretList[i].BulletStateIndex = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].name].ItemType_Variable1].StatusID;
            // Called after damage, ranges and fire rate for this turret are final.
            _TurretList[i].SetFireInvaliTime();
            _TurretList[i].SoundName1 = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].name].ItemType_Variable1].Sound_Attack;
            _TurretList[i].SoundName2 = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret4].name].ItemType_Variable1].Sound_Attack;


        }
    }

    public void Turret5Set()
    {
        FrontZero = null;
        Turret[] _TurretList = Tank_Turret5.GetComponentsInChildren<Turret>();
        // Slot 5 also returns early on -1, leaving the turrets under Tank_Turret5 unchanged.
        if (Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5 == -1)
            return;

        for (int i = 0; i < _TurretList.Length; i++)
        {

            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].Damageupgrade < 10)
            {
                FrontZero = "3000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].Damageupgrade < 100)
            {
                FrontZero = "300";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].Damageupgrade < 1000)
            {
                FrontZero = "30";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].Damageupgrade < 10000)
            {
                FrontZero = "3";
            }

            _TurretList[i].powerDamage = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].name].ItemType_Variable1].Damage;

            // Damage for slot 5 rises by the percent from the damage upgrade key.
            _TurretList[i].powerDamage = _TurretList[i].powerDamage +
                _TurretList[i].powerDamage * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_D" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].Damageupgrade.ToString()].ItemType_Variable1) * 0.01f);

            _TurretList[i].Range_Min = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].name].ItemType_Variable1].Attack_Min;


            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].Rangeupgrade < 10)
            {
                FrontZero = "4000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].Rangeupgrade < 100)
            {
                FrontZero = "400";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].Rangeupgrade < 1000)
            {
                FrontZero = "40";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].Rangeupgrade < 10000)
            {
                FrontZero = "4";
            }

            _TurretList[i].Range_Max = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].name].ItemType_Variable1].Attack_Max;

            _TurretList[i].Range_Max = _TurretList[i].Range_Max +
                _TurretList[i].Range_Max * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_R" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].Rangeupgrade.ToString()].ItemType_Variable1) * 0.01f);
            if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].RateOfFireupgrade < 10)
            {
                FrontZero = "5000";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].RateOfFireupgrade < 100)
            {
                FrontZero = "500";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].RateOfFireupgrade < 1000)
            {
                FrontZero = "50";
            }
            else if (Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].RateOfFireupgrade < 10000)
            {
                FrontZero = "5";
            }

            _TurretList[i].firePerSec = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].name].ItemType_Variable1].FireRate;

            // Fire rate for slot 5 is reduced by the percent, matching the other turret slots.
            _TurretList[i].firePerSec = _TurretList[i].firePerSec -
                _TurretList[i].firePerSec * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_F" + FrontZero + Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].RateOfFireupgrade.ToString()].ItemType_Variable1) * 0.01f);

            _TurretList[i].ExplotionRange = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].name].ItemType_Variable1].Explosion_Range;
            _TurretList[i].ContinueTime = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].name].ItemType_Variable1].ContinueTime;
            _TurretList[i].BulletStateIndex = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].name].ItemType_Variable1].StatusID;
            // Runs only after the upgraded values for this turret are written.
            _TurretList[i].SetFireInvaliTime();
            _TurretList[i].SoundName1 = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].name].ItemType_Variable1].Sound_Attack;
            _TurretList[i].SoundName2 = Manager_CSV.Instance.CSVParser_Turret_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Manager_PlayerPrefs.Instance.Equititem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitTurret5].name].ItemType_Variable1].Sound_Attack;


        }

    }

    public void Gun1Set()
    {
        // Passes the gun object and the current tank's machine-gun slot 1 index. GunSet returns
        // early on -1.
        GunSet(Tank_Gun1, Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun1);
    }

    public void Gun2Set()
    {
        // Same as Gun1Set for machine-gun slot 2.
        GunSet(Tank_Gun2, Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun2);
    }

    public void Gun3Set()
    {
        // Same as Gun1Set for machine-gun slot 3.
        GunSet(Tank_Gun3, Manager_PlayerPrefs.Instance.NowTankInfo().EquitMachineGun3);
    }

    // 기관총 : Turret1Set 처럼 MGun_TB 와 업그레이드 (Item_Up_Mg_D6, R7, F8 + 레벨 4자리) 로 설정
    void GunSet(GameObject Tank_Gun, int EquitMachineGun)
    {
        // -1 marks an empty machine-gun slot, and in that case nothing on the gun's turrets is
        // changed.
        if (EquitMachineGun == -1)
            return;

        // The equipped item is looked up once and reused for every field, instead of repeating the
        // whole lookup chain for each field.
        Manager_PlayerPrefs.Equip item = Manager_PlayerPrefs.Instance.Equititem[EquitMachineGun];
        // The machine-gun row is found through the item's name in the item table, then that row's
        // ItemType_Variable1 as the key into MGun_TB.
        CSVParser_MGun_TB.MGun_TB mgun = Manager_CSV.Instance.CSVParser_MGun_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[item.name].ItemType_Variable1];

        // Every Turret component on the gun object and its active descendants gets the same
        // values.
        Turret[] _TurretList = Tank_Gun.GetComponentsInChildren<Turret>();
        for (int i = 0; i < _TurretList.Length; i++)
        {
            // ToString("0000") pads the level to four digits, so level 7 gives "Item_Up_Mg_D60007"
            // and level 123 gives "Item_Up_Mg_D60123". A level of 10000 or more produces five
            // digits. For example, base damage 8 with a value of 50 gives 8 + 8 * 50 * 0.01 = 12.
            _TurretList[i].powerDamage = mgun.Damage + mgun.Damage * Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Mg_D6" + item.Damageupgrade.ToString("0000")].ItemType_Variable1) * 0.01f;
            // The minimum range comes straight from the row without an upgrade.
            _TurretList[i].Range_Min = mgun.Attack_Min;
            // The maximum range grows by the percent. For example, Attack_Max 30 with a value of
            // 20 gives 36.
            _TurretList[i].Range_Max = mgun.Attack_Max + mgun.Attack_Max * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Mg_R7" + item.Rangeupgrade.ToString("0000")].ItemType_Variable1) * 0.01f);
            // The fire rate is reduced by the percent, following the same rule as the turret
            // setters.
            _TurretList[i].firePerSec = mgun.FireRate - mgun.FireRate * (Convert.ToInt32(Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Mg_F8" + item.RateOfFireupgrade.ToString("0000")].ItemType_Variable1) * 0.01f);
            // Explosion range, continue time and bullet state are not set for machine guns, so the
            // Turret components keep their existing values for these. Only damage, ranges, fire
            // rate and sounds are written.
            _TurretList[i].SetFireInvaliTime();
            _TurretList[i].SoundName1 = mgun.Sound_Attack;
            _TurretList[i].SoundName2 = mgun.Sound_Attack;
        }
    }
}
