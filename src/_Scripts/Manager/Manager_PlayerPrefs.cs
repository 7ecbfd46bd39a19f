/*
 * Keeps the player's options, currency, owned tank parts, commanders, tank loadouts, arsenal
 * production and one-time flags in a lazily created MonoBehaviour singleton, and moves them to and
 * from persistent key-value storage. On Awake it restores everything through LoadInstansing when
 * both a first-start flag and a matching save-format version are present, and otherwise builds a
 * fresh profile through DefaulteInstansing. Parts and commanders live in two dictionaries keyed by
 * small recycled integers, and tank slots point at those keys, with -1 for an empty mount. New
 * keys come from wrapping cursors, and a cursor must be searched before an item is added under the
 * key it returns. Compound records are saved as comma-separated strings whose field order must
 * match the loaders, the whole profile is written back when the application pauses or quits, and
 * Update counts down the free-gift timer and finishes arsenal production.
 */
using UnityEngine;
using System.Collections.Generic;

public class Manager_PlayerPrefs : MonoBehaviour
{
	/// <summary>
	/// Backing field for Instance; only the Instance getter assigns it, creating a host GameObject
	/// on first use.
	/// </summary>
	private static Manager_PlayerPrefs sInstance;
	// 설정값들
	public bool OptionSound = true;
	public bool OptionEffect = true;
	public bool OptionShadow = true;

	// 세이브값
	// 지금까지 모든 게임플레이에 대한 랭킹
	public int Ranking;
	public int BastGameScore;
	public int BeforeGameScore;
	public int Gold;
	public int ClearCount;
	public float increaseGold;
	public int Cash;
	public int UserLevel;
	public int UserEXP;

	// 저장에 쓰일 값
	public string[] Save_Commander1_Index;
	public string[] Save_Commander2_Index;
	public string[] Save_Commander3_Index; 
	public string[] Save_Commander4_Index;

	/// <summary>
	/// The four commander offer slots that CommanderReflashOne fills. An Index of -1 marks an offer
	/// not yet bought, and BuyCommander gives it a real key. Commander is a struct, so the array
	/// holds the values themselves and writes such as CommandoInstance[i].name change the slot in
	/// place.
	/// </summary>
	public Commander[] CommandoInstance = new Commander[4];

	// 아이템 보유중인내역
	public Dictionary<string, int> ItemHave = new Dictionary<string, int>();
	// 각 아이템의 고유번호
	#region
	static int ItemIndex;
	public int MaxitemIndex = 50;

	/// <summary>
	/// Owned parts keyed by their own Index, and commanders likewise; tank slots and the arsenal
	/// store these keys, not the records.
	/// </summary>
	public Dictionary<int, Equip> Equititem = new Dictionary<int, Equip>();
	public Dictionary<int, Commander> CommanderItem = new Dictionary<int, Commander>();

	// 고유번호별 생성되는 이름.
	#region
	public void EquititemSet(string name)
	{
		// Adds a part with every upgrade level at 1 under the key SearchItemIndex returns. That
		// key is absent from Equititem, so Add does not hit a duplicate.
		Equip newItem;
		newItem.Index = SearchItemIndex();
		newItem.name = name;
		newItem.HPupgrade = 1;
		newItem.Armorupgrade = 1;
		newItem.Damageupgrade = 1;
		newItem.Rangeupgrade = 1;
		newItem.RateOfFireupgrade = 1;

		Equititem.Add(newItem.Index, newItem);
	}

	/// <summary>
	/// Returns the first key not in Equititem, scanning from the cursor and wrapping at
	/// MaxitemIndex. Example with cursor 48 and keys 48, 49 and 0 taken: 48 and 49 fail, the cursor
	/// wraps to 0, which fails, and 1 is returned. The cursor stops on the free key without passing
	/// it, so a second call before anything is added returns the same key. The loop only ends when
	/// a free key exists.
	/// </summary>
	int SearchItemIndex()
	{
		while (true)
		{
			// Wraps the cursor so handed-out keys stay in 0 to MaxitemIndex - 1.
			if (ItemIndex >= MaxitemIndex)
			{
				ItemIndex = 0;
			}

			if (Equititem.ContainsKey(ItemIndex) == false)
			{
				return ItemIndex;
			}

			ItemIndex++;
		}
	}

	/// <summary>
	/// True once the dictionary holds MaxitemIndex entries. ArsenalMade checks this before adding a
	/// part, because SearchItemIndex would keep looping with every key taken.
	/// </summary>
	public bool OverItemIndexCheck()
	{
		if (Equititem.Count == MaxitemIndex)
			return true;
		return false;
	}

	/// <summary>
	/// Commander key cursor, with the same shared, wrapping scheme as ItemIndex over 0 to
	/// MaxCommanderIndex - 1. It is saved under "CommanderIndex".
	/// </summary>
	static int CommanderIndex;
	public int MaxCommanderIndex = 25;

	/// <summary>
	/// Same search as SearchItemIndex over CommanderItem. It stops on the free key without moving
	/// past it.
	/// </summary>
	int SearchCommanderIndex()
	{
		while (true)
		{
			if (CommanderIndex >= MaxCommanderIndex)
			{
				CommanderIndex = 0;
			}

			if (CommanderItem.ContainsKey(CommanderIndex) == false)
			{
				return CommanderIndex;
			}

			CommanderIndex++;
		}
	}

	/// <summary>
	/// True once CommanderItem holds MaxCommanderIndex entries, the point at which
	/// SearchCommanderIndex would find no free key.
	/// </summary>
	public bool OverCommanderIndexCheck()
	{
		if (CommanderItem.Count == MaxCommanderIndex)
			return true;
		return false;
	}
	#endregion
	#endregion
	// 현재 저장된 나의 탱크
	#region
	static int NowTankIndex;
	public int localTankMaxIndex = 5;
	/// <summary>
	/// Five slots whose Tank objects are created in Awake. DeleteTankIndex shifts entries up to
	/// localTankMaxIndex - 1, so that value must match the array length.
	/// </summary>
	public Tank[] localTank = new Tank[5];

	/// <summary>
	/// Backed by a static field, so every instance shares the selection. It picks the slot that
	/// LoadTank and SaveTank persist.
	/// </summary>
	public int NowTank { 
		get {
			return NowTankIndex;
		}
		set {
			NowTankIndex = value;
		}
	}

	/// <summary>
	/// Returns the Tank object itself, since Tank is a class, so edits through the result change
	/// the slot. An index outside 0 to 4 throws.
	/// </summary>
	public Tank NowTankInfo()
	{
		return localTank[NowTankIndex];
	}

	public Tank IndexTankInfo(int index)
	{
		return localTank[index];
	}

