/*
 * Drives the stage flow of SpawnInfo. It builds spawn row keys from StageIndex and the static
 * DayIndex and SpawnIndex counters, reads that row from the current difficulty's spawn group table
 * (infinity shares the hard table), and spawns the row's units line by line through its pattern.
 * UnitSpawn calls StageInfo for UI, supplies and boss warnings, then SpawningPatton, which hands
 * each slot to UnitSpawnList and on to SpawnList. SetSpawnIndex and CheckDay advance the counters
 * and size each day, CheckStage counts rows for the progress marker, and EffectCircle shows
 * circles on lines shortly before a row spawns.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class SpawnInfo : MonoBehaviour
{
	/// <summary>
	/// Sets the circle effect's particle startLifetime from the difficulty, shorter as difficulty
	/// rises: 1 s on easy, 0.85 on normal, 0.7 on hard, 0.55 on infinity. EffectCircle destroys the
	/// effect after this same lifetime, so the value also sets how long the effect object lives.
	/// Any other difficulty value leaves the prefab's own lifetime.
	/// </summary>
	void EffectCircleSpeed (GameObject gameobject)
	{
		switch (Manager_PlayerPrefs.Instance.Difficulty) {
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
			gameobject.GetComponent<ParticleSystem> ().startLifetime = 1f;
			break;
		
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
			gameobject.GetComponent<ParticleSystem> ().startLifetime = 0.85f;
			break;
		
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
			gameobject.GetComponent<ParticleSystem> ().startLifetime = 0.7f;
			break;
		
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
			gameobject.GetComponent<ParticleSystem> ().startLifetime = 0.55f;
			break;
		}
	}
	
	/// <summary>
	/// Spawns the current row StageName from the difficulty's spawn group table; infinity reads the
	/// hard table. StageInfo runs before SpawningPatton so the wave UI, supplies and boss warning
	/// start in the same call, before the pattern's units. The dictionary indexer throws if
	/// StageName has no row, so the key built by StageNameSet must exist in the table.
	/// </summary>
	void UnitSpawn ()
	{
		switch (Manager_PlayerPrefs.Instance.Difficulty) {
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
			StageInfo (Manager_CSV.Instance.CSVParser_SpawnGrupeE_TB._DataMap [StageName].Stage_info);
			SpawningPatton (Manager_CSV.Instance.CSVParser_SpawnGrupeE_TB._DataMap [StageName].SpawnPatternID_1);
			break;
		
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
			StageInfo (Manager_CSV.Instance.CSVParser_SpawnGrupeN_TB._DataMap [StageName].Stage_info);
			SpawningPatton (Manager_CSV.Instance.CSVParser_SpawnGrupeN_TB._DataMap [StageName].SpawnPatternID_1);
			break;
		
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
			StageInfo (Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap [StageName].Stage_info);
			SpawningPatton (Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap [StageName].SpawnPatternID_1);
			break;
		
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
			StageInfo (Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap [StageName].Stage_info);
			SpawningPatton (Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap [StageName].SpawnPatternID_1);
			break;
		}
	}
	
	/// <summary>
	/// Hides the boss HP bar one second after the coroutine starts.
	/// </summary>
	IEnumerator EndBossHpbar ()
	{
		yield return new WaitForSeconds (1f);
		Manager_Instance.Instance.manager_ngui.BossHPObject.gameObject.SetActive (false);
	}
	
	/// <summary>
	/// Shows the victory screen after a one-second delay.
	/// </summary>
	IEnumerator StartVictory ()
	{
		yield return new WaitForSeconds (1f);
		Manager_Instance.Instance.manager_ngui.Victory ();
	}
	
	/// <summary>
	/// Puts the static counters back to the start of a stage: day, spawn and total index at 1, and
	/// both maximums at 0 until CheckDay and CheckStage recompute them. Being static, these values
	/// are shared by all SpawnInfo instances and outlive the object.
	/// </summary>
	public static void ResetStadeinfo ()
	{
		MaxDayIndex = 0;
		DayIndex = 1;
		MaxSpawnIndex = 0;
		TotalSpawnIndex = 1;
		SpawnIndex = 1;
	}
	
	void StageeProgress ()
	{
		// Maps TotalSpawnIndex from 1..MaxSpawnIndex onto x from -142 to 115, a span of 257.
		// Example: MaxSpawnIndex 5 and TotalSpawnIndex 3 give 257 / 4 * 2 = 128.5, minus 142 =
		// -13.5. With MaxSpawnIndex 0 or 1 the division is skipped and the marker stays at -142.
		float MoveSize = (MaxSpawnIndex > 1 ? 257f / (MaxSpawnIndex - 1) * (TotalSpawnIndex - 1) : 0f) - 142f;
		// Keeps the marker on the bar once TotalSpawnIndex passes MaxSpawnIndex.
		MoveSize = Mathf.Clamp (MoveSize, -142f, 115f);
		// A zero duration moves the marker at once instead of animating.
		TweenPosition.Begin (StageProgress, 0f, new Vector3 (MoveSize, 0, 0));
	}
	
	void StageNameSet ()
	{
		// Row key with each index zero-padded to three digits: StageIndex 2, DayIndex 1,
		// SpawnIndex 3 give "Parts002_001_003". An index above 999 prints more digits and widens
		// the key.
		StageName = "Parts" + StageIndex.ToString ("000") + "_" + DayIndex.ToString ("000") + "_" + SpawnIndex.ToString ("000");
	}
	
	void CheckStage ()
	{
		// MaxSpawnIndex becomes the number of rows in the difficulty's table whose PartsGroup
		// equals StageIndex, that is every spawn row of the stage across all its days;
		// StageeProgress divides the bar by it. It is zeroed first because the loops only add.
		MaxSpawnIndex = 0;
		
		switch (Manager_PlayerPrefs.Instance.Difficulty) {
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
			foreach (KeyValuePair<string, CSVParser_SpawnGrupeE_TB.SpawnGrupeTable> KVP in Manager_CSV.Instance.CSVParser_SpawnGrupeE_TB._DataMap) {
				if (KVP.Value.PartsGroup == StageIndex) {
					MaxSpawnIndex++;
				}
			}
			break;
		
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
			foreach (KeyValuePair<string, CSVParser_SpawnGrupeN_TB.SpawnGrupeTable> KVP in Manager_CSV.Instance.CSVParser_SpawnGrupeN_TB._DataMap) {
				if (KVP.Value.PartsGroup == StageIndex) {
					MaxSpawnIndex++;
				}
			}
			break;
		
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
			foreach (KeyValuePair<string, CSVParser_SpawnGrupeH_TB.SpawnGrupeTable> KVP in Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap) {
				if (KVP.Value.PartsGroup == StageIndex) {
					MaxSpawnIndex++;
				}
			}
			break;
		
		// Infinity counts rows of the hard table, the same table UnitSpawn reads for it.
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
			foreach (KeyValuePair<string, CSVParser_SpawnGrupeH_TB.SpawnGrupeTable> KVP in Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap) {
				if (KVP.Value.PartsGroup == StageIndex) {
					MaxSpawnIndex++;
				}
			}
			break;
		}
	}
	
	void CheckDay ()
	{
		// Walks the current day's rows from spawn 1 and stops at the first row whose
		// Next_PartsSubList is non-zero; MaxDayIndex ends as that row's spawn number, the last
		// spawn of the day. Example: rows 1 and 2 hold 0 and row 3 holds 1, so MaxDayIndex goes 1,
		// 2, 3. SetSpawnIndex compares SpawnIndex against it.
		MaxDayIndex = 1;
		int SpawnNumber = 1;

		switch (Manager_PlayerPrefs.Instance.Difficulty) {

		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
			while(true){
				string RowName = "Parts" + StageIndex.ToString ("000") + "_" + DayIndex.ToString ("000") + "_" + SpawnNumber.ToString ("000");
				// The indexer throws KeyNotFoundException if the day runs out of rows before a
				// non-zero Next_PartsSubList turns up, so each day's last row has to carry one.
				if(Manager_CSV.Instance.CSVParser_SpawnGrupeE_TB._DataMap [RowName].Next_PartsSubList == 0){
					MaxDayIndex++;
				}else{
					break;
				}
				SpawnNumber++;
			}break;
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
			while(true){
				string RowName = "Parts" + StageIndex.ToString ("000") + "_" + DayIndex.ToString ("000") + "_" + SpawnNumber.ToString ("000");
				if(Manager_CSV.Instance.CSVParser_SpawnGrupeN_TB._DataMap [RowName].Next_PartsSubList == 0){
					MaxDayIndex++;
				}else{
					break;
				}
				SpawnNumber++;
			}break;
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
			while(true){
				string RowName = "Parts" + StageIndex.ToString ("000") + "_" + DayIndex.ToString ("000") + "_" + SpawnNumber.ToString ("000");
				if(Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap [RowName].Next_PartsSubList == 0){
					MaxDayIndex++;
				}else{
					break;
				}
				SpawnNumber++;
			}break;
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
			while(true){
				string RowName = "Parts" + StageIndex.ToString ("000") + "_" + DayIndex.ToString ("000") + "_" + SpawnNumber.ToString ("000");
				if(Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap [RowName].Next_PartsSubList == 0){
					MaxDayIndex++;
				}else{
					break;
				}
				SpawnNumber++;
			}break;
		}
	}
	
	void SetSpawnIndex ()
	{
		// TotalSpawnIndex counts rows across days, while SpawnIndex wraps within a day. Example
		// with MaxDayIndex 3: SpawnIndex goes 1, 2, 3, then the next call sets it to 1 and moves
		// to the next day. StageName is not rebuilt here.
		TotalSpawnIndex++;
		if (SpawnIndex >= MaxDayIndex) {
			SpawnIndex = 1;
			// DayIndex is raised before CheckDay because CheckDay builds its row names from it.
			DayIndex++;
			CheckDay ();
		} else {
			SpawnIndex++;
		}
	}
	
	/// <summary>
	/// Boss warning sequence of about 4.5 seconds. Zero-duration tweens first snap the panels to
	/// their start, then the warning bars slide in from ±1136 over half a second while
	/// BossWarningLabel flashes; after 2 s the boss panel slides out to -1136, after another 2 s
	/// the panels tween back, and half a second later the bars and boss panel are hidden. The boss
	/// HP object is left active.
	/// </summary>
	IEnumerator BossLabel ()
	{
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.BossObject.gameObject, 0f, new Vector3 (0, 0, 0));
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.WarningUpObject.gameObject, 0f, new Vector3 (1136, 0, 0));
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.WarningDownObject.gameObject, 0f, new Vector3 (-1136, 0, 0));
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.BossHPObject.gameObject, 0f, new Vector3 (-1136, 0, 0));
		Manager_Sound.Instance.ElseEffectStart("So_BossWarning");
		Manager_Instance.Instance.manager_ngui.WarningUpObject.gameObject.SetActive (true);
		Manager_Instance.Instance.manager_ngui.WarningDownObject.gameObject.SetActive (true);
		Manager_Instance.Instance.manager_ngui.BossObject.gameObject.SetActive (true);
		Manager_Instance.Instance.manager_ngui.BossHPObject.gameObject.SetActive (true);
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.WarningUpObject.gameObject, 0.5f, new Vector3 (0, 0, 0));
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.WarningDownObject.gameObject, 0.5f, new Vector3 (0, 0, 0));
		// Started by name so StopSpawnCorutine can end it with StopCoroutine(string), which only
		// reaches coroutines started by string.
		StartCoroutine ("BossWarningLabel");
		yield return new WaitForSeconds (2f);
		Manager_Instance.Instance.manager_ngui.BossWarningObject.gameObject.SetActive (true);
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.BossObject.gameObject, 0.5f, new Vector3 (-1136, 0, 0));
		yield return new WaitForSeconds (2f);
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.BossObject.gameObject, 0.5f, new Vector3 (0, 0, 0));
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.WarningUpObject.gameObject, 0.5f, new Vector3 (1136, 0, 0));
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.WarningDownObject.gameObject, 0.5f, new Vector3 (-1136, 0, 0));
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.BossHPObject.gameObject, 0.5f, new Vector3 (-1136, 0, 0));
		yield return new WaitForSeconds (0.5f);
		Manager_Instance.Instance.manager_ngui.WarningUpObject.gameObject.SetActive (false);
		Manager_Instance.Instance.manager_ngui.WarningDownObject.gameObject.SetActive (false);
		Manager_Instance.Instance.manager_ngui.BossObject.gameObject.SetActive (false);
	}

	/// <summary>
	/// Fades the warning sprite in and out at 2 alpha per second, about half a second each way, and
	/// stops after 4 full in-out cycles, roughly 4 seconds at a steady frame rate, then hides the
	/// object.
	/// </summary>
	IEnumerator BossWarningLabel ()
	{
		UISprite sprite;
		Manager_Instance.Instance.manager_ngui.BossWarningObject.SetActive (true);
		sprite = Manager_Instance.Instance.manager_ngui.BossWarningObject.GetComponent <UISprite> ();
		sprite.alpha = 0;
		int FlashCount = 4;
		bool PingPong = true;
		while (true) {
			if(PingPong){
				sprite.alpha += Time.deltaTime * 2;
				if (sprite.alpha >= 1){
					PingPong = false;
				}
			}else{
				sprite.alpha -= (Time.deltaTime * 2);
				if(sprite.alpha <= 0){
					PingPong = true;
					// A flash counts only when the alpha gets back to 0, so the loop ends with the
					// sprite faded out.
					FlashCount--;
				}
			}
			if(FlashCount <= 0){
				break;
			}
			// Waits one frame so each step uses that frame's Time.deltaTime.
			yield return null;
		}
		Manager_Instance.Instance.manager_ngui.BossWarningObject.SetActive (false);
	}
	
	/// <summary>
	/// Deactivates every enemy and ally object without removing them from their lists, and makes
	/// sure the player tank is active.
	/// </summary>
	public void StopSpawn ()
	{
		for (int i=0; i<EnemyList.Count; i++) {
			EnemyList [i].gameObject.SetActive (false);
		}
		for (int i=0; i<AllyList.Count; i++) {
			AllyList [i].gameObject.SetActive (false);
		}

		Manager_Instance.Instance.PlayerTank.gameObject.SetActive (true);
	}
	
	/// <summary>
	/// Stops the boss warning coroutines and the "StartUnitSpawn" coroutine, snaps the warning,
	/// boss and HP panels to x 0, hides the warning bars and warning sprite, and clears
	/// IsPauseGame. These StopCoroutine(string) calls only reach coroutines started by the same
	/// name on this component, which is how BossLabel and BossWarningLabel are started here. The
	/// boss and HP panels keep whatever active state they had.
	/// </summary>
	public void StopSpawnCorutine ()
	{
		StopCoroutine ("BossLabel");
		StopCoroutine ("BossWarningLabel");
		Manager_Instance.Instance.manager_ngui.BossWarningObject.gameObject.SetActive (false);
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.BossObject.gameObject, 0f, new Vector3 (0, 0, 0));
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.WarningUpObject.gameObject, 0f, new Vector3 (0, 0, 0));
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.WarningDownObject.gameObject, 0f, new Vector3 (0, 0, 0));
		TweenPosition.Begin (Manager_Instance.Instance.manager_ngui.BossHPObject.gameObject, 0f, new Vector3 (0, 0, 0));
		Manager_Instance.Instance.manager_ngui.WarningUpObject.gameObject.SetActive (false);
		Manager_Instance.Instance.manager_ngui.WarningDownObject.gameObject.SetActive (false);
		IsPauseGame = false;
		StopCoroutine ("StartUnitSpawn");
	}
	
	void StageInfo (string StageInfo)
	{
		if (StageInfo == "Supplies") {
			SpawnList ("Un_Ob_01_005", 12, null, false);
		}

		if (StageInfo == "Boss") {
			IsBossSpawn = true;
			StartCoroutine ("BossLabel");
		}

		// Runs for every row, so the wave panel and progress marker follow DayIndex, SpawnIndex
		// and TotalSpawnIndex.
		Manager_Instance.Instance.manager_ngui.uitween.WaveOnPanel (DayIndex, SpawnIndex, MaxDayIndex);
		StageeProgress ();
	}
	void SpawningPatton (string pattonname)
	{
		// "N/A" marks a row with no pattern; it is logged and nothing spawns.
		if (pattonname == "N/A") {
			print ("애러!! 스테이지 없음: " + pattonname);
			return;
		}
		// The pattern lookup throws if pattonname is not in the pattern table.
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion01 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion01 == "Type1") {
				UnitSpawnList (StageName, 1, 0);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion01 == "Type2") {
				UnitSpawnList (StageName, 2, 0);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion01 == "Type3") {
				UnitSpawnList (StageName, 3, 0);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion01 == "Type4") {
				UnitSpawnList (StageName, 4, 0);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion01 == "Type5") {
				UnitSpawnList (StageName, 5, 0);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion02 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion02 == "Type1") {
				UnitSpawnList (StageName, 1, 1);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion02 == "Type2") {
				UnitSpawnList (StageName, 2, 1);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion02 == "Type3") {
				UnitSpawnList (StageName, 3, 1);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion02 == "Type4") {
				UnitSpawnList (StageName, 4, 1);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion02 == "Type5") {
				UnitSpawnList (StageName, 5, 1);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion03 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion03 == "Type1") {
				UnitSpawnList (StageName, 1, 2);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion03 == "Type2") {
				UnitSpawnList (StageName, 2, 2);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion03 == "Type3") {
				UnitSpawnList (StageName, 3, 2);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion03 == "Type4") {
				UnitSpawnList (StageName, 4, 2);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion03 == "Type5") {
				UnitSpawnList (StageName, 5, 2);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion04 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion04 == "Type1") {
				UnitSpawnList (StageName, 1, 3);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion04 == "Type2") {
				UnitSpawnList (StageName, 2, 3);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion04 == "Type3") {
				UnitSpawnList (StageName, 3, 3);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion04 == "Type4") {
				UnitSpawnList (StageName, 4, 3);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion04 == "Type5") {
				UnitSpawnList (StageName, 5, 3);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion05 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion05 == "Type1") {
				UnitSpawnList (StageName, 1, 4);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion05 == "Type2") {
				UnitSpawnList (StageName, 2, 4);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion05 == "Type3") {
				UnitSpawnList (StageName, 3, 4);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion05 == "Type4") {
				UnitSpawnList (StageName, 4, 4);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion05 == "Type5") {
				UnitSpawnList (StageName, 5, 4);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion06 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion06 == "Type1") {
				UnitSpawnList (StageName, 1, 5);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion06 == "Type2") {
				UnitSpawnList (StageName, 2, 5);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion06 == "Type3") {
				UnitSpawnList (StageName, 3, 5);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion06 == "Type4") {
				UnitSpawnList (StageName, 4, 5);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion06 == "Type5") {
				UnitSpawnList (StageName, 5, 5);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion07 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion07 == "Type1") {
				UnitSpawnList (StageName, 1, 6);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion07 == "Type2") {
				UnitSpawnList (StageName, 2, 6);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion07 == "Type3") {
				UnitSpawnList (StageName, 3, 6);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion07 == "Type4") {
				UnitSpawnList (StageName, 4, 6);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion07 == "Type5") {
				UnitSpawnList (StageName, 5, 6);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion08 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion08 == "Type1") {
				UnitSpawnList (StageName, 1, 7);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion08 == "Type2") {
				UnitSpawnList (StageName, 2, 7);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion08 == "Type3") {
				UnitSpawnList (StageName, 3, 7);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion08 == "Type4") {
				UnitSpawnList (StageName, 4, 7);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion08 == "Type5") {
				UnitSpawnList (StageName, 5, 7);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion09 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion09 == "Type1") {
				UnitSpawnList (StageName, 1, 8);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion09 == "Type2") {
				UnitSpawnList (StageName, 2, 8);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion09 == "Type3") {
				UnitSpawnList (StageName, 3, 8);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion09 == "Type4") {
				UnitSpawnList (StageName, 4, 8);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion09 == "Type5") {
				UnitSpawnList (StageName, 5, 8);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion10 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion10 == "Type1") {
				UnitSpawnList (StageName, 1, 9);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion10 == "Type2") {
				UnitSpawnList (StageName, 2, 9);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion10 == "Type3") {
				UnitSpawnList (StageName, 3, 9);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion10 == "Type4") {
				UnitSpawnList (StageName, 4, 9);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion10 == "Type5") {
				UnitSpawnList (StageName, 5, 9);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion11 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion11 == "Type1") {
				UnitSpawnList (StageName, 1, 10);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion11 == "Type2") {
				UnitSpawnList (StageName, 2, 10);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion11 == "Type3") {
				UnitSpawnList (StageName, 3, 10);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion11 == "Type4") {
				UnitSpawnList (StageName, 4, 10);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion11 == "Type5") {
				UnitSpawnList (StageName, 5, 10);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion12 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion12 == "Type1") {
				UnitSpawnList (StageName, 1, 11);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion12 == "Type2") {
				UnitSpawnList (StageName, 2, 11);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion12 == "Type3") {
				UnitSpawnList (StageName, 3, 11);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion12 == "Type4") {
				UnitSpawnList (StageName, 4, 11);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].Postion12 == "Type5") {
				UnitSpawnList (StageName, 5, 11);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionAir1 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionAir1 == "Type1") {
				UnitSpawnList (StageName, 1, 12);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionAir1 == "Type2") {
				UnitSpawnList (StageName, 2, 12);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionAir1 == "Type3") {
				UnitSpawnList (StageName, 3, 12);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionAir1 == "Type4") {
				UnitSpawnList (StageName, 4, 12);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionAir1 == "Type5") {
				UnitSpawnList (StageName, 5, 12);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionEnemyAir1 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionEnemyAir1 == "Type1") {
				UnitSpawnList (StageName, 1, 13);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionEnemyAir1 == "Type2") {
				UnitSpawnList (StageName, 2, 13);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionEnemyAir1 == "Type3") {
				UnitSpawnList (StageName, 3, 13);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionEnemyAir1 == "Type4") {
				UnitSpawnList (StageName, 4, 13);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionEnemyAir1 == "Type5") {
				UnitSpawnList (StageName, 5, 13);
			}
		}
		if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionEnemyAir2 != "None") {
			if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionEnemyAir2 == "Type1") {
				UnitSpawnList (StageName, 1, 14);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionEnemyAir2 == "Type2") {
				UnitSpawnList (StageName, 2, 14);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionEnemyAir2 == "Type3") {
				UnitSpawnList (StageName, 3, 14);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionEnemyAir2 == "Type4") {
				UnitSpawnList (StageName, 4, 14);
			} else if (Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap [pattonname].PostionEnemyAir2 == "Type5") {
				UnitSpawnList (StageName, 5, 14);
			}
		}
	}

	// 스폰 그룹 줄(rowName)의 Type{type}Enemy 유닛을 line 에 스폰 ("None", "N/A", 빈칸은 건너뜀).
	// 난이도별 테이블 (INFINITY 는 H) 에 없는 줄 ("Parts001_001") 은 보스 스폰 그룹 테이블에서.
	void UnitSpawnList (string rowName, int type, int line)
	{
		// Holds the row's five Type enemy ids so that type 1..5 maps to index 0..4.
		string[] enemies = null;

		switch (Manager_PlayerPrefs.Instance.Difficulty) {
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
			{
				// The boss table shares the parser type, so one variable holds either table; a row
				// missing from both still throws in the indexer below.
				CSVParser_SpawnGrupeE_TB table = Manager_CSV.Instance.CSVParser_SpawnGrupeE_TB._DataMap.ContainsKey (rowName) ? Manager_CSV.Instance.CSVParser_SpawnGrupeE_TB : Manager_CSV.Instance.CSVParser_BossSpawnGrupeE_TB;
				CSVParser_SpawnGrupeE_TB.SpawnGrupeTable row = table._DataMap [rowName];
				enemies = new string[] { row.Type1Enemy, row.Type2Enemy, row.Type3Enemy, row.Type4Enemy, row.Type5Enemy };
			}
			break;
		
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
			{
				CSVParser_SpawnGrupeN_TB table = Manager_CSV.Instance.CSVParser_SpawnGrupeN_TB._DataMap.ContainsKey (rowName) ? Manager_CSV.Instance.CSVParser_SpawnGrupeN_TB : Manager_CSV.Instance.CSVParser_BossSpawnGrupeN_TB;
				CSVParser_SpawnGrupeN_TB.SpawnGrupeTable row = table._DataMap [rowName];
				enemies = new string[] { row.Type1Enemy, row.Type2Enemy, row.Type3Enemy, row.Type4Enemy, row.Type5Enemy };
			}
			break;
		
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
			{
				CSVParser_SpawnGrupeH_TB table = Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap.ContainsKey (rowName) ? Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB : Manager_CSV.Instance.CSVParser_BossSpawnGrupeH_TB;
				CSVParser_SpawnGrupeH_TB.SpawnGrupeTable row = table._DataMap [rowName];
				enemies = new string[] { row.Type1Enemy, row.Type2Enemy, row.Type3Enemy, row.Type4Enemy, row.Type5Enemy };
			}
			break;
		}

		// A type outside 1..5 throws IndexOutOfRangeException.
		string unitId = enemies [type - 1];
		if (unitId == "None" || unitId == "N/A" || unitId == "")
			return;

		SpawnList (unitId, line);
	}

	// 보스가 부르는 지원 병력 : SpawningPatton 과 같되, 유닛은 보스 스폰 그룹 줄(BossSpawnName)에서.
	void BossSpawningPatton (string pattonname)
	{
		// Swapping StageName makes SpawningPatton pass BossSpawnName to UnitSpawnList, which then
		// reads that row from the boss table when the regular table lacks it.
		string stageName = StageName;
		StageName = BossSpawnName;
		try {
			SpawningPatton (pattonname);
		} finally {
			StageName = stageName;
		}
	}

	// 스폰 줄이 나오기 EffectCircleTime 초 전에, 그 줄의 패턴이 쓰는 라인마다 원 이펙트를 한 번 보여준다.
	void EffectCircle ()
	{
		// effectstruct holds one entry per spawn row, indexed by TotalSpawnIndex - 1 because
		// TotalSpawnIndex starts at 1.
		int n = TotalSpawnIndex - 1;
		// Active makes the effect one-shot per row: once it is set, later calls for the same row
		// return here.
		if (effectstruct == null || n < 0 || n >= effectstruct.Length || effectstruct [n].Active)
			return;

		bool found = false;
		int time = 0;
		string pattonname = null;

		switch (Manager_PlayerPrefs.Instance.Difficulty) {
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
			{
				CSVParser_SpawnGrupeE_TB.SpawnGrupeTable row;
				found = Manager_CSV.Instance.CSVParser_SpawnGrupeE_TB._DataMap.TryGetValue (StageName, out row);
				time = row.Time;
				pattonname = row.SpawnPatternID_1;
			}
			break;
		
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
			{
				CSVParser_SpawnGrupeN_TB.SpawnGrupeTable row;
				found = Manager_CSV.Instance.CSVParser_SpawnGrupeN_TB._DataMap.TryGetValue (StageName, out row);
				time = row.Time;
				pattonname = row.SpawnPatternID_1;
			}
			break;
		
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
		case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
			{
				CSVParser_SpawnGrupeH_TB.SpawnGrupeTable row;
				found = Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap.TryGetValue (StageName, out row);
				time = row.Time;
				pattonname = row.SpawnPatternID_1;
			}
			break;
		}

		// Row Time is in milliseconds; 0.001 turns it into seconds and DifficultyTimeScale scales
		// it. The effect fires once SpawnTime + OffSetTime comes within EffectCircleTime of that.
		// Example: Time 5000, scale 1 and EffectCircleTime 1 fire it once SpawnTime + OffSetTime
		// passes 4.
		if (!found || (SpawnTime + OffSetTime + EffectCircleTime) <= (time * 0.001f * DifficultyTimeScale))
			return;

		// Set before the pattern lookup, so a row with a missing pattern is not looked up again.
		effectstruct [n].Active = true;

		CSVParser_SpawnPatton.SpawnPatton patton;
		if (string.IsNullOrEmpty (pattonname) || !Manager_CSV.Instance.CSVParser_SpawnPatton._DataMap.TryGetValue (pattonname, out patton))
			return;

		// Only the twelve ground slots get effects, the air slots none; each slot's index matches
		// its LineList index.
		string[] positions = {
			patton.Postion01, patton.Postion02, patton.Postion03, patton.Postion04, patton.Postion05, patton.Postion06,
			patton.Postion07, patton.Postion08, patton.Postion09, patton.Postion10, patton.Postion11, patton.Postion12
		};
		for (int line = 0; line < positions.Length; line++) {
			// Any value other than "None" shows an effect, even one that SpawningPatton would not
			// spawn.
			if (positions [line] != "None") {
				GameObject effect = Manager_Instance.Instance.StartEffectStatic ("Ef_Circle_001", LineList [line].transform.position);
				// Has to run before Destroy, which reads the lifetime just set, so the object is
				// removed when its particles expire.
				EffectCircleSpeed (effect);
				Destroy (effect, effect.GetComponent<ParticleSystem> ().startLifetime);
			}
		}
	}
}
