/*
 * Keeps one unit's stat record from the CSV unit table, scales it by the chosen difficulty, and
 * copies weapon values into the Turret components on its children. Damage enters through the
 * HaveDamage overloads: a shield is used up first, then current defence, then HP, and DeadCheck
 * handles death once. Death deactivates the object, plays sound and effect, and adds score,
 * experience and kill counts to the shared managers. Each frame Update ticks five timed
 * passive-state slots and pulses a "_Shininess" material value while any slot runs. Movement runs
 * in per-type coroutines that move the unit each frame and deactivate it at a distance or
 * boundary.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Unit : Objects {
    /// <summary>
    /// Cleared, and the unit put back on the "Enemy" layer, when Airdroppattern lands or the object
    /// is disabled.
    /// </summary>
    public bool IsAirDrop = false;        //낙하산 여부
    /// <summary>
    /// Hidden on landing in Airdroppattern and in OnDisable; may stay null.
    /// </summary>
    public GameObject ParaObject = null;    //낙하산 오브젝트

    /// <summary>
    /// Seconds EnemyInstallpattern counts down after IsInstall turns true; IsSetup becomes true
    /// once it falls below zero.
    /// </summary>
    protected float SettingTime = 0.5f;
    protected bool IsInstall = false;
    protected bool IsInstallComplate = false;
    protected bool IsSetup = false;

    /// <summary>
    /// One timed passive effect: a slot counts as active while Time is above zero, and name is
    /// passed to PassiveStateReSet when it runs out.
    /// </summary>
    public struct PassiveStateStruct {
        public string name;
        public float Time;
    }

    /// <summary>
    /// Child renderers cached by SetMeterial; entries can be null later, so each material loop
    /// checks every entry.
    /// </summary>
    protected Renderer[] AllMeterials = null;
    /// <summary>
    /// Always exactly five slots; UpdateState, OnEnable and OnDisable walk all of them.
    /// </summary>
    protected PassiveStateStruct[] PassiveState = new PassiveStateStruct[5];
    /// <summary>
    /// Rebuilt every frame by UpdateState; true only while at least one slot has time left.
    /// </summary>
    private bool IsState = false;
    /// <summary>
    /// Direction of the shininess pulse: true rises, false falls.
    /// </summary>
    protected bool PingPong = true;

    /// <summary>
    /// One-hit shield: the next call to any damage method turns it off and deals no damage.
    /// </summary>
    public bool IsSheild;

    protected string mUnitInstanceName;
    public string UnitInstanceName {
        get { return mUnitInstanceName; }
        set { mUnitInstanceName = value; }
    }

    protected Turret[] guns;
    /// <summary>
    /// Same array as guns; SetGuns replaces it each time it runs.
    /// </summary>
    public Turret[] gun {
        get { return guns; }
        set { guns = value; }
    }

    /// <summary>
    /// Distance budget for the movement coroutines; they subtract MoveSpeed times deltaTime each
    /// frame and NuckBack adds to it.
    /// </summary>
    protected float MoveDistance;

    public bool Install {
        get { return IsInstall; }
        set { IsInstall = value; }
    }

    public bool Setup {
        get { return IsSetup; }
    }

    public CSVParser_UnitSpawn.UnitStruct UnitInfo;

    private int nextChengeIndex = 0;

    protected Animator anim;

    protected bool ActiveTouch = false;
    /// <summary>
    /// Current shininess written to every child material; it pulses between about 0 and 0.1 while a
    /// state runs and rests at 0.25 otherwise.
    /// </summary>
    protected float MeterialPingPongTime; // 머테리얼 설정값

    /// <summary>
    /// Revives the record: marks it alive, fills HP to MaxHP and restores current defence from the
    /// base Defance value.
    /// </summary>
    public void InitHP() {
        UnitInfo.IsLive = true;
        UnitInfo.HP = UnitInfo.MaxHP;
        UnitInfo.NowDefance = UnitInfo.Defance;
    }

    /// <summary>
    /// Turrets are collected here and again in Start, so the values they get come from whatever
    /// UnitInfo holds at each call; anim is the first Animator found on this object or its
    /// children.
    /// </summary>
    protected void Awake() {
        SetGuns();
        anim = gameObject.GetComponentInChildren<Animator> ();
    }

    protected void Start() {
        SetGuns();
        SetMeterial();
    }

    /// <summary>
    /// Loads the stats for UnitInstanceName, then multiplies damage, defence, HP and Point by a
    /// difficulty factor. For example, on HARD a Damage of 10 becomes 30 and a Point of 5 becomes
    /// 15, and InitStage then raises Speed by 10 percent. Turret stats are not reapplied here; only
    /// sound names are pushed to the turrets.
    /// </summary>
    public void UnitSCVSet() {
        UnitInfo = CSVTable(UnitInstanceName);
        // A difficulty value not listed below leaves every stat unscaled and skips InitStage.
        switch (Manager_PlayerPrefs.Instance.Difficulty) {
        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
            UnitInfo.Damage *= 1f;
            UnitInfo.Sub_Damage *= 1f;
            UnitInfo.Mg_Damage *= 1f;
            UnitInfo.NowDefance *= 1f;
            UnitInfo.Defance *= 1f;
            UnitInfo.HP *= 1f;
            UnitInfo.MaxHP *= 1f;
            // Only this case multiplies Speed here; the other cases change speed only through
            // InitStage.
            UnitInfo.Point *= 1;
            UnitInfo.Speed *= 1f;
            InitStage(Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY);
            break;

        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
            UnitInfo.Damage *= 2f;
            UnitInfo.Sub_Damage *= 2f;
            UnitInfo.Mg_Damage *= 2f;
            UnitInfo.NowDefance *= 2f;
            UnitInfo.Defance *= 2f;
            UnitInfo.HP *= 2f;
            UnitInfo.MaxHP *= 2f;
            UnitInfo.Point *= 2;
            InitStage(Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL);
            break;

        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
            UnitInfo.Damage *= 3f;
            UnitInfo.Sub_Damage *= 3f;
            UnitInfo.Mg_Damage *= 3f;
            UnitInfo.NowDefance *= 3f;
            UnitInfo.Defance *= 3f;
            UnitInfo.HP *= 3f;
            UnitInfo.MaxHP *= 3f;
            UnitInfo.Point *= 3;
            InitStage(Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD);
            break;
        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
            // The factor grows with clear count: with ClearCount 2 each stat is multiplied by 5.
            UnitInfo.Damage *= 3 + Manager_PlayerPrefs.Instance.ClearCount; 
            UnitInfo.Sub_Damage *= 3 + Manager_PlayerPrefs.Instance.ClearCount; 
            UnitInfo.Mg_Damage *= 3 + Manager_PlayerPrefs.Instance.ClearCount;
            UnitInfo.NowDefance *= 3 + Manager_PlayerPrefs.Instance.ClearCount; 
            UnitInfo.Defance *= 3 + Manager_PlayerPrefs.Instance.ClearCount;
            UnitInfo.HP *= 3 + Manager_PlayerPrefs.Instance.ClearCount; 
            UnitInfo.MaxHP *= 3 + Manager_PlayerPrefs.Instance.ClearCount;
            // Point grows in steps of 20 clears: ClearCount 19 gives (int)0.95 = 0, a factor of 3;
            // ClearCount 20 gives (int)1 = 1, a factor of 6.
            UnitInfo.Point *= 3 + (3 * (int)(0.05f * Manager_PlayerPrefs.Instance.ClearCount));
            InitStage(Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY);
            break;
        }

        // Copied after every difficulty multiplier, so MoveSpeed already includes the InitStage
        // factor; the coroutines use it for distance bookkeeping and some use it to move.
        UnitInfo.MoveSpeed = UnitInfo.Speed;

        // Gives each turret this unit's attack sound names.
        if (guns != null) {
            for (int index = 0; index < guns.Length; index++) {
                gun[index].SoundName1 = UnitInfo.Sound_Attack1;
                gun[index].SoundName2 = UnitInfo.Sound_Attack2;
            }
        }
    }

    /// <summary>
    /// Extra speed multiplier per difficulty; for example NORMAL turns a Speed of 10 into 12.
    /// </summary>
    private void InitStage(Manager_PlayerPrefs.DIFFICULTY Difficulty) {
        switch (Difficulty) {
        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
            UnitInfo.Speed *= 1f;
            break;

        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
            UnitInfo.Speed *= 1.2f;
            break;

        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
            UnitInfo.Speed *= 1.1f;
            break;

        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
            UnitInfo.Speed *= 1.15f;
            break;
        }
    }

    /// <summary>
    /// Re-reads child turrets and copies weapon stats from UnitInfo. For a "Boss" ArmyType, turrets
    /// carrying Turret_Direct or Turret_Laser get main-weapon values and every other turret gets
    /// sub-weapon values, all with range 0. Any other ArmyType gives every turret the main values
    /// plus the table's min and max range. SetFireInvaliTime is called after the fire rate and
    /// other values are in place.
    /// </summary>
    public void SetGuns() {
        guns = GetComponentsInChildren<Turret>();
        if (UnitInfo.ArmyType == "Boss") {
            for (int index = 0; index < guns.Length; index++) {
                // GetComponent returns null when the component is absent, and Unity objects
                // convert to false in that case, so this tests whether either component exists.
                if (guns[index].GetComponent<Turret_Direct>() || guns[index].GetComponent<Turret_Laser>()) {
                    guns[index].powerDamage = UnitInfo.Damage;
                    guns[index].Range_Min = 0;
                    guns[index].Range_Max = 0;
                    guns[index].firePerSec = UnitInfo.Fire_Of_Rate;
                    guns[index].BulletStateIndex = null;
                    guns[index].BulletSpeed = 20;
                    guns[index].ExplotionRange = UnitInfo.Explosion_Range;
                    guns[index].SetFireInvaliTime();
                } else {
                    guns[index].powerDamage = UnitInfo.Sub_Damage;
                    guns[index].Range_Min = 0;
                    guns[index].Range_Max = 0;
                    guns[index].firePerSec = UnitInfo.Sub_Fire_of_Rate;
                    guns[index].BulletStateIndex = null;
                    guns[index].BulletSpeed = 20;
                    guns[index].ExplotionRange = UnitInfo.Sub_Explosion_Range2;
                    guns[index].SetFireInvaliTime();
                }
            }
        } else {
            // Non-boss units: every turret gets the same main-weapon values.
            for (int index = 0; index < guns.Length; index++) {
                guns[index].powerDamage = UnitInfo.Damage;
                guns[index].Range_Min = UnitInfo.Attack_Min;
                guns[index].Range_Max = UnitInfo.Attack_Max;
                guns[index].firePerSec = UnitInfo.Fire_Of_Rate;
                guns[index].BulletStateIndex = null;
                guns[index].BulletSpeed = 20;
                guns[index].ExplotionRange = UnitInfo.Explosion_Range;
                guns[index].SetFireInvaliTime();
            }
        }
    }

    /// <summary>
    /// Order matters: UpdateState sets IsState for this frame before meterial reads it.
    /// </summary>
    protected void Update() {
		ActiveTouch = false;
        MoveSound ();
        UpdateState();
        meterial();
    }

    /// <summary>
    /// While a state runs, the current value is written and then advanced. When none runs and the
    /// value is below 0.25, EndSetMaterial resets it to 0.25, after which this branch stops firing
    /// until the next state.
    /// </summary>
    private void meterial() {
        if (IsState) {
            ActiveMeterial();
            MeterialPingPoing();
        } else if (MeterialPingPongTime < 0.25f)
            EndSetMaterial();
    }

    /// <summary>
    /// Must run before the material pulse can reach any renderer; Start calls it.
    /// </summary>
    public void SetMeterial() {
        AllMeterials = GetComponentsInChildren<Renderer>();
    }

    /// <summary>
    /// Renderer.material gives each renderer its own material instance, so the value changes only
    /// this unit's renderers.
    /// </summary>
    private void ActiveMeterial() {
        if (AllMeterials != null) {
            for(int index = 0; index < AllMeterials.Length; index++)
                if (AllMeterials[index] != null)
                    AllMeterials[index].GetComponent<Renderer>().material.SetFloat("_Shininess", MeterialPingPongTime);
        }
    }
    /// <summary>
    /// Resets every child material to the resting value 0.25.
    /// </summary>
    private void EndSetMaterial() {
        MeterialPingPongTime = 0.25f;
        if (AllMeterials != null) {
            for (int index = 0; index < AllMeterials.Length; index++)
                if (AllMeterials[index] != null)
                    AllMeterials[index].GetComponent<Renderer>().material.SetFloat("_Shininess", MeterialPingPongTime);
        }
    }
    /// <summary>
    /// Rises at 0.2 per second until it reaches 0.1, then falls to 0, then rises again: about half
    /// a second each way. At 60 frames per second a step is about 0.0033.
    /// </summary>
    private void MeterialPingPoing() {
        Mathf.Clamp(MeterialPingPongTime, 0, 0.25f);
        if (MeterialPingPongTime >= 0.1f)
            PingPong = false;
        else if (MeterialPingPongTime <= 0)
            PingPong = true;

        if (PingPong)
            MeterialPingPongTime += Time.deltaTime * 0.2f;
        else
            MeterialPingPongTime -= Time.deltaTime * 0.2f;
    }

    protected void MoveSound() {
        Manager_Sound.Instance.EffectSourceStart (UnitInfo.Sound_Move);
    }

    /// <summary>
    /// Counts down every slot with time left. A slot that reaches zero in this frame is passed to
    /// PassiveStateReSet and its name cleared; slots already at zero are skipped, so IsState stays
    /// false when all are idle.
    /// </summary>
    public void UpdateState() {
        IsState = false;
        for (int index = 0; index < PassiveState.Length; index++) {
            if (PassiveState[index].Time > 0) {
                IsState = true;

                PassiveState[index].Time -= Time.deltaTime;
                if (PassiveState[index].Time <= 0) {
                    PassiveStateReSet(PassiveState[index].name);
                    PassiveState[index].name = null;
                    // Advances the index and wraps it: 3 becomes 4, and 4 becomes 0.
                    nextChengeIndex = (++nextChengeIndex < 5) ? nextChengeIndex : nextChengeIndex = 0;
                }
            }
        }
    }

    /// <summary>
    /// Clears every slot holding a real state name, reading null, empty and "N/A" as no state, and
    /// drops any bullet state left on the turrets.
    /// </summary>
    protected void OnEnable() {
        for (int index = 0; index < PassiveState.Length; index++) {
            if (PassiveState[index].name != null &&
               PassiveState[index].name != "N/A" &&
               PassiveState[index].name != string.Empty) {

                PassiveStateReSet(PassiveState[index].name);
                PassiveState[index].name = null;
                PassiveState[index].Time = 0;
            }
        }

        if(guns != null)
            for (int index = 0; index < guns.Length; index++)
                guns[index].BulletStateIndex = null;
    }

    /// <summary>
    /// Unity calls this inside SetActive(false), including the one in DeadCheck, so HP is already
    /// refilled to MaxHP and IsLive is false before DeadCheck's remaining steps run. Deactivation
    /// also stops this component's running coroutines.
    /// </summary>
    private void OnDisable () {
		UnitInfo.IsLive = false;
		UnitInfo.HP = UnitInfo.MaxHP;

        // A unit disabled mid-drop goes back to the ground layer so it is correct on reuse.
        if(IsAirDrop) {
            gameObject.layer = LayerMask.NameToLayer("Enemy");
            IsAirDrop = false;
        }

        if(ParaObject != null)
            ParaObject.SetActive(false);

        IsInstall = false;
        IsInstallComplate = false;
        IsSetup = false;

        // Same slot clearing as OnEnable, so a pooled unit comes back with no passive state.
        for (int index = 0; index < PassiveState.Length; index++) {
            if (PassiveState[index].name != null &&
               PassiveState[index].name != "N/A" &&
               PassiveState[index].name != string.Empty) {

                PassiveStateReSet(PassiveState[index].name);
                PassiveState[index].name = null;
                PassiveState[index].Time = 0;
            }
        }

        // Turret state flags are cleared as well so they do not carry over to the next use.
        if(guns != null)
            for (int index = 0; index < guns.Length; index++) {
                guns[index].BulletStateIndex = null;
                guns[index].StateDefanceignore = false;
            }

        // Any enemy-tagged unit being disabled while a boss exists, whether it died or left the
        // field, deals 10 to the boss through HaveDamage and shows a "10" hit label on it.
        if(tag == "Enemy" && SpawnInfo.Bossinfo != null) {
            SpawnInfo.Bossinfo.GetComponent<Unit>().HaveDamage(10);
            Manager_Instance.Instance.manager_ngui.InstanceHitLable(SpawnInfo.Bossinfo.gameObject, "10", UI_HitLable.LABELTYPE.LABELTYPE_HIT);
        }
    }

    /// <summary>
    /// Subtracts the damage straight from HP, bypassing current defence. Checks run in this order:
    /// invincibility for the player tank only, then the shield (used up even if a later check would
    /// have ignored the hit), then stage clear or the "Object" tag.
    /// </summary>
    public void HaveDamageignoreDefance(float Damage) {
        if (SpawnInfo.mujuckActive && Manager_Instance.Instance.PlayerTank == this)
            return;

        if (IsSheild) {
            IsSheild = false;
            return;
        }
        
        if(SpawnInfo.IsStageClear == true || tag == "Object") {
            return;
        }

        UnitInfo.HP -= Damage;

        DeadCheck ();
    }

    /// <summary>
    /// Same as above, but applies the named state after the HP loss and before DeadCheck.
    /// </summary>
    public void HaveDamageignoreDefance(float Damage, string Statename) {
        if (SpawnInfo.mujuckActive && Manager_Instance.Instance.PlayerTank == this)
            return;

        if (IsSheild) {
            IsSheild = false;
            return;
        }

        if (SpawnInfo.IsStageClear == true || tag == "Object") {
            return;
        }

        UnitInfo.HP -= Damage;

        StateSet(Statename);
        DeadCheck();
    }

    /// <summary>
    /// Same guard order as the defence-ignoring version; any remaining defence absorbs the hit
    /// first through CheckDefance.
    /// </summary>
    public void HaveDamage(float Damage) {
        if (SpawnInfo.mujuckActive && Manager_Instance.Instance.PlayerTank.GetComponent<Unit>() == this)
            return;

        if (IsSheild) {
            IsSheild = false;
            return;
        }

        if (SpawnInfo.IsStageClear == true || tag == "Object") {
            return;
        }

        // A defence of exactly 0 sends the full hit to HP.
        if (UnitInfo.NowDefance > 0)
            CheckDefance(Damage, null);
        else {
            UnitInfo.HP -= Damage;
        }

        DeadCheck();
    }

    /// <summary>
    /// A state is applied on every hit that passes the guards, whether defence or HP takes it.
    /// </summary>
    public void HaveDamage(float Damage, string Statename) {
        if (SpawnInfo.mujuckActive && Manager_Instance.Instance.PlayerTank.GetComponent<Unit>() == this)
            return;

        if (IsSheild) {
            IsSheild = false;
            return;
        }

        if (SpawnInfo.IsStageClear == true || tag == "Object") {
            return;
        }

        if (UnitInfo.NowDefance > 0)
            CheckDefance(Damage, Statename);
        else {
            UnitInfo.HP -= Damage;

            StateSet(Statename);
        }

        DeadCheck();
    }

    /// <summary>
    /// Defence takes the hit and any overflow spills into HP. With NowDefance 30, a hit of 50
    /// leaves -20, so HP loses 20 and defence becomes 0; a hit of 20 leaves defence 10 and HP
    /// unchanged. DeadCheck runs here and again in the caller, and the IsLive guard keeps the
    /// second call from acting.
    /// </summary>
    private void CheckDefance(float Damage, string Statename) {
        UnitInfo.NowDefance -= Damage;
        if (UnitInfo.NowDefance < 0) {
            UnitInfo.HP += UnitInfo.NowDefance;
            UnitInfo.NowDefance = 0;
        }
        // The state is applied even when defence absorbs the whole hit.
        if(Statename != null)   StateSet(Statename);

        DeadCheck();
    }

    public void StateSet(string StateName, string Target = null) {
    }

    /// <summary>
    /// Acts only when HP is at or below 0 and the unit is still alive, so a death is counted once
    /// however many times this runs.
    /// </summary>
    private void DeadCheck () {
		if (UnitInfo.HP <= 0) {
			if( UnitInfo.IsLive ) {
				// Deactivating first triggers OnDisable right away, which refills HP and, for
				// enemies while a boss exists, damages the boss.
				gameObject.SetActive (false);        
                DeadSound();
				DeadEffect(UnitInfo.ArmyType);

				UnitInfo.IsLive = false;

				// Score is credited only while the player is alive. The base gain is
				// (int)(IncreaseGameScore * Point + Point): with IncreaseGameScore 0.5 and Point
				// 10 that is 15.
				if (!Manager_Instance.IsPlayerDead && Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().UnitInfo.IsLive) {
					// A "Score" commander adds (int)(0.1 * Point * (int)Status): with Point 10 and
					// Status 20 that is 20 more, 35 in all.
					if (Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].StatusType == "Score"){
						Manager_Instance.Instance.GameScore += 
							(int)(Manager_Instance.Instance.IncreaseGameScore * UnitInfo.Point + UnitInfo.Point) + 
							(int)(0.1f * (UnitInfo.Point * (int)Manager_PlayerPrefs.Instance.CommanderItem [Manager_PlayerPrefs.Instance.NowTankInfo ().EquitCommander].Status));
					} else {
						Manager_Instance.Instance.GameScore += (int)(Manager_Instance.Instance.IncreaseGameScore * UnitInfo.Point + UnitInfo.Point);
					}
				}

				// Experience, in-game score and kill counts are added even after the player has
				// died, using the same base gain.
				Manager_PlayerPrefs.Instance.UserEXP += (int)(Manager_Instance.Instance.IncreaseGameScore * UnitInfo.Point + UnitInfo.Point);

				Manager_Instance.Instance.IngameEXP += (int)(Manager_Instance.Instance.IncreaseGameScore * UnitInfo.Point + UnitInfo.Point);
				Manager_Instance.Instance.IngameScore += (int)(Manager_Instance.Instance.IncreaseGameScore * UnitInfo.Point + UnitInfo.Point);
				Manager_Instance.Instance.IngameKill += 1;

				Manager_Instance.Instance.GameBoardEXPCount += (int)(Manager_Instance.Instance.IncreaseGameScore * UnitInfo.Point + UnitInfo.Point);
				Manager_Instance.Instance.GameBoardKillCount += 1;

				// When the dying unit is the player tank itself, the manager is told after the
				// counters are updated.
				if (Manager_Instance.Instance.PlayerTank.gameObject == gameObject) {
					Manager_Instance.Instance.PlayerDead ();
				}


				// Stores a new best score as soon as the running total passes it.
				if (Manager_PlayerPrefs.Instance.BastGameScore < Manager_Instance.Instance.GameScore)
					Manager_PlayerPrefs.Instance.BestScoreSetInt (Manager_Instance.Instance.GameScore);
			}
		}
    }

    /// <summary>
    /// Picks the death effect key by exact, case-sensitive ArmyType; any other value uses the
    /// default effect.
    /// </summary>
    protected void DeadEffect(string Type) {
		switch (Type) {
		case "infantry":
			Manager_Instance.Instance.StartEffect ("Ef_Un_He_Deh_001", this.transform);
			break;
		case "Armored" : 
			Manager_Instance.Instance.StartEffect ("Ef_Un_Pa_Deh_001", this.transform);
			break;
		case "Boss":
			Manager_Instance.Instance.StartEffect ("Ef_Un_Bo_Deh_001", this.transform);
			break;
		case "AirForce":
			Manager_Instance.Instance.StartEffect ("Ef_Un_Lu_Deh_001", this.transform);
			break;
		default:
			Manager_Instance.Instance.StartEffect ("Ef_Pt_Deh_001", this.transform);
			break;
		}
	}

    protected void DeadSound() {
        Manager_Sound.Instance.ElseEffectStart(UnitInfo.Sound_Dead1);
    }

    /// <summary>
    /// Rolls 0 to 99999 against the drop group's cumulative rates. With rates 5000, 10000 and 20000
    /// for the first three items, a roll of 12000 fails the first bound (5000), passes the second
    /// (15000), and spawns item 2. A roll of 35000 or more, past the fourth bound, always spawns
    /// item 5, which has no rate check of its own.
    /// </summary>
    private void Dead_ItemGroup() {
        int RandomNumber = UnityEngine.Random.Range(0, 100000);
        int MaxNumber = Manager_CSV.Instance.CSVParser_DropRate_TB._DataMap[UnitInfo.DropGroup_IndexID].Item1_Rate;

        // Each later condition adds its rate to MaxNumber before comparing, so the bounds are
        // running totals.
        if (RandomNumber < MaxNumber) {
            Manager_Instance.Instance.SpawnItemList(Manager_CSV.Instance.CSVParser_DropRate_TB._DataMap[UnitInfo.DropGroup_IndexID].Item1_ID, this.transform.position);
        } else if (RandomNumber < (MaxNumber += Manager_CSV.Instance.CSVParser_DropRate_TB._DataMap[UnitInfo.DropGroup_IndexID].Item2_Rate)) {
            Manager_Instance.Instance.SpawnItemList(Manager_CSV.Instance.CSVParser_DropRate_TB._DataMap[UnitInfo.DropGroup_IndexID].Item2_ID, this.transform.position);
        } else if (RandomNumber < (MaxNumber += Manager_CSV.Instance.CSVParser_DropRate_TB._DataMap[UnitInfo.DropGroup_IndexID].Item3_Rate)) {
            Manager_Instance.Instance.SpawnItemList(Manager_CSV.Instance.CSVParser_DropRate_TB._DataMap[UnitInfo.DropGroup_IndexID].Item3_ID, this.transform.position);
        } else if (RandomNumber < (MaxNumber += Manager_CSV.Instance.CSVParser_DropRate_TB._DataMap[UnitInfo.DropGroup_IndexID].Item4_Rate)) {
            Manager_Instance.Instance.SpawnItemList(Manager_CSV.Instance.CSVParser_DropRate_TB._DataMap[UnitInfo.DropGroup_IndexID].Item4_ID, this.transform.position);
        } else {
            Manager_Instance.Instance.SpawnItemList(Manager_CSV.Instance.CSVParser_DropRate_TB._DataMap[UnitInfo.DropGroup_IndexID].Item5_ID, this.transform.position);
        }
    }

    /// <summary>
    /// Looks up the stat record for a unit key in the CSV unit table.
    /// </summary>
    protected CSVParser_UnitSpawn.UnitStruct CSVTable(string keyName) {
        return Manager_CSV.Instance.CSVParser_UnitInfo._DataMap[keyName];
    }

    ////////// 여기서부터 유닛 동작

    IEnumerator AllyGirlpattern() {

        // Start delay by difficulty; a difficulty not listed starts moving at once.
        switch (Manager_PlayerPrefs.Instance.Difficulty) {
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY :
                yield return new WaitForSeconds(0.75f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL :
                yield return new WaitForSeconds(0.6375f);
                break;            
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD :
                yield return new WaitForSeconds(0.525f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                yield return new WaitForSeconds(0.4875f);
                break;
        }

        while(true) {
            // Moves along the unit's own forward axis at Speed units per second.
            this.transform.Translate(0, 0, UnitInfo.Speed * Time.deltaTime);

            yield return 0;
            // Checked after the yield, so the move is applied for a frame before the unit leaves;
            // crossing below world z 0 deactivates it and rolls an item drop in the same frame.
            if (this.transform.position.z < 0f) {
                this.gameObject.SetActive(false);
                Dead_ItemGroup();
            }
        }
    }

    /// <summary>
    /// After the delay, moves forward for a 55-unit budget counted with MoveSpeed, then
    /// deactivates. With MoveSpeed 11 that takes 5 seconds.
    /// </summary>
    IEnumerator AllyNormalpattern() {
        switch (Manager_PlayerPrefs.Instance.Difficulty) {
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY :
                yield return new WaitForSeconds(0.75f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL :
                yield return new WaitForSeconds(0.55f);
                break;            
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD :
                yield return new WaitForSeconds(0.4f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                yield return new WaitForSeconds(0.35f);
                break;
        }

        MoveDistance = 55f;
        while (true) {
            this.transform.Translate (0, 0, UnitInfo.Speed * Time.deltaTime);

            MoveDistance -= UnitInfo.MoveSpeed * Time.deltaTime;
            yield return 0;
            if (MoveDistance < 0f) {
                this.gameObject.SetActive (false);
            }
        }
    }

    /// <summary>
    /// Falls straight down at Speed on the "EnemyAir" layer until y reaches 0, snaps exactly to
    /// ground height, then restores the ground state.
    /// </summary>
    IEnumerator Airdroppattern() {
        gameObject.layer = LayerMask.NameToLayer("EnemyAir");
        while(true) {
            transform.Translate(0, -(UnitInfo.Speed * Time.deltaTime), 0);
            yield return 0;
            if (transform.position.y <= 0) {
                transform.position = new Vector3(transform.position.x, 0f, transform.position.z);
                break;
            }
        }
        IsAirDrop = false;
        if (ParaObject != null)
            ParaObject.SetActive(false);
        gameObject.layer = LayerMask.NameToLayer("Enemy");

        // Only infantry keeps walking after landing; the coroutine is started by name, so
        // StopCoroutine with the same name can end it.
        if (UnitInfo.ArmyType == "infantry")
            StartCoroutine("EnemyNormalpattern");
    }

    /// <summary>
    /// Uses whatever MoveDistance already holds; at 0 it goes negative on the first frame and the
    /// unit faces the player tank from then on.
    /// </summary>
    IEnumerator EnemyNormalpattern() {
        switch (Manager_PlayerPrefs.Instance.Difficulty) {
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY :
                yield return new WaitForSeconds(0.75f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL :
                yield return new WaitForSeconds(0.55f);
                break;            
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD :
                yield return new WaitForSeconds(0.4f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                yield return new WaitForSeconds(0.35f);
                break;
        }

        while (true) {
            this.transform.Translate (0, 0, UnitInfo.Speed * Time.deltaTime);

            MoveDistance -= UnitInfo.MoveSpeed * Time.deltaTime;
            yield return 0;
            if (MoveDistance < 0f) {
                // Turning every frame while moving forward makes the unit head toward the tank.
                this.transform.LookAt (Manager_Instance.Instance.PlayerTank.transform.position);
            }
            // Crossing world z 0 deactivates the unit and sends a huge hit to the player tank,
            // which still passes through that tank's invincibility, shield and defence checks.
            if (this.transform.position.z < 0f) {
                this.gameObject.SetActive (false);

                Manager_Instance.Instance.PlayerTank.GetComponent<Unit> ().HaveDamage (10000000000000f);
            }
        }
    }

    IEnumerator EnemyInstallpattern() {
        switch (Manager_PlayerPrefs.Instance.Difficulty) {
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY :
                yield return new WaitForSeconds(0.75f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL :
                yield return new WaitForSeconds(0.55f);
                break;            
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD :
                yield return new WaitForSeconds(0.4f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                yield return new WaitForSeconds(0.35f);
                break;
        }

        while (true) {
            this.transform.Translate (0, 0, UnitInfo.Speed * Time.deltaTime);
            MoveDistance -= UnitInfo.MoveSpeed * Time.deltaTime;
            yield return 0;

            // Once under 10 units of budget, MoveSpeed becomes the stage scroll speed and the
            // install phase starts; each later frame counts SettingTime down.
            if (MoveDistance < 10 && IsInstall == false) {
                UnitInfo.MoveSpeed = StageScroll.scrollSpeed;
                IsInstall = true;
            } else if (IsInstall == true) 
                SettingTime -= Time.deltaTime;

            // IsSetup turns true once SettingTime drops below zero.
            if (SettingTime < 0f) {
                SettingTime -= Time.deltaTime;
                if(SettingTime < 0f)
                    IsSetup = true;
            }

            // Crossing world z 0 plays an effect and takes 10 HP straight from the player tank's
            // record, skipping the damage guards and DeadCheck.
            if (this.transform.position.z < 0f) {
				Manager_Instance.Instance.StartEffect ("Ef_Atk_001", this.transform);

				Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player> ().UnitInfo.HP -= 10;
                this.gameObject.SetActive (false);
            }

            // Tests the same condition as the block above, so in that frame the tank also receives
            // the large hit through HaveDamage.
            if (this.transform.position.z < 0f) {
                this.gameObject.SetActive (false);
                Manager_Instance.Instance.PlayerTank.GetComponent<Unit> ().HaveDamage (10000000000000f);
            }
        }
    }

    /// <summary>
    /// Advances 12.5 units, waits a second, then backs up 22.5, ending 10 units behind where it
    /// started along its own forward axis. After that it spawns one part group per second for as
    /// long as it stays active.
    /// </summary>
    IEnumerator EnemyBosspattern() {
        MoveDistance = 12.5f;
        int NowSpawn = 1;
        while (true) {
            this.transform.Translate (0, 0, UnitInfo.MoveSpeed * Time.deltaTime);
            MoveDistance -= UnitInfo.MoveSpeed * Time.deltaTime;
            yield return 0;

            if (MoveDistance < 0) {
                break;
            }
        }

        yield return new WaitForSeconds(1f);

        MoveDistance = 22.5f;
        while (true) {
            this.transform.Translate (0, 0, -(UnitInfo.MoveSpeed * Time.deltaTime));
            MoveDistance -= UnitInfo.MoveSpeed * Time.deltaTime;
            yield return 0;

            if (MoveDistance < 0) {
                break;
            }
        }

        while (true) {
            yield return new WaitForSeconds(1f);
            try {
                if (!Manager_Instance.IsPlayerDead) {
                    // Spawns the current index, then increments it; the lookup below checks the
                    // next one.
                    Manager_Instance.Instance.spawninfo.StartBossUnitSpawn(NowSpawn++);
                    switch (Manager_PlayerPrefs.Instance.Difficulty) {
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                            // The key is built with three-digit fields: stage 7 and NowSpawn 2
                            // give "Parts007_002". If that entry belongs to another stage, the
                            // sequence restarts at 1.
                            if (Manager_CSV.Instance.CSVParser_BossSpawnGrupeE_TB._DataMap["Parts" + SpawnInfo.StageIndex.ToString("000") + "_" + NowSpawn.ToString("000")].PartsGroup != SpawnInfo.StageIndex) {
                                NowSpawn = 1;
                            }
                            break;
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                            if (Manager_CSV.Instance.CSVParser_BossSpawnGrupeN_TB._DataMap["Parts" + SpawnInfo.StageIndex.ToString("000") + "_" + NowSpawn.ToString("000")].PartsGroup != SpawnInfo.StageIndex) {
                                NowSpawn = 1;
                            }
                            break;
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
                            if (Manager_CSV.Instance.CSVParser_BossSpawnGrupeH_TB._DataMap["Parts" + SpawnInfo.StageIndex.ToString("000") + "_" + NowSpawn.ToString("000")].PartsGroup != SpawnInfo.StageIndex) {
                                NowSpawn = 1;
                            }
                            break;
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                            // INFINITY reads the HARD spawn table.
                            if (Manager_CSV.Instance.CSVParser_BossSpawnGrupeH_TB._DataMap["Parts" + SpawnInfo.StageIndex.ToString("000") + "_" + NowSpawn.ToString("000")].PartsGroup != SpawnInfo.StageIndex) {
                                NowSpawn = 1;
                            }
                            break;
                    }                    
                }
            } catch {
                // A lookup that throws, such as a missing key, also restarts at 1; here the spawn
                // call sits inside the try too, so its exceptions reset the index as well.
                NowSpawn = 1;
            }
        }
    }

    /// <summary>
    /// Same cycle as EnemyBosspattern but advances only 5 units before backing up 22.5.
    /// </summary>
    IEnumerator EnemyHeavyBosspattern() {
        MoveDistance = 5f;
        int NowSpawn = 1;
        while (true) {
            this.transform.Translate (0, 0, UnitInfo.MoveSpeed * Time.deltaTime);
            MoveDistance -= UnitInfo.MoveSpeed * Time.deltaTime;
            yield return 0;

            if (MoveDistance < 0) {
                break;
            }
        }

        yield return new WaitForSeconds(1f);

        MoveDistance = 22.5f;
        while (true) {
            this.transform.Translate (0, 0, -(UnitInfo.MoveSpeed * Time.deltaTime));
            MoveDistance -= UnitInfo.MoveSpeed * Time.deltaTime;
            yield return 0;

            if (MoveDistance < 0) {
                break;
            }
        }

        while (true) {
            yield return new WaitForSeconds(1f);
            if (!Manager_Instance.IsPlayerDead) {
                Manager_Instance.Instance.spawninfo.StartBossUnitSpawn(NowSpawn++);
                // Here the spawn call sits outside the try, so only the table lookup is caught.
                try {
                    switch (Manager_PlayerPrefs.Instance.Difficulty) {
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                            if (Manager_CSV.Instance.CSVParser_BossSpawnGrupeE_TB._DataMap["Parts" + SpawnInfo.StageIndex.ToString("000") + "_" + NowSpawn.ToString("000")].PartsGroup != SpawnInfo.StageIndex) {
                                NowSpawn = 1;
                            }
                            break;
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                            if (Manager_CSV.Instance.CSVParser_BossSpawnGrupeN_TB._DataMap["Parts" + SpawnInfo.StageIndex.ToString("000") + "_" + NowSpawn.ToString("000")].PartsGroup != SpawnInfo.StageIndex) {
                                NowSpawn = 1;
                            }
                            break;
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
                            if (Manager_CSV.Instance.CSVParser_BossSpawnGrupeH_TB._DataMap["Parts" + SpawnInfo.StageIndex.ToString("000") + "_" + NowSpawn.ToString("000")].PartsGroup != SpawnInfo.StageIndex) {
                                NowSpawn = 1;
                            }
                            break;
                        case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                            if (Manager_CSV.Instance.CSVParser_BossSpawnGrupeH_TB._DataMap["Parts" + SpawnInfo.StageIndex.ToString("000") + "_" + NowSpawn.ToString("000")].PartsGroup != SpawnInfo.StageIndex) {
                                NowSpawn = 1;
                            }
                            break;
                    }
                } catch {
                    NowSpawn = 1;
                }
            }
        }
    }

    /// <summary>
    /// Moves at MoveSpeed rather than Speed, with no distance budget; only the z 0 boundary ends
    /// it.
    /// </summary>
    IEnumerator EnemyPanzerpattern() {
        switch (Manager_PlayerPrefs.Instance.Difficulty) {
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY :
                yield return new WaitForSeconds(0.75f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL :
                yield return new WaitForSeconds(0.55f);
                break;            
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD :
                yield return new WaitForSeconds(0.4f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                yield return new WaitForSeconds(0.35f);
                break;
        }

        while (true) {
            this.transform.Translate (0, 0, UnitInfo.MoveSpeed * Time.deltaTime);
            yield return 0;

            if (this.transform.position.z < 0f) {
                this.gameObject.SetActive (false);
                Manager_Instance.Instance.PlayerTank.GetComponent<Unit> ().HaveDamage (10000000000000f);
            }
        }
    }

    IEnumerator EnemySTUHpattern() {
        switch (Manager_PlayerPrefs.Instance.Difficulty) {
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY :
                yield return new WaitForSeconds(0.75f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL :
                yield return new WaitForSeconds(0.55f);
                break;            
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD :
                yield return new WaitForSeconds(0.4f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                yield return new WaitForSeconds(0.35f);
                break;
        }

        // Subtracts from MoveDistance, but only the z 0 boundary ends this routine.
        while (true) {
            this.transform.Translate (0, 0, UnitInfo.MoveSpeed * Time.deltaTime);
            MoveDistance -= UnitInfo.MoveSpeed * Time.deltaTime;
            yield return 0;

            if (this.transform.position.z < 0) {
                this.gameObject.SetActive (false);
                Manager_Instance.Instance.PlayerTank.GetComponent<Unit> ().HaveDamage (10000000000000f);
            }
        }
    }

    /// <summary>
    /// Same as EnemyPanzerpattern except the HARD delay is 0.45 seconds.
    /// </summary>
    IEnumerator HalrTruckpattern() {
        switch (Manager_PlayerPrefs.Instance.Difficulty) {
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY :
                yield return new WaitForSeconds(0.75f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL :
                yield return new WaitForSeconds(0.55f);
                break;            
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD :
                yield return new WaitForSeconds(0.45f);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                yield return new WaitForSeconds(0.35f);
                break;
        }

        while (true) {
            this.transform.Translate (0, 0, UnitInfo.MoveSpeed * Time.deltaTime);
            yield return 0;

            if (this.transform.position.z < 0) {
                this.gameObject.SetActive (false);
                Manager_Instance.Instance.PlayerTank.GetComponent<Unit> ().HaveDamage (10000000000000f);
            }
        }
    }

    /// <summary>
    /// Pushes the unit back Range units along its facing and adds Range to the budget, so
    /// distance-based patterns travel that much further. Range 3 moves it 3 units back and adds 3.
    /// </summary>
    private void NuckBack(int Range) {
        transform.position = transform.position - transform.forward * Range;
        MoveDistance += Range;
    }

    /// <summary>
    /// Each call starts its own coroutine, so heals from several calls run together.
    /// </summary>
    public void Fix(float TotalFixTime, float TotalCoolTime) {
        StartCoroutine(FixCoroutine(TotalFixTime, TotalCoolTime));
    }

    IEnumerator FixCoroutine(float TotalFixTime, float TotalCoolTime) {
        float TotalFixLength = TotalFixTime;
        float FixLenght = TotalFixLength;
        while (FixLenght > 0) {
            // TotalCoolTime is in milliseconds: 100 HP over 2000 ms heals 50 HP per second for 2
            // seconds. A TotalCoolTime of 0 divides by zero and gives infinity, so the first frame
            // overshoots and is clamped to MaxHP.
            float NowFixLenght = Time.deltaTime * (TotalFixLength / (TotalCoolTime * 0.001f));
            FixLenght -= NowFixLenght;
            UnitInfo.HP += NowFixLenght;
            // Reaching MaxHP clamps HP and ends the heal early.
            if (UnitInfo.HP > UnitInfo.MaxHP) {
                UnitInfo.HP = UnitInfo.MaxHP;
                break;
            } else
            yield return 0;
        }
    }

    /// <summary>
    /// Handle for the running burn, kept so a new burn can stop the old one.
    /// </summary>
    Coroutine FireDamageRoutine;

    /// <summary>
    /// Stops any running burn first, so burns replace each other instead of stacking.
    /// </summary>
    public void FireDamage(float TotalFireDamage, float TotalCoolTime) {
        StopFireDamage();
        FireDamageRoutine = StartCoroutine(FireDamageCoroutine(TotalFireDamage, TotalCoolTime));
    }

    public void StopFireDamage() {
        if (FireDamageRoutine != null)
            StopCoroutine(FireDamageRoutine);
    }

    /// <summary>
    /// TotalCoolTime is in milliseconds. 300 damage over 3000 ms deals 100 per second, split into
    /// per-frame hits, and a "100" label appears after each full second. A zero or negative
    /// duration skips the loop.
    /// </summary>
    IEnumerator FireDamageCoroutine(float TotalFireDamage, float TotalCoolTime) {
        TotalCoolTime *= 0.001f;
        float DamagePerSec = TotalFireDamage / TotalCoolTime;
        float TimeCount = 0f;
        while (TotalCoolTime > 0) {
            // Each tick passes through HaveDamage, so a shield blocks only one frame's tick,
            // defence absorbs first, and a killing tick deactivates the unit, which ends this
            // coroutine.
            HaveDamage(DamagePerSec * Time.deltaTime);
            TimeCount += Time.deltaTime;
            TotalCoolTime -= Time.deltaTime;
            if (TimeCount > 1f) {
                Manager_Instance.Instance.manager_ngui.InstanceHitLable(this.gameObject, DamagePerSec.ToString(), UI_HitLable.LABELTYPE.LABELTYPE_HIT);
                TimeCount -= 1f;
            }
            yield return 0;
            if (TotalCoolTime < 0) {
                break;
            }
        }
    }

    public void PassiveStateSet(string StateName) {
    }

    private void IsEnchantState() {
    }

    private void PassiveStateReSet(string StateName) {
    }
}
