// Stand-in for what the Unity editor held: the scene's objects (menu and battle UI, tank, spawn lines, cameras) and the prefabs under Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;

/// <summary>
/// Builds the game's objects from text rows in two passes: first every prefab, each registered with
/// Resources under its path, then the scene's objects. After that it places them, fills their
/// references by name, and attaches the button wiring. Build has to run before anything loads a
/// prefab or looks up a scene object.
/// </summary>
public static class Scene
{
	// An object is "path: Type Type"; the path's last name also gives widgets by NGUI habit:
	// *Button -> UI_Button + UISprite + BoxCollider, *Label/*Lable -> UILabel (+ UI_Label in the scene), *Sprite -> UISprite, *Panel -> UIPanel.
	const string UiRoot = "UI Root_With_Manager_NGUI_Tween";

	/// <summary>
	/// Made with no parent, so each row's first name is a root object. At the top level Make reuses
	/// nothing, so a row such as "UnitPick/TargetingObject" starts its own "UnitPick" root rather
	/// than finding the earlier one.
	/// </summary>
	static readonly string[] World = {
		"Main Camera: Camera", "GarageCamera: Camera", "PlayerTank: Tank_Player BoxCollider Rigidbody",
		"UnitPick: UnitPick", "UnitPick/TargetingObject: TargetFallow", "UnitPick/TouchLine",
		"Ground: StageScroll MeshRenderer MoveEffect", "Ground/Effect1", "Ground/Effect2", "Ground/Effect3",
		"UnitSpawn: SpawnInfo", "UnitSpawn/AllyAirList", "UnitSpawn/EnemyAirList1", "UnitSpawn/EnemyAirList2",
		"GameCenter: GameCenter",
	};

