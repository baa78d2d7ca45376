// The scenes as their Unity scenes would hold them: an object for each field that the code reads,
// named after that field, with the project's components, active or not as the code expects.
// (Engine scenes are not written: only the objects and wiring that the scripts use.)
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Keys are the scene names; BattleManager loads "Breeding" by this same string.
	/// </summary>
	public static readonly Dictionary<string, Action> BUILDERS = new Dictionary<string, Action> {
		{ "Breeding", BuildBreeding },
		{ "Battle", BuildBattle },
		{ "ColorEdit", BuildColorEdit },
		{ "Title", BuildTitle },
	};

	/// <summary>
	/// These are the counts of numbered children. The loops add them from 1 upward, so list index i
	/// holds the object numbered i + 1, e.g. MESSAGE_BAR_1 at index 0.
	/// </summary>
	private const int HELP_PAGE_NUM = 4;
	private const int GRAVE_PANEL_NUM = 10;
	private const int MESSAGE_BAR_NUM = 5;

	// ---------------------------------------------------------------- Breeding
	private static void BuildBreeding()
	{
		Transform canvas = Obj("Canvas").transform;

		// カメラ
		CameraStand stand = Add<CameraStand>("CameraStand");
		stand.CAMERA = Add<Camera>("MainCamera", stand.transform);
		// The camera sits 16 units back on z from its stand, facing along +z toward the origin.
		stand.CAMERA.transform.localPosition = new Vector3(0f, 0f, -16f);
		stand.CAMERA.gameObject.AddComponent<MainCamera>();
		Add<Camera>("Camera3D_End");
		Add<Camera>("BackCamera").gameObject.AddComponent<BackCamera>();

		// 部屋
		RoomManager room = Add<RoomManager>("ROOM_MANAGER");
		room.MONSTER = Add<Monster>("MONSTER", room.transform);
		// ENEMY starts inactive, so Unity holds back its components' Awake until something
		// activates it.
		room.ENEMY = Add<Monster>("ENEMY", room.transform, false);
		room.SHIT = Add<Shit>("SHIT", room.transform);
		// The group is inactive while OBJ_SHIT1 inside it is active. Turning on the group alone
		// shows only the first one; OBJ_SHIT2 stays hidden.
		room.SHIT.SHIT_GROUP = Obj("SHIT_GROUP", room.SHIT.transform, false);
		room.SHIT.OBJ_SHIT1 = Obj("OBJ_SHIT1", room.SHIT.SHIT_GROUP.transform);
		room.SHIT.OBJ_SHIT2 = Obj("OBJ_SHIT2", room.SHIT.SHIT_GROUP.transform, false);
		// The flush button hangs from the canvas, not from SHIT, so it shows and hides separately
		// from that object.
		room.SHIT.BTN_FLOW_SHIT = Btn("BTN_FLOW_SHIT", canvas, false, "Flush");
		room.GOODS = Add<Goods>("GOODS", room.transform);
		room.GOODS.GOODS_DUMBBELL = Add<Dumbbell>("GOODS_DUMBBELL", room.GOODS.transform, false);
		room.GOODS.GOODS_PENCIL = Add<Pencil>("GOODS_PENCIL", room.GOODS.transform, false);
		room.GOODS.GOODS_BALL = Add<Ball>("GOODS_BALL", room.GOODS.transform, false);
		room.GOODS.GOODS_BOOK = Add<Book>("GOODS_BOOK", room.GOODS.transform, false);
		room.BTN_BATTLE = Btn("BTN_BATTLE", canvas, false);
		MyDirectionLight light = Add<MyDirectionLight>("MY_DIRECTION_LIGHT");

		PopupWindow window = Add<PopupWindow>("POPUP_WINDOW", canvas);

		// 情報
		MonsterInfo monsterInfo = Add<MonsterInfo>("MONSTER_INFO", canvas);
		// Img loads a sprite named after the object from Resources. With no such resource the
		// sprite is left null.
		monsterInfo.IMAGE_LIFE_RING = Img("IMAGE_LIFE_RING", monsterInfo.transform);
		monsterInfo.IMAGE_LIFE_RING_SEC = Img("IMAGE_LIFE_RING_SEC", monsterInfo.transform);
		monsterInfo.IMAGE_EDIT_MARK = Img("IMAGE_EDIT_MARK", monsterInfo.transform, false);
		monsterInfo.TEXT_LEVEL = Txt("TEXT_LEVEL", monsterInfo.transform);
		monsterInfo.INPUT_NAME = Input("INPUT_NAME", monsterInfo.transform);
		monsterInfo.TEXT_LIFE = Txt("TEXT_LIFE", monsterInfo.transform);
		monsterInfo.TEXT_WEIGHT = Txt("TEXT_WEIGHT", monsterInfo.transform);
		monsterInfo.TEXT_STOMACH = Txt("TEXT_STOMACH", monsterInfo.transform);
		monsterInfo.TEXT_ENERGY = Txt("TEXT_ENERGY", monsterInfo.transform);
		// This Text is made once and handed to TapController below, so both scripts write to the
		// same component.
		monsterInfo.TEXT_TAP_LIFE = Txt("TEXT_TAP_LIFE", canvas, false);

		StatusInfo statusInfo = Add<StatusInfo>("STATUS_INFO", canvas);
		statusInfo.TEXT_HP = Txt("TEXT_HP", statusInfo.transform);
		statusInfo.TEXT_POW = Txt("TEXT_POW", statusInfo.transform);
		statusInfo.TEXT_INT = Txt("TEXT_INT", statusInfo.transform);
		statusInfo.TEXT_VIT = Txt("TEXT_VIT", statusInfo.transform);
		statusInfo.TEXT_MEN = Txt("TEXT_MEN", statusInfo.transform);
		statusInfo.TEXT_SPD = Txt("TEXT_SPD", statusInfo.transform);
		statusInfo.MONSTER_INFO = monsterInfo;

		MessageInfo messageInfo = Add<MessageInfo>("MESSAGE_INFO", canvas);
		messageInfo.BAR_LIST = new List<MessageBar>();
		for (int i = 1; i <= MESSAGE_BAR_NUM; i++) {
			MessageBar bar = Add<MessageBar>("MESSAGE_BAR_" + i, messageInfo.transform);
			bar.TEXT_MESSAGE = Txt("TEXT_MESSAGE", bar.transform);
			bar.IMAGE_ICON = Img("IMAGE_ICON", bar.transform);
			messageInfo.BAR_LIST.Add(bar);
		}
		messageInfo.SPRITE_STOMACH = Sprite("SPRITE_STOMACH");
		messageInfo.SPRITE_ENERGY = Sprite("SPRITE_ENERGY");
		messageInfo.SPRITE_EVOLUTION = Sprite("SPRITE_EVOLUTION");
		messageInfo.SPRITE_TRAINING = Sprite("SPRITE_TRAINING");
		messageInfo.SPRITE_ENEMY = Sprite("SPRITE_ENEMY");
		messageInfo.SPRITE_BOOK = Sprite("SPRITE_BOOK");
		messageInfo.SPRITE_FOOD = Sprite("SPRITE_FOOD");

		TopMenu topMenu = Add<TopMenu>("TOP_MENU", canvas);
		topMenu.POPUP_WINDOW = window;
		topMenu.TEXT_CLOCK = Txt("TEXT_CLOCK", topMenu.transform);
		topMenu.BTN_MOVIE_AD = Btn("BTN_MOVIE_AD", topMenu.transform, false, "Time skip");

		BottomMenu bottomMenu = Add<BottomMenu>("BOTTOM_MENU", canvas);
		bottomMenu.SUB_MENU = Obj("SUB_MENU", bottomMenu.transform, false);
		// This order fixes the indexes: BTN_FOOD is at 0 and BTN_TRAINING at 1.
		bottomMenu.BTN_BREED_LIST = new List<Button> { Btn("BTN_FOOD", bottomMenu.transform, true, "Food"), Btn("BTN_TRAINING", bottomMenu.transform, true, "Training") };

		EncountMenu encountMenu = Add<EncountMenu>("ENCOUNT_MENU", canvas);
		encountMenu.BTN_NEW_DATABASE = Btn("BTN_NEW_DATABASE", encountMenu.transform, false, "New data!");

		InfoDetailPanel infoPanel = Add<InfoDetailPanel>("INFO_DETAIL_PANEL", canvas);
		infoPanel.TEXT_LEFT = Txt("TEXT_LEFT", infoPanel.transform);
		infoPanel.TEXT_RIGHT = Txt("TEXT_RIGHT", infoPanel.transform);
		infoPanel.BTN_DATABASE = PddBtn("BTN_DATABASE", infoPanel.transform, window);

		TapController tap = Add<TapController>("TAP_CONTROLLER", canvas);
		tap.BOTTOM_MENU = bottomMenu;
		tap.IMAGE_METER_BACK = Img("IMAGE_METER_BACK", tap.transform, false);
		// The front is a child of the back, so hiding the back hides the front with it.
		tap.IMAGE_METER_FRONT = Img("IMAGE_METER_FRONT", tap.IMAGE_METER_BACK.transform);
		tap.TEXT_SKIP_VALUE = Txt("TEXT_SKIP_VALUE", tap.transform, false);
		tap.TEXT_TAP_LIFE = monsterInfo.TEXT_TAP_LIFE;

		Text monsterCode = Txt("TEXT_MONSTER_CODE", canvas);

		// ポップアップ
		window.BACK = Obj("BACK", window.transform, false);
		// BOARD is shown and BACK hidden. Every popup below is made inactive under BOARD.
		window.BOARD = Obj("BOARD", window.transform);
		Transform board = window.BOARD.transform;

		window.POPUP_MENU = Popup<PopupMenu>("POPUP_MENU", board, window);
		window.POPUP_MENU.BTN_MOVIE_AD = Btn("BTN_MOVIE_AD", window.POPUP_MENU.transform, true, "View ad");

		PopupDatabaseTree tree = window.POPUP_DATABASE_TREE = Popup<PopupDatabaseTree>("POPUP_DATABASE_TREE", board, window);
		Transform t = tree.transform;
		tree.BTN_EGG = PddBtn("BTN_EGG", t, window);
		tree.BTN_BABY = PddBtn("BTN_BABY", t, window);
		tree.BTN_CHILD1 = PddBtn("BTN_CHILD1", t, window);
		tree.BTN_ADULT1_1 = PddBtn("BTN_ADULT1_1", t, window);
		tree.BTN_ADULT1_2 = PddBtn("BTN_ADULT1_2", t, window);
		tree.BTN_ADULT1_3 = PddBtn("BTN_ADULT1_3", t, window);
		tree.BTN_ADULT1_4 = PddBtn("BTN_ADULT1_4", t, window);
		tree.BTN_CHILD2 = PddBtn("BTN_CHILD2", t, window);
		tree.BTN_ADULT2_1 = PddBtn("BTN_ADULT2_1", t, window);
		tree.BTN_ADULT2_2 = PddBtn("BTN_ADULT2_2", t, window);
		tree.BTN_ADULT2_3 = PddBtn("BTN_ADULT2_3", t, window);
		tree.BTN_ADULT2_4 = PddBtn("BTN_ADULT2_4", t, window);
		tree.BTN_CHILD3 = PddBtn("BTN_CHILD3", t, window);
		tree.BTN_ADULT3_1 = PddBtn("BTN_ADULT3_1", t, window);
		tree.BTN_ADULT3_2 = PddBtn("BTN_ADULT3_2", t, window);
		tree.BTN_ADULT3_3 = PddBtn("BTN_ADULT3_3", t, window);
		tree.BTN_ADULT3_4 = PddBtn("BTN_ADULT3_4", t, window);
		tree.BTN_CHILD4 = PddBtn("BTN_CHILD4", t, window);
		tree.BTN_ADULT4_1 = PddBtn("BTN_ADULT4_1", t, window);
		tree.BTN_ADULT4_2 = PddBtn("BTN_ADULT4_2", t, window);
		tree.BTN_ADULT4_3 = PddBtn("BTN_ADULT4_3", t, window);
		tree.BTN_ADULT4_4 = PddBtn("BTN_ADULT4_4", t, window);
		tree.TEXT_RATIO = Txt("TEXT_RATIO", t);

		PopupDatabaseDetail detail = window.POPUP_DATABASE_DETAIL = Popup<PopupDatabaseDetail>("POPUP_DATABASE_DETAIL", board, window);
		t = detail.transform;
		detail.IMAGE_PIC = Img("IMAGE_PIC", t);
		detail.TEXT_NAME = Txt("TEXT_NAME", t);
		detail.TEXT_INFO = Txt("TEXT_INFO", t);
		detail.TEXT_CONDITION = Txt("TEXT_CONDITION", t);
		detail.BTN_FROM = PddBtn("BTN_FROM", t, window);
		detail.BTN_TO_1 = PddBtn("BTN_TO_1", t, window);
		detail.BTN_TO_2 = PddBtn("BTN_TO_2", t, window);
		detail.BTN_TO_3 = PddBtn("BTN_TO_3", t, window);
		detail.BTN_TO_4 = PddBtn("BTN_TO_4", t, window);
		detail.IMG_BAR_1 = Obj("IMG_BAR_1", t);
		detail.IMG_BAR_2 = Obj("IMG_BAR_2", t);
		detail.IMG_ST_BAR_HP = Obj("IMG_ST_BAR_HP", t);
		detail.IMG_ST_BAR_POW = Obj("IMG_ST_BAR_POW", t);
		detail.IMG_ST_BAR_VIT = Obj("IMG_ST_BAR_VIT", t);
		detail.IMG_ST_BAR_SPD = Obj("IMG_ST_BAR_SPD", t);
		detail.IMG_ST_BAR_INT = Obj("IMG_ST_BAR_INT", t);
		detail.IMG_ST_BAR_MEN = Obj("IMG_ST_BAR_MEN", t);

		PopupGraveyard graveyard = window.POPUP_GRAVEYARD = Popup<PopupGraveyard>("POPUP_GRAVEYARD", board, window);
		graveyard.GRAVE_PANEL_LIST = new List<GravePanel>();
		for (int i = 1; i <= GRAVE_PANEL_NUM; i++) {
			GravePanel panel = Add<GravePanel>("GRAVE_PANEL_" + i, graveyard.transform);
			panel.TEXT_NAME = Txt("TEXT_NAME", panel.transform);
			graveyard.GRAVE_PANEL_LIST.Add(panel);
		}
		graveyard.TEXT_PAGE = Txt("TEXT_PAGE", graveyard.transform);

		PopupSummon summon = window.POPUP_SUMMON = Popup<PopupSummon>("POPUP_SUMMON", board, window);
		summon.TEXT_MESSAGE = Txt("TEXT_MESSAGE", summon.transform);
		summon.INPUT_CODE = Input("INPUT_CODE", summon.transform);
		summon.TEXT_PLACEHOLDER = Txt("TEXT_PLACEHOLDER", summon.transform);

		PopupReleaseConfirm release = window.POPUP_RELEASE_CONFIRM = Popup<PopupReleaseConfirm>("POPUP_RELEASE_CONFIRM", board, window);
		// No new Text is made here: the confirm popup reuses the component INPUT_NAME renders
		// into, so it shows whatever the name field shows.
		release.TEXT_NAME = monsterInfo.INPUT_NAME.textComponent;
		release.TEXT_RELEASE_BUTTON_CAPTION = Txt("TEXT_RELEASE_BUTTON_CAPTION", release.transform);

		PopupOption option = window.POPUP_OPTION = Popup<PopupOption>("POPUP_OPTION", board, window);
		option.VOL_PANEL_SE = Add<VolumePanel>("VOL_PANEL_SE", option.transform);
		option.VOL_PANEL_SE.TEXT_VOLUME = Txt("TEXT_VOLUME", option.VOL_PANEL_SE.transform);
		option.VOL_PANEL_BGM = Add<VolumePanel>("VOL_PANEL_BGM", option.transform);
		option.VOL_PANEL_BGM.TEXT_VOLUME = Txt("TEXT_VOLUME", option.VOL_PANEL_BGM.transform);
		// Only the BGM panel sets this; the SE panel keeps the bool default, false.
		option.VOL_PANEL_BGM.BGM_FLG = true;
		option.BTN_FULLSCREEN_BTN = Btn("BTN_FULLSCREEN_BTN", option.transform);

		PopupSelectEgg selectEgg = window.POPUP_SELECT_EGG = Popup<PopupSelectEgg>("POPUP_SELECT_EGG", board, window);
		selectEgg.IMAGE_LABEL_BACK = Img("IMAGE_LABEL_BACK", selectEgg.transform);
		selectEgg.TEXT_LABEL = Txt("TEXT_LABEL", selectEgg.IMAGE_LABEL_BACK.transform);
		selectEgg.BTN_BACK = Btn("BTN_BACK", selectEgg.transform, true, "Back");
		selectEgg.BTN_CLOSE = Btn("BTN_CLOSE", selectEgg.transform, true, "Close");

		window.POPUP_GRAVE_ENTRY = Popup<PopupGraveEntry>("POPUP_GRAVE_ENTRY", board, window);

		PopupMovieAd movieAd = window.POPUP_MOVIE_AD = Popup<PopupMovieAd>("POPUP_MOVIE_AD", board, window);
		movieAd.TEXT_MESSAGE = Txt("TEXT_MESSAGE", movieAd.transform);
		movieAd.BTN_MINUS = Btn("BTN_MINUS", movieAd.transform, true, "-");
		movieAd.BTN_PLUS = Btn("BTN_PLUS", movieAd.transform, true, "+");

		PopupHelp help = window.POPUP_HELP = Popup<PopupHelp>("POPUP_HELP", board, window);
		help.JPN_PAGE_LIST = new List<GameObject>();
		help.ENG_PAGE_LIST = new List<GameObject>();
		// Both lists grow in step, so index i holds JPN_PAGE_(i+1) and ENG_PAGE_(i+1).
		for (int i = 1; i <= HELP_PAGE_NUM; i++) {
			help.JPN_PAGE_LIST.Add(Page("JPN_PAGE_" + i, help.transform));
			help.ENG_PAGE_LIST.Add(Page("ENG_PAGE_" + i, help.transform));
		}
		help.TEXT_PAGE = Txt("TEXT_PAGE", help.transform);
		help.BTN_PREV = Btn("BTN_PREV", help.transform, true, "Prev");
		help.BTN_NEXT = Btn("BTN_NEXT", help.transform, true, "Next");

		// 最後に置く：各部品の初期化の後に開始する
		BreedingManager manager = Add<BreedingManager>("BREEDING_MANAGER");
		// Unity runs Awake inside AddComponent on an active object, so none of these references
		// are set during the manager's Awake; they are in place by Start.
		manager.ROOM_MANAGER = room;
		manager.STATUS_INFO = statusInfo;
		manager.MONSTER_INFO = monsterInfo;
		manager.MESSAGE_INFO = messageInfo;
		manager.TOP_MENU = topMenu;
		manager.BOTTOM_MENU = bottomMenu;
		manager.ENCOUNT_MENU = encountMenu;
		manager.POPUP_WINDOW = window;
		manager.TAP_CONTROLLER = tap;
		manager.MY_DIRECTION_LIGHT = light;
		manager.TEXT_MONSTER_CODE = monsterCode;
		// The curtain is the last child added to the canvas, so it draws over all earlier UI.
		manager.IMAGE_CURTAIN = Img("IMAGE_CURTAIN", canvas);
		// These back-references come last because the manager exists only from this point on.
		tap.BREEDING_MANAGER = manager;
		window.POPUP_MENU.BREEDING_MANAGER = manager;
		summon.BREEDING_MANAGER = manager;
		release.BREEDING_MANAGER = manager;
		selectEgg.BREEDING_MANAGER = manager;
		movieAd.BREEDING_MANAGER = manager;
	}

	// ---------------------------------------------------------------- Battle
	private static void BuildBattle()
	{
		Transform canvas = Obj("Canvas").transform;

		BattleCameraStand stand = Add<BattleCameraStand>("BattleCameraStand");
		// The camera uses the same -16 z offset as the breeding camera.
		stand.CAMERA = Add<Camera>("CAMERA", stand.transform);
		stand.CAMERA.transform.localPosition = new Vector3(0f, 0f, -16f);
		Add<Camera>("BackCamera").gameObject.AddComponent<BackCamera>();

		BattleHeader header = Add<BattleHeader>("BATTLE_HEADER", canvas);
		header.TEXT_MONSTER_NAME = Txt("TEXT_MONSTER_NAME", header.transform);
		header.TEXT_ENEMY_NAME = Txt("TEXT_ENEMY_NAME", header.transform);
		// Meters builds HP, POW, INT, VIT, MEN, SPD in that order, which is the index order
		// BattleHeader.METER_STATUS relies on.
		header.METER_LIST_MONSTER = Meters("METER_MONSTER_", header.transform);
		header.METER_LIST_ENEMY = Meters("METER_ENEMY_", header.transform);

		// BattleManager shakes WORLD and drops it in on entry, so the monsters and EFFECT all move
		// with it.
		GameObject world = Obj("WORLD");
		Monster monster = Add<Monster>("MONSTER", world.transform);
		Monster enemy = Add<Monster>("ENEMY", world.transform);
		// Both sides share WORLD as parent, so BattleManager can copy their local x straight into
		// EFFECT.
		monster.transform.localPosition = new Vector3(-2.5f, 0f, 0f);
		enemy.transform.localPosition = new Vector3(2.5f, 0f, 0f);
		Effect effect = Add<Effect>("EFFECT", world.transform);

		Button speed = Btn("BTN_SPEED", canvas);
		// Btn put the label in a child Text. It is renamed here to match the manager field that
		// receives it.
		Text speedLabel = speed.GetComponentInChildren<Text>();
		speedLabel.gameObject.name = "TEXT_SPEED_BUTTON_LABEL";

		// The button starts hidden. BattleManager reads this y of -200 at start as the base it
		// slides the button back up to.
		Button result = Btn("BTN_RESULT", canvas, false);
		result.transform.localPosition = new Vector3(0f, -200f, 0f);

		BattleManager manager = Add<BattleManager>("BATTLE_MANAGER");
		manager.MY_DIRECTION_LIGHT = Add<MyDirectionLight>("MY_DIRECTION_LIGHT");
		manager.BATTLE_HEADER = header;
		manager.WORLD = world;
		manager.IMAGE_FLASH_PANEL = Img("IMAGE_FLASH_PANEL", canvas);
		// Alpha 0 keeps the flash panel invisible until a critical hit raises it.
		manager.IMAGE_FLASH_PANEL.color = new Color(1f, 1f, 1f, 0f);
		manager.TEXT_SPEED_BUTTON_LABEL = speedLabel;
		manager.MONSTER = monster;
		manager.ENEMY = enemy;
		manager.EFFECT = effect;
		manager.LIFEBAR_MONSTER = LifeBar("LIFEBAR_MONSTER", canvas);
		manager.LIFEBAR_ENEMY = LifeBar("LIFEBAR_ENEMY", canvas);
		manager.BTN_RESULT = result;
		manager.IMAGE_CURTAIN = Img("IMAGE_CURTAIN", canvas);
	}

	// ---------------------------------------------------------------- ColorEdit
	private static void BuildColorEdit()
	{
		Transform canvas = Obj("Canvas").transform;
		ColorEditManager manager = Add<ColorEditManager>("COLOR_EDIT_MANAGER");
		manager.IMG_BACKGROUND = Img("IMG_BACKGROUND", canvas);
		manager.IMG_TITLE_BUTTON_BACK = Img("IMG_TITLE_BUTTON_BACK", canvas);
		manager.IMG_DEFAULT_BUTTON_BACK = Img("IMG_DEFAULT_BUTTON_BACK", canvas);
		// Each button sits inside its back image, so moving or hiding the back takes the button
		// along.
		manager.TITLE_BUTTON = Btn("TITLE_BUTTON", manager.IMG_TITLE_BUTTON_BACK.transform);
		manager.DEFAULT_BUTTON = Btn("DEFAULT_BUTTON", manager.IMG_DEFAULT_BUTTON_BACK.transform);
		manager.BTN_BOARD = Btn("BTN_BOARD", canvas);
		manager.BTN_TEXT = Btn("BTN_TEXT", canvas);
		manager.COLOR_PICKER = Add<uCPf.ColorPicker>("COLOR_PICKER", canvas);
		manager.IMAGE_CURTAIN = Img("IMAGE_CURTAIN", canvas);
	}

	// ---------------------------------------------------------------- Title
	// the title screen's own code is not here: a plain SceneManagerBase, which saves when the app pauses
	private static void BuildTitle()
	{
		Add<SceneManagerBase>("SCENE_MANAGER");
	}

	// ---------------------------------------------------------------- 部品
	private static GameObject Obj(string name, Transform parent = null, bool active = true)
	{
		GameObject obj = new GameObject(name);
		// With a null parent the object stays at the scene root.
		obj.transform.SetParent(parent);
		// Add deactivates the object before attaching the component, so Awake waits until
		// activation.
		obj.SetActive(active);
		return obj;
	}

	private static T Add<T>(string name, Transform parent = null, bool active = true) where T : Component
	{
		return Obj(name, parent, active).AddComponent<T>();
	}

	private static Text Txt(string name, Transform parent, bool active = true)
	{
		return Add<Text>(name, parent, active);
	}

	private static Image Img(string name, Transform parent, bool active = true)
	{
		Image image = Add<Image>(name, parent, active);
		image.sprite = Sprite(name);
		return image;
	}

	// a button: its Image, and its label in a child "Text"
	private static Button Btn(string name, Transform parent, bool active = true, string label = "")
	{
		// Adding an Image swaps the Transform for a RectTransform, which BattleManager casts
		// BTN_RESULT's transform to.
		Image image = Add<Image>(name, parent, active);
		// The Image object holds no Text itself, so GetComponentInChildren<Text> on a button finds
		// this label.
		Txt("Text", image.transform).text = label;
		return image.gameObject.AddComponent<Button>();
	}

	private static InputField Input(string name, Transform parent)
	{
		InputField input = Add<InputField>(name, parent);
		// The text is shown by an inactive child. PopupReleaseConfirm borrows this same component
		// as its name text.
		input.textComponent = Add<Text>("Text", input.transform, false);
		return input;
	}

	private static Sprite Sprite(string name)
	{
		// Resources.Load gives null for a missing path, and "as Sprite" gives null for another
		// asset type.
		return Resources.Load(name) as Sprite;
	}

	private static GameObject Page(string name, Transform parent)
	{
		return Img(name, parent, false).gameObject;
	}

	private static T Popup<T>(string name, Transform parent, PopupWindow window) where T : PopupBase
	{
		T popup = Add<T>(name, parent, false);
		popup.POPUP_WINDOW = window;
		return popup;
	}

	// a database button: its own Image is the shadow, IMAGE_BODY the picture
	private static OpenPDDButton PddBtn(string name, Transform parent, PopupWindow window)
	{
		Image shadow = Add<Image>(name, parent);
		OpenPDDButton button = shadow.gameObject.AddComponent<OpenPDDButton>();
		button.POPUP_WINDOW = window;
		button.IMAGE_BODY = Add<Image>("IMAGE_BODY", shadow.transform);
		return button;
	}

	private static List<StatusMeter> Meters(string prefix, Transform parent)
	{
		List<StatusMeter> list = new List<StatusMeter>();
		// This order must match BattleHeader.METER_STATUS: the list's i-th meter shows the i-th
		// status there.
		foreach (string status in new[] { "HP", "POW", "INT", "VIT", "MEN", "SPD" }) {
			StatusMeter meter = Add<StatusMeter>(prefix + status, parent);
			meter.TEXT_VALUE = Txt("TEXT_VALUE", meter.transform);
			meter.IMAGE_METER = Add<Image>("IMAGE_METER", meter.transform);
			list.Add(meter);
		}
		return list;
	}

	private static BattleLifeBar LifeBar(string name, Transform parent)
	{
		BattleLifeBar bar = Add<BattleLifeBar>(name, parent);
		bar.IMAGE_BAR = Img("IMAGE_BAR", bar.transform);
		bar.TEXT_LIFE = Txt("TEXT_LIFE", bar.transform);
		// The damage text starts hidden until BattleLifeBar.AddDamage shows it.
		bar.TEXT_DAMAGE = Txt("TEXT_DAMAGE", bar.transform, false);
		return bar;
	}
}