	#region Tank 내용 NewTank
	/// <summary>
	/// Gives a slot the starter body, turret, commander and flag. Each key is read just before the
	/// matching EquititemSet call. The search does not pass a free key, so the recorded key equals
	/// the one the add then uses. Swapping the two lines would record the next free key instead of
	/// the part's own.
	/// </summary>
	public void NewTankIndex(int index = 0){
		localTank[index].EquitBody = SearchItemIndex();
		EquititemSet("Item_Pt_By1001");
		localTank[index].EquitTurret1 = SearchItemIndex();
		EquititemSet("Item_Pt_Tr2001");

		// -1 marks an empty mount. DeleteTankIndex still passes these to Remove, which returns
		// false for a missing key.
		localTank[index].EquitTurret2 = -1;
		localTank[index].EquitTurret3 = -1;
		localTank[index].EquitTurret4 = -1;
		localTank[index].EquitTurret5 = -1;

		// The key is read first for the same reason as the parts. CommanderSet then adds under
		// that key and moves the cursor on.
		localTank[index].EquitCommander = SearchCommanderIndex();
		CommanderSet("Item_Pt_Cd00001", null, 0, "Skill_00001", 1, null, 1, null, 1, null, 1, null, 1, "N/A");

		localTank[index].EquitMachineGun1 = -1;
		localTank[index].EquitMachineGun2 = -1;
		localTank[index].EquitMachineGun3 = -1;

		localTank[index].EquitFlag1 = SearchItemIndex();
		EquititemSet("Item_Pt_Fl4001");

		localTank[index].EquitFlag2 = -1;
		localTank[index].EquitFlag3 = -1;

		localTank[index].IsAble = true;
	}
	#endregion
	#region LoadTank
	/// <summary>
	/// Fills slot 0 with the same starter loadout as NewTankIndex(0). Each call adds three new
	/// parts and one new commander to the dictionaries.
	/// </summary>
	public void LoadTankIndex()
	{
		localTank[0].EquitBody = SearchItemIndex();
		EquititemSet("Item_Pt_By1001");
		localTank[0].EquitTurret1 = SearchItemIndex();
		EquititemSet("Item_Pt_Tr2001");

		localTank[0].EquitTurret2 = -1;
		localTank[0].EquitTurret3 = -1;
		localTank[0].EquitTurret4 = -1;
		localTank[0].EquitTurret5 = -1;

		localTank[0].EquitCommander = SearchCommanderIndex();
		CommanderSet("Item_Pt_Cd00001", null, 0, "Skill_00001", 1, null, 1, null, 1, null, 1, null, 1, "N/A");

		localTank[0].EquitMachineGun1 = -1;
		localTank[0].EquitMachineGun2 = -1;
		localTank[0].EquitMachineGun3 = -1;

		localTank[0].EquitFlag1 = SearchItemIndex();
		EquititemSet("Item_Pt_Fl4001");

		localTank[0].EquitFlag2 = -1;
		localTank[0].EquitFlag3 = -1;

		localTank[0].IsAble = true;
	}
	#endregion
	#region
	/// <summary>
	/// Removes every part and the commander the slot points to, then closes the gap. Example with
	/// index 1 and five slots: slots 2, 3 and 4 move to 1, 2 and 3, and slot 4 gets a new empty
	/// Tank. The moved entries are the same objects, so a Tank obtained earlier through
	/// IndexTankInfo now sits at a different position.
	/// </summary>
	public void DeleteTankIndex(int index)
	{
		Equititem.Remove(localTank[index].EquitBody);

		Equititem.Remove(localTank[index].EquitTurret1);
		Equititem.Remove(localTank[index].EquitTurret2);
		Equititem.Remove(localTank[index].EquitTurret3);
		Equititem.Remove(localTank[index].EquitTurret4);
		Equititem.Remove(localTank[index].EquitTurret5);

		Equititem.Remove(localTank[index].EquitMachineGun1);
		Equititem.Remove(localTank[index].EquitMachineGun2);
		Equititem.Remove(localTank[index].EquitMachineGun3);

		Equititem.Remove(localTank[index].EquitFlag1);
		Equititem.Remove(localTank[index].EquitFlag2);
		Equititem.Remove(localTank[index].EquitFlag3);

		CommanderItem.Remove(localTank[index].EquitCommander);

		for(int i = index; i < localTankMaxIndex - 1; i++)
		{
			localTank[i] = localTank[i+1];
		}
		// A new Tank has every field at zero and IsAble false. The mounts are then set to -1 so
		// that no slot points at key 0.
		localTank[localTankMaxIndex - 1] = new Tank();

		localTank[localTankMaxIndex - 1].EquitBody = -1;

		localTank[localTankMaxIndex - 1].EquitTurret1 = -1;
		localTank[localTankMaxIndex - 1].EquitTurret2 = -1;
		localTank[localTankMaxIndex - 1].EquitTurret3 = -1;
		localTank[localTankMaxIndex - 1].EquitTurret4 = -1;
		localTank[localTankMaxIndex - 1].EquitTurret5 = -1;

		localTank[localTankMaxIndex - 1].EquitMachineGun1 = -1;
		localTank[localTankMaxIndex - 1].EquitMachineGun2 = -1;
		localTank[localTankMaxIndex - 1].EquitMachineGun3 = -1;

		localTank[localTankMaxIndex - 1].EquitFlag1 = -1;
		localTank[localTankMaxIndex - 1].EquitFlag2 = -1;
		localTank[localTankMaxIndex - 1].EquitFlag3 = -1;

		localTank[localTankMaxIndex - 1].EquitCommander = -1;
	}
	#endregion
	// 지휘관 아이템만 따로생성하는 부분.
	#region
	private string[] CommanderCells;

	/// <summary>
	/// Parses one 19-field commander record in SaveCommander's order: Index, name, Nation, Rank,
	/// Saying, Grade, StatusType, Status, five skill and tier pairs, and TurretSkill. Too few
	/// fields throws IndexOutOfRangeException. Non-numeric text in a number field throws
	/// FormatException. An Index already in CommanderItem makes Add throw.
	/// </summary>
	void CommanderSave(string info)
	{
		int Temp = 0;
		CommanderCells = info.Split(',');
		Commander InsertCommander;
		InsertCommander.Index = System.Convert.ToInt32(CommanderCells[Temp++]);
		InsertCommander.name = CommanderCells[Temp++];
		InsertCommander.Nation = CommanderCells[Temp++];
		InsertCommander.Rank = CommanderCells[Temp++];
		InsertCommander.Saying = System.Convert.ToInt32(CommanderCells[Temp++]);
		InsertCommander.Grade = System.Convert.ToInt32(CommanderCells[Temp++]);
		InsertCommander.StatusType = CommanderCells[Temp++];
		InsertCommander.Status = System.Convert.ToInt32(CommanderCells[Temp++]);
		InsertCommander.Skill1 = CommanderCells[Temp++];
		InsertCommander.Skill1Tier = System.Convert.ToInt32(CommanderCells[Temp++]);
		InsertCommander.Skill2 = CommanderCells[Temp++];
		InsertCommander.Skill2Tier = System.Convert.ToInt32(CommanderCells[Temp++]);
		InsertCommander.Skill3 = CommanderCells[Temp++];
		InsertCommander.Skill3Tier = System.Convert.ToInt32(CommanderCells[Temp++]);
		InsertCommander.Skill4 = CommanderCells[Temp++];
		InsertCommander.Skill4Tier = System.Convert.ToInt32(CommanderCells[Temp++]);
		InsertCommander.Skill5 = CommanderCells[Temp++];
		InsertCommander.Skill5Tier = System.Convert.ToInt32(CommanderCells[Temp++]);
		InsertCommander.TurretSkill = CommanderCells[Temp++];

		CommanderItem.Add(InsertCommander.Index, InsertCommander);
	}
	#region Commander Name & Index Set
	/// <summary>
	/// Nation, Rank, Saying and Grade are set to fixed values here whatever the caller passes. Only
	/// the status, skill and turret-skill fields come from the arguments.
	/// </summary>
	public void CommanderSet(string structCD, string statusType, int status, string Skill1, int Skill1Tier, string Skill2, int Skill2Tier, string Skill3, int Skill3Tier, string Skill4, int Skill4Tier, string Skill5, int Skill5Tier, string TurretSkill)
	{
		Commander newCommander;
		newCommander.Index = SearchCommanderIndex();
		newCommander.name = structCD;
		newCommander.Nation = "France";
		newCommander.Rank = "Private First Class";
		newCommander.Saying = 3001;
		newCommander.Grade = 0;
		newCommander.StatusType = statusType;
		newCommander.Status = status;
		newCommander.Skill1 = Skill1;
		newCommander.Skill1Tier = Skill1Tier;
		newCommander.Skill2 = Skill2;
		newCommander.Skill2Tier = Skill2Tier;
		newCommander.Skill3 = Skill3;
		newCommander.Skill3Tier = Skill3Tier;
		newCommander.Skill4 = Skill4;
		newCommander.Skill4Tier = Skill4Tier;
		newCommander.Skill5 = Skill5;
		newCommander.Skill5Tier = Skill5Tier;
		newCommander.TurretSkill = TurretSkill;

		CommanderItem.Add(newCommander.Index, newCommander);

		// The result is dropped. The call only moves the shared cursor past the key just added to
		// the next free one, for example from 3 to 4 when 4 is free.
		SearchCommanderIndex();
	}
	#endregion
	#endregion
	#endregion

	/// <summary>
	/// 구입 장전 수리 용
	/// </summary>
	#region
	public string ArsenalMakingBodyName;
	/// <summary>
	/// Per-category arsenal line: the part ID being made (null or empty when idle) and its
	/// remaining seconds. Update counts the seconds down through ArsenalMade.
	/// </summary>
	public float ArsenalMakingBodyTime;
	public string ArsenalMakingTurretName;
	public float ArsenalMakingTurretTime;
	public string ArsenalMakingMachineGunName;
	public float ArsenalMakingMachineGunTime;
	public string ArsenalMakingFlagName;
	public float ArsenalMakingFlagTime;

	// 구입할 장비 아이템대입
	public void BuyEquipItem(CSVParser_Item_TB.Item_TB structItem)
	{
		// Names the part after the table row's Item_IndexID and starts every upgrade at 1. The
		// indexer assignment would overwrite rather than throw, but the key SearchItemIndex gives
		// is free. Callers need room in Equititem, because the search keeps looping while every
		// key is taken.
		Equip newItem;
		newItem.Index = SearchItemIndex();
		newItem.name = structItem.Item_IndexID;
		newItem.HPupgrade = 1;
		newItem.Armorupgrade = 1;
		newItem.Damageupgrade = 1;
		newItem.Rangeupgrade = 1;
		newItem.RateOfFireupgrade = 1;

		Equititem[newItem.Index] = newItem;
	}
	// 장비 아이템 판매
	public void SellEquipItem()
	{
		// Removes the part whose key is in the static SelectItemIndex. If that key is absent,
		// nothing changes.
		Equititem.Remove(SelectItemIndex);
	}
	// 구입할 Commander 아이템 대입
	public void BuyCommander(int Commanderindex)
	{
		// Gives the offer slot a fresh key, then Add stores a copy of the struct. Later edits to
		// the offer slot do not reach the stored commander. The slot keeps the new Index until
		// CommanderReflashOne sets it back to -1.
		CommandoInstance[Commanderindex].Index = SearchCommanderIndex();
		CommanderItem.Add(CommandoInstance[Commanderindex].Index, CommandoInstance[Commanderindex]);
	}
	// Commander 아이템 판매
	public void SellCommanderItem()
	{
		// Uses the same SelectItemIndex as SellEquipItem, here as a key into CommanderItem.
		CommanderItem.Remove(SelectItemIndex);
	}