	/// <summary>
	/// Ui[0] has an empty path and is appended to UiRoot, giving the UI root its three components;
	/// every other row is made under that root. A row that names an object already made only adds
	/// components and the "!" state. For example, "FreeGiftButton" creates a bare FreeGiftSprite on
	/// its way down, and the later "FreeGift/FreeGiftSprite" row gives it UISprite. Rows like
	/// "Popups/CreditPopup!" come after their children, so the children exist before the popup is
	/// deactivated.
	/// </summary>
	static readonly string[] Ui = {
		": Manager_NGUI UI_Tween UI_AndroidBackKey", "Camera: Camera",
		"MenuPanel", "MenuPanel/MenuUpObject", "MenuPanel/MenuDownObject", "MenuPanel/MenuLeftObject",
		"MenuPanel/MenuUpObject/CoinLabel", "MenuPanel/MenuUpObject/CashLabel", "MenuPanel/MenuUpObject/LevelLabel",
		"MenuPanel/MenuUpObject/BestScoreLabel", "MenuPanel/MenuUpObject/StageLabel", "MenuPanel/MenuUpObject/FreeGiftTimeLable",
		"MenuPanel/MenuDownObject/PlayButton", "MenuPanel/MenuDownObject/InstancePlayButton", "MenuPanel/MenuDownObject/GarageButton",
		"MenuPanel/MenuDownObject/ArsenalButton", "MenuPanel/MenuDownObject/ShopButton", "MenuPanel/MenuDownObject/OptionButton",
		"MenuPanel/MenuDownObject/RankingButton", "MenuPanel/MenuDownObject/ShareButton",
		"MenuPanel/MenuLeftObject/FreeGift: UI_FreeGift", "MenuPanel/MenuLeftObject/FreeGift/FreeGiftSprite/FreeGiftButton",
		"MenuPanel/MenuLeftObject/FreeGift/FreeGiftSprite", "MenuPanel/MenuLeftObject/FreeGift/EarnSprite",
		"MenuPanel/MenuLeftObject/FreeGift/RotateSprite", "MenuPanel/MenuLeftObject/FreeGift/RotateButton",
		"MenuPanel/MenuLeftObject/FreeGift/CoinAnimPanel", "MenuPanel/MenuLeftObject/FreeGift/CoinAnimPanel/GiftCoinLabel!: UILabel", "MenuPanel/MenuLeftObject/VideoButton", "MenuPanel/MenuLeftObject/EarntCoinButton",
		"MenuPanel/MenuLeftObject/VideoButton/LableADTime: UILabel UI_Label", "MenuPanel/MenuLeftObject/VideoButton/SpriteMovie", "MenuPanel/MenuLeftObject/VideoButton/SpriteCarrot",
		"GaragePanel!: UIPanel UI_GarageTank", "GaragePanel/GarageNameLabel", "GaragePanel/Tanks: UI_GarageTankPosition", "GaragePanel/Tanks/MoveObject",
		"GaragePanel/Tanks/MoveObject/BuySlotButton", "GaragePanel/Tanks/MoveObject/BuySlotButton/BuySlotCostLable",
		"GaragePanel/TankSelectButton", "GaragePanel/CustomizingButton", "GaragePanel/UpgradeSelectButton", "GaragePanel/BackMenuButton",
		"CustomizingPanel!: UIPanel UI_Customizing", "CustomizingPanel/BackGarageButton",
		"CustomizingPanel/CustomizingBodyButton", "CustomizingPanel/CustomizingTurret1Button", "CustomizingPanel/CustomizingTurret2Button",
		"CustomizingPanel/CustomizingTurret3Button", "CustomizingPanel/CustomizingCommanderButton", "CustomizingPanel/CustomizingMachineGun1Button",
		"CustomizingPanel/CustomizingFlag1Button", "CustomizingPanel/CustomizingFlag2Button", "CustomizingPanel/CustomizingFlag3Button",
		"CustomizingPanel/CustomizingBodyButton/Sprite", "CustomizingPanel/CustomizingTurret1Button/Sprite", "CustomizingPanel/CustomizingTurret2Button/Sprite",
		"CustomizingPanel/CustomizingTurret3Button/Sprite", "CustomizingPanel/CustomizingCommanderButton/Sprite", "CustomizingPanel/CustomizingMachineGun1Button/Sprite",
		"CustomizingPanel/CustomizingFlag1Button/Sprite", "CustomizingPanel/CustomizingFlag2Button/Sprite", "CustomizingPanel/CustomizingFlag3Button/Sprite",
		"EquipPanel!: UIPanel UI_Equip", "EquipPanel/BackCustomizingButton",
		"UpgradeSelectPanel!: UIPanel UI_Upgrade", "UpgradeSelectPanel/BackGarageButton",
		"UpgradePanel!", "UpgradePanel/UpgradeNameLabel", "UpgradePanel/BackUpgradeButton",
		"UpgradePanel/UpgradeArmorButton", "UpgradePanel/UpgradeHPButton", "UpgradePanel/UpgradeDamageButton", "UpgradePanel/UpgradeRangeButton", "UpgradePanel/UpgradeRateOfFireButton",
		"UpgradePanel/UpgradeArmorCostLabel", "UpgradePanel/UpgradeHPCostLabel", "UpgradePanel/UpgradeDamageCostLabel", "UpgradePanel/UpgradeRangeCostLabel", "UpgradePanel/UpgradeRateOfFireCostLabel",
		"ArsenalPanel!", "ArsenalPanel/ArsenalBodySprite: UI_Button UISprite", "ArsenalPanel/ArsenalTurretSprite: UI_Button UISprite",
		"ArsenalPanel/ArsenalGunSprite: UI_Button UISprite", "ArsenalPanel/ArsenalFlagSprite: UI_Button UISprite", "ArsenalPanel/BackMenuButton",
		"ArsenalPartsPanel!: UIPanel UI_Arsenal", "ArsenalPartsPanel/BackArsenalButton", "ArsenalPartsPanel/ArsenalWeaponCountLabel",
		"ArsenalPartsPanel/ArsenalMakingPanel: UI_ArsenalMakingPanel", "ArsenalPartsPanel/ArsenalMakingPanel/ArsenalSelectSprite", "ArsenalPartsPanel/ArsenalMakingPanel/ArsenalSelectLabel",
		"ArsenalPartsPanel/ArsenalMakingPanel/ArsenalSelectInfoLabel", "ArsenalPartsPanel/ArsenalMakingPanel/ArsenalWaltLabel", "ArsenalPartsPanel/ArsenalMakingPanel/ArsenalInstanceButton",
		"ArsenalPartsPanel/ArsenalMakingPanel/ArsenalInstanceButton/ArsenalInstanceCostLabel", "ArsenalPartsPanel/ArsenalMakingPanel/ArsenalMakingProgress: UI_ArsenalProgress UIProgressBar UISprite",
		"ArsenalPartsPanel/ArsenalMakingPanel/ArsenalMakingProgress/ArsenalMakingTimeLabel",
		"ShopPanel!", "ShopPanel/CoinLabel", "ShopPanel/ItemMenuButton", "ShopPanel/CommanderMenuButton", "ShopPanel/BackMenuButton",
		"CommanderPanel!", "CommanderPanel/CommanderReflashButton", "CommanderPanel/CommanderReflashButton/ReflashCostLabel",
		"CommanderPanel/Commando1Button: UISprite UI_Commander", "CommanderPanel/Commando1Button/CommandoNameLabel: UILabel", "CommanderPanel/Commando1Button/CommandoSprite", "CommanderPanel/Commando1Button/StarSprite",
		"CommanderPanel/Commando2Button: UISprite UI_Commander", "CommanderPanel/Commando2Button/CommandoNameLabel: UILabel", "CommanderPanel/Commando2Button/CommandoSprite", "CommanderPanel/Commando2Button/StarSprite",
		"CommanderPanel/Commando3Button: UISprite UI_Commander", "CommanderPanel/Commando3Button/CommandoNameLabel: UILabel", "CommanderPanel/Commando3Button/CommandoSprite", "CommanderPanel/Commando3Button/StarSprite",
		"CommanderPanel/Commando4Button: UISprite UI_Commander", "CommanderPanel/Commando4Button/CommandoNameLabel: UILabel", "CommanderPanel/Commando4Button/CommandoSprite", "CommanderPanel/Commando4Button/StarSprite",
		"CommanderPanel/CommanderPopup/Skill1Sprite: UI_Button UISprite", "CommanderPanel/CommanderPopup/Skill2Sprite: UI_Button UISprite", "CommanderPanel/CommanderPopup/Skill3Sprite: UI_Button UISprite",
		"CommanderPanel/CommanderPopup/Skill4Sprite: UI_Button UISprite", "CommanderPanel/CommanderPopup/Skill5Sprite: UI_Button UISprite", "CommanderPanel/CommanderPopup/CommandoSprite",
		"CommanderPanel/CommanderPopup/CommanderNationSprite", "CommanderPanel/CommanderPopup/CommandoNameLabel", "CommanderPanel/CommanderPopup/CommandoNationLabel",
		"CommanderPanel/CommanderPopup/GradeLabel", "CommanderPanel/CommanderPopup/RankLabel", "CommanderPanel/CommanderPopup/CommandoSkillNameLabel",
		"CommanderPanel/CommanderPopup/CommandoSkillInfoLabel", "CommanderPanel/CommanderPopup/CloseCommanderPopupButton", "CommanderPanel/CommanderPopup!: UI_CommanderPopup",
		"GameInfoPanel", "WaveObject", "WaveObject/WaveLabel: UILabel",
		"SkillPanel", "SkillPanel/SkillUpObject", "SkillPanel/SkillDownObject", "SkillPanel/SkillLeftObject", "SkillPanel/SkillRightObject",
		"SkillPanel/SkillUpObject/ScoreLabel", "SkillPanel/SkillUpObject/HPLabel", "SkillPanel/SkillUpObject/DefanceLabel",
		"SkillPanel/SkillUpObject/StageProgress", "SkillPanel/SkillUpObject/GamePauseButton",
		"SkillPanel/SkillDownObject/Skills: UI_Skillprogress",
		"SkillPanel/SkillRightObject/Items: UI_ItemCoolTimeProgress",
		"SkillPanel/BossObject", "SkillPanel/BossHPObject", "SkillPanel/BossWarningObject: UISprite", "SkillPanel/WarningUpObject", "SkillPanel/WarningDownObject",
		"SkillPanel/BossHPObject/BossNameLable", "SkillPanel/BossHPObject/BossHPLable",
		"ItemPanel", "ItemPanel/ItemRightObject", "ItemPanel/ItemRightObject/ItemScrollPanel: UIPanel UI_Item",
		"OptionPanel", "OptionPanel/OptionUpObject", "OptionPanel/OptionDownObject", "OptionPanel/OptionLeftObject", "OptionPanel/OptionRightObject",
		"OptionPanel/OptionDownObject/SoundButton", "OptionPanel/OptionDownObject/EffectButton", "OptionPanel/OptionDownObject/OpenResetButton",
		"OptionPanel/OptionDownObject/CreditsButton", "OptionPanel/OptionDownObject/HelpButton", "OptionPanel/OptionDownObject/BackOptionButton",
		"OptionPanel/OptionDownObject/LanguageSelection: UIPopupList LanguageSelection",
		"ContinuePanel", "ContinuePanel/ContinueCoinButton", "ContinuePanel/ContinueFreeButton", "ContinuePanel/ContinueCoinLabel",
		"ContinuePanel/ContinueCountLabel", "ContinuePanel/ContinueMovieSprite", "ContinuePanel/ContinueCarrotLabel", "ContinuePanel/ContinueBackgroundSprite: UI_Button UISprite",
		"PausePanel", "PausePanel/ResultButton", "PausePanel/QuitSprite: UI_Button BoxCollider", "PausePanel/ResumeSoundButton", "PausePanel/ResumeEffectButton",
		"GameBoardPanel", "GameBoardPanel/GameBoardUpObject", "GameBoardPanel/GameBoardDownObject", "GameBoardPanel/GameBoardLeftObject",
		"GameBoardPanel/GameBoardRightObject", "GameBoardPanel/GameBoardDownObject/BackBoardButton", "GameBoardPanel/GameBoardDownObject/BackMenuButton",
		"GameBoardPanel/GameBoardUpObject/LevelProgressLable", "GameBoardPanel/GameBoardLeftObject/ResultCoinProgressLable", "GameBoardPanel/GameBoardLeftObject/ResultKillProgressLable",
		"ResultUpObject", "ResultDownObject", "ResultLeftObject", "ResultRightObject",
		"Popups/CreditPopup", "Popups/CreditPopup/ClosePopupButton", "Popups/HelpPopup", "Popups/LevelUpPopup", "Popups/StageAllClearPopup",
		"Popups/ResetPopup", "Popups/ResetPopup/ResetButton", "Popups/EXITPopup", "Popups/EXITPopup/EXITButton",
		"Popups/CreditPopup/CreditLabel", "Popups/HelpPopup/HelpLabel", "Popups/HelpPopup/ClosePopupButton", "Popups/ResetPopup/ResetLable",
		"Popups/ResetPopup/ClosePopupButton", "Popups/EXITPopup/EXITLable", "Popups/EXITPopup/ClosePopupButton", "Popups/CreditPopup!", "Popups/HelpPopup!",
		"Popups/ProloguePopup", "Popups/ProloguePopup/SkipButton", "Popups/IndicatorPanel",
		"Popups/BossPrologPopup/BossPrologLable", "Popups/BossPrologPopup/ClosePopupButton", "Popups/AirforcePrologPopup/AirforcePrologLable",
		"Popups/AirforcePrologPopup/ClosePopupButton", "Popups/MinePrologPopup/MinePrologLable", "Popups/MinePrologPopup/ClosePopupButton",
		"Popups/ParaPrologPopup/ParaPrologLable", "Popups/ParaPrologPopup/ClosePopupButton", "Popups/WirePrologPopup/WirePrologLable", "Popups/WirePrologPopup/ClosePopupButton",
		"Popups/ProloguePopup!", "Popups/BossPrologPopup!", "Popups/AirforcePrologPopup!", "Popups/MinePrologPopup!", "Popups/ParaPrologPopup!", "Popups/WirePrologPopup!",
		"Popups/LabelPopup: UI_LabelPopup", "Popups/LabelPopup/WarningLabel1: UILabel", "Popups/LabelPopup/WarningBackLabel1: UILabel",
		"Popups/LabelPopup/WarningLabel2: UILabel", "Popups/LabelPopup/WarningBackLabel2: UILabel",
		"Popups/LabelPopup/WarningLabel3: UILabel", "Popups/LabelPopup/WarningBackLabel3: UILabel",
		"Popups/SellPopup!", "Popups/SellPopup/SellNameNameLabel", "Popups/SellPopup/SellCostLabel", "Popups/SellPopup/FinalSellButton",
	};

