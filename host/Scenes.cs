/*
 * Registers one builder per scene name with Engine and builds every scene in code. Each builder
 * makes GameObjects through Add and wires UIButton callbacks to methods on GeneralFunctions or
 * GridManagerScript. Objects that later serve as templates go through Prefab. The three game modes
 * share Game, which picks extra labels, buttons and a timer by the mode string, and captures that
 * string so Restart reloads the same mode.
 */
using System;
using UnityEngine;

/// <summary>
/// Builds each scene's objects, names, prefabs and button wiring, as the engine's scene files would.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Each foreach iteration gets its own mode variable in C# 5 and later, so each of the three
	/// lambdas keeps its own scene name rather than the last one.
	/// </summary>
	public static void Register () {
		Engine.Register("HomeScene", Home);
		foreach (string mode in new[] { "EndlessGameScene", "TimedGameScene", "MovedGameScene" }) {
			Engine.Register(mode, () => Game(mode));
		}
		Engine.Register("InventoryScene", Inventory);
		Engine.Register("TweenScene", Tween);
	}

	/// <summary>
	/// Creates a named GameObject and attaches a new T to it. Callers reach the object through the
	/// returned component's gameObject or transform.
	/// </summary>
	static T Add<T> (string name) where T : Component, new() {
		return new GameObject(name).AddComponent<T>();
	}

	/// <summary>
	/// The button comes back already wired; callers add more components to its gameObject, as the
	/// sound button does with a UISprite.
	/// </summary>
	static UIButton Button (string name, Action onClick) {
		UIButton button = Add<UIButton>(name);
		button.onClick = onClick;
		return button;
	}

	/// <summary>
	/// A label here is a UILabel plus textLabelUpdateScript on one object; MsgLbl in Home gets only
	/// the UILabel.
	/// </summary>
	static void Label (string name) {
		Add<UILabel>(name).gameObject.AddComponent<textLabelUpdateScript>();
	}

	static void Popup (string name) {
		TweenPosition tween = Add<TweenPosition>(name);
		// The chained assignment sets the tween's start and the object's current local position to
		// the same point, so the popup starts where its tween starts. The 0.3 s duration is the
		// time the tests wait after opening or closing a popup.
		tween.from = tween.transform.localPosition = new Vector3(0f, -10f, 0f);
		tween.duration = 0.3f;
	}

	/// <summary>
	/// Hands the object to Engine.TakeOut and returns the same object, so it can be assigned inline
	/// to prefab fields.
	/// </summary>
	static GameObject Prefab (GameObject prefab) {
		Engine.TakeOut(prefab);
		return prefab;
	}

	/// <summary>
	/// Children are parented in call order, so GetChild indices follow it: in Letter, text is child
	/// 0 and select is child 1.
	/// </summary>
	static GameObject Child (string name, Transform parent) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent;
		return child;
	}

	static GeneralFunctions MainCamera () {
		GeneralFunctions general = Add<GeneralFunctions>("Main Camera");
		// Home and Game both start from this camera object. BoardFitsTheScreenAspect expects its
		// 0.6 aspect to give the board a scale of 0.6 / 0.65.
		general.gameObject.AddComponent<Camera>().aspect = 0.6f;
		general.btnSound = new AudioClip("button");
		general.gameOverSound = new AudioClip("gameOver");
		return general;
	}

	public static void Home () {
		GeneralFunctions general = MainCamera();
		// Home passes its ad through Prefab, while Game keeps its ad in the scene but inactive.
		general.adObj = Prefab(Add<FullscreenAd>("Ad").gameObject);
		Button("soundBtn", general.soundOnOff).gameObject.AddComponent<UISprite>();
		Button("EndlessBtn", () => general.startGame("EndlessGameScene"));
		Button("TimedBtn", () => general.startGame("TimedGameScene"));
		Button("MovesBtn", () => general.startGame("MovedGameScene"));
		Button("LeaderboardBtn", general.ShowLeaderBoard);
		Button("SettingBtn", general.show_hide_SettingPopup);
		Button("RateBtn", general.rateThis);
		Popup("SettingPopup");
		Add<UILabel>("MsgLbl");
		Label("highScoreMoveLevel_lbl");
		Label("highScoreTimeLevel_lbl");
		Label("totalPoints");
		musicPlayerScript music = Add<musicPlayerScript>("MusicPlayer");
		// Each track's clip takes the track object's name, which is why the tests count plays as
		// "sound HomeMusic" or "sound GameMusic".
		music.musicList = new[] { Child("HomeMusic", music.transform), Child("GameMusic", music.transform) };
		foreach (GameObject track in music.musicList) {
			track.AddComponent<AudioSource>().clip = new AudioClip(track.name);
		}
		Add<AndroidGameCenterManager>("GameCenter");
	}

	public static void Game (string mode) {
		GeneralFunctions general = MainCamera();
		general.gameObject.tag = "GridManager";
		general.adObj = Add<FullscreenAd>("Ad").gameObject;
		general.adObj.SetActive(false);
		// The camera object ends up carrying GeneralFunctions, the GridManager tag and
		// GridManagerScript together.
		GridManagerScript grid = general.gameObject.AddComponent<GridManagerScript>();
		grid.powerSound = new AudioClip("power");
		grid.rightSound = new AudioClip("right");
		grid.wrongSound = new AudioClip("wrong");
		// newBoxPrefab is a bare letter, while boxPrefab is a cell holding a letter. Both come
		// from Letter, so their child layout is the same.
		grid.newBoxPrefab = Prefab(Letter());
		GridCellScript cell = Add<GridCellScript>("cell");
		cell.tapSound = new AudioClip("tap");
		cell.gameObject.AddComponent<CircleCollider2D>().radius = 0.3f;
		// The letter must be parented before the next line, because GetChild(0).GetChild(0) walks
		// cell, then letter, then text to find the TextMesh. Swapping the two lines leaves the
		// cell with no child to read.
		Letter().transform.parent = cell.transform;
		cell.label = cell.transform.GetChild(0).GetChild(0).GetComponent<TextMesh>();
		grid.boxPrefab = Prefab(cell.gameObject);
		grid.pointer = Prefab(Add<Rigidbody2D>("pointer").gameObject);
		grid.pointer.AddComponent<CircleCollider2D>().radius = 0.1f;
		grid.lineObject = Prefab(new GameObject("line"));
		grid.lineObject.tag = "Line";
		// These labels exist in every mode; the mode-only ones are added below.
		foreach (string label in new[] { "score_lbl", "wordCounter_lbl", "CurrentWord_lbl", "explodeRow_lbl", "explodeCol_lbl", "shuffle_lbl", "GameOverscore_lbl" }) {
			Label(label);
		}
		Popup("PauseContainer");
		Popup("GameOverContainer");
		Popup("InfoPopup");
		Button("PauseBtn", general.pauseGame);
		Button("ResumeBtn", general.resumeGame);
		// Restart and Home both show a random fullscreen ad first. Restart reloads the captured
		// mode, not a fixed scene.
		Button("RestartBtn", () => { general.showRandomFullscreenAd(); general.restartLevel(mode); });
		Button("HomeBtn", () => { general.showRandomFullscreenAd(); general.loadMainMenu(); });
		Button("InfoBtn", general.showInfoScreen);
		Button("InfoCloseBtn", general.hideInfoPopup);
		Button("ExplodeRowBtn", grid.explodeRowHandler);
		Button("ExplodeColBtn", grid.explodeColumnHandler);
		Button("ShuffleBtn", grid.makeShuffle);
		// Any other mode string, EndlessGameScene included, gets neither block.
		if (mode == "TimedGameScene") {
			Label("time_lbl");
			Label("extraTime_lbl");
			Button("ExtraTimeBtn", grid.addSeconds);
			Add<TimerScript>("TimerObject").gameObject.AddComponent<AudioSource>().clip = new AudioClip("timeWarning");
		} else if (mode == "MovedGameScene") {
			Label("moves_lbl");
			Label("ExtraMove_lbl");
			Popup("NotificationContainer");
			Button("ExtraMoveBtn", grid.addMoves);
		}
		// isPosY is set along with the other flags. BoardFitsTheScreenAspect expects this (1, 2)
		// position to become (0.6/0.65, 1.2/0.65), each coordinate multiplied by the same factor
		// as the scale.
		Add<drawOnTouch>("TouchLine").lineObject = Prefab(new GameObject("touchLine"));
		ScaleRepositionSeript board = Add<ScaleRepositionSeript>("Board");
		board.isScalable = board.isRepositionable = board.isPosY = true;
		board.transform.position = new Vector3(1f, 2f, 0f);
	}

	/// <summary>
	/// A letter tile: child 0 shows the letter, child 1 is the select sprite.
	/// </summary>
	static GameObject Letter () {
		LetterScript letter = Add<LetterScript>("letter");
		// The Animator's state is what the tests read as Blue, Green or Red.
		letter.gameObject.AddComponent<Animator>();
		Child("text", letter.transform).AddComponent<TextMesh>();
		letter.selectAnimationSprite = Child("select", letter.transform);
		return letter.gameObject;
	}

	public static void Inventory () {
		InvDatabase database = Add<InvDatabase>("ItemDatabase");
		database.items.Add(new InvBaseItem { id = 1, name = "Helmet", slot = InvBaseItem.Slot.Head });
		database.items.Add(new InvBaseItem { id = 2, name = "Tunic", slot = InvBaseItem.Slot.Body, minItemLevel = 5, maxItemLevel = 10 });
		database.items.Add(new InvBaseItem { id = 3, name = "Sword", slot = InvBaseItem.Slot.Weapon, attachment = Prefab(new GameObject("SwordModel")) });
		database.items.Add(new InvBaseItem { id = 4, name = "Axe", slot = InvBaseItem.Slot.Weapon, attachment = Prefab(new GameObject("AxeModel")) });
		database.items.Add(new InvBaseItem { id = 5, name = "Boots", slot = InvBaseItem.Slot.Feet, maxItemLevel = 20 });
		InvEquipment equipment = Add<InvEquipment>("Character");
		// ID 42 has no database entry, so the inventory test expects only a warning for it.
		equipment.gameObject.AddComponent<EquipItems>().itemIDs = new[] { 1, 3, 42 };
		// Only the weapon slot gets an attachment point. Equipped sword or axe models appear under
		// WeaponPoint.
		Child("WeaponPoint", equipment.transform).AddComponent<InvAttachmentPoint>().slot = InvBaseItem.Slot.Weapon;
		Add<EquipRandomItem>("EquipRandomBtn").equipment = equipment;
		foreach (InvBaseItem.Slot slot in new[] { InvBaseItem.Slot.Head, InvBaseItem.Slot.Body, InvBaseItem.Slot.Weapon, InvBaseItem.Slot.Feet }) {
			// Names come from the enum value: HeadSlot, BodySlot, WeaponSlot and FeetSlot, the
			// names the tests click.
			UIEquipmentSlot equipmentSlot = Add<UIEquipmentSlot>(slot + "Slot");
			equipmentSlot.equipment = equipment;
			equipmentSlot.slot = slot;
			equipmentSlot.label = equipmentSlot.gameObject.AddComponent<UILabel>();
		}
		UIItemStorage bag = Add<UIItemStorage>("Bag");
		bag.maxItemCount = 4;
		// This makes BagSlot0 to BagSlot3, with each slot index equal to the number in its name.
		for (int i = 0; i < bag.maxItemCount; i++) {
			UIStorageSlot storageSlot = Add<UIStorageSlot>("BagSlot" + i);
			storageSlot.storage = bag;
			storageSlot.slot = i;
			storageSlot.label = storageSlot.gameObject.AddComponent<UILabel>();
		}
	}

	public static void Tween () {
		GameObject button = new GameObject("Button");
		button.AddComponent<UnityEngine.UI.Image>();
		// UIExampleCS moves the button through its RectTransform, and the test reads the colour
		// from the Image on the same object.
		Add<UIExampleCS>("UIExample").button = button.AddComponent<RectTransform>();
	}
}