	#region
	// 입힐 장비아이템
	public void IsmakingItem(string itemname)
	{
		// The current arsenal category picks which line starts making itemname, replacing any part
		// already in progress on that line. The time comes from the item table's Make_Time, and
		// the indexer throws KeyNotFoundException if itemname is not a row. If no case matches, no
		// line changes, but the panel flag is still raised.
		switch(Manager_NGUI.NowArsenalParamater)
		{
		case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_BODY:
			ArsenalMakingBodyName = itemname;
			ArsenalMakingBodyTime = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[itemname].Make_Time;
			break;
		case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_TURRET:
			ArsenalMakingTurretName = itemname;
			ArsenalMakingTurretTime = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[itemname].Make_Time;
			break;
		case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_GUN:
			ArsenalMakingMachineGunName = itemname;
			ArsenalMakingMachineGunTime = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[itemname].Make_Time;
			break;
		case Manager_NGUI.ARSENAL_INDEX.ARSENAL_INDEX_FLAG:
			ArsenalMakingFlagName = itemname;
			ArsenalMakingFlagTime = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[itemname].Make_Time;
			break;
		}
		UI_ArsenalMakingPanel.IsSetMaking = true;
	}
	#endregion
	#endregion

	/// <summary>
	/// 업그레이드 가능 최대치 구하는 함수
	/// </summary>
	#region
	public int AbleDamageUpgradeRange = 1;
	public int AbleRangeUpgradeRange = 1;
	public int AbleRateOfFireUpgradeRange = 1;
	public int AbleHPUpgradeRange = 1;
	public int AbleArmorUpgradeRange = 1;

	/// <summary>
	/// For each of five upgrade series, counts the table rows unlocked at the current UserLevel,
	/// walking row numbers from 1 up to the first one missing. The armour result comes from the
	/// Item_Up_By_D series, HP from By_H, damage from Tr_D, range from Tr_R and rate of fire from
	/// Tr_F.
	/// </summary>
	public void UpgradeRangeSet()
	{
		string ID = null;
		int Temp = 1;
		AbleDamageUpgradeRange = 1;
		AbleRangeUpgradeRange = 1;
		AbleRateOfFireUpgradeRange = 1;
		AbleHPUpgradeRange = 1;
		AbleArmorUpgradeRange = 1;
		// ID pads the row number into a five-digit run after the series digit. Temp 1 gives "1000"
		// + "1", so the key is "Item_Up_By_D10001", and Temp 12 gives "100" + "12", so the key is
		// "Item_Up_By_D10012".
		while (true)
		{
			// 몸통
			if (Temp < 10)
				ID = "1000";
			else if (Temp < 100)
				ID = "100";
			else if (Temp < 1000)
				ID = "10";
			else if (Temp < 10000)
				ID = "1";

			// A series ends at its first absent row number, so rows after a gap are never counted.
			if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap.ContainsKey("Item_Up_By_D" + ID + Temp.ToString()) == false)
				break;
			// Example with rows 1 to 3 unlocking at levels 1, 5 and 2, and UserLevel 2: rows 1 and
			// 3 count, the counter goes from 1 to 3, and the final decrement leaves 2.
			if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_D" + ID + Temp.ToString()].UnlockType_Variable1 <= UserLevel)
				AbleArmorUpgradeRange++;
			Temp++;
		}

		ID = null;
		Temp = 1;

		while (true)
		{
			if (Temp < 10)
				ID = "2000";
			else if (Temp < 100)
				ID = "200";
			else if (Temp < 1000)
				ID = "20";
			else if (Temp < 10000)
				ID = "2";

			if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap.ContainsKey("Item_Up_By_H" + ID + Temp.ToString()) == false)
				break;
			if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_By_H" + ID + Temp.ToString()].UnlockType_Variable1 <= UserLevel)
				AbleHPUpgradeRange++;
			Temp++;
		}

		ID = null;
		Temp = 1;
		// 포탑
		while (true)
		{
			if (Temp < 10)
				ID = "3000";
			else if (Temp < 100)
				ID = "300";
			else if (Temp < 1000)
				ID = "30";
			else if (Temp < 10000)
				ID = "3";

			if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap.ContainsKey("Item_Up_Tr_D" + ID + Temp.ToString()) == false)
				break;
			// This lookup needs SelectItemIndex to be a key in Equititem whose name is a table
			// row. Otherwise the indexer throws before the damage count grows.
			int SelectUnlockLevel = Manager_CSV.Instance.CSVParser_Item_TB._DataMap[Instance.Equititem[SelectItemIndex].name].UnlockType_Variable1;
			if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_D" + ID + Temp.ToString()].UnlockType_Variable1 <= Instance.UserLevel)
				AbleDamageUpgradeRange++;
			Temp++;
		}

		ID = null;
		Temp = 1;
		while (true)
		{
			if (Temp < 10)
				ID = "4000";
			else if (Temp < 100)
				ID = "400";
			else if (Temp < 1000)
				ID = "40";
			else if (Temp < 10000)
				ID = "4";
			if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap.ContainsKey("Item_Up_Tr_R" + ID + Temp.ToString()) == false)
				break;
			if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_R" + ID + Temp.ToString()].UnlockType_Variable1 <= Instance.UserLevel)
				AbleRangeUpgradeRange++;
			Temp++;
		}

		ID = null;
		Temp = 1;
		while (true)
		{
			if (Temp < 10)
				ID = "5000";
			else if (Temp < 100)
				ID = "500";
			else if (Temp < 1000)
				ID = "50";
			else if (Temp < 10000)
				ID = "5";

			if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap.ContainsKey("Item_Up_Tr_F" + ID + Temp.ToString()) == false)
				break;
			if (Manager_CSV.Instance.CSVParser_Item_TB._DataMap["Item_Up_Tr_F" + ID + Temp.ToString()].UnlockType_Variable1 <= Instance.UserLevel)
				AbleRateOfFireUpgradeRange++;
			Temp++;
		}
		// Each counter started at 1, so after this decrement the result is exactly the number of
		// unlocked rows, or 0 if none are unlocked.
		AbleDamageUpgradeRange--;
		AbleRangeUpgradeRange--;
		AbleRateOfFireUpgradeRange--;
		AbleHPUpgradeRange--;
		AbleArmorUpgradeRange--;
	}
	#endregion

	/// <summary>
	/// 난이도에 대한 함수.
	/// </summary>
	#region
	public enum DIFFICULTY
	{
		/// <summary>
		/// Stored as an int under "Difficulty" and cast back on load, so these explicit values must
		/// stay fixed for saved numbers to keep their meaning.
		/// </summary>
		DIFFICULTY_EASY = 0,
		DIFFICULTY_NORMAL = 1,
		DIFFICULTY_HARD = 2,
		DIFFICULTY_INFINITY = 3
	};
	public DIFFICULTY Difficulty;