	// The editor's wiring of the buttons that show and hide panels (NGUI's UIButtonActivate), "button: panel -panel" (shown, hidden);
	// a button path under Prefabs/2D/ is a list row's button.
	static readonly string[] Activate = {
		"MenuPanel/MenuDownObject/GarageButton: GaragePanel -MenuDownObject -MenuLeftObject",
		"GaragePanel/BackMenuButton: MenuDownObject MenuLeftObject -GaragePanel",
		"GaragePanel/CustomizingButton: CustomizingPanel -GaragePanel", "GaragePanel/UpgradeSelectButton: UpgradeSelectPanel -GaragePanel",
		"CustomizingPanel/BackGarageButton: GaragePanel -CustomizingPanel", "UpgradeSelectPanel/BackGarageButton: GaragePanel -UpgradeSelectPanel",
		"CustomizingPanel/CustomizingBodyButton: EquipPanel -CustomizingPanel", "CustomizingPanel/CustomizingTurret1Button: EquipPanel -CustomizingPanel",
		"CustomizingPanel/CustomizingTurret2Button: EquipPanel -CustomizingPanel", "CustomizingPanel/CustomizingTurret3Button: EquipPanel -CustomizingPanel",
		"CustomizingPanel/CustomizingCommanderButton: EquipPanel -CustomizingPanel", "CustomizingPanel/CustomizingMachineGun1Button: EquipPanel -CustomizingPanel",
		"CustomizingPanel/CustomizingFlag1Button: EquipPanel -CustomizingPanel", "CustomizingPanel/CustomizingFlag2Button: EquipPanel -CustomizingPanel",
		"CustomizingPanel/CustomizingFlag3Button: EquipPanel -CustomizingPanel", "EquipPanel/BackCustomizingButton: CustomizingPanel -EquipPanel",
		"Prefabs/2D/UpgrageButton/UpgradeButton: UpgradePanel -UpgradeSelectPanel", "UpgradePanel/BackUpgradeButton: UpgradeSelectPanel -UpgradePanel",
		"Prefabs/2D/EquitScroll/SellButton: SellPopup", "Prefabs/2D/FlagScroll/SellButton: SellPopup", "Prefabs/2D/CommanderScroll/SellButton: SellPopup",
		"Popups/SellPopup/FinalSellButton: -SellPopup",
		"MenuPanel/MenuDownObject/ArsenalButton: ArsenalPanel -MenuDownObject -MenuLeftObject", "ArsenalPanel/BackMenuButton: MenuDownObject MenuLeftObject -ArsenalPanel",
		"ArsenalPanel/ArsenalBodySprite: ArsenalPartsPanel -ArsenalPanel", "ArsenalPanel/ArsenalTurretSprite: ArsenalPartsPanel -ArsenalPanel",
		"ArsenalPanel/ArsenalGunSprite: ArsenalPartsPanel -ArsenalPanel", "ArsenalPanel/ArsenalFlagSprite: ArsenalPartsPanel -ArsenalPanel",
		"ArsenalPartsPanel/BackArsenalButton: ArsenalPanel -ArsenalPartsPanel",
		"MenuPanel/MenuDownObject/ShopButton: ShopPanel -MenuDownObject -MenuLeftObject", "ShopPanel/BackMenuButton: MenuDownObject MenuLeftObject -ShopPanel -CommanderPanel",
		"ShopPanel/ItemMenuButton: -CommanderPanel", "ShopPanel/CommanderMenuButton: CommanderPanel -ItemPanel",
		"CommanderPanel/Commando1Button: CommanderPopup", "CommanderPanel/Commando2Button: CommanderPopup", "CommanderPanel/Commando3Button: CommanderPopup",
		"CommanderPanel/Commando4Button: CommanderPopup", "CommanderPanel/CommanderPopup/CloseCommanderPopupButton: -CommanderPopup",
	};

