/*
 * Runs the game's NGUI screens from a single component. Awake registers it with
 * Manager_EventController, hides most panels and popups, scales the UI cameras for the screen's
 * aspect ratio, and fills pools of HP bars and hit labels under GameInfoPanel. Each navigation
 * method calls UIINDEX to store the target state in a static field, then starts TweenCorutine,
 * which switches on that state to toggle panels and call into Manager_Instance, the tween helper
 * and spawning. On game over, ContinueCounting shows a countdown and falls through to the game
 * board unless Continue stops it. WaitScene adds a delay, then resets scoreboard counters or moves
 * difficulty up before returning to the skill state.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Manager_NGUI : MonoBehaviour {
	/// <summary>
	/// Static, so it is shared by every instance; TweenCorutine reads it, which means UIINDEX must
	/// set it before that coroutine starts. Until the first UIINDEX call it holds the first enum
	/// value, MENU.
	/// </summary>
	static public UIPANELSTATE Ui_PanelIndex;
	/// <summary>
	/// UIINDEX copies the current state here just before overwriting Ui_PanelIndex.
	/// </summary>
	static public UIPANELSTATE Ui_BeforPanelIndex = UIPANELSTATE.UIPANELSTATE_MENU;
	static public GARAGE_INDEX NowGarageParamater;
	static public ARSENAL_INDEX NowArsenalParamater;

	private bool IsAction;

	/// <summary>
	/// TweenCorutine acts only on MENU, SKILL, ITEM, OPTION, PART, PARTCONTINUE, VICTORY and
	/// GAMEBOARD. Any other state, whether it has an empty case or no case, changes no panels.
	/// </summary>
	public enum	UIPANELSTATE {
		UIPANELSTATE_MENU,
		UIPANELSTATE_SKILL,
		UIPANELSTATE_GARAGE,
		UIPANELSTATE_EQUIT,
		UIPANELSTATE_PRIMIUM,
		UIPANELSTATE_UPGRADESELECT,
		UIPANELSTATE_UPGRADE,
		UIPANELSTATE_COSTOMIZING,
		UIPANELSTATE_ARSENAL,
		UIPANELSTATE_ARSENALPARTS,
		UIPANELSTATE_POW,
		UIPANELSTATE_SHOP,
		UIPANELSTATE_ITEM,
		UIPANELSTATE_COMMANDER,
		UIPANELSTATE_ARCHIVMENT,
		UIPANELSTATE_OPTION,
		UIPANELSTATE_CREATOR,
		UIPANELSTATE_CONTINUE,
		UIPANELSTATE_PART,
		UIPANELSTATE_PARTCONTINUE,
		UIPANELSTATE_VICTORY,
		UIPANELSTATE_GAMEBOARD,
		UIPANELSTATE_PAUSE,
		UIPANELSTATE_RESULT,
	} 
	
	public enum GARAGE_INDEX {
		GARAGE_INDEX_BODY,
		GARAGE_INDEX_TURRET1,
		GARAGE_INDEX_TURRET2,
		GARAGE_INDEX_TURRET3,
		GARAGE_INDEX_TURRET4,
		GARAGE_INDEX_TURRET5,
		GARAGE_INDEX_COMMANDO,
		GARAGE_INDEX_MG1,
		GARAGE_INDEX_MG2,
		GARAGE_INDEX_MG3,
		GARAGE_INDEX_FLAG1,
		GARAGE_INDEX_FLAG2,
		GARAGE_INDEX_FLAG3,
		GARAGE_INDEX_GRAIMDER,
		GARAGE_INDEX_NONE,
	}
	
	public enum ARSENAL_INDEX {
		ARSENAL_INDEX_BODY,
		ARSENAL_INDEX_TURRET,
		ARSENAL_INDEX_GUN,
		ARSENAL_INDEX_FLAG,
		ARSENAL_INDEX_GRAIMDER,
		ARSENAL_INDEX_NONE,
	}

	/// <summary>
	/// Overwritten in Awake by GetComponent, so the component must sit on the same GameObject.
	/// </summary>
	public UI_Tween			uitween;
	public float			Cameraaspect;
	public Camera			GarageCamera;
	public UIPanel			GameInfoPanel;
	public UIPanel			SkillPanel;
	public GameObject		ItemRightObject;

	public GameObject		WarningUpObject;
	public GameObject		WarningDownObject;
	public GameObject		BossObject;
	public GameObject		BossHPObject;
	public GameObject		BossWarningObject;

	public UIPanel			MenuPanel;
	public UIPanel			OptionPanel;
	public UIPanel			ItemPanel;
	public UIPanel			ContinuePanel;
	public UIPanel			PausePanel;
	public UIPanel			GameBoardPanel;

	public GameObject		CreditPopup;
	public GameObject		HelpPopup;
	public GameObject		LevelUpPopup;
	public GameObject		StageAllClearPopup;
	public GameObject		ResetPopup;
	public GameObject		EXITPopup;
	public GameObject		ProloguePopup;
	public GameObject		BossPrologPopup;
	public GameObject		AirforcePrologPopup;
	public GameObject		MinePrologPopup;
	public GameObject		ParaPrologPopup;
	public GameObject		WirePrologPopup;

	public GameObject		IndicatorPanel;

	/// <summary>
	/// Awake replaces this with MaxHPbar new instances, and InstanceHPbar uses it as a ring buffer.
	/// </summary>
	public GameObject[]		HPbar;
	public GameObject[]		HitLabel;

	/// <summary>
	/// Index of the next HP bar to hand out; it wraps back to 0 at MaxHPbar.
	/// </summary>
	public int				nowHPbar;
	public int				nowHitLable ;
	/// <summary>
	/// Sets the HP bar pool size; it must be set before Awake runs, because Awake sizes the array
	/// from it.
	/// </summary>
	public int				MaxHPbar = 10;
	/// <summary>
	/// Sets the hit label pool size; InstanceHitLable wraps its index at this value.
	/// </summary>
	public int				MaxHitLable = 60;

	public Camera			UICamera;

	/// <summary>
	/// ContinueCounting resets this to 9.9 and lowers it every frame; it is the continue countdown
	/// in seconds.
	/// </summary>
	public float			ContinueTime = 10.0f;

	//영상

	public GameObject		VideoButton;



	public GameObject ContinueMovieSprite;

	public UISprite RankingButton;

	void Awake() {
		// Registers first, before any of the SetActive calls below, so the event controller
		// already holds this instance.
		Manager_EventController.SetManagerNguiInstance( this );

		ItemRightObject.gameObject.SetActive(false);

		SkillPanel.gameObject.SetActive(false);
		OptionPanel.gameObject.SetActive(false);
		ItemPanel.gameObject.SetActive(false);
		ContinuePanel.gameObject.SetActive(false);
		PausePanel.gameObject.SetActive(false);
		GameBoardPanel.gameObject.SetActive(false);
		IndicatorPanel.gameObject.SetActive(false);
		ResetPopup.gameObject.SetActive(false);
		EXITPopup.gameObject.SetActive(false);
		CloseStageAllClearPopup();


		BossObject.gameObject.SetActive(false);
		BossHPObject.gameObject.SetActive(false);
		BossWarningObject.gameObject.SetActive(false);



		// Width and height cancel out, so the size is 1 up to float rounding; for 1920x1080,
		// 1080*1920/1080/1920 = 1.
		transform.FindChild("Camera").GetComponent<Camera>().orthographicSize = (float)Screen.height * (float)Screen.width / Screen.height / Screen.width;
		Cameraaspect = Camera.main.aspect;



		// Squeezes the camera horizontally on narrower screens. At 1.7 or above the scale is left
		// alone; 16:10 (1.6) gets 0.945, 3:2 (1.5) gets 0.85, and 4:3 (1.333) gets 0.76.
		if(Camera.main.aspect >= 1.7)
		{
			
		}
		else if(Camera.main.aspect >= 1.55f)
		{
			transform.FindChild("Camera").GetComponent<Camera>().transform.localScale = new Vector3(0.945f,1f,1f);
		}
		else if(Camera.main.aspect >= 1.5)
		{
			transform.FindChild("Camera").GetComponent<Camera>().transform.localScale = new Vector3(0.85f,1f,1f);
		}
		else
		{
			transform.FindChild("Camera").GetComponent<Camera>().transform.localScale = new Vector3(0.76f,1f,1f);
		}


		uitween = GetComponent<UI_Tween>();

		// The array is allocated before the prefab load, so if the load returns null, every slot
		// stays null.
		HPbar					= new GameObject[MaxHPbar];

		GameObject TempObject	= null;
		TempObject				= Manager_Instance.Instance.LoadPrefab("Prefabs/2D/HPBar");
		if(TempObject != null)
		{
			for(int i=0;i < MaxHPbar ; i++)
			{
				HPbar[i] = (GameObject)Instantiate(TempObject);
				// Parenting to GameInfoPanel puts the bars inside that panel; each bar is then
				// drawn at half size.
				HPbar[i].transform.parent = GameInfoPanel.transform; 
				HPbar[i].transform.localScale = Vector3.one * 0.5f;
			}
		}

		TempObject				= Manager_Instance.Instance.LoadPrefab("Prefabs/2D/HitLabel");
		if(TempObject != null)
		{
			// Allocated only if the prefab loads; otherwise HitLabel keeps whatever array the
			// inspector assigned.
			HitLabel			= new GameObject[MaxHitLable];

			for(int i=0;i < MaxHitLable ; i++)
			{
				HitLabel[i] = (GameObject)Instantiate(TempObject);
				HitLabel[i].transform.parent = GameInfoPanel.transform; 
			}
		}
		
		// The menu is shown and tweened in last, after every other panel has been hidden.
		MenuPanel.gameObject.SetActive(true);
		uitween.SetPosition();
		uitween.MenuOnPanel();


		Manager_PlayerPrefs.Instance.RequestBestScore();
	}

	void Start()
	{
		// Scales against a 1136x640 reference. At 1136x640 the result is 640/640 = 1; at 1024x768
		// it is 1024*640/1136/768 ≈ 0.751.
		UICamera.orthographicSize = (Screen.width * 640f / 1136) / Screen.height;
	}

	/// <summary>
	/// Every screen change goes through here, so the previous state is always the state from just
	/// before the last change.
	/// </summary>
	private void UIINDEX(UIPANELSTATE Index) {
		Ui_BeforPanelIndex = Ui_PanelIndex;
		Ui_PanelIndex = Index;
	}

	/// <summary>
	/// Starts a fresh run. It zeroes score, coins and kills, copies saved level and EXP into the
	/// scoreboard, sets ContinueCount to 1, and then enters SKILL.
	/// </summary>
	public void StartPlay() {
		Manager_Instance.Instance.GameScore = 0;
		Manager_Instance.Instance.IngameScore = 0;
		Manager_Instance.Instance.GameBoardLevel = Manager_PlayerPrefs.Instance.UserLevel;
		Manager_Instance.Instance.GameBoardEXPCount = Manager_PlayerPrefs.Instance.UserEXP;

		Manager_Instance.Instance.GameBoardCoinCount = 0;
		Manager_Instance.Instance.GameBoardKillCount = 0;
		Manager_Instance.Instance.GameBoardEXPCountProgress = Manager_PlayerPrefs.Instance.UserEXP;
		Manager_Instance.Instance.GameBoardCoinCountProgress = 0;
		Manager_Instance.Instance.GameBoardKillCountProgress = 0;

		Manager_Instance.Instance.ContinueCount = 1;


		// Besides hiding popups, ClosePopup puts Time.timeScale back to 1 and turns the garage
		// camera back on.
		ClosePopup();
		UIINDEX(UIPANELSTATE.UIPANELSTATE_SKILL);
		SpawnInfo.ResetStadeinfo();
		// Started by name, matching every other TweenCorutine start in this class.
		StartCoroutine("TweenCorutine");
	}

	/// <summary>
	/// The PART case reloads the stage from the saved "NowStage" value and starts WaitScene(2, 0),
	/// which resets the scoreboard.
	/// </summary>
	public void Play() {
		ClosePopup();
		UIINDEX(UIPANELSTATE.UIPANELSTATE_PART);
		SpawnInfo.ResetStadeinfo();
		StartCoroutine("TweenCorutine");
	}

	/// <summary>
	/// Does the same work as the PART case, but directly, without going through TweenCorutine, so
	/// spawninfo.IsPauseGame is not cleared here.
	/// </summary>
	public void InstancePlay() {
		ClosePopup();
		UIINDEX(UIPANELSTATE.UIPANELSTATE_PART);
		SpawnInfo.ResetStadeinfo();
		GameBoardPanel.gameObject.SetActive(false);
		MenuPanel.gameObject.SetActive(false);

		SpawnInfo.StageIndex = PlayerData.GetInt("NowStage");

		StartCoroutine(WaitScene(2.0f,0));
	}

	/// <summary>
	/// Only shows the panel; Time.timeScale is left unchanged.
	/// </summary>
	public void pause() {
		PausePanel.gameObject.SetActive(true);
	}

	public void Unpause() {
		ContinuePanel.gameObject.SetActive(false);
		PausePanel.gameObject.SetActive(false);
	}

	public void Menu() { 
		UIINDEX(UIPANELSTATE.UIPANELSTATE_MENU);
		StartCoroutine("TweenCorutine");
	}

	/// <summary>
	/// GARAGE has no case in TweenCorutine. This call, like Equip, UpgradeSelect, Upgrade,
	/// Customizing, Arsenal, Arsenaparts, Shop and Commando, only records the state and clears
	/// IsPauseGame.
	/// </summary>
	public void Garage() {
		UIINDEX(UIPANELSTATE.UIPANELSTATE_GARAGE);
		StartCoroutine("TweenCorutine");
	}

	public void Equip() {
		UIINDEX(UIPANELSTATE.UIPANELSTATE_EQUIT);
		StartCoroutine("TweenCorutine");
	}

	public void UpgradeSelect() {
		UIINDEX(UIPANELSTATE.UIPANELSTATE_UPGRADESELECT);
		StartCoroutine("TweenCorutine");
	}

	public void Upgrade() {
		UIINDEX(UIPANELSTATE.UIPANELSTATE_UPGRADE);
		StartCoroutine("TweenCorutine");
	}

	public void Customizing() {
		UIINDEX(UIPANELSTATE.UIPANELSTATE_COSTOMIZING);
		StartCoroutine("TweenCorutine");
	}

	public void Arsenal() { 
		UIINDEX(UIPANELSTATE.UIPANELSTATE_ARSENAL);
		StartCoroutine("TweenCorutine");
	}

	public void Arsenaparts() { 
		UIINDEX(UIPANELSTATE.UIPANELSTATE_ARSENALPARTS);
		StartCoroutine("TweenCorutine");
	}

	public void Shop() {
		UIINDEX(UIPANELSTATE.UIPANELSTATE_SHOP);
		StartCoroutine("TweenCorutine");
	}

	/// <summary>
	/// The ITEM case shows ItemPanel and snaps ItemRightObject to the origin with a zero-length
	/// tween.
	/// </summary>
	public void Item() {
		UIINDEX(UIPANELSTATE.UIPANELSTATE_ITEM);
		StartCoroutine("TweenCorutine");
	}

	public void Commando() {
		UIINDEX(UIPANELSTATE.UIPANELSTATE_COMMANDER);
		StartCoroutine("TweenCorutine");
	}
	/// <summary>
	/// The VICTORY case hides the menu and skill panels, then starts Victoryco.
	/// </summary>
	public void Victory() {
		UIINDEX(UIPANELSTATE.UIPANELSTATE_VICTORY);
		StartCoroutine("TweenCorutine");
	}

	public void OpenHelpPopup() {
		HelpPopup.gameObject.SetActive(true);
	}

	public void OpenLevelUpPopup() {
		LevelUpPopup.gameObject.SetActive(true);
	}

	public void OpenStageAllClearPopup() {
		StageAllClearPopup.gameObject.SetActive(true);
	}

	public void OpenPrologue1Popup()
	{
		ProloguePopup.gameObject.SetActive(true);
	}

	public void OpenResetPopup()
	{
		ResetPopup.gameObject.SetActive(true);
	}

	public void OpenEXITPopup()
	{
		EXITPopup.gameObject.SetActive(true);
	}

	public void OpenBossPrologPopup()
	{
		// Freezing time also stalls WaitForSeconds and any deltaTime countdown, such as
		// ContinueCounting and WaitScene, until ClosePopup sets the scale back to 1.
		Time.timeScale = 0f;
		BossPrologPopup.gameObject.SetActive(true);
	}

	public void OpenAirforcePrologPopup()
	{
		Time.timeScale = 0f;
		AirforcePrologPopup.gameObject.SetActive(true);
	}

	public void OpenMinePrologPopup()
	{
		Time.timeScale = 0f;
		MinePrologPopup.gameObject.SetActive(true);
	}

	public void OpenParaPrologPopup()
	{
		Time.timeScale = 0f;
		ParaPrologPopup.gameObject.SetActive(true);
	}

	public void OpenWirePrologPopup()
	{
		Time.timeScale = 0f;
		WirePrologPopup.gameObject.SetActive(true);
	}

	public void ActiveIndicatorPanel(bool _isActive)
	{
		IndicatorPanel.gameObject.SetActive(_isActive);
	}

	/// <summary>
	/// Hides every popup except StageAllClearPopup, which has its own close method. It also
	/// restores normal time and re-enables the garage camera.
	/// </summary>
	public void ClosePopup() { 
		CreditPopup.gameObject.SetActive(false);
		HelpPopup.gameObject.SetActive(false);
		LevelUpPopup.gameObject.SetActive(false);
		ProloguePopup.gameObject.SetActive(false);
		AirforcePrologPopup.gameObject.SetActive(false);
		MinePrologPopup.gameObject.SetActive(false);
		ParaPrologPopup.gameObject.SetActive(false);
		WirePrologPopup.gameObject.SetActive(false);	
		BossPrologPopup.gameObject.SetActive(false);

		IndicatorPanel.gameObject.SetActive(false);

		ResetPopup.gameObject.SetActive(false);
		EXITPopup.gameObject.SetActive(false);

		Time.timeScale = 1f;
		GarageTankSet(true);
	}

	public void CloseStageAllClearPopup()
	{
		StageAllClearPopup.gameObject.SetActive(false);
	}

	public void CloseProloguePopup()
	{
		ProloguePopup.gameObject.SetActive(false);
	}

	/// <summary>
	/// Turns the whole GarageCamera GameObject on or off, not just the Camera component.
	/// </summary>
	public void GarageTankSet( bool Active ) {
		GarageCamera.gameObject.SetActive( Active );
	}

	public void Option() {
		UIINDEX(UIPANELSTATE.UIPANELSTATE_OPTION);
		StartCoroutine("TweenCorutine");
	}

	/// <summary>
	/// Credits and help share a space: opening one closes the other, and Help does the reverse.
	/// </summary>
	public void Create() {
		CreditPopup.gameObject.SetActive(true);
		HelpPopup.gameObject.SetActive(false);
	}

	public void Help() {
		HelpPopup.gameObject.SetActive(true);
		CreditPopup.gameObject.SetActive(false);
	}

	public void GameOver() {
		// Started by name so that Continue can stop it by the same name.
		StartCoroutine("ContinueCounting");

	}

	/// <summary>
	/// Hides the skill panel and waits two seconds. It then unloads unused assets and forces a
	/// garbage collection on each of three following frames before opening the game board.
	/// </summary>
	IEnumerator GameOverCo() {
		SkillPanel.gameObject.SetActive(false);
		yield return new WaitForSeconds(2.0f);



		Resources.UnloadUnusedAssets();
		
		yield return null;
		System.GC.Collect();
		
		yield return null;
		System.GC.Collect();
		
		yield return null;
		System.GC.Collect();

		yield return null;
		GameBoard();
	}


	/// <summary>
	/// Ring buffer over the preallocated bars. With MaxHPbar = 10, the eleventh call reuses slot 0
	/// and retargets that bar to the new unit.
	/// </summary>
	public void InstanceHPbar( GameObject gameUnit ) {
		HPbar[ nowHPbar ].GetComponent<UI_FollowTarget>( ).target = gameUnit;
		HPbar[ nowHPbar ].gameObject.SetActive( true );
		nowHPbar++;

		if( MaxHPbar <= nowHPbar ) {
			nowHPbar = 0;  
		}


	}

	/// <summary>
	/// 오브젝트에 따라 움직이는 라벨 생성
	/// </summary>
	/// <param name="gameobject">Gameobject.</param>
	/// <param name="Text">Text.</param>
	/// <param name="labeltype">Labeltype.</param>
	public void InstanceHitLable(GameObject gameobject , string Text , UI_HitLable.LABELTYPE labeltype) {

		// Same ring scheme as the HP bars. With 60 labels, the 61st call reuses the first label,
		// even if it is still showing.
		HitLabel[nowHitLable].gameObject.SetActive(true);
		HitLabel[ nowHitLable ].GetComponent<UI_HitLable>().TextSetting(gameobject , Text , labeltype);

		nowHitLable ++;
		
		if( MaxHitLable <= nowHitLable ) {
			nowHitLable = 0;  
		}
	}

	/// <summary>
	/// 특정 위치에서 Y좌표로 사라지는 라벨
	/// </summary>
	public void InstanceHitLable(Transform targetTransform, int layer , string Text , UI_HitLable.LABELTYPE labeltype) {

		// This overload hands TextSetting a fixed transform and a layer instead of a GameObject to
		// follow.
		HitLabel[nowHitLable].gameObject.SetActive(true);
		HitLabel[ nowHitLable ].GetComponent<UI_HitLable>().TextSetting(targetTransform ,layer, Text , labeltype);

		nowHitLable ++;
		
		if( MaxHitLable <= nowHitLable ) {
			nowHitLable = 0;  
		}
	}


	/// <summary>
	/// Undoes the game-over state. Stopping ContinueCounting by name cancels the countdown before
	/// it can open the game board.
	/// </summary>
	public void Continue() { 
		Manager_Sound.IsBGMPause = false;
		StopCoroutine("ContinueCounting");
		Manager_Instance.Instance.PlayerTank.SetActive(true);
		SkillPanel.gameObject.SetActive(true);
		ContinuePanel.gameObject.SetActive(false);
		GameBoardPanel.gameObject.SetActive(false);

	}

	/// <summary>
	/// The GAMEBOARD case submits the best score, hides the continue, pause and option panels, and
	/// shows the results board.
	/// </summary>
	public void GameBoard() { 
		UIINDEX(UIPANELSTATE.UIPANELSTATE_GAMEBOARD);
		StartCoroutine("TweenCorutine");
	}

	public void BackToMenu() {
		PausePanel.gameObject.SetActive(false);
		// Restores the player's HP and halts spawning before the menu transition starts.
		Manager_Instance.Instance.PlayerTank.GetComponent<Unit>().InitHP();
		SpawnInfo.ResetStadeinfo();
		SpawnInfo.IsStopSpawn = true;
		// Zero-duration tweens snap the boss HP bar to the origin and the boss object to x = 1136
		// at once.
		TweenPosition.Begin(BossHPObject.gameObject, 0F , new Vector3(0,0,0));
		TweenPosition.Begin(BossObject.gameObject, 0F , new Vector3(1136,0,0));

		Manager_Instance.Instance.manager_ngui.BossHPObject.gameObject.SetActive(false);
		Manager_Instance.Instance.manager_ngui.BossObject.gameObject.SetActive(false);
		// Menu clears IsPauseGame, stops StartUnitSpawn and deactivates all enemies.
		Menu();
	}

	void OnApplicationPause(){
	}

	/// <summary>
	/// Clears the pause flag and hides skills, then waits two seconds. It plays the defeat sound
	/// and shows the continue panel.
	/// </summary>
	IEnumerator ContinueCounting() {
		Manager_Instance.Instance.spawninfo.IsPauseGame = false;
		SkillPanel.gameObject.SetActive(false);
		yield return new WaitForSeconds(2.0f);
		Manager_Sound.Instance.ElseEffectStart("So_Defeat");
		ContinuePanel.gameObject.SetActive(true);


		ContinueTime   = 9.9f;
		// Counts down 9.9 seconds of scaled time, one frame per loop; at 60 fps that is about 594
		// frames before the game board opens.
		while(true)
		{
			ContinueTime -= Time.deltaTime;
			
			// A strictly negative check, so the board opens on the first frame the time drops
			// below zero.
			if(ContinueTime < 0.0f)
			{
				GameBoard();
				break;
			}
			yield return null;
			
		}

	}

	/// <summary>
	/// Red means an ad can be shown, gray means it cannot. The two child sprites are shown or
	/// hidden to match, and the children are looked up by name on each call.
	/// </summary>
	public void ButtonVideoSet(bool _bool )
	{
		if(_bool)
		{
			VideoButton.GetComponent<UISprite>().color = Color.red;
			
			VideoButton.transform.FindChild("LableADTime").GetComponent<UILabel>().color = Color.red;

			VideoButton.transform.FindChild("SpriteMovie").gameObject.SetActive(true);
			VideoButton.transform.FindChild("SpriteCarrot").gameObject.SetActive(true);
		}
		else
		{
			VideoButton.GetComponent<UISprite>().color = Color.gray;
			
			VideoButton.transform.FindChild("LableADTime").GetComponent<UILabel>().color = Color.gray;
			
			VideoButton.transform.FindChild("SpriteMovie").gameObject.SetActive(false);
			VideoButton.transform.FindChild("SpriteCarrot").gameObject.SetActive(false);

		}
	}

	public void SpriteVideoSet( bool _bool )
	{
		ContinueMovieSprite.SetActive(_bool);
	}

	void Update()
	{
		// Runs every frame, so the video button always tracks whether an ad is currently
		// available.
		Manager_Instance.Instance.manager_ngui.ButtonVideoSet(Manager_PlayerPrefs.Instance.IsAbleAdShow());
	}

	/// <summary>
	/// All panel work runs at once when the coroutine starts; the single yield at the end only ends
	/// it one frame later.
	/// </summary>
	IEnumerator TweenCorutine() {
		Manager_Instance.Instance.spawninfo.IsPauseGame = false;
		switch(Ui_PanelIndex) {
		case UIPANELSTATE.UIPANELSTATE_MENU:
			Manager_Sound.Instance.PlayBGM("So_Bg_01");
			Manager_Instance.Instance.PlayerTank.SetActive(true);
			Manager_Instance.Instance.spawninfo.IsPauseGame = false;
			// StopCoroutine with a string stops only coroutines that were started by that name on
			// spawninfo.
			Manager_Instance.Instance.spawninfo.StopCoroutine("StartUnitSpawn");
			MenuPanel.gameObject.SetActive(true);
			ContinuePanel.gameObject.SetActive(false);
			SkillPanel.gameObject.SetActive(false);
			OptionPanel.gameObject.SetActive(false);
			CreditPopup.gameObject.SetActive(false);
			HelpPopup.gameObject.SetActive(false);
			GameBoardPanel.gameObject.SetActive(false);
			ItemPanel.gameObject.SetActive(false);
			ItemRightObject.gameObject.SetActive(false);
			CreditPopup.gameObject.SetActive(false);
			HelpPopup.gameObject.SetActive(false);
			
			// Hides every entry in the "Enemy" list so that none stay visible behind the menu.
			for(int i=0;i<Manager_Instance.Instance.ObjectMap["Enemy"].Count;i++)
			{
				Manager_Instance.Instance.ObjectMap["Enemy"][i].gameObject.SetActive(false);
			}

            uitween.MenuOnPanel();
            break;
		case UIPANELSTATE.UIPANELSTATE_SKILL:
			// Resets the stage before Manager_Instance.Play starts the run.
			Manager_Instance.Instance.StageReset();
			SkillPanel.gameObject.SetActive(true);
			ContinuePanel.gameObject.SetActive(false);
			GameBoardPanel.gameObject.SetActive(false);
			MenuPanel.gameObject.SetActive(false);
			GameBoardPanel.gameObject.SetActive(false);
			Manager_Instance.Instance.Play();
			uitween.SkillOnPanel();
			break;
		case UIPANELSTATE.UIPANELSTATE_ITEM:
			ItemPanel.gameObject.SetActive(true);
			ItemRightObject.gameObject.SetActive(true);
			MenuPanel.gameObject.SetActive(false);
			GameBoardPanel.gameObject.SetActive(false);
			TweenPosition.Begin(ItemRightObject, 0F , Vector3.zero);
			break;
		case UIPANELSTATE.UIPANELSTATE_ARCHIVMENT:
			break;
		case UIPANELSTATE.UIPANELSTATE_OPTION:
			OptionPanel.gameObject.SetActive(true);
			GameBoardPanel.gameObject.SetActive(false);
			MenuPanel.gameObject.SetActive(false);
			SkillPanel.gameObject.SetActive(false);
            uitween.OptionOnPanel();
            break;
		case UIPANELSTATE.UIPANELSTATE_CREATOR:
			break;
		case UIPANELSTATE.UIPANELSTATE_CONTINUE:
			break;
		case UIPANELSTATE.UIPANELSTATE_PART:
			GameBoardPanel.gameObject.SetActive(false);
			MenuPanel.gameObject.SetActive(false);
			// Reloads the saved stage; WaitScene with action 0 then resets the scoreboard and
			// enters SKILL.
			SpawnInfo.StageIndex = PlayerData.GetInt("NowStage");
			StartCoroutine(WaitScene(2.0f,0));
			break;
		case UIPANELSTATE.UIPANELSTATE_PARTCONTINUE:
			GameBoardPanel.gameObject.SetActive(false);
			MenuPanel.gameObject.SetActive(false);
			// Action 2 goes straight back to SKILL and keeps the current scoreboard counters.
			StartCoroutine(WaitScene(2.0f,2));
			break;
		case UIPANELSTATE.UIPANELSTATE_VICTORY:
			MenuPanel.gameObject.SetActive(false);
			SkillPanel.gameObject.SetActive(false);
			StartCoroutine("Victoryco");
			break;
		case UIPANELSTATE.UIPANELSTATE_GAMEBOARD:
			// Submits the stored best score each time the board opens.
			Manager_PlayerPrefs.Instance.RequestInsertScore(Manager_PlayerPrefs.Instance.BastGameScore);  

			ContinuePanel.gameObject.SetActive(false);
			PausePanel.gameObject.SetActive(false);
			OptionPanel.gameObject.SetActive(false);
			GameBoardPanel.gameObject.SetActive(true);
			Manager_Instance.Instance.ResultCount();
			// Shows the continue movie sprite only when an ad is available.
			SpriteVideoSet(Manager_PlayerPrefs.Instance.IsAbleAdShow());
            uitween.GameBoardOnPanel();
            break;
		case UIPANELSTATE.UIPANELSTATE_PAUSE:
			break;	
		case UIPANELSTATE.UIPANELSTATE_RESULT:
			
			break;
		}
		yield return null;
	}

	/// <summary>
	/// Waits one second and records the victory, then goes through stage progression after a
	/// further five seconds.
	/// </summary>
	IEnumerator Continueco() {
		yield return new WaitForSeconds(1.0f);
		Manager_Instance.Instance.VictoryCount();
		StartCoroutine(WaitScene(5.0f , 1));
	}

	/// <summary>
	/// Same as Continueco, but with a 1.8 second wait and almost no second delay.
	/// </summary>
	IEnumerator Victoryco() {
		yield return new WaitForSeconds(1.8f);
		Manager_Instance.Instance.VictoryCount();
		StartCoroutine(WaitScene(0.01f , 1));
	}

	/// <summary>
	/// Waits at least WaitTime seconds of scaled time, then runs one after-action. 0 resets the
	/// scoreboard, 1 handles stage progression, and 2 returns to SKILL; any other value does
	/// nothing.
	/// </summary>
	IEnumerator WaitScene(float WaitTime,int AfterAction) {

		// The countdown is checked once per frame. For example, 0.01 seconds ends after one 60 fps
		// frame, because 0.0167 is larger than 0.01.
		while (WaitTime > 0) {
			WaitTime -= Time.deltaTime;
			yield return null;
		}

		switch(AfterAction)
		{
		case 0:

			Manager_Instance.Instance.GameScore = 0;
			Manager_Instance.Instance.GameBoardLevel = Manager_PlayerPrefs.Instance.UserLevel;
			Manager_Instance.Instance.GameBoardEXPCount = Manager_PlayerPrefs.Instance.UserEXP;
			
			Manager_Instance.Instance.GameBoardCoinCount = 0;
			Manager_Instance.Instance.GameBoardKillCount = 0;
			Manager_Instance.Instance.GameBoardEXPCountProgress = Manager_PlayerPrefs.Instance.UserEXP;
			Manager_Instance.Instance.GameBoardCoinCountProgress = 0;
			Manager_Instance.Instance.GameBoardKillCountProgress = 0;
			
			Manager_Instance.Instance.ContinueCount = 1;

			UIINDEX(UIPANELSTATE.UIPANELSTATE_SKILL);
			StartCoroutine("TweenCorutine");
			
			break;
		
		case 1:
			// A positive StageIndex just restarts SKILL. Zero or below counts as a full clear: the
			// stage goes back to 1 and is saved, and difficulty moves up one step.
			if( 0 < SpawnInfo.StageIndex )
			{
				UIINDEX(UIPANELSTATE.UIPANELSTATE_SKILL);
				StartCoroutine("TweenCorutine");
			}
			else
			{
				SpawnInfo.StageIndex = 1;
				
				PlayerData.SetInt("NowStage",SpawnInfo.StageIndex);
				
				// 레벨 오픈처리
				switch(Manager_PlayerPrefs.Instance.Difficulty)
				{
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_EASY:
					Manager_PlayerPrefs.Instance.Difficulty = Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL;
					PlayerData.SetInt("Difficulty", (int)Manager_PlayerPrefs.Instance.Difficulty);
					print("노말 들어옴");
					break;
					
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_NORMAL:
					Manager_PlayerPrefs.Instance.Difficulty = Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD;
					PlayerData.SetInt("Difficulty", (int)Manager_PlayerPrefs.Instance.Difficulty);
					print("하드 들어옴");
					break;
					
				case Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_HARD:
					Manager_PlayerPrefs.Instance.Difficulty = Manager_PlayerPrefs.DIFFICULTY.DIFFICULTY_INFINITY;
					PlayerData.SetInt("Difficulty", (int)Manager_PlayerPrefs.Instance.Difficulty);
					print("인피니티 들어옴");
					
					// Reaching INFINITY from HARD sets ClearCount to 1. Any later clear lands in
					// the default case and adds 1.
					Manager_PlayerPrefs.Instance.ClearCount = 1;
					PlayerData.SetInt("ClearCount", Manager_PlayerPrefs.Instance.ClearCount);
					break;
					
				default:
					Manager_PlayerPrefs.Instance.ClearCount ++;
					PlayerData.SetInt("ClearCount", Manager_PlayerPrefs.Instance.ClearCount);
					break;
				}
				
				UIINDEX(UIPANELSTATE.UIPANELSTATE_SKILL);
				StartCoroutine("TweenCorutine");
			}
			break;
			
			
		// Returns to SKILL directly, without touching scores or stage data.
		case 2:
			UIINDEX(UIPANELSTATE.UIPANELSTATE_SKILL);
			StartCoroutine("TweenCorutine");
			break;
		}
	}

}