#endregion

	#region
	// 아이템들의 고유값
	public struct Equip
	{
		/// <summary>
		/// Index repeats the dictionary key. SaveEquipItem writes these seven fields in declaration
		/// order and LoadEquipItem reads them back in the same order.
		/// </summary>
		public int Index;
		public string name;
		public int HPupgrade;
		public int Armorupgrade;
		public int Damageupgrade;
		public int Rangeupgrade;
		public int RateOfFireupgrade;
	}

	/// <summary>
	/// The SecureInt fields are assigned plain ints and -1 directly throughout this class.
	/// CommanderSave and LoadCommander use the full 19-field order, and the offer strings use a
	/// 17-field order without StatusType and Status.
	/// </summary>
	public struct Commander
	{
		public SecureInt Index;
		public string name;
		public string Nation;
		public string Rank;
		public SecureInt Saying;
		public SecureInt Grade;
		public string StatusType;
		public SecureInt Status;
		public string Skill1;
		public SecureInt Skill1Tier;
		public string Skill2;
		public SecureInt Skill2Tier;
		public string Skill3;
		public SecureInt Skill3Tier;
		public string Skill4;
		public SecureInt Skill4Tier;
		public string Skill5;
		public SecureInt Skill5Tier;
		public string TurretSkill;
	};
	/// <summary>
	/// Each Equit field is a key into Equititem, except EquitCommander, which is a key into
	/// CommanderItem. A value of -1 means the mount is empty.
	/// </summary>
	public class Tank
	{
		public bool IsAble;
		public int EquitBody;
		public int EquitTurret1;
		public int EquitTurret2;
		public int EquitTurret3;
		public int EquitTurret4;
		public int EquitTurret5;
		public int EquitCommander;
		public int EquitMachineGun1;
		public int EquitMachineGun2;
		public int EquitMachineGun3;
		public int EquitFlag1;
		public int EquitFlag2;
		public int EquitFlag3;
	}
	#endregion

	#region
	/// <summary>
	/// TotalGameCount picks the gift table row and is saved truncated to an int. FreeGiftTime is a
	/// countdown in seconds. NextFreeGiftRate holds the coin amount drawn for the next gift.
	/// </summary>
	public float TotalGameCount;
	public float FreeGiftTime;
	public int NextFreeGiftRate;
	/// <summary>
	/// Keeps the last row, in the dictionary's enumeration order, whose PlayCount is at most
	/// TotalGameCount. If no row qualifies, Gift stays default, so the time and every coin field
	/// are 0.
	/// </summary>
	public void FreeGiftSet()
	{
		CSVParser_Freegift_TB.Freegift_TB Gift = default(CSVParser_Freegift_TB.Freegift_TB);
		foreach (CSVParser_Freegift_TB.Freegift_TB Row in Manager_CSV.Instance.CSVParser_Freegift_TB._DataMap.Values)
			if (Row.PlayCount <= TotalGameCount)
				Gift = Row;
		FreeGiftTime = Gift.Time;
		int[] Coin = { Gift.Coin1_min, Gift.Coin1_Max, Gift.Coin1_Rate, Gift.Coin2_min, Gift.Coin2_Max, Gift.Coin2_Rate, Gift.Coin3_min, Gift.Coin3_Max, Gift.Coin3_Rate,
			Gift.Coin4_min, Gift.Coin4_Max, Gift.Coin4_Rate, Gift.Coin5_min, Gift.Coin5_Max, Gift.Coin5_Rate };
		// Weighted draw over five coin bands; Random.Range with ints excludes its maximum. Example
		// with weights 50, 30 and 20 and then two zeros (sum 100) and a draw of 65: 65 - 50 = 15
		// is not below zero, 15 - 30 = -15 is, so band 2 is chosen. With every weight 0 the draw
		// is 0, no band goes below zero, and NextFreeGiftRate keeps its old value.
		int Rate = Random.Range(0, Coin[2] + Coin[5] + Coin[8] + Coin[11] + Coin[14]);
		for (int i = 0; i < Coin.Length; i += 3)
			if ((Rate -= Coin[i + 2]) < 0)
			{
				// Adding 1 to the maximum makes the band's upper bound reachable, for example 10
				// to 20 inclusive.
				NextFreeGiftRate = Random.Range(Coin[i], Coin[i + 1] + 1);
				break;
			}
	}
	/// <summary>
	/// Adds the amount the caller passes to Gold. The amount is not checked against
	/// NextFreeGiftRate.
	/// </summary>
	public void FreeGift(int GetCoin)
	{
		Gold += GetCoin;
	}
	#endregion
	#region
	#region
	/// <summary>
	/// These flags are saved as 1 or 0, and only a stored 1 reads back as true, unlike the option
	/// flags, where any non-zero value is true.
	/// </summary>
	public bool IsGarageProlog = false;
	public bool IsArsenalProlog = false;
	public bool IsShopProlog = false;
	public bool IsBossProlog = false;
	public bool IsAirforceProlog = false;
	public bool IsMineProlog = false;
	public bool IsParaProlog = false;
	public bool IsTargettingProlog = false;
	public bool IsWirePrologPopup = false;
	public bool IsPrologWatch = false;
	public bool IsInitialize;
	#endregion
	#region
	/// <summary>
	/// Stores, submits through GameCenter.SendBoardScore and mirrors the given score without
	/// comparing it to the old best, so the caller must decide that it is higher.
	/// </summary>
	public void BestScoreSetInt(int bestScore)
	{
		PlayerData.SetInt("BastGameScore", bestScore);
		GameCenter.SendBoardScore(bestScore);
		BastGameScore = bestScore;
	}
	// 다른 씬이어도 값이 기억되고 있어야돼서 PlayerPrefs로 남겨줌
	public void SoundSetInt()
	{
		if (OptionSound == true)
		{
			PlayerData.SetInt("OptionSound", 1);
		}
		else
		{
			PlayerData.SetInt("OptionSound", 0);
		}
	}
	public void EffectSetInt()
	{
		if (OptionEffect == true)
		{
			PlayerData.SetInt("OptionEffect", 1);
		}
		else
		{
			PlayerData.SetInt("OptionEffect", 0);
		}
	}

	public void ShadowSetInt()
	{
		if (OptionShadow == true)
		{
			PlayerData.SetInt("OptionShadow", 1);
		}
		else
		{
			PlayerData.SetInt("OptionShadow", 0);
		}
	}
	#endregion

	/// <summary>
	/// 지휘관 고용 내부적인 로직만 구현해줍니다.
	/// </summary>
	#region
	// 지휘관 교체
	#region
	public void CommanderReflash()
	{
		// Refreshes the slots in order. Each pick excludes names held by the other three slots,
		// including slots not yet refreshed in this pass.
		for (int i = 0; i < 4; i++)
		{
			CommanderReflashOne(i);
		}
	}

	/// <summary>
	/// Draws a commander for one offer slot, rolls its skills from its grade, and saves the slot as
	/// a 17-field comma string under "Commander1" to "Commander4".
	/// </summary>
	public void CommanderReflashOne(int RefTartget)
	{
		// Draws 1 to Count inclusive from the commander table size, and the padding below builds a
		// five-digit number. For example, 7 becomes "Item_Pt_Cd00007" and 42 becomes
		// "Item_Pt_Cd00042".
		int Temp = Random.Range(1, Manager_CSV.Instance.CSVParser_Cd_TB._DataMap.Count + 1);
		string ID = null;
		if (Temp < 10)
			ID = "0000";
		else if (Temp < 100)
			ID = "000";
		else if (Temp < 1000)
			ID = "00";
		else if (Temp < 10000)
			ID = "0";
		else
			ID = null;
		// The "#####" format prints a positive integer's digits with no padding. Temp is at least
		// 1, so this part is never empty.
		string CdItemNum = "Item_Pt_Cd" + ID + Temp.ToString("#####");

		// Redraws until the commander's level is at most UserLevel and no other slot holds the
		// same name. The loop only ends if such a commander exists.
		while (true)
		{
			// 잠기는부분.
			bool bRedraw = false;
			// The item row's ItemType_Variable1 is the key into the commander table, which holds
			// the level, saying, nation, rank and grade read below.
			if (Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CdItemNum].ItemType_Variable1].Level > UserLevel)
				bRedraw = true;

			// 계산
			for (int i = 0; i < CommandoInstance.Length; i++)
			{
				if (RefTartget == i)
					continue;
				if (CdItemNum == CommandoInstance[i].name)
				{
					bRedraw = true;
					break;
				}
			}
			if (bRedraw == false)
				break;
			Temp = Random.Range(1, Manager_CSV.Instance.CSVParser_Cd_TB._DataMap.Count + 1);
			if (Temp < 10)
				ID = "0000";
			else if (Temp < 100)
				ID = "000";
			else if (Temp < 1000)
				ID = "00";
			else if (Temp < 10000)
				ID = "0";
			else
				ID = null;
			CdItemNum = "Item_Pt_Cd" + ID + Temp.ToString("#####");
		}

		// 남은부분
		#region
		CommandoInstance[RefTartget].Index = -1;
		CommandoInstance[RefTartget].name = CdItemNum;
		CommandoInstance[RefTartget].Saying = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CommandoInstance[RefTartget].name].ItemType_Variable1].Saying;
		CommandoInstance[RefTartget].Nation = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CommandoInstance[RefTartget].name].ItemType_Variable1].Nation;
		CommandoInstance[RefTartget].Rank = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CommandoInstance[RefTartget].name].ItemType_Variable1].Rank;
		CommandoInstance[RefTartget].Grade = Manager_CSV.Instance.CSVParser_Cd_TB._DataMap[Manager_CSV.Instance.CSVParser_Item_TB._DataMap[CommandoInstance[RefTartget].name].ItemType_Variable1].Grade;

		int MinSkillLevel = 0;
		int MaxSkillLevel = 0;
		// The grade sets both how many skills are drawn and the tier range: 1 to 2 for grade 0, 1
		// to 3 for grade 1, 2 to 5 for grade 2. Any other grade is treated as 0.
		switch (CommandoInstance[RefTartget].Grade)
		{
		case 0:
			MinSkillLevel = 1; MaxSkillLevel = 2;
			break;
		case 1:
			MinSkillLevel = 1; MaxSkillLevel = 3;
			break;
		case 2:
			MinSkillLevel = 2; MaxSkillLevel = 5;
			break;
		default:
			goto case 0;
		}
		// Example for grade 2: between 2 and 5 skills, each with a tier from 2 to 5. Skill slots
		// beyond the count stay null with tier 1.
		int AbilityCount = Random.Range(MinSkillLevel, MaxSkillLevel + 1);
		int OwnCount = 0;
		CommandoInstance[RefTartget].Skill1 = null;
		CommandoInstance[RefTartget].Skill1Tier = 1;
		CommandoInstance[RefTartget].Skill2 = null;
		CommandoInstance[RefTartget].Skill2Tier = 1;
		CommandoInstance[RefTartget].Skill3 = null;
		CommandoInstance[RefTartget].Skill3Tier = 1;
		CommandoInstance[RefTartget].Skill4 = null;
		CommandoInstance[RefTartget].Skill4Tier = 1;
		CommandoInstance[RefTartget].Skill5 = null;
		CommandoInstance[RefTartget].Skill5Tier = 1;
		while (AbilityCount > 0)
		{
			// The maximum is exclusive, so the draw is 1 to Count - 1, and the padded ID is built
			// like the commander's, for example "Skill_00003".
			int tempStat = Random.Range(1, Manager_CSV.Instance.CSVParser_Skill_TB._DataMap.Count);
			ID = null;
			if (tempStat < 10)
				ID = "0000";
			else if (tempStat < 100)
				ID = "000";
			else if (tempStat < 1000)
				ID = "00";
			else if (tempStat < 10000)
				ID = "0";
			else
				ID = null;
			string skill = "Skill_" + ID + tempStat.ToString();

			if(OwnCount == 0)
			{
				CommandoInstance[RefTartget].Skill1 = skill;
				CommandoInstance[RefTartget].Skill1Tier = Random.Range(MinSkillLevel, MaxSkillLevel + 1);
			}
			else if (OwnCount == 1)
			{
				// A repeated skill skips to the next draw without decrementing AbilityCount, so
				// the loop relies on the table having enough distinct skills.
				if (CommandoInstance[RefTartget].Skill1 == skill)
					continue;
				CommandoInstance[RefTartget].Skill2 = skill;
				CommandoInstance[RefTartget].Skill2Tier = Random.Range(MinSkillLevel, MaxSkillLevel + 1);
			}
			else if (OwnCount == 2)
			{
				if (CommandoInstance[RefTartget].Skill1 == skill)
					continue;
				if (CommandoInstance[RefTartget].Skill2 == skill)
					continue;
	
				CommandoInstance[RefTartget].Skill3 = skill;
				CommandoInstance[RefTartget].Skill3Tier = Random.Range(MinSkillLevel, MaxSkillLevel + 1);
			}
			else if (OwnCount == 3)
			{
				if (CommandoInstance[RefTartget].Skill1 == skill)
					continue;
				if (CommandoInstance[RefTartget].Skill2 == skill)
					continue;
				if (CommandoInstance[RefTartget].Skill3 == skill)
					continue;

				CommandoInstance[RefTartget].Skill4 = skill;
				CommandoInstance[RefTartget].Skill4Tier = Random.Range(MinSkillLevel, MaxSkillLevel + 1);
			}
			else if (OwnCount == 4)
			{
				if (CommandoInstance[RefTartget].Skill1 == skill)
					continue;
				if (CommandoInstance[RefTartget].Skill2 == skill)
					continue;
				if (CommandoInstance[RefTartget].Skill3 == skill)
					continue;
				if (CommandoInstance[RefTartget].Skill4 == skill)
					continue;

				CommandoInstance[RefTartget].Skill5 = skill;
				CommandoInstance[RefTartget].Skill5Tier = Random.Range(MinSkillLevel, MaxSkillLevel + 1);
			}
			AbilityCount--;
			OwnCount++;
		}

		// Writes 17 fields in the order LoadCommanderInfo reads them. A null skill becomes an
		// empty field, so it loads back as an empty string rather than null.
		System.Text.StringBuilder temp = new System.Text.StringBuilder();

		temp.Append(CommandoInstance[RefTartget].Index + ",");
		temp.Append(CommandoInstance[RefTartget].name + ",");
		temp.Append(CommandoInstance[RefTartget].Nation + ",");
		temp.Append(CommandoInstance[RefTartget].Rank + ",");
		temp.Append(CommandoInstance[RefTartget].Saying + ",");
		temp.Append(CommandoInstance[RefTartget].Grade + ",");

		temp.Append(CommandoInstance[RefTartget].Skill1 + ",");
		temp.Append(CommandoInstance[RefTartget].Skill1Tier + ",");
		temp.Append(CommandoInstance[RefTartget].Skill2 + ",");
		temp.Append(CommandoInstance[RefTartget].Skill2Tier + ",");
		temp.Append(CommandoInstance[RefTartget].Skill3 + ",");
		temp.Append(CommandoInstance[RefTartget].Skill3Tier + ",");

		temp.Append(CommandoInstance[RefTartget].Skill4 + ",");
		temp.Append(CommandoInstance[RefTartget].Skill4Tier + ",");
		temp.Append(CommandoInstance[RefTartget].Skill5 + ",");
		temp.Append(CommandoInstance[RefTartget].Skill5Tier + ",");

		// TurretSkill is not set in this method, so the slot's previous value is written.
		temp.Append(CommandoInstance[RefTartget].TurretSkill);

		switch (RefTartget)
		{
		case 0:
			PlayerData.SetString("Commander1", temp.ToString());
			break;
		case 1:
			PlayerData.SetString("Commander2", temp.ToString());
			break;
		case 2:
			PlayerData.SetString("Commander3", temp.ToString());
			break;
		case 3:
			PlayerData.SetString("Commander4", temp.ToString());
			break;
		}
		#endregion
	}
	#endregion
	#endregion
	#endregion

	// 저장에 필요한 내용들
	#region
	private void LoadInstansing()
	{
		// Restores the profile from storage. The five Load calls at the end must come after the
		// fields they depend on: LoadCommanderInfo reads the arrays split above, and LoadTank uses
		// the current NowTank.
		OptionSound = PlayerData.GetInt("OptionSound") == 0 ? false : true;
		OptionEffect = PlayerData.GetInt("OptionEffect") == 0 ? false : true;
		OptionShadow = PlayerData.GetInt("OptionShadow") == 0 ? false : true;
		FreeGiftTime = PlayerData.GetInt("FreeGiftTime");
		BastGameScore = PlayerData.GetInt("BastGameScore");
		UserLevel = PlayerData.GetInt("UserLevel");
		UserEXP = PlayerData.GetInt("UserEXP");
		Gold = PlayerData.GetInt("Gold");
		Cash = PlayerData.GetInt("Cash");

		#region
		TotalGameCount = PlayerData.GetInt("TotalGameCount");
		FreeGiftTime = PlayerData.GetInt("FreeGiftTime");
		NextFreeGiftRate = PlayerData.GetInt("NextFreeGiftRate");

		IsGarageProlog = PlayerData.GetInt("IsGarageProlog") == 1 ? true : false;
		IsArsenalProlog = PlayerData.GetInt("IsArsenalProlog") == 1 ? true : false;
		IsShopProlog = PlayerData.GetInt("IsShopProlog") == 1 ? true : false;
		IsBossProlog = PlayerData.GetInt("IsBossProlog") == 1 ? true : false;
		IsAirforceProlog = PlayerData.GetInt("IsAirforceProlog") == 1 ? true : false;
		IsMineProlog = PlayerData.GetInt("IsMineProlog") == 1 ? true : false;
		IsParaProlog = PlayerData.GetInt("IsParaProlog") == 1 ? true : false;
		IsTargettingProlog = PlayerData.GetInt("IsTargettingProlog") == 1 ? true : false;
		IsWirePrologPopup = PlayerData.GetInt("IsWirePrologPopup") == 1 ? true : false;
		IsPrologWatch = PlayerData.GetInt("IsPrologWatch") == 1 ? true : false;

		// Restores both key cursors so new keys continue scanning from where the last session
		// stopped.
		ItemIndex = PlayerData.GetInt("ItemIndex");
		CommanderIndex = PlayerData.GetInt("CommanderIndex");
		#endregion

		// 지휘관 GET
		#region
		Save_Commander1_Index = PlayerData.GetString("Commander1").Split(',');
		Save_Commander2_Index = PlayerData.GetString("Commander2").Split(',');
		Save_Commander3_Index = PlayerData.GetString("Commander3").Split(',');
		Save_Commander4_Index = PlayerData.GetString("Commander4").Split(',');
		#endregion

		#region
		SpawnInfo.StageIndex = PlayerData.GetInt("NowStage");
		BeforeGameScore = PlayerData.GetInt("BeforeGameScore");
		ClearCount = PlayerData.GetInt("ClearCount");
		#endregion

		#region
		// Add throws if a key is already present, which limits this to one run on a fresh
		// instance.
		ItemHave.Add("Item_Repair001", PlayerData.GetInt("Item_Repair001"));
		ItemHave.Add("Item_Shell101", PlayerData.GetInt("Item_Shell101"));
		ItemHave.Add("Item_Shell102", PlayerData.GetInt("Item_Shell102"));
		ItemHave.Add("Item_Shell103", PlayerData.GetInt("Item_Shell103"));
		ItemHave.Add("Item_Shell104", PlayerData.GetInt("Item_Shell104"));
		ItemHave.Add("Item_Shell105", PlayerData.GetInt("Item_Shell105"));
		#endregion

		// 난이도
		Difficulty = (DIFFICULTY)PlayerData.GetInt("Difficulty");

		// An exception escaping one of these loaders skips the loaders after it.
		LoadCommanderInfo();
		LoadEquipItem();
		LoadCommander();
		LoadArsenal();
		LoadTank();
	}

	private void LoadCommanderInfo()
	{
		// Only the Index parse is guarded, so an empty or unparsable first field gives -1. A
		// missing field or a non-numeric number later in the record throws out of the method.
		int Temp = 0;
		try
		{
			CommandoInstance[0].Index = System.Convert.ToInt32(Save_Commander1_Index[Temp++]);
		}
		catch
		{
			CommandoInstance[0].Index = -1;
		}

		CommandoInstance[0].name = Save_Commander1_Index[Temp++];
		CommandoInstance[0].Nation = Save_Commander1_Index[Temp++];
		CommandoInstance[0].Rank = Save_Commander1_Index[Temp++];
		CommandoInstance[0].Saying = System.Convert.ToInt32(Save_Commander1_Index[Temp++]);
		CommandoInstance[0].Grade = System.Convert.ToInt32(Save_Commander1_Index[Temp++]);
		CommandoInstance[0].Skill1 = Save_Commander1_Index[Temp++];
		CommandoInstance[0].Skill1Tier = System.Convert.ToInt32(Save_Commander1_Index[Temp++]);
		CommandoInstance[0].Skill2 = Save_Commander1_Index[Temp++];
		CommandoInstance[0].Skill2Tier = System.Convert.ToInt32(Save_Commander1_Index[Temp++]);
		CommandoInstance[0].Skill3 = Save_Commander1_Index[Temp++];
		CommandoInstance[0].Skill3Tier = System.Convert.ToInt32(Save_Commander1_Index[Temp++]);
		CommandoInstance[0].Skill4 = Save_Commander1_Index[Temp++];
		CommandoInstance[0].Skill4Tier = System.Convert.ToInt32(Save_Commander1_Index[Temp++]);
		CommandoInstance[0].Skill5 = Save_Commander1_Index[Temp++];
		CommandoInstance[0].Skill5Tier = System.Convert.ToInt32(Save_Commander1_Index[Temp++]);
		CommandoInstance[0].TurretSkill = Save_Commander1_Index[Temp++];
		Temp = 0;

		try
		{
			CommandoInstance[1].Index = System.Convert.ToInt32(Save_Commander2_Index[Temp++]);
		}
		catch
		{
			CommandoInstance[1].Index = -1;
		}
		CommandoInstance[1].name = Save_Commander2_Index[Temp++];
		CommandoInstance[1].Nation = Save_Commander2_Index[Temp++];
		CommandoInstance[1].Rank = Save_Commander2_Index[Temp++];
		CommandoInstance[1].Saying = System.Convert.ToInt32(Save_Commander2_Index[Temp++]);
		CommandoInstance[1].Grade = System.Convert.ToInt32(Save_Commander2_Index[Temp++]);
		CommandoInstance[1].Skill1 = Save_Commander2_Index[Temp++];
		CommandoInstance[1].Skill1Tier = System.Convert.ToInt32(Save_Commander2_Index[Temp++]);
		CommandoInstance[1].Skill2 = Save_Commander2_Index[Temp++];
		CommandoInstance[1].Skill2Tier = System.Convert.ToInt32(Save_Commander2_Index[Temp++]);
		CommandoInstance[1].Skill3 = Save_Commander2_Index[Temp++];
		CommandoInstance[1].Skill3Tier = System.Convert.ToInt32(Save_Commander2_Index[Temp++]);
		CommandoInstance[1].Skill4 = Save_Commander2_Index[Temp++];
		CommandoInstance[1].Skill4Tier = System.Convert.ToInt32(Save_Commander2_Index[Temp++]);
		CommandoInstance[1].Skill5 = Save_Commander2_Index[Temp++];
		CommandoInstance[1].Skill5Tier = System.Convert.ToInt32(Save_Commander2_Index[Temp++]);
		CommandoInstance[1].TurretSkill = Save_Commander2_Index[Temp++];

		Temp = 0;
		try
		{
			CommandoInstance[2].Index = System.Convert.ToInt32(Save_Commander3_Index[Temp++]);
		}
		catch
		{
			CommandoInstance[2].Index = -1;
		}
		CommandoInstance[2].name = Save_Commander3_Index[Temp++];
		CommandoInstance[2].Nation = Save_Commander3_Index[Temp++];
		CommandoInstance[2].Rank = Save_Commander3_Index[Temp++];
		CommandoInstance[2].Saying = System.Convert.ToInt32(Save_Commander3_Index[Temp++]);
		CommandoInstance[2].Grade = System.Convert.ToInt32(Save_Commander3_Index[Temp++]);
		CommandoInstance[2].Skill1 = Save_Commander3_Index[Temp++];
		CommandoInstance[2].Skill1Tier = System.Convert.ToInt32(Save_Commander3_Index[Temp++]);
		CommandoInstance[2].Skill2 = Save_Commander3_Index[Temp++];
		CommandoInstance[2].Skill2Tier = System.Convert.ToInt32(Save_Commander3_Index[Temp++]);
		CommandoInstance[2].Skill3 = Save_Commander3_Index[Temp++];
		CommandoInstance[2].Skill3Tier = System.Convert.ToInt32(Save_Commander3_Index[Temp++]);
		CommandoInstance[2].Skill4 = Save_Commander3_Index[Temp++];
		CommandoInstance[2].Skill4Tier = System.Convert.ToInt32(Save_Commander3_Index[Temp++]);
		CommandoInstance[2].Skill5 = Save_Commander3_Index[Temp++];
		CommandoInstance[2].Skill5Tier = System.Convert.ToInt32(Save_Commander3_Index[Temp++]);
		CommandoInstance[2].TurretSkill = Save_Commander3_Index[Temp++];

		Temp = 0;
		try
		{
			CommandoInstance[3].Index = System.Convert.ToInt32(Save_Commander4_Index[Temp++]);
		}
		catch
		{
			CommandoInstance[3].Index = -1;
		}
		CommandoInstance[3].name = Save_Commander4_Index[Temp++];
		CommandoInstance[3].Nation = Save_Commander4_Index[Temp++];
		CommandoInstance[3].Rank = Save_Commander4_Index[Temp++];
		CommandoInstance[3].Saying = System.Convert.ToInt32(Save_Commander4_Index[Temp++]);
		CommandoInstance[3].Grade = System.Convert.ToInt32(Save_Commander4_Index[Temp++]);
		CommandoInstance[3].Skill1 = Save_Commander4_Index[Temp++];
		CommandoInstance[3].Skill1Tier = System.Convert.ToInt32(Save_Commander4_Index[Temp++]);
		CommandoInstance[3].Skill2 = Save_Commander4_Index[Temp++];
		CommandoInstance[3].Skill2Tier = System.Convert.ToInt32(Save_Commander4_Index[Temp++]);
		CommandoInstance[3].Skill3 = Save_Commander4_Index[Temp++];
		CommandoInstance[3].Skill3Tier = System.Convert.ToInt32(Save_Commander4_Index[Temp++]);
		CommandoInstance[3].Skill4 = Save_Commander4_Index[Temp++];
		CommandoInstance[3].Skill4Tier = System.Convert.ToInt32(Save_Commander4_Index[Temp++]);
		CommandoInstance[3].Skill5 = Save_Commander4_Index[Temp++];
		CommandoInstance[3].Skill5Tier = System.Convert.ToInt32(Save_Commander4_Index[Temp++]);
		CommandoInstance[3].TurretSkill = Save_Commander4_Index[Temp++];
	}
	#endregion

	// LOAD SAVE Loop
	#region
	#region Load Define Section
	private void LoadEquipItem()
	{
		// Reads 7-field records until a read throws. Example "0,Item_Pt_By1001,1,1,1,1,1," splits
		// into 8 elements. The first record takes elements 0 to 6. On the next pass the empty
		// element 7 fails the Index parse and becomes -1, then reading element 8 throws, and the
		// outer catch ends the loop. An empty stored string adds nothing the same way.
		string[] InsertIndex = PlayerData.GetString("EquitItem").Split(',');

		int Temp = 0;
		// Reading past the end throws and breaks the loop, so the exit comes from the catch, not
		// from this condition.
		while (InsertIndex.Length >= Temp)
		{
			try
			{
				Equip insertEquitem;
				try
				{
					insertEquitem.Index = System.Convert.ToInt32(InsertIndex[Temp++]);
				}
				catch
				{
					insertEquitem.Index = -1;
				}
				insertEquitem.name = InsertIndex[Temp++];
				insertEquitem.HPupgrade = System.Convert.ToInt32(InsertIndex[Temp++]);
				insertEquitem.Armorupgrade = System.Convert.ToInt32(InsertIndex[Temp++]);
				insertEquitem.Damageupgrade = System.Convert.ToInt32(InsertIndex[Temp++]);
				insertEquitem.Rangeupgrade = System.Convert.ToInt32(InsertIndex[Temp++]);
				insertEquitem.RateOfFireupgrade = System.Convert.ToInt32(InsertIndex[Temp++]);
				Equititem.Add(insertEquitem.Index, insertEquitem);
			}
			catch
			{
				break;
			}
		}
	}

	private void LoadCommander()
	{
		// Same exception-ended loop as LoadEquipItem over the 19-field records SaveCommander
		// writes, each ending with a trailing comma.
		string[] InsertCommanderIndex = PlayerData.GetString("CommanderItem").Split(',');

		int Temp = 0;
		while (InsertCommanderIndex.Length >= Temp)
		{
			try
			{
				Commander InsertCommander;
				try
				{
					InsertCommander.Index = System.Convert.ToInt32(InsertCommanderIndex[Temp++]);
				}
				catch
				{
					InsertCommander.Index = -1;
				}
				InsertCommander.name = InsertCommanderIndex[Temp++];
				InsertCommander.Nation = InsertCommanderIndex[Temp++];
				InsertCommander.Rank = InsertCommanderIndex[Temp++];
				InsertCommander.Saying = System.Convert.ToInt32(InsertCommanderIndex[Temp++]);
				InsertCommander.Grade = System.Convert.ToInt32(InsertCommanderIndex[Temp++]);
				InsertCommander.StatusType = InsertCommanderIndex[Temp++];
				InsertCommander.Status = System.Convert.ToInt32(InsertCommanderIndex[Temp++]);
				InsertCommander.Skill1 = InsertCommanderIndex[Temp++];
				InsertCommander.Skill1Tier = System.Convert.ToInt32(InsertCommanderIndex[Temp++]);
				InsertCommander.Skill2 = InsertCommanderIndex[Temp++];
				InsertCommander.Skill2Tier = System.Convert.ToInt32(InsertCommanderIndex[Temp++]);
				InsertCommander.Skill3 = InsertCommanderIndex[Temp++];
				InsertCommander.Skill3Tier = System.Convert.ToInt32(InsertCommanderIndex[Temp++]);
				InsertCommander.Skill4 = InsertCommanderIndex[Temp++];
				InsertCommander.Skill4Tier = System.Convert.ToInt32(InsertCommanderIndex[Temp++]);
				InsertCommander.Skill5 = InsertCommanderIndex[Temp++];
				InsertCommander.Skill5Tier = System.Convert.ToInt32(InsertCommanderIndex[Temp++]);
				InsertCommander.TurretSkill = InsertCommanderIndex[Temp++];

				CommanderItem.Add(InsertCommander.Index, InsertCommander);
			}
			catch
			{
				break;
			}
		}
	}

	#endregion

	#region
	private void LoadArsenal()
	{
		// Times come back as whole seconds, because SaveArsenal stores them through an int cast;
		// for example, 12.7 is saved as 12.
		ArsenalMakingBodyTime = PlayerData.GetInt("ArsenalMakingBodyTime");
		ArsenalMakingBodyName = PlayerData.GetString("ArsenalMakingBodyName");
		ArsenalMakingTurretTime = PlayerData.GetInt("ArsenalMakingTurretTime");
		ArsenalMakingTurretName = PlayerData.GetString("ArsenalMakingTurretName");
		ArsenalMakingMachineGunTime = PlayerData.GetInt("ArsenalMakingMachineGunTime");
		ArsenalMakingMachineGunName = PlayerData.GetString("ArsenalMakingMachineGunName");
		ArsenalMakingFlagTime = PlayerData.GetInt("ArsenalMakingFlagTime");
		ArsenalMakingFlagName = PlayerData.GetString("ArsenalMakingFlagName");
	}
	#endregion

	private void LoadTank()
	{
		// Only the slot selected by NowTank is restored. The other slots keep the zeroed Tank
		// objects from Awake. The keys must match SaveTank's, "EquitBody" for the body and
		// "Equip..." for the rest.
		localTank[NowTank].IsAble = PlayerData.GetInt("IsAble") == 1 ? true : false;
		localTank[NowTank].EquitBody = PlayerData.GetInt("EquitBody");
		localTank[NowTank].EquitTurret1 = PlayerData.GetInt("EquipTurret1");
		localTank[NowTank].EquitTurret2 = PlayerData.GetInt("EquipTurret2");
		localTank[NowTank].EquitTurret3 = PlayerData.GetInt("EquipTurret3");
		localTank[NowTank].EquitTurret4 = PlayerData.GetInt("EquipTurret4");
		localTank[NowTank].EquitTurret5 = PlayerData.GetInt("EquipTurret5");
		localTank[NowTank].EquitMachineGun1 = PlayerData.GetInt("EquipMachineGun1");
		localTank[NowTank].EquitMachineGun2 = PlayerData.GetInt("EquipMachineGun2");
		localTank[NowTank].EquitMachineGun3 = PlayerData.GetInt("EquipMachineGun3");
		localTank[NowTank].EquitFlag1 = PlayerData.GetInt("EquipFlag1");
		localTank[NowTank].EquitFlag2 = PlayerData.GetInt("EquipFlag2");
		localTank[NowTank].EquitFlag3 = PlayerData.GetInt("EquipFlag3");
		localTank[NowTank].EquitCommander = PlayerData.GetInt("EquipCommander");
	}

	/// <summary>
	/// Writes the whole profile back: options, counters, flags, consumables, the current tank,
	/// parts, commanders and arsenal lines.
	/// </summary>
	private void SaveInstansing()
	{
		SoundSetInt();
		EffectSetInt();
		ShadowSetInt();

		PlayerData.SetInt("FreeGiftTime", (int)FreeGiftTime);

		PlayerData.SetInt("UserLevel", UserLevel);
		PlayerData.SetInt("UserEXP", UserEXP);
		PlayerData.SetInt("ItemIndex", ItemIndex);

		#region
		PlayerData.SetInt("TotalGameCount", (int)TotalGameCount);
		PlayerData.SetInt("FreeGiftTime", (int)FreeGiftTime);
		PlayerData.SetInt("NextFreeGiftRate", NextFreeGiftRate);

		PlayerData.SetInt("BastGameScore", BastGameScore);
		PlayerData.SetInt("BeforeGameScore", BeforeGameScore);
		PlayerData.SetInt("ClearCount", ClearCount);
		PlayerData.SetInt("Gold", Gold);
		PlayerData.SetInt("Cash", Cash);
		PlayerData.SetInt("ItemIndex", ItemIndex);
		PlayerData.SetInt("CommanderIndex", CommanderIndex);

		PlayerData.SetInt("IsGarageProlog", IsGarageProlog == true ? 1 : 0);
		PlayerData.SetInt("IsArsenalProlog", IsArsenalProlog == true ? 1 : 0);
		PlayerData.SetInt("IsShopProlog", IsShopProlog == true ? 1 : 0);
		PlayerData.SetInt("IsBossProlog", IsBossProlog == true ? 1 : 0);
		PlayerData.SetInt("IsAirforceProlog", IsAirforceProlog == true ? 1 : 0);
		PlayerData.SetInt("IsMineProlog", IsMineProlog == true ? 1 : 0);
		PlayerData.SetInt("IsParaProlog", IsParaProlog == true ? 1 : 0);
		PlayerData.SetInt("IsTargettingProlog", IsTargettingProlog == true ? 1 : 0);
		PlayerData.SetInt("IsWirePrologPopup", IsWirePrologPopup == true ? 1 : 0);
		PlayerData.SetInt("IsPrologWatch", IsPrologWatch == true ? 1 : 0);

		#endregion
		#region

		// Each consumable is saved under its own ID, the same key LoadInstansing reads.
		foreach (KeyValuePair<string, int> itemList in ItemHave)
		{
			PlayerData.SetInt(itemList.Key , itemList.Value);
		}
		#endregion

		SaveTank();

		SaveEquipItem();
		SaveCommander();

		SaveArsenal();


		// Written last, so a profile is marked as saved only after this method's earlier writes
		// have run. Awake checks it through PlayerPrefs too.
		PlayerPrefs.SetInt("IsFirstStart", 1);
	}

    public void SaveAdTime()
    {
        // Sets the marker only when it is empty, then records the current time as text in the
        // current culture's format for IsAbleAdShow to parse.
        string adTime = PlayerData.GetString("IsFirstAdShow");

        if (string.IsNullOrEmpty(adTime))
        {
            PlayerData.SetString("IsFirstAdShow", "68026g72u1");
        }

        PlayerData.SetString("AdTime", System.DateTime.Now.ToString());
    }

    /// <summary>
    /// True while the marker is empty, otherwise true once 30 minutes have passed since AdTime.
    /// Example: a stamp at 10:00 gives false at 10:29 and true at 10:30. DateTime.Parse throws
    /// FormatException if AdTime cannot be parsed.
    /// </summary>
    public bool IsAbleAdShow()
    {
        if (string.IsNullOrEmpty(PlayerData.GetString("IsFirstAdShow")))
        {
            return true;
        }

        System.TimeSpan time = System.DateTime.Now - System.DateTime.Parse(PlayerData.GetString("AdTime"));

        if (time.TotalMinutes >= 30)
        {
            return true;
        }

        return false;
        
    }

	#region Save author section
	/// <summary>
	/// Saves only the slot selected by NowTank, under the keys LoadTank reads.
	/// </summary>
	void SaveTank()
	{
		PlayerData.SetInt("IsAble", localTank[NowTank].IsAble == true ? 1 : 0);
		PlayerData.SetInt("EquitBody", localTank[NowTank].EquitBody);
		PlayerData.SetInt("EquipTurret1", localTank[NowTank].EquitTurret1);
		PlayerData.SetInt("EquipTurret2", localTank[NowTank].EquitTurret2);
		PlayerData.SetInt("EquipTurret3", localTank[NowTank].EquitTurret3);
		PlayerData.SetInt("EquipTurret4", localTank[NowTank].EquitTurret4);
		PlayerData.SetInt("EquipTurret5", localTank[NowTank].EquitTurret5);
		PlayerData.SetInt("EquipMachineGun1", localTank[NowTank].EquitMachineGun1);
		PlayerData.SetInt("EquipMachineGun2", localTank[NowTank].EquitMachineGun2);
		PlayerData.SetInt("EquipMachineGun3", localTank[NowTank].EquitMachineGun3);
		PlayerData.SetInt("EquipFlag1", localTank[NowTank].EquitFlag1);
		PlayerData.SetInt("EquipFlag2", localTank[NowTank].EquitFlag2);
		PlayerData.SetInt("EquipFlag3", localTank[NowTank].EquitFlag3);
		PlayerData.SetInt("EquipCommander", localTank[NowTank].EquitCommander);
	}

	/// <summary>
	/// Each part becomes seven fields with a trailing comma, for example
	/// "0,Item_Pt_By1001,1,1,1,1,1,". The SaveDateVer written here is what Awake compares with
	/// Manager_Version.SaveDateVer before it loads.
	/// </summary>
	void SaveEquipItem()
	{
		System.Text.StringBuilder temp = new System.Text.StringBuilder();

		foreach (KeyValuePair<int, Equip> item in Equititem)
		{
			temp.Append(item.Value.Index + ",");
			temp.Append(item.Value.name + ",");
			temp.Append(item.Value.HPupgrade + ",");
			temp.Append(item.Value.Armorupgrade + ",");
			temp.Append(item.Value.Damageupgrade + ",");
			temp.Append(item.Value.Rangeupgrade + ",");
			temp.Append(item.Value.RateOfFireupgrade + ",");
		}

		PlayerData.SetString("EquitItem", temp.ToString());

        // 저장할 때 버전정보 저장
        PlayerData.SetString("SaveDateVer", Manager_Version.SaveDateVer);
	}

	/// <summary>
	/// Writes the 19-field layout that LoadCommander and CommanderSave read, each record ending
	/// with a comma.
	/// </summary>
	void SaveCommander()
	{
		System.Text.StringBuilder temp = new System.Text.StringBuilder();

		foreach (KeyValuePair<int, Commander> item in CommanderItem)
		{
			temp.Append(item.Value.Index + ",");
			temp.Append(item.Value.name + ",");

			temp.Append(item.Value.Nation + ",");
			temp.Append(item.Value.Rank + ",");
			temp.Append(item.Value.Saying + ",");
			temp.Append(item.Value.Grade + ",");
			temp.Append(item.Value.StatusType + ",");
			temp.Append(item.Value.Status + ",");

			temp.Append(item.Value.Skill1 + ",");
			temp.Append(item.Value.Skill1Tier + ",");
			temp.Append(item.Value.Skill2 + ",");
			temp.Append(item.Value.Skill2Tier + ",");
			temp.Append(item.Value.Skill3 + ",");
			temp.Append(item.Value.Skill3Tier + ",");
			temp.Append(item.Value.Skill4 + ",");
			temp.Append(item.Value.Skill4Tier + ",");
			temp.Append(item.Value.Skill5 + ",");
			temp.Append(item.Value.Skill5Tier + ",");

			temp.Append(item.Value.TurretSkill + ",");
		}

		PlayerData.SetString("CommanderItem", temp.ToString());
	}

	void SaveArsenal()
	{
		// The int cast drops fractions of a second, which LoadArsenal then reads back as whole
		// numbers.
		PlayerData.SetInt("ArsenalMakingBodyTime", (int)ArsenalMakingBodyTime);
		PlayerData.SetString("ArsenalMakingBodyName", ArsenalMakingBodyName);
		PlayerData.SetInt("ArsenalMakingTurretTime", (int)ArsenalMakingTurretTime);
		PlayerData.SetString("ArsenalMakingTurretName", ArsenalMakingTurretName);
		PlayerData.SetInt("ArsenalMakingMachineGunTime", (int)ArsenalMakingMachineGunTime);
		PlayerData.SetString("ArsenalMakingMachineGunName", ArsenalMakingMachineGunName);
		PlayerData.SetInt("ArsenalMakingFlagTime", (int)ArsenalMakingFlagTime);
		PlayerData.SetString("ArsenalMakingFlagName", ArsenalMakingFlagName);
	}

	#endregion
	#endregion

	/// <summary>
	/// Saves the profile, then reports UserLevel through TapjoyScript.UpdateLevel.
	/// </summary>
	private void OnApplicationQuit()
	{
		SaveInstansing();

		TapjoyScript.UpdateLevel(UserLevel);
	}

	/// <summary>
	/// Saves each time Unity sends this message, with the same level report as on quit.
	/// </summary>
	private void OnApplicationPause()
	{
		SaveInstansing();

		TapjoyScript.UpdateLevel(UserLevel);
	}

	/// <summary>
	/// Builds a first profile. FreeGiftSet runs while TotalGameCount is still 0, so it uses the
	/// rows unlocked at zero plays.
	/// </summary>
	private void DefaulteInstansing()
	{
		OptionSound = true;
		OptionEffect = true;
		OptionShadow = true;

		FreeGiftSet();
		// UserLevel must be 1 before CommanderReflash, because the redraw loop rejects commanders
		// whose level is above UserLevel.
		UserLevel = 1;
		UserEXP = 0;
		BastGameScore = 0;
		Gold = 0;
		Cash = 2000;

		// The default argument fills slot 0 with the starter loadout.
		NewTankIndex();

		CommanderReflash();

		// Every consumable starts at 2, under the six keys LoadInstansing reads.
		ItemHave.Add("Item_Repair001", 2);
		ItemHave.Add("Item_Shell101", 2);
		ItemHave.Add("Item_Shell102", 2);
		ItemHave.Add("Item_Shell103", 2);
		ItemHave.Add("Item_Shell104", 2);
		ItemHave.Add("Item_Shell105", 2);

		PlayerData.SetInt("NowStage", 1);
		SpawnInfo.StageIndex = 1;
		Difficulty = DIFFICULTY.DIFFICULTY_EASY;
		PlayerData.SetInt("Difficulty", (int)Difficulty);

		// SaveAdTime stamps AdTime, and the marker is then cleared, so IsAbleAdShow returns true
		// until the next SaveAdTime sets the marker.
		SaveAdTime();
		PlayerData.SetString("IsFirstAdShow", string.Empty);

		// Saving at once writes IsFirstStart and SaveDateVer, so the next launch takes the load
		// path.
		SaveInstansing();
	}

	/// <summary>
	/// Key of the part or commander chosen for selling or upgrading; -1 means none is chosen.
	/// </summary>
	public static int SelectItemIndex = -1;
	/// <summary>
	/// AddComponent runs Awake right away, so the first access to Instance loads or creates the
	/// profile before returning.
	/// </summary>
	public static Manager_PlayerPrefs Instance
	{
		get
		{
			if (sInstance == null)
			{
				GameObject go = new GameObject("_PlayerPrefsManager");
				sInstance = go.AddComponent<Manager_PlayerPrefs>();
			}
			return sInstance;
		}
	}

	public void MakeInstance()
	{
	}

	/// <summary>
	/// The Tank objects must exist before loading or defaulting, since both write fields into them.
	/// The load path needs a non-zero IsFirstStart and a saved format version equal to
	/// Manager_Version.SaveDateVer; any other case rebuilds defaults.
	/// </summary>
	public void Awake()
	{
		for (int i = 0; i < localTank.Length; i++ )
		{
			localTank[i] = new Tank();
		}

		RequestBestScore();

		if (PlayerPrefs.GetInt("IsFirstStart") != 0 && PlayerData.GetString("SaveDateVer") == Manager_Version.SaveDateVer)
		{
			LoadInstansing();
		}
		else
		{
			DefaulteInstansing();
		}

		RequestBestScore();
	}

	public void RequestBestScore()
	{
		NetworkHandler.GetInstance().RequestGetMyRanking(GetMyRanking);
	}

	public void GetMyRanking(ResponseGetMyRanking _res)
	{
		Ranking = _res.Ranking;
	}

	public void RequestInsertScore(int _score)
	{
		NetworkHandler.GetInstance().RequestRankingInsert(_score, InsertScore);
	}

	public void InsertScore(ResponseRankingInsert _res)
	{
		Ranking = _res.Ranking;
	}

	private void Update()
	{
		// The timer can end slightly below zero by the last frame's delta, and it stops there.
		if (FreeGiftTime > 0)
			FreeGiftTime -= Time.deltaTime;
		ArsenalMakingBodyName = ArsenalMade(ArsenalMakingBodyName, ref ArsenalMakingBodyTime);
		ArsenalMakingTurretName = ArsenalMade(ArsenalMakingTurretName, ref ArsenalMakingTurretTime);
		ArsenalMakingMachineGunName = ArsenalMade(ArsenalMakingMachineGunName, ref ArsenalMakingMachineGunTime);
		ArsenalMakingFlagName = ArsenalMade(ArsenalMakingFlagName, ref ArsenalMakingFlagTime);
	}

	// A part whose making time has run out goes to the store once it has room.
	string ArsenalMade(string itemname, ref float makingTime)
	{
		// The || chain short-circuits, so time is only counted down while a name is set. With the
		// store full, the time keeps falling below zero each frame and the part waits until
		// OverItemIndexCheck turns false.
		if (itemname == null || itemname == string.Empty || (makingTime -= Time.deltaTime) > 0 || OverItemIndexCheck())
			return itemname;
		EquititemSet(itemname);
		// Clearing the time and returning null marks the line idle for the next IsmakingItem.
		makingTime = 0;
		UI_ArsenalMakingPanel.IsSetMaking = true;
		return null;
	}

	#region Process
	public void UserLevelUp()
	{

	}

	public void LevelUp()
	{
	}
	#endregion
}