	// The skill and item buttons' insides (UI_Skillprogress, UI_ItemCoolTimeProgress FindChild them).
	static readonly string[] CoolTimeButton = { "", "/CoolTimeLabel: UILabel", "/ActiveSprite: UISlider UISprite", "/IsActiveSprite: UISlider UISprite", "/IsActiveSprite/GlowSprite: UISlider UISprite" };

	// Units: (prefab, tag, layer, objects). A gun that aims by itself sits under the unit; one that is aimed sits under a LookTarget2 mount.
	static readonly string[] Aimed = { "Mount: LookTarget2", "Mount/Gun: Turret_Direct" };
	/// <summary>
	/// The first part becomes the root's component list, because Join prefixes it with ": ". So
	/// "inf_Soldier" becomes the row "inf_Soldier: Soldier_Inf", followed by Mount, Mount/Gun and
	/// an inactive ParaObject. The layer name is turned into a layer number by
	/// LayerMask.NameToLayer.
	/// </summary>
	static readonly (string name, string tag, string layer, string[] parts)[] Units = {
		("inf_Soldier", "Enemy", "Enemy", Join("Soldier_Inf", Aimed, "ParaObject!")),
		("inf_Assault", "Enemy", "Enemy", Join("Animator Soldier_Grenadier", "Gun: Turret_Grenade")),
		("inf_Mg", "Enemy", "Enemy", Join("Animator Soldier_MG42", "Gun: Turret_MG42", "Install: Turret_Install")),
		("inf_Girl", "Enemy", "Enemy", Join("Animator Soldier_Girl")),
		("inf_Mortar", "Enemy", "Enemy", Join("Animator Soldier_Motal", "Gun: Turret_Mortal")),
		("inf_Panzer", "Enemy", "Enemy", Join("Animator Soldire_Panzerfaust", "Gun: Turret_PanzerFaust")),
		("inf_Pioneer", "Enemy", "Enemy", Join("Soldier_kamikaze")),
		("Arm_Panzer1", "Enemy", "Enemy", Join("Animator Tank_Panzer", Aimed, "ParaObject!")),
		("Arm_Panzer2", "Enemy", "Enemy", Join("Animator Tank_PanzerII", Aimed)),
		("Arm_AssaultGun", "Enemy", "Enemy", Join("Animator Tank_StuH42", Aimed)),
		("Arm_Bike", "Enemy", "Enemy", Join("Tank_Bike", Aimed)),
		("Arm_Bike1", "Enemy", "Enemy", Join("Tank_Bike1", Aimed)),
		("Arm_HalfTrack", "Enemy", "Enemy", Join("Tank_FalfTruck", "Mount: LookTarget2", "Mount/Gun: Turret_FlameThrower")),
		("Arm_HalfTrack1", "Enemy", "Enemy", Join("Tank_HalfTruck1", "Mount: LookTarget2", "Mount/Gun: Turret_RoketLuncher")),
		("Arm_AntiTank", "Enemy", "Enemy", Join("Animator Tank_Pack38", Aimed)),
		("Boss_A7V", "Enemy", "Enemy", Join("Tank_A7V", Aimed, "Mount/Sub: Turret_Roket")),
		("Boss_Karl", "Enemy", "Enemy", Join("Tank_Kari", "Gun: Turret_Karl")),
		("Boss_Ratte", "Enemy", "Enemy", Join("Tank_Ratte", Aimed, "Mount/Sub: Turret_RoketLuncher")),
		("Boss_Maus", "Enemy", "Enemy", Join("Tank_Maus", Aimed, "Mount/Sub: Turret_Roket")),
		("Boss_Monstar", "Enemy", "Enemy", Join("Tank_Monstar", Aimed, "Laser: Turret_Laser")),
		("Luf_Stuka", "Enemy", "EnemyAir", Join("Plain_Stuka", "Gun: Turret_Bome")),
		("Luf_Fighter", "Enemy", "EnemyAir", Join("Plain_BF109", "Mount: LookTarget2", "Mount/Gun: Turret_Direct")),
		("Luf_Bomber", "Enemy", "EnemyAir", Join("Plain_Heinkel", "Gun: Turret_Bome")),
		("Luf_FBomber", "Enemy", "EnemyAir", Join("Plain_Ju88", "Gun: Turret_Bome")),
		("Luf_Airdrop", "Enemy", "EnemyAir", Join("Plain_AirDrop", "Point1: SpawnGizmo", "Point2: SpawnGizmo", "Point3: SpawnGizmo")),
		("Air_Bomber", "Bommer", "Ally", Join("Plain_B19", "Gun: Turret_Bome")),
		("inf_Ranger", "Ally", "Ally", Join("Soldier_Ranger", Aimed)),
		("Arm_Sherman", "Ally", "Ally", Join("Tank_Sharman", Aimed)),
		("Obj_Mine1", "Object", "Default", Join("Mine MeshRenderer", "Projector: Projector")),
		("Obj_Mine2", "Object", "Default", Join("Mine2 MeshRenderer", "Projector: Projector")),
		("Obj_Mine3", "Object", "Default", Join("Mine3 MeshRenderer", "Projector: Projector")),
		("Obj_Wire", "Object", "Default", Join("Wire MeshRenderer", "Projector: Projector")),
		("Obj_Supplies", "Object", "Default", Join("Plain_C47", "Point1: SpawnGizmo")),
		("Item", "Item", "Default", Join("Item", "Star", "RedCoin", "Diamond", "Coin", "Ob_Repair001", "Ob_Repair002", "Ob_Repair003",
			"Ob_Repair004", "Ob_Repair005", "Ob_Shell101", "Ob_Shell102", "Ob_Shell103", "Ob_Shell104")),
		// Bullets: the pool's key is the tag.
		("Cannon", "Cannon", "Default", Join("Cannon TrailRenderer", "Ob_Bu_001: MeshRenderer")),
		("Karl", "Karl", "Default", Join("Kali")), ("Mortal", "Mortal", "Default", Join("Mortal")),
		("Grenade", "Grenade", "Default", Join("Grenade")), ("Roket", "Roket", "Default", Join("Roket", "Head: LookTarget")),
		("RoketLuncher", "RoketLuncher", "Default", Join("RoketLuncher Homming")), ("Bome", "Bome", "Default", Join("Bome")),
		("Frame", "Frame", "Default", Join("Frame")), ("ParaBox", "ParaBox", "Default", Join("ParaBox MeshRenderer")),
	};

