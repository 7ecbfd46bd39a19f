/*
 * Runs one stage's spawn timeline. StartGame sets music, game speed and spawn timing from the
 * difficulty, hides leftover enemies and objects, resets the boss UI and starts the StartUnitSpawn
 * coroutine. Each frame the coroutine adds to SpawnTime and reads the row keyed by StageName from
 * the table for the current difficulty. When a row is due it calls UnitSpawn and SetSpawnIndex; a
 * "Boss" row instead waits until no enemy in EnemyList is alive. The indices, lists, Bossinfo and
 * stop flag are static so other classes share them, and Start must fill the lists before StartGame
 * loops over them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class SpawnInfo : MonoBehaviour
{
    /// <summary>
    /// Awake appends to whatever the inspector put here: AllyAirList, then EnemyAirList1, then
    /// EnemyAirList2, then each AllyLineList entry in order.
    /// </summary>
    public List<GameObject> LineList;
    public GameObject AllyAirList;
    public GameObject EnemyAirList1;
    public GameObject EnemyAirList2;
    public List<GameObject> AllyLineList;
    /// <summary>
    /// These static lists stay null until Start fetches them from Manager_Instance, and every
    /// SpawnInfo shares them.
    /// </summary>
    public static List<Objects> EnemyList;
    public static List<Objects> AllyList;
    public static List<Objects> ObjectList;

    /// <summary>
    /// One-shot request flag that other code can set; Update handles it on the next frame and sets
    /// it back to false.
    /// </summary>
    public static bool IsStopSpawn = false;
    private bool IsBossSpawn = false;
    public static bool IsStageClear;
    /// <summary>
    /// The boss wait loop reads this without a null check, so it must be assigned before that loop
    /// runs; StartGame and the end of each boss phase reset it to null.
    /// </summary>
    public static Unit Bossinfo;
    public string StageName;
    private string BossSpawnName;
    public static int StageIndex;
    public static int MaxDayIndex;
    public static int MaxSpawnIndex;
    public static int DayIndex = 1;
    /// <summary>
    /// DayIndex, TotalSpawnIndex and SpawnIndex start at 1 and go back to 1 after a stage clear;
    /// once SpawnIndex passes MaxSpawnIndex, the stage ends.
    /// </summary>
    public static int TotalSpawnIndex = 1;
    public static int SpawnIndex = 1;
    public static int BossSpawnIndex = 1;
    public static bool isContinueCoin = false;
    public static bool isContinueMovie = false;

    public GameObject StageProgress;

    /// <summary>
    /// Added to the elapsed time, so a row fires this many seconds before its table Time; StartGame
    /// sets 0.75 for every difficulty.
    /// </summary>
    private float OffSetTime = 0;
    private float SpawnTime = 0;
    /// <summary>
    /// Scales every table time; it is 1.0 except on Infinity, where it is 0.7 - 0.05 * ClearCount,
    /// so a ClearCount of 4 gives 0.5 and halves each wait.
    /// </summary>
    private float DifficultyTimeScale;

    private bool RabbitActive;
    public static bool mujuckActive = false;

    private float EffectCircleTime = 0.5f;

    private float GirlFriendProbability = 10.0f;    //소녀 등장확률

    private bool UnitIndexActive = false;
    private string unitindexname;

    /// <summary>
    /// True only while a stage is running, which lets OnApplicationPause freeze the game mid-stage
    /// but not after a clear.
    /// </summary>
    public bool IsPauseGame;

    public Effectsctruct[] effectstruct;

    //변수 딕셔너리 선언해놓을것들및 변수 초기화================================================

    private static Dictionary<string, int> pf;

    void OnApplicationPause()
    {
        // Stops the game clock by setting Time.timeScale to 0 and opens the UI pause.
        if (IsPauseGame)
        {
            Manager_Sound.IsBGMPause = true;
            Manager_Instance.Instance.manager_ngui.pause();
            Time.timeScale = 0;
        }
    }

    // Use this for initialization
    void Awake()
    {
        Manager_Instance.Instance.Callinstances();
        // This runs in Awake, so LineList is complete before any Start or StartGame code runs.
        LineList.Add(AllyAirList.gameObject);
        LineList.Add(EnemyAirList1.gameObject);
        LineList.Add(EnemyAirList2.gameObject);
        for (int i=0; i<AllyLineList.Count; i++)
        {
            LineList.Add(AllyLineList[i].gameObject);
        }
    }

    void Start()
    {
        // StartGame loops over EnemyList and ObjectList, so these lookups must run first.
        EnemyList = Manager_Instance.Instance.GetList("Enemy");
        AllyList = Manager_Instance.Instance.GetList("Ally");
        ObjectList = Manager_Instance.Instance.GetList("Object");

        // This comes from the saved NowStage, and the spawn loop later replaces it with the row's
        // Next_PartsGroup.
        StageIndex = PlayerData.GetInt("NowStage");

    }

    // Update is called once per frame
    void Update()
    {
        if (IsStopSpawn == true)
        {
            // StopSpawn and StopSpawnCorutine both run before the flag is cleared, so one request
            // handles both.
            StopSpawn();
            StopSpawnCorutine();
            IsStopSpawn = false;
        }
    }

    //============================================================================================
    //코루틴 관련
    //============================================================================================
    public void StartGame()
    {
        // Only stages 1 to 3 pick a track; any other index keeps whatever music is already
        // playing.
        switch(StageIndex)
        {
            case 1:
                Manager_Sound.Instance.PlayBGM("So_Bg_01");
                break;
            case 2:
                Manager_Sound.Instance.PlayBGM("So_Bg_02");
                break;
            case 3:
                Manager_Sound.Instance.PlayBGM("So_Bg_03");
                break;
        }
        

        DifficultyTimeScale = 1.0f;
        // Music pitch is set to the same value as Time.timeScale so the tempo follows game speed.
        // For example, Infinity with ClearCount 2 gives a pitch and timeScale of 1.4, an
        // EffectCircleTime of 0.25 and a DifficultyTimeScale of 0.6.
        switch (Manager_PlayerPrefs.Instance.Difficulty)
        {
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                Manager_Sound.Instance.audioSource1.pitch = 1;
                EffectCircleTime = 0.5f;
                OffSetTime = 0.75f;
                Time.timeScale = 1;
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                Manager_Sound.Instance.audioSource1.pitch = 1.15f;
                EffectCircleTime = 0.425f;
                OffSetTime = 0.75f;
                Time.timeScale = 1.15f;
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
                Manager_Sound.Instance.audioSource1.pitch = 1.3f;
                EffectCircleTime = 0.35f;
                OffSetTime = 0.75f;
                Time.timeScale = 1.3f;
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                Manager_Sound.Instance.audioSource1.pitch = 1.3f + 0.05f * Manager_PlayerPrefs.Instance.ClearCount;
                DifficultyTimeScale = 0.7f-0.05f*Manager_PlayerPrefs.Instance.ClearCount;
                EffectCircleTime = 0.35f - 0.05f * Manager_PlayerPrefs.Instance.ClearCount;
                OffSetTime = 0.75f;
                Time.timeScale = 1.3f + 0.05f * Manager_PlayerPrefs.Instance.ClearCount;
                break;
        }

        // Deactivates pooled enemies and objects left from a previous run before spawning starts
        // again.
        for (int i = 0; i < EnemyList.Count; i++)
        {
            EnemyList[i].gameObject.SetActive(false);
        }
        for (int i = 0; i < ObjectList.Count; i++)
        {
            ObjectList[i].gameObject.SetActive(false);
        }


        // Tweens the boss HP bar back to the origin over 0.3 s.
        TweenPosition.Begin(Manager_Instance.Instance.manager_ngui.BossHPObject.gameObject, 0.3f, new Vector3(0, 0, 0));
        Bossinfo = null;
        Manager_Instance.Instance.spawninfo.IsPauseGame = false;
        // StopCoroutine with a string only stops coroutines that were started with a string, which
        // is why StartUnitSpawn is started by name below.
        StopCoroutine("StartUnitSpawn");
        StopCoroutine("BossLabel");
        StopCoroutine("BossWarningLabel");
        Manager_Instance.Instance.manager_ngui.WarningUpObject.gameObject.SetActive(false);
        Manager_Instance.Instance.manager_ngui.WarningDownObject.gameObject.SetActive(false);

        Manager_Instance.Instance.manager_ngui.BossObject.gameObject.SetActive(false);
        Manager_Instance.Instance.manager_ngui.BossWarningObject.gameObject.SetActive(false);
        StartCoroutine("EndBossHpbar");
        StartCoroutine("StartUnitSpawn");
    }

    public void StartBossUnitSpawn(int SpawnIndex)
    {

        // Builds the table key from the zero-padded stage and the parameter, which hides the
        // static SpawnIndex: stage 2 with index 5 gives "Parts002_005".
        BossSpawnName = "Parts" + StageIndex.ToString("000") + "_" + SpawnIndex.ToString("000");

        switch (Manager_PlayerPrefs.Instance.Difficulty)
        {
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                BossSpawningPatton(Manager_CSV.Instance.CSVParser_BossSpawnGrupeE_TB._DataMap[BossSpawnName].SpawnPatternID_1);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                BossSpawningPatton(Manager_CSV.Instance.CSVParser_BossSpawnGrupeN_TB._DataMap[BossSpawnName].SpawnPatternID_1);
                break;
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
                BossSpawningPatton(Manager_CSV.Instance.CSVParser_BossSpawnGrupeH_TB._DataMap[BossSpawnName].SpawnPatternID_1);
                break;
            // Infinity reads the Hard boss table, just as the main loop reads the Hard spawn
            // table.
            case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                BossSpawningPatton(Manager_CSV.Instance.CSVParser_BossSpawnGrupeH_TB._DataMap[BossSpawnName].SpawnPatternID_1);
                break;
        }
    }

    IEnumerator StartUnitSpawn()
    {

        //슈퍼탱크 체크
        if (Manager_PlayerPrefs.Instance.CommanderItem[Manager_PlayerPrefs.Instance.NowTankInfo().EquitCommander].StatusType == "Super")
        {
            Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().IsSheild = true;
        }
        else
        {
            Manager_Instance.Instance.PlayerTank.GetComponent<Tank_Player>().IsSheild = false;
        }


        StageScroll.StageChange = true;
        IsStageClear = false;

        isContinueCoin = false;
        isContinueMovie = false;

        // Set before the loop starts, so pausing the app from here on stops the game.
        IsPauseGame = true;


        StageNameSet();
        CheckStage();
        CheckDay();

        // Restarts the current track from the beginning.
        Manager_Sound.Instance.audioSource1.time = 0;

        SpawnTime = 0;

        // Holds one entry per spawn index, numbered 0 to MaxSpawnIndex-1 and all inactive; it uses
        // MaxSpawnIndex as it stands after CheckStage and CheckDay.
        effectstruct = new Effectsctruct[MaxSpawnIndex];
        for (int i = 0; i < effectstruct.Length; i++)
        {
            effectstruct[i].number = i;
            effectstruct[i].Active = false;
        }

        bool IsBoss = false;
        // The score starts from the saved BeforeGameScore, which is only ever raised when a stage
        // ends.
        Manager_Instance.Instance.GameScore = PlayerData.GetInt("BeforeGameScore");
        while (true)
        {
            // Time.deltaTime is already scaled by Time.timeScale, so harder levels make SpawnTime
            // grow faster in real time.
            SpawnTime += Time.deltaTime;
            // Cleared each iteration, so the checks below only see true if it was set during this
            // iteration.
            IsBossSpawn = false;

            switch (Manager_PlayerPrefs.Instance.Difficulty)
            {
                case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                    if (Manager_CSV.Instance.CSVParser_SpawnGrupeE_TB._DataMap[StageName].Stage_info == "Boss")
                    {
                        IsBoss = true;
                    }
                    else if ((SpawnTime + OffSetTime) > (Manager_CSV.Instance.CSVParser_SpawnGrupeE_TB._DataMap[StageName].Time * 0.001f * DifficultyTimeScale))
                    {
                        UnitSpawn();
                        SetSpawnIndex();
                    }
                    break;

                case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                    if (Manager_CSV.Instance.CSVParser_SpawnGrupeN_TB._DataMap[StageName].Stage_info == "Boss")
                    {
                        IsBoss = true;
                    }
                    else if ((SpawnTime + OffSetTime) > (Manager_CSV.Instance.CSVParser_SpawnGrupeN_TB._DataMap[StageName].Time * 0.001f * DifficultyTimeScale))
                    {
                        UnitSpawn();
                        SetSpawnIndex();
                    }
                    break;

                case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
                    if (Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap[StageName].Stage_info == "Boss")
                    {
                        IsBoss = true;
                    }
                    else if ((SpawnTime + OffSetTime) > (Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap[StageName].Time * 0.001f * DifficultyTimeScale))
                    {
                        UnitSpawn();
                        SetSpawnIndex();
                    }
                    break;

                case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                    if (Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap[StageName].Stage_info == "Boss")
                    {
                        IsBoss = true;
                    }
                    else if ((SpawnTime + OffSetTime) > (Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap[StageName].Time * 0.001f * DifficultyTimeScale))
                    {
                        UnitSpawn();
                        SetSpawnIndex();
                    }
                    break;
            }


            StageNameSet();
            EffectCircle();

            // Boss phase: switches to the boss track, then runs StageInfo and UnitSpawn for the
            // boss row, then stays in the inner loop until every enemy is down.
            if (IsBoss == true)
            {
                Manager_Sound.Instance.PlayBGM("Boss");
                // The new track gets the same pitch StartGame chose, so its tempo still matches
                // Time.timeScale.
                switch (Manager_PlayerPrefs.Instance.Difficulty)
                {
                    case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                        Manager_Sound.Instance.audioSource1.pitch = 1;
                        break;
                    case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                        Manager_Sound.Instance.audioSource1.pitch = 1.15f;
                        break;
                    case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
                        Manager_Sound.Instance.audioSource1.pitch = 1.3f;
                        break;
                    case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                        Manager_Sound.Instance.audioSource1.pitch = 1.3f + 0.05f * Manager_PlayerPrefs.Instance.ClearCount;
                        break;
                }

                switch (Manager_PlayerPrefs.Instance.Difficulty)
                {
                    case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                        StageInfo(Manager_CSV.Instance.CSVParser_SpawnGrupeE_TB._DataMap[StageName].Stage_info);
                        break;
                    case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                        StageInfo(Manager_CSV.Instance.CSVParser_SpawnGrupeN_TB._DataMap[StageName].Stage_info);
                        break;
                    case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
                        StageInfo(Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap[StageName].Stage_info);
                        break;
                    case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                        StageInfo(Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap[StageName].Stage_info);
                        break;
                }

                if (IsBossSpawn == true)
                {
                    // If a boss spawn was flagged this iteration, waits 4 s before UnitSpawn,
                    // leaving time for the warning UI.
                    yield return new WaitForSeconds(4.0f);
                }

                UnitSpawn();


                while (true)
                {
                    bool IsAnyEnemyLive = false;

                    // When the boss is no longer live, the HP bar tween is started again each
                    // frame until the phase ends.
                    if (Bossinfo.GetComponent<Unit>().UnitInfo.IsLive == false)
                    {

                        TweenPosition.Begin(Manager_Instance.Instance.manager_ngui.BossHPObject.gameObject, 0.0f, new Vector3(0, 0, 0));
                    }
                    for (int i = 0; i < EnemyList.Count; i++)
                    {
                        if (EnemyList[i].GetComponent<Unit>().UnitInfo.IsLive == true)
                        {
                            IsAnyEnemyLive = true;
                            break;
                        }
                    }

                    // The phase ends only when no unit in EnemyList is live, not just the boss;
                    // SpawnIndex then moves on by one past the boss row.
                    if (IsAnyEnemyLive == false)
                    {
                        SpawnIndex++;
                        IsBoss = false;
                        break;
                    }

                    yield return null;
                }
            }

            // While the player is dead the timeline does not advance, and SpawnTime does not grow
            // because this loop does not add to it.
            while (true)
            {

                if (Manager_Instance.IsPlayerDead == false)
                {
                    break;
                }

                yield return null;
            }

            if (IsBossSpawn == true)
            {
                IsBossSpawn = false;
                Bossinfo = null;
                TweenPosition.Begin(Manager_Instance.Instance.manager_ngui.BossHPObject.gameObject, 0.3f, new Vector3(0, 0, 0));

                //ScoreTabel 에서 보스체력바를 삭제조정
                StartCoroutine(EndBossHpbar());
            }

            // End of stage: the next StageIndex comes from the current row's Next_PartsGroup.
            if (SpawnIndex > MaxSpawnIndex)
            {
                switch (Manager_PlayerPrefs.Instance.Difficulty)
                {
                    case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
                        StageIndex = Manager_CSV.Instance.CSVParser_SpawnGrupeE_TB._DataMap[StageName].Next_PartsGroup;
                        break;
                    case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
                        StageIndex = Manager_CSV.Instance.CSVParser_SpawnGrupeN_TB._DataMap[StageName].Next_PartsGroup;
                        break;
                    case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
                        StageIndex = Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap[StageName].Next_PartsGroup;
                        break;
                    case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY:
                        StageIndex = Manager_CSV.Instance.CSVParser_SpawnGrupeH_TB._DataMap[StageName].Next_PartsGroup;
                        break;
                }

                // The saved NowStage is only raised, so replaying an earlier stage never lowers
                // progress.
                if (PlayerData.GetInt("NowStage") < StageIndex)
                {
                    PlayerData.SetInt("NowStage", StageIndex);
                }

                // The best score is written both to saved data and to the cached
                // Manager_PlayerPrefs value.
                if (PlayerData.GetInt("BeforeGameScore") < Manager_Instance.Instance.GameScore)
                {
                    PlayerData.SetInt("BeforeGameScore", Manager_Instance.Instance.GameScore);
                    Manager_PlayerPrefs.Instance.BeforeGameScore = Manager_Instance.Instance.GameScore;
                }

            

                break;
            }

            yield return null;
        }

        // The clear flag is raised first, but victory still waits below for the player to be
        // alive.
        IsStageClear = true;

        while (true)
        {
            if (Manager_Instance.IsPlayerDead == false)
            {
                break;
            }

            yield return null;
        }

        IsPauseGame = false;

        print("스테이지 클리어");

        // Indices reset here so the next StartUnitSpawn starts from the first row.
        TotalSpawnIndex = 1;
        SpawnIndex = 1;
        DayIndex = 1;

        // StartVictory is started by name, so StopCoroutine("StartVictory") can cancel it.
        StartCoroutine("StartVictory");
    }
}