	/// <summary>
	/// Every part prefab is tagged and layered "Ally". A first part such as "MeshRenderer" gives
	/// the root just that component.
	/// </summary>
	static readonly (string name, string[] parts)[] Parts = {
		("Pt_By_1001", Join("Parts_Body MeshRenderer", "Bone_Tank/TurretPoint", "Bone_Tank/GunPoint1", "Bone_Tank/GunPoint2", "Bone_Tank/GunPoint3",
			"Bone_Tank/FlagPoint1", "Bone_Tank/FlagPoint2", "Bone_Tank/FlagPoint3")),
		("Pt_Tr_2001", Join("MeshRenderer", "TurretPoint", Aimed)),
		("Pt_Tr_2002", Join("MeshRenderer", "TurretPoint", Aimed)),
		("Pt_Mg_3001", Join("MeshRenderer", Aimed)),
		("Pt_Fl_4001", Join("LookTarget MeshRenderer")),
		("Pt_Cd_001", Join("Commander")),
	};

	/// <summary>
	/// Each row reads "Name: root types | child | child: types". Labels here get only UILabel by
	/// habit, because inScene is still false when prefabs are made. That is why ArsenalScroll lists
	/// "UILabel UI_Label" outright where it needs both.
	/// </summary>
	static readonly string[] Ui2D = {
		"HPBar: UI_FollowTarget | HPbarSprite: UIProgressBar | DefancebarSprite: UIProgressBar",
		"HitLabel: UI_HitLable UILabel",
		"EquitScroll: UI_EquipInfo UI_ItemInfo | EquitWeaponNameLabel | EquitSprite | TierLabel | EquitInfoLabel | EquitButton | IsEquipLabel | SellButton | EquitInfoButton | UpgrageInfoSprite/CloseInfoButton",
		"FlagScroll: UI_EquipInfo UI_ItemInfo | EquitWeaponNameLabel | EquitSprite | TierLabel | EquitInfoLabel | EquitButton | IsEquipLabel | SellButton | EquitInfoButton | UpgrageInfoSprite/CloseInfoButton",
		"CommanderScroll: UI_EquipInfo UI_ItemInfo | CommanderNameLabel | RankLabel | CommanderInfoLabel | CommanderSprite | NationalSprite | EquitButton | IsEquipLabel | SellButton"
			+ " | EquitInfoButton | UpgrageInfoSprite/CloseInfoButton | UpgrageInfoSprite/SkillInfoLabel | UpgrageInfoSprite/Skill1InfoButton | UpgrageInfoSprite/Skill2InfoButton | UpgrageInfoSprite/Skill3InfoButton | UpgrageInfoSprite/Skill4InfoButton | UpgrageInfoSprite/Skill5InfoButton",
		"ArsenalScroll: UI_ItemInfo | ArsenalNameLabel: UILabel UI_Label | TierLabel: UILabel UI_Label | ArsenalInfoLabel: UILabel UI_Label | ArsenalBuyButton",
		"ItemIndexSprite: UI_ItemInfo | ItemLabel | ItemSprite | ItemExtraLabel | ItemEquipSprite | CommanderStatusLabel | ItemBuyButton: UI_Button UISprite UI_CommanderItemIndex"
			+ " | ItemInfoButton | ItemBuyButton/ItemCostLabel | ItemBuyButton/ItemSprite | ItemInfoPanelButton | ItemInfoPanelButton/ItemInfoNameLabel | ItemInfoPanelButton/ItemInfoDescLabel",
		"UpgrageButton: UI_EquipInfo | UpgradeButton | UpgradeNameLabel | UpgrageSprite",
	};

	/// <summary>
	/// Joined with the Ef_ names found in the CSV tables; Distinct keeps a name that appears in
	/// both from being made twice.
	/// </summary>
	static readonly string[] Effects = { "Beam", "Boss_Attack", "Toon_Sorry_01_PS_M", "Ef_guard", "Ef_Score_Blue", "Ef_Score_Orange", "Ef_Score_Yellow", "Ef_Score_Red",
		"Ef_Atk_001", "Ef_Atk_002", "Ef_Atk_005", "Ef_Circle_001", "Ef_Hit_001", "Ef_Hit_002", "Ef_Mine_001", "Ef_Pt_Deh_001", "Ef_S_Bom_001", "Ef_S_Bom_002",
		"Ef_Un_Bo_Deh_001", "Ef_Un_He_Deh_001", "Ef_Un_Lu_Deh_001", "Ef_Un_Pa_Deh_001" };

	/// <summary>
	/// The name-to-object map that Make fills and Wire reads. Prefab replaces it for each prefab,
	/// so a prefab's references resolve only within itself. Build replaces it again before the
	/// scene rows.
	/// </summary>
	static Dictionary<string, GameObject> named;
	/// <summary>
	/// Decides whether Widgets gives a *Label both UILabel and UI_Label (scene) or only UILabel
	/// (prefabs).
	/// </summary>
	static bool inScene;

	public static void Build()
	{
		Engine.BeginScene();
		// Prefabs come first, with scene-only widgets off. Their label children get UILabel alone.
		inScene = false;
		// For example, "inf_Soldier" is registered as "Prefabs/Objects/inf_Soldier", with its tag
		// on every object in it and the layer number of "Enemy".
		foreach (var u in Units) Prefab("Prefabs/Objects/" + u.name, u.parts, u.tag, LayerMask.NameToLayer(u.layer));
		foreach (var p in Parts) Prefab("Prefabs/Objects/" + p.name, p.parts, "Ally", LayerMask.NameToLayer("Ally"));
		foreach (string h in new[] { "Heart01", "Heart02", "Heart03", "Heart04" }) Prefab("Prefabs/Objects/" + h, Join("ParticleSystem"), "Untagged", 0);
		// Join("") keeps the empty first part, so the root row is just "GameObject". Widgets gives
		// that name nothing, leaving an empty object under the path "GameObject".
		Prefab("GameObject", Join(""), "Untagged", 0);
		// The name is the text before the first ':' or '|'. For example, "HPBar: UI_FollowTarget |
		// HPbarSprite: UIProgressBar | …" gives the path "Prefabs/2D/HPBar" and the parts [":
		// UI_FollowTarget", "HPbarSprite: UIProgressBar", …].
		foreach (string row in Ui2D) Prefab("Prefabs/2D/" + row.Split(':', '|')[0].Trim(), Join(row.Substring(row.IndexOf(':') + 1).Split('|').Select(s => s.Trim()).ToArray()), "Untagged", LayerMask.NameToLayer("UI"));
		foreach (string e in Effects.Concat(EffectNamesInTables()).Distinct()) Prefab("Effect/" + e, Join("ParticleSystem"), "Untagged", 0);

		// From here on, label objects also get UI_Label. The fresh map keeps prefab names out of
		// the scene's reference filling.
		inScene = true;
		named = new Dictionary<string, GameObject>();
		foreach (string row in World) Make(null, row);
		// Ui[0] starts with ':', so the concatenation reads "UI Root_With_Manager_NGUI_Tween:
		// Manager_NGUI UI_Tween UI_AndroidBackKey".
		GameObject ui = Make(null, UiRoot + Ui[0]);
		// Ui[0] is skipped because it was used for the root row just above.
		foreach (string row in Ui.Skip(1)) Make(ui.transform, row);
		// Both containers come from the Ui rows just made; their buttons are added below.
		Transform skills = ui.transform.Find("SkillPanel/SkillDownObject/Skills"), items = ui.transform.Find("SkillPanel/SkillRightObject/Items");
		// The first part is the button itself, so every button exists before its children are hung
		// under it. For example, part "/CoolTimeLabel: UILabel" gives the row
		// "SkillButton3/CoolTimeLabel: UILabel", which Make resolves under the existing
		// SkillButton3.
		foreach (string part in CoolTimeButton)
		{
			// Skill buttons get explicit "UI_Button UISprite" and then a BoxCollider from Make's
			// UI_Button rule. Item buttons get the same three by the "Button" name habit.
			for (int i = 1; i <= 5; i++) Make(skills, "SkillButton" + i + (part.Length > 0 ? part : ": UI_Button UISprite"));
			foreach (string b in new[] { "FixButton", "HighExplosiveButton", "ArmorPiercingButton", "WPEShellButton", "SmokeShellButton" }) Make(items, b + part);
		}
		ui.layer = LayerMask.NameToLayer("UI");
		// GetComponentsInChildren(true) also reaches inactive panels and popups, so hidden UI is
		// on the UI layer too.
		foreach (Transform t in ui.transform.GetComponentsInChildren<Transform>(true)) t.gameObject.layer = ui.layer;

		// Runs before Wire. Place sets references by hand, and Wire leaves any field that is
		// already set, so the hand-set values win over a name match.
		Place();
		// Covers every scene object: named holds each first-named object, and Wire walks their
		// children.
		Wire(named, named.Values);
		// Each target word gets its own UIButtonActivate. For example, the GarageButton row adds
		// three: GaragePanel shown, MenuDownObject hidden and MenuLeftObject hidden.
		foreach (string row in Activate)
			foreach (string target in row.Substring(row.IndexOf(':') + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries))
			{
				// A "Prefabs/2D/…" path puts the wiring on the loaded prefab's button, not on a
				// scene object.
				UIButtonActivate wiring = Button(ui.transform, row.Split(':')[0]).gameObject.AddComponent<UIButtonActivate>();
				// Targets are looked up by leaf name, so the first object made with that name is
				// the one shown or hidden. A name not in the map throws KeyNotFoundException.
				wiring.target = named[target.TrimStart('-')];
				// A leading '-' means the button sets the target inactive; no sign means active.
				wiring.state = !target.StartsWith("-");
			}
		Engine.EndScene();
	}

	// The editor's layout: the tank at the origin facing +z, 12 ground lines far up +z facing it, the air and ally lines.
	static void Place()
	{
		// Turns the +z forward to -z, so lines far up +z face the tank at the origin.
		Quaternion facingTank = Quaternion.Euler(0f, 180f, 0f);
		GameObject tank = named["PlayerTank"];
		// The tank row sets no tag, so it is given the Ally tag and layer here.
		tank.tag = "Ally"; tank.layer = LayerMask.NameToLayer("Ally");
		tank.GetComponent<BoxCollider>().size = new Vector3(3f, 2f, 4f);
		tank.GetComponent<Rigidbody>().isKinematic = true;
		BoxCollider ground = named["Ground"].AddComponent<BoxCollider>();   // the ground under the units (they stand at y = 0) takes the shells and bombs that fall on it
		// Height 2 centred at y -1.2 puts the top at y -0.2, just under units at y 0. It spans x
		// -50..50 and z -70..130, which covers the enemy lines at z 60 and the ally lines at z -5.
		ground.center = new Vector3(0f, -1.2f, 30f);
		ground.size = new Vector3(100f, 2f, 200f);
		// Camera.main returns the enabled camera tagged MainCamera; Program's "tap" projects
		// through it.
		named["Main Camera"].tag = "MainCamera";
		named["Main Camera"].transform.position = new Vector3(0f, 25f, -20f);
		// From (0, 25, -20) looking at (0, 0, 20), the view takes in the tank and, further off,
		// the enemy lines at z 60.
		named["Main Camera"].transform.LookAt(new Vector3(0f, 0f, 20f));
		named["GarageCamera"].transform.position = new Vector3(0f, 5f, -10f);

		SpawnInfo spawn = named["UnitSpawn"].GetComponent<SpawnInfo>();
		spawn.LineList = new List<GameObject>();
		spawn.AllyLineList = new List<GameObject>();
		// Line i sits at x = -11 + 2i, so 12 lines run from -11 to 11 (i = 11 gives 11), all at z
		// 60 facing the tank.
		for (int i = 0; i < 12; i++)
		{
			GameObject line = Make(spawn.transform, "Line" + i);
			line.transform.position = new Vector3(-11f + 2f * i, 0f, 60f);
			line.transform.rotation = facingTank;
			spawn.LineList.Add(line);
		}
		// Ten ally lines from x -9 to 9 at z -5, just behind the tank, with the default facing of
		// +z.
		for (int i = 0; i < 10; i++)
		{
			GameObject line = Make(spawn.transform, "AllyLine" + i);
			line.transform.position = new Vector3(-9f + 2f * i, 0f, -5f);
			spawn.AllyLineList.Add(line);
		}
		named["AllyAirList"].transform.position = new Vector3(0f, 15f, -30f);
		named["EnemyAirList1"].transform.position = new Vector3(-10f, 15f, 70f);
		named["EnemyAirList2"].transform.position = new Vector3(10f, 15f, 70f);
		// Both enemy air lines face the tank, as the ground lines do.
		named["EnemyAirList1"].transform.rotation = named["EnemyAirList2"].transform.rotation = facingTank;

		named[UiRoot].transform.position = new Vector3(5000f, 0f, 0f);   // the UI aside from the battlefield, so its buttons take no shells (UI_Tween allows for its x)
		// Set by hand because Wire matches field names to object names: the field UICamera would
		// find no object of that name, and uitween names a component on the root.
		Manager_NGUI ngui = named[UiRoot].GetComponent<Manager_NGUI>();
		ngui.UICamera = named["Camera"].GetComponent<Camera>();
		ngui.GarageCamera = named["GarageCamera"].GetComponent<Camera>();
		ngui.uitween = named[UiRoot].GetComponent<UI_Tween>();
		named["UnitPick"].GetComponent<UnitPick>().TargetingObject = named["TargetingObject"].GetComponent<TargetFallow>();
		// Set by hand because the first object named "CoinLabel" is MenuUpObject's. Once this
		// field is non-null, Wire keeps it.
		named["FreeGift"].GetComponent<UI_FreeGift>().CoinLabel = named["GiftCoinLabel"].GetComponent<UILabel>();

		// The garage's 5 tank slots (Manager_PlayerPrefs.localTank); each slot's Tank_Player only holds its parts, as Manager_Instance.SetSlot expects.
		UI_GarageTank garage = named["GaragePanel"].GetComponent<UI_GarageTank>();
		// Five slots, i = 0..4.
		garage.GarageList = new GameObject[5];
		for (int i = 0; i < garage.GarageList.Length; i++)
		{
			// Slot i sits 390 units along x, so slot 4 is at x 1560.
			garage.GarageList[i] = Make(named["MoveObject"].transform, "GarageTank" + i + ": Tank_Player");
			garage.GarageList[i].GetComponent<Tank_Player>().enabled = false;
			garage.GarageList[i].transform.localPosition = new Vector3(390f * i, 0f, 0f);
			// Scene widgets are on, so this label gets UILabel and UI_Label.
			Make(garage.GarageList[i].transform, "TankNameLabel");
		}
	}

	/// <summary>
	/// Scene paths are found under the UI root; prefab paths are split off their prefab.
	/// </summary>
	static Transform Button(Transform ui, string path)
	{
		if (!path.StartsWith("Prefabs/")) return ui.Find(path);
		// At most four pieces, so "Prefabs/2D/EquitScroll/SellButton" loads
		// "Prefabs/2D/EquitScroll" and finds "SellButton", while a deeper child path stays whole
		// in the last piece.
		string[] part = path.Split(new[] { '/' }, 4);
		return ((GameObject)Resources.Load(part[0] + "/" + part[1] + "/" + part[2])).transform.Find(part[3]);
	}

	/// <summary>
	/// Builds one prefab from its rows, tags and layers it, adjusts its parts, fills its own
	/// references, and registers it under its full path.
	/// </summary>
	static void Prefab(string path, string[] parts, string tag, int layer)
	{
		// A fresh map, so Wire below matches fields only against this prefab's objects.
		named = new Dictionary<string, GameObject>();
		// The root takes the path's last name. parts[0] is either empty or ": types", so
		// "Prefabs/2D/HPBar" gives the row "HPBar: UI_FollowTarget".
		GameObject root = Make(null, Path.GetFileName(path) + parts[0]);
		foreach (string part in parts.Skip(1)) Make(root.transform, part);
		// Includes inactive children such as ParaObject, so they get the tag and layer as well.
		foreach (Transform t in root.GetComponentsInChildren<Transform>(true)) { t.gameObject.tag = tag; t.gameObject.layer = layer; }
		Transform pod = root.transform.Find("Mount/Sub");
		if (pod != null) pod.localPosition = new Vector3(1.5f, 0f, 0f);   // a boss's rocket pod sits beside its hull, so its rockets do not burst on it
		Transform bay = root.transform.Find("Gun");
		if (bay != null && bay.GetComponent<Turret_Bome>() != null) bay.localPosition = new Vector3(0f, -1f, 0f);   // a bomber's bomb bay sits under its hull, so its bombs do not burst on it
		Transform info = root.transform.Find("UpgrageInfoSprite");
		if (info != null) info.localPosition = new Vector3(2.5f, 0f, 0f);   // a row's info sits beside it: EquitInfoButton slides the row onto it, CloseInfoButton back
		// Only roots carrying an Objects component get a body. An existing collider is kept;
		// otherwise a SphereCollider is added.
		Collider body = root.GetComponent<Objects>() == null ? null : root.GetComponent<Collider>() ?? root.AddComponent<SphereCollider>();
		// Any tag other than the four unit tags (bullets, "Item") gets a tiny trigger.
		if (body != null && tag != "Enemy" && tag != "Ally" && tag != "Bommer" && tag != "Object") { body.isTrigger = true; ((SphereCollider)body).radius = 0.1f; }   // shells and pick-ups are small
		// Passes the prefab's own objects; their children are reached inside Wire.
		Wire(named, named.Values);
		Resources.Add(path, root);
	}

	// "a/b/c: Type Type" (a trailing "!" leaves the object inactive): makes the missing objects of the path and gives the last one its components.
	static GameObject Make(Transform parent, string row)
	{
		// Split at the first ':' only, so the types part keeps any later colons.
		string[] half = row.Split(new[] { ':' }, 2);
		string path = half[0].Trim();
		bool inactive = path.EndsWith("!");
		path = path.TrimEnd('!');
		Transform at = parent;
		// Empty names are skipped, so a leading or doubled '/' adds no level.
		foreach (string name in path.Split('/').Where(n => n.Length > 0))
		{
			// Only below a parent is an existing child reused; at the top level each row starts a
			// fresh root.
			Transform next = at == null ? null : at.Find(name);
			if (next == null)
			{
				GameObject go = new GameObject(name);
				// false keeps the new object's local transform, so it sits at the parent's origin.
				if (at != null) go.transform.SetParent(at, false);
				// The first object with a name keeps it. For example, "BackMenuButton" maps to
				// GaragePanel's, the first made in the Ui rows.
				if (!named.ContainsKey(name)) named[name] = go;
				next = go.transform;
			}
			at = next;
		}
		GameObject made = at.gameObject;
		// Explicit types replace the name habit entirely, which is why "GaragePanel!" lists
		// UIPanel itself.
		IEnumerable<string> types = half.Length > 1 ? half[1].Split(' ', StringSplitOptions.RemoveEmptyEntries) : Widgets(made.name);
		// Adds nothing the object already has, so a repeated row gives no duplicate components. An
		// unknown type name throws in TypeOf.
		foreach (string type in types) if (made.GetComponent(TypeOf(type)) == null) made.AddComponent(TypeOf(type));
		// A UI_Button needs a collider. "ArsenalBodySprite: UI_Button UISprite" gets a BoxCollider
		// here, while QuitSprite, which lists one, is left as it is.
		if (made.GetComponent<UI_Button>() != null && made.GetComponent<Collider>() == null) made.AddComponent<BoxCollider>();
		// Deactivated only after its components are added.
		if (inactive) made.SetActive(false);
		return made;
	}

	/// <summary>
	/// Suffixes are checked in order, "Button" first. For example, "FreeGiftTimeLable" gives
	/// UILabel, plus UI_Label in the scene, and a name matching no suffix gives nothing.
	/// </summary>
	static IEnumerable<string> Widgets(string name)
	{
		if (name.EndsWith("Button")) return new[] { "UI_Button", "UISprite", "BoxCollider" };
		if (name.EndsWith("Label") || name.EndsWith("Lable")) return inScene ? new[] { "UILabel", "UI_Label" } : new[] { "UILabel" };
		if (name.EndsWith("Sprite")) return new[] { "UISprite" };
		if (name.EndsWith("Panel")) return new[] { "UIPanel" };
		return new string[0];
	}

	// The editor's serialized references: a null public field of an object or component type takes the object of that name.
	static void Wire(Dictionary<string, GameObject> byName, IEnumerable<GameObject> objects)
	{
		// named holds both parents and their children, so the component lists overlap; Distinct
		// visits each component once. ToList is taken before any field changes. Inactive children
		// are included.
		foreach (MonoBehaviour c in objects.SelectMany(o => o.GetComponentsInChildren<MonoBehaviour>(true)).Distinct().ToList())
			foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			{
				GameObject target;
				// Skips a field with no object of its name, and any field already holding a Unity
				// object, so values set earlier stay.
				if (!byName.TryGetValue(f.Name, out target) || f.GetValue(c) as UnityEngine.Object != null) continue;
				// A GameObject field takes the object itself. A Component field takes that
				// object's component of the field's type, and is left null if the object has none.
				if (f.FieldType == typeof(GameObject)) f.SetValue(c, target);
				else if (typeof(Component).IsAssignableFrom(f.FieldType) && target.GetComponent(f.FieldType) != null) f.SetValue(c, target.GetComponent(f.FieldType));
			}
	}

	/// <summary>
	/// Flattens strings and string arrays into one list, marking the first entry as the root's
	/// types. For example, ("Soldier_Inf", Aimed, "ParaObject!") gives [": Soldier_Inf", "Mount:
	/// LookTarget2", "Mount/Gun: Turret_Direct", "ParaObject!"].
	/// </summary>
	static string[] Join(params object[] parts)
	{
		List<string> all = new List<string>();
		foreach (object p in parts)
			if (p is string[]) all.AddRange((string[])p);
			else all.Add((string)p);
		// An empty first entry stays empty, meaning a root with no explicit types. One that
		// already starts with ':' is left alone.
		all[0] = all[0].Length == 0 || all[0].StartsWith(":") ? all[0] : ": " + all[0];
		return all.ToArray();
	}

	/// <summary>
	/// Caches each resolved name, so a name is searched across the loaded assemblies once.
	/// </summary>
	static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
	static Type TypeOf(string name)
	{
		Type t;
		// Tries the bare name, then the name prefixed with "UnityEngine." in each assembly:
		// "Tank_Player" resolves bare, "BoxCollider" as UnityEngine.BoxCollider. The throw comes
		// before the assignment, so an unknown name is never cached.
		if (!types.TryGetValue(name, out t))
			types[name] = t = AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(name) ?? a.GetType("UnityEngine." + name)).FirstOrDefault(x => x != null)
				?? throw new ArgumentException("no component type " + name);
		return t;
	}

	// The effects the tables name (Effect/<name>), besides those the code names.
	static IEnumerable<string> EffectNamesInTables()
	{
		// Looks in the Resources folder beside the program; without it, only the fixed Effects
		// list is made.
		string dir = Path.Combine(AppContext.BaseDirectory, "Resources");
		if (!Directory.Exists(dir)) return new string[0];
		// Every token starting "Ef_" at a word boundary in any .csv file counts; a cell
		// "Ef_Hit_003," yields "Ef_Hit_003", stopping at the comma. Repeats are removed where
		// Build joins the lists.
		return Directory.GetFiles(dir, "*.csv").SelectMany(f => Regex.Matches(File.ReadAllText(f), @"\bEf_\w+").Select(m => m.Value));
	}
}
