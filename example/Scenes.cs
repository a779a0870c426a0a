// The scenes, as Unity's editor would hold them: the objects the scripts find by name, the fields
// a scene sets, prefab templates, animator states and the buttons wired to the methods a scene
// binds. Fill gives a component's unset fields new child objects of the field's type.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Images of the gauges in the scene Build made last. Make adds the Image of each GaugeAnim it
/// creates, and the screen builders add the hungry and life images of sharks, slots and the info
/// screen once Fill has created them.
/// </summary>
public static class Scenes
{
	public static readonly List<Image> gauges = new List<Image>();

	/// <summary>
	/// Every object in the scenes is made here. With a parent, the child keeps its local transform
	/// values because worldPositionStays is false. Passing active false lets panels and dialogs
	/// start hidden.
	/// </summary>
	static GameObject Obj(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		if (parent != null) go.transform.SetParent(parent.transform, false);
		go.SetActive(active);
		return go;
	}

	/// <summary>
	/// Adds an Image, then a Button, and wires onClick only when it is given. A null onClick leaves
	/// the button unwired for callers that add their own listener afterwards, as Opener and the
	/// bait buttons do.
	/// </summary>
	static Button Btn(string name, GameObject parent, UnityAction onClick)
	{
		var go = Obj(name, parent);
		go.AddComponent<Image>();
		var button = go.AddComponent<Button>();
		if (onClick != null) button.onClick.AddListener(onClick);
		return button;
	}

	/// <summary>
	/// Loads a texture from a Resources path and wraps all of it in a sprite pivoted at its centre,
	/// for example Shark/shark003 for the fourth shark.
	/// </summary>
	static Sprite Spr(string path)
	{
		var texture = (Texture2D)Resources.Load(path);
		return Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
	}

	/// <summary>
	/// Adds an Animator with one state per name, in the given order.
	/// </summary>
	static Animator Anim(GameObject go, params string[] states)
	{
		var animator = go.AddComponent<Animator>();
		// States whose names start with textAnim_entry get a length of 0.5, textAnim_stay gets 3
		// and all others get 1. Only textAnim_entry names textAnim_stay as its following state.
		foreach (string state in states) animator.AddState(state, state.StartsWith("textAnim_entry") ? 0.5f : state == "textAnim_stay" ? 3f : 1f, state == "textAnim_entry" ? "textAnim_stay" : null);
		return animator;
	}

	/// <summary>
	/// Builds a shatter object: an AudioSource, a Shatter_SE whose unset fields Fill creates, and
	/// an Animator with OpenAnim and CloseAnim. The Animator is what callers store.
	/// </summary>
	static Animator Shatter(GameObject parent)
	{
		var shatter = Obj("shatter", parent);
		shatter.AddComponent<AudioSource>();
		Fill(shatter.AddComponent<Shatter_SE>());
		return Anim(shatter, "OpenAnim", "CloseAnim");
	}

	/// <summary>
	/// The Text and the entry/stay Animator are added before T, so T's object already carries both
	/// when it is returned.
	/// </summary>
	static T TextAnim<T>(GameObject parent, string name) where T : Component
	{
		var go = Obj(name, parent);
		go.AddComponent<Text>();
		Anim(go, "textAnim_entry", "textAnim_stay");
		return go.AddComponent<T>();
	}

	/// <summary>
	/// Makes a ChangeScene holder with a child button named name + "Button" that loads scene. Most
	/// screens use it as their way back.
	/// </summary>
	static ChangeScene Back(GameObject parent, string name, string scene)
	{
		var change = Obj(name, parent).AddComponent<ChangeScene>();
		Btn(name + "Button", change.gameObject, () => change.OnClick(scene));
		return change;
	}

	/// <summary>
	/// Walks from the component's own type up to, but not including, MonoBehaviour. DeclaredOnly
	/// makes each level report only its own fields, so inherited ones appear once. A field counts
	/// when it is public or marked SerializeField, and is not marked NonSerialized.
	/// </summary>
	static IEnumerable<FieldInfo> Fields(Type type)
	{
		for (; type != typeof(MonoBehaviour); type = type.BaseType)
			foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				if ((f.IsPublic || f.GetCustomAttribute<SerializeField>() != null) && f.GetCustomAttribute<NonSerializedAttribute>() == null) yield return f;
	}

	/// <summary>
	/// Creates a value for a field of the given type: a named AudioClip, a child GameObject, or a
	/// child holding a component of that type. Any other type gives null.
	/// </summary>
	static object Make(Type type, string name, GameObject parent)
	{
		if (type == typeof(AudioClip)) return new AudioClip(name);
		if (type == typeof(GameObject)) return Obj(name, parent);
		if (!typeof(Component).IsAssignableFrom(type)) return null;
		var go = Obj(name, parent);
		// Selectables and FlashParameterPanel get an Image on the same object before their own
		// component is added.
		if (typeof(Selectable).IsAssignableFrom(type) || type == typeof(FlashParameterPanel)) go.AddComponent<Image>();
		var c = go.AddComponent(type);
		// A GaugeAnim registers its object's Image in gauges here, so gauges made by Fill are
		// tracked without the builder naming them.
		if (c is GaugeAnim) gauges.Add(go.GetComponent<Image>());
		return c;
	}

	/// <summary>Gives each unset field (and unset array element) a new child object of its type.</summary>
	static T Fill<T>(T component) where T : Component
	{
		// Only null references are replaced, so fields a builder assigns before calling Fill keep
		// their value. This is why the builders set prefabs, sprites and shared objects first.
		// Fill returns the same component, so calls can chain.
		foreach (var f in Fields(component.GetType())) {
			object value = f.GetValue(component);
			// Arrays are filled element by element and keep the length the component gave them. A
			// three-element field named flares gets children flares0, flares1 and flares2. A null
			// array field is never given an array.
			if (value is Array array) {
				for (int i = 0; i < array.Length; i++)
					if (array.GetValue(i) as UnityEngine.Object == null) array.SetValue(Make(f.FieldType.GetElementType(), f.Name + i, component.gameObject), i);
			} else if (value as UnityEngine.Object == null && !f.FieldType.IsValueType && f.FieldType != typeof(string)) {
				// The cast to UnityEngine.Object uses Unity's equality, so a destroyed object also
				// counts as unset. Value-type and string fields are always left as they are.
				f.SetValue(component, Make(f.FieldType, f.Name, component.gameObject));
			}
		}
		return component;
	}

	static Sprite[] SharkSprites()
	{
		// Makes one sprite per SharkViewID from 0 to 14, loaded from each shark type's Pass, so
		// index i holds the sprite of shark i.
		return Enumerable.Range(0, 15).Select(i => Spr(CommonParameter.GetSharkTypeData((CommonParameter.SharkViewID)i).Pass)).ToArray();
	}

	static GameObject Camera()
	{
		// Tagged MainCamera so that Camera.main returns it. It also carries an AudioSource.
		var camera = Obj("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<AudioSource>();
		return camera;
	}

	public static void Build(string scene)
	{
		// Cleared first so the list holds only the gauges of the scene being built. Every scene
		// goes under a new object named Canvas. An unknown name throws ArgumentException, which
		// leaves only that empty Canvas behind.
		gauges.Clear();
		var canvas = Obj("Canvas");
		switch (scene) {
		case "shark_main": MainScreen(canvas); break;
		// The Shark_Death_Main is filled first and the Shatter is assigned afterwards, so it
		// replaces whatever Fill put in shatter.
		case "shark_death": Fill(Obj("god", canvas).AddComponent<Shark_Death_Main>()).shatter = Shatter(canvas); break;
		case "shark_get": Get(canvas); break;
		case "shark_baitRelease": BaitRelease(canvas); break;
		case "shark_clearMovie": ClearMovie(canvas); break;
		case "shark_esa": Feeding(canvas); break;
		case "shark_zukan": Zukan(canvas); break;
		case "shark_zukan_details": ZukanDetails(canvas); break;
		case "shark_info": Info(canvas); break;
		case "shark_item": Items(canvas); break;
		case "shark_shop": Shop(canvas); break;
		default: throw new ArgumentException("no scene named " + scene);
		}
	}

	static void MainScreen(GameObject canvas)
	{
		// Turns on looping for the current background music source.
		BgmManager.Instance.CurrentAudioSource.loop = true;
		var shatter = Shatter(canvas);
		Anim(Obj("changeTablet", canvas), "changeTabletAnimIn", "changeTabletAnimOut");

		// The tutorial has no parent and goes through Host.MakePrefab. The shark later receives it
		// as Tutorial_Prefab, and clicking it calls Tutorial.Nextpage.
		var tutorial = Obj("Tutorial");
		tutorial.AddComponent<Image>();
		var pages = Fill(tutorial.AddComponent<Tutorial>());
		tutorial.AddComponent<Button>().onClick.AddListener(pages.Nextpage);
		Host.MakePrefab(tutorial);

		var sharkObj = Obj("shark", canvas);
		sharkObj.AddComponent<Image>();
		sharkObj.AddComponent<AudioSource>().clip = new AudioClip("nakigoe");
		var shark = sharkObj.AddComponent<Shark>();
		// stateText, shatter, the tutorial and the sprites are set before Fill, so Fill creates
		// only the remaining fields.
		shark.stateText = TextAnim<StateText>(canvas, "stateText");
		shark.shatter = shatter;
		shark.Tutorial_Prefab = tutorial;
		shark.sprite_shark = SharkSprites();
		Fill(shark);
		// The gauge images exist only after Fill, so they are registered here.
		gauges.Add(shark.hungryTimeImage);
		gauges.Add(shark.lifeTimeImage);
		var name = Fill(Obj("Name", canvas).AddComponent<Name>());

		// Three slots, Slot1 to Slot3, with slotNumber 0 to 2, each pointing at the main shark.
		var slots = new GameObject[3];
		for (int i = 0; i < 3; i++) {
			slots[i] = Obj("Slot" + (i + 1), canvas);
			slots[i].AddComponent<Image>();
			slots[i].AddComponent<Button>();
			var slot = slots[i].AddComponent<Slot>();
			slot.slotNumber = i;
			slot.shark = shark;
			Fill(slot);
			// Fill creates the gauge images as children of the slot. They are then moved under the
			// slot's shark image, keeping their local values.
			slot.m_hungryTime_Image.transform.SetParent(slot.m_shark_Image.transform, false);
			slot.m_lifeTime_Image.transform.SetParent(slot.m_shark_Image.transform, false);
			gauges.Add(slot.m_hungryTime_Image);
			gauges.Add(slot.m_lifeTime_Image);
		}

		var god = Obj("god", canvas);
		Fill(god.AddComponent<Requester>());
		var option = Obj("option", canvas);
		var rename = option.AddComponent<shark_name>();
		// The rename panel shares the Name component's text, so Name must already be filled. The
		// input starts hidden, and ending an edit calls shark_name_change.
		rename.shark_name_text = name.shark_name_text;
		rename.name_input = Obj("name_input", option, false);
		rename.inputField = Obj("nameField", rename.name_input).AddComponent<InputField>();
		rename.inputField.onEndEdit.AddListener(rename.shark_name_change);
		Btn("rename", option, rename.shark_name_change_start);
		// Each opener instantiates a transfer panel built by Transfer. The panel's send button
		// calls the requester's OnClick.
		Opener("sendData", option, Transfer<Requester_Post>("sendPanel", o => o.OnClick));
		Opener("receiveData", option, Transfer<Requester_Get>("receivePanel", o => o.OnClick));
		var restore = option.AddComponent<Restore>();
		// Restore holds the second and third slots. The restore button asks Store to restore slot1
		// and slot2, using Restore's callbacks.
		restore.Slot2 = slots[1];
		restore.Slot3 = slots[2];
		Btn("restore", option, () => { Store.Restore("slot1", restore.Restore_slot1); Store.Restore("slot2", restore.Restore_slot2); });
		Fill(Obj("seToggle", option).AddComponent<ToggleImage>());

		var menu = Obj("SceneChange", canvas).AddComponent<ChangeScene>();
		// The foreach variable is fresh on each pass, so each closure loads its own scene; for
		// example, to_shark_zukan loads shark_zukan.
		foreach (string scene in new[] { "shark_esa", "shark_zukan", "shark_info", "shark_item", "shark_shop" }) Btn("to_" + scene, canvas, () => menu.OnClick(scene));
		Btn("to_shark_get", canvas, () => menu.OnClick("shark_get")).gameObject.AddComponent<GoOutButton_Tween>();
	}

	// 引き継ぎのパネル（プレハブ）を出すボタン
	static void Opener(string name, GameObject parent, GameObject prefab)
	{
		var button = Btn(name, parent, null);
		var instantiate = button.gameObject.AddComponent<InstantiatePrefab>();
		// InstantiateObj is non-public, so it is set by reflection before the click listener is
		// added.
		typeof(InstantiatePrefab).GetField("InstantiateObj", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(instantiate, prefab);
		button.onClick.AddListener(instantiate.OnClick);
	}

	/// <summary>
	/// Builds two prefabs: an end panel with quit and close buttons, and the request panel for T.
	/// The end panel is made first because it becomes the request panel's successObj.
	/// </summary>
	static GameObject Transfer<T>(string panelName, Func<T, UnityAction> send) where T : MonoBehaviour
	{
		var end = Obj("endPanel");
		end.AddComponent<OnButtonDestroy>();
		var endPanel = Fill(end.AddComponent<Requester_End>());
		Btn("quit", end, endPanel.OnClickQuit);
		Btn("closeEnd", end, end.GetComponent<OnButtonDestroy>().OnClick);
		Host.MakePrefab(end);

		var panel = Obj(panelName);
		var error = Obj("errorMes", panel, false);
		error.AddComponent<Text>();
		var requester = panel.AddComponent<T>();
		// errorMes and successObj are private fields of T. They are set by reflection before Fill,
		// so Fill keeps them. The errorMes object starts hidden.
		typeof(T).GetField("errorMes", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(requester, error);
		typeof(T).GetField("successObj", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(requester, end);
		Fill(requester);
		// send picks which method of the requester the send button calls.
		Btn("send", panel, send(requester));
		Btn("close", panel, panel.AddComponent<OnButtonDestroy>().OnClick);
		return Host.MakePrefab(panel);
	}

	static void Get(GameObject canvas)
	{
		var main = Obj("god", canvas).AddComponent<shark_get_main>();
		// spawnPoint and BaitPanel keep the lengths the component gives them. Point i sits at x =
		// -7.5 + 3i and y = -2 + i % 2, so points 0, 1 and 2 are at (-7.5, -2), (-4.5, -1) and
		// (-1.5, -2).
		for (int i = 0; i < main.spawnPoint.Length; i++) {
			main.spawnPoint[i] = Obj("spawnPoint" + i);
			main.spawnPoint[i].transform.position = new Vector3(-7.5f + 3 * i, -2 + i % 2, 0);
		}
		var row = Obj("baitRow", canvas);
		for (int i = 0; i < main.BaitPanel.Length; i++) {
			main.BaitPanel[i] = Obj("BaitPanel" + i, row, false);
			Fill(main.BaitPanel[i].AddComponent<AdsBait>());
		}
		var truck = Obj("Truck");
		// The truck stands at (15, -3, 1) and becomes the main component's sharkObj.
		truck.transform.position = new Vector3(15, -3, 1);
		main.sharkObj = truck;
		Fill(truck.AddComponent<Shark_get_sharkProc>());

		var bait = Obj("bait");
		bait.AddComponent<SpriteRenderer>();
		bait.AddComponent<BoxCollider2D>();
		bait.AddComponent<spawnobj>();
		// The bait template, with sprite, collider and spawnobj, is stored as spawnObject.
		main.spawnObject = Host.MakePrefab(bait);

		main.AddBaitPanel = Anim(Obj("AddBaitPanel", canvas), "changeTabletAnimIn", "changeTabletAnimOut");
		Btn("baitPanelOk", main.AddBaitPanel.gameObject, main.CloseAddBaitPanel);
		main.shatter = Shatter(canvas);
		main.eventSystem = Obj("EventSystem").AddComponent<EventSystem>();
		var ads = Obj("adsButton", canvas).AddComponent<AdsButton>();
		ads.button = Btn("playAds", ads.gameObject, main.PlayAds).gameObject;
		ads.moreImage = Obj("moreImage", ads.gameObject);
		var anim = ads.moreImage.AddComponent<AdsAnim>();
		Fill(anim);
		// Set after Fill, so these two shark textures replace anything Fill left in textures.
		typeof(AdsAnim).GetField("textures", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(anim, new Texture[] { (Texture2D)Resources.Load("Shark/shark000"), (Texture2D)Resources.Load("Shark/shark001") });
		Fill(ads);
		main.adsButton = ads;
		main.AdsDialog = Obj("AdsDialog", canvas, false);
		Btn("adsYes", main.AdsDialog, () => main.SelectDialog(true));
		Btn("adsNo", main.AdsDialog, () => main.SelectDialog(false));
		main.Fader = Obj("Fader", canvas, false).AddComponent<Fade>();
		main.LoopEffect = Obj("LoopEffect", canvas, false);
		var loop = main.LoopEffect.AddComponent<LoopEffect>();
		loop.LoopImage = new[] { Spr("Bait/esa040"), Spr("Bait/esa041") };
		Fill(loop);
		main.ClearMovieDialog = Obj("ClearMovieDialog", canvas, false);
		Btn("clearMovieTap", main.ClearMovieDialog, main.CloseAddBaitPanel);
		Fill(main.ClearMovieDialog.AddComponent<ClearMovieDialog>());
		main.FeverImage = Obj("FeverImage", canvas, false);
		main.FeverImage.AddComponent<FeverImage>();
		// Filled last, after every field set above, so only the still-unset fields get new
		// children.
		Fill(main);
		// The camera carries a OneShotSEPlayer with the get clip.
		Camera().AddComponent<OneShotSEPlayer>().clip = new AudioClip("get");
		Back(canvas, "backBt", "shark_main");
	}

	static void BaitRelease(GameObject canvas)
	{
		// The fader, the sound player with clip fanfare, the shatter, the loop image and the
		// clear-movie dialog are all set before the final Fill. Tapping the dialog calls
		// OnButtonOn.
		var release = Obj("god", canvas).AddComponent<Shark_BaitRelease>();
		release.fader = Obj("Fader", canvas).AddComponent<Fade>();
		release.sePlayer = Obj("sePlayer", canvas).AddComponent<AudioSource>();
		release.sePlayer.clip = new AudioClip("fanfare");
		release.shatter = Shatter(canvas);
		release.LoopImage = Obj("LoopImage", canvas, false);
		Fill(release.LoopImage.AddComponent<Effect_Anim>());
		release.ClearMovieDialog = Obj("ClearMovieDialog", canvas, false);
		Btn("clearMovieTap", release.ClearMovieDialog, release.OnButtonOn);
		Fill(release.ClearMovieDialog.AddComponent<ClearMovieDialog>());
		Fill(release);
	}

	static void ClearMovie(GameObject canvas)
	{
		// This screen has a fader, a shatter and a noise effect, but no back button.
		var movie = Obj("god", canvas).AddComponent<Shark_ClearMovie>();
		movie.fader = Obj("Fader", canvas).AddComponent<Fade>();
		movie.shatter = Shatter(canvas);
		Fill(Obj("noise", canvas).AddComponent<Effect_Anim2>());
	}

	static void Feeding(GameObject canvas)
	{
		Camera();
		var sharkObj = Obj("shark");
		// The shark is tagged Player and has a bite clip and a 2 by 1 box collider.
		sharkObj.tag = "Player";
		sharkObj.AddComponent<SpriteRenderer>();
		sharkObj.AddComponent<AudioSource>().clip = new AudioClip("bite");
		sharkObj.AddComponent<BoxCollider2D>().size = new Vector2(2, 1);
		var proc = sharkObj.AddComponent<shark_esa_sharkProc>();
		proc.eventSystem = Obj("EventSystem").AddComponent<EventSystem>();
		proc.stateTextBait = TextAnim<StateTextBait>(canvas, "stateTextBait");
		// Two empty elements, so Fill adds LensFlare children flares0 and flares1.
		proc.flares = new LensFlare[2];
		proc.sharemenu = Obj("sharemenu", canvas, false);
		Btn("shareOk", proc.sharemenu, proc.ClickShere_ok);
		Btn("shareNg", proc.sharemenu, proc.ClickShere_ng);
		Fill(proc);

		var main = Obj("GameControll", canvas).AddComponent<shark_esa_main>();
		main.sharkProc = proc;
		main.redPanel = Obj("redPanel", canvas).AddComponent<Image>();
		// Red with alpha 0, so the panel starts invisible.
		main.redPanel.color = new Color(1, 0, 0, 0);
		Fill(main);

		// The blood template is made before the bait so that the bait's bloodObj can point at it.
		var blood = Obj("blood");
		blood.AddComponent<SpriteRenderer>();
		Host.MakePrefab(blood);
		var bait = Obj("bait");
		bait.AddComponent<SpriteRenderer>();
		bait.AddComponent<BoxCollider2D>();
		var eaten = bait.AddComponent<Bait>();
		eaten.bloodObj = blood;
		Fill(eaten);
		Host.MakePrefab(bait);

		// Visits every EsaID below max and makes a button only for released baits; at a new game
		// these are esa000 to esa009.
		for (var id = CommonParameter.EsaID.esa000; id < CommonParameter.EsaID.max; id++) {
			if (!CommonParameter.Instance.GetIsBaitRelease(id)) continue;
			var button = Btn(id.ToString(), canvas, null);
			var feed = button.gameObject.AddComponent<BaitButton>();
			button.onClick.AddListener(feed.OnClick);
			feed.gameController = main;
			feed.baitID = id;
			feed.baitSprite = Spr(CommonParameter.GetBaitData(id).Pass);
			// instanceObj is the bait object passed to Host.MakePrefab above.
			feed.instanceObj = bait;
			Fill(feed);
		}
		Back(canvas, "backBt", "shark_main");
	}

	static void Zukan(GameObject canvas)
	{
		Fill(Obj("zukan", canvas).AddComponent<Shark_Zukan_Main>());
		Obj("SceneChange", canvas).AddComponent<ChangeScene>();
		// Runs from shark000 through shark014 inclusive: fifteen entries.
		for (var view = CommonParameter.SharkViewID.shark000; view <= CommonParameter.SharkViewID.shark014; view++) {
			var entry = Obj(view.ToString(), canvas);
			var contents = entry.AddComponent<Shark_Zukan_Contents>();
			entry.AddComponent<Image>();
			entry.AddComponent<Button>().onClick.AddListener(contents.OnClick);
			contents.sharkView = view;
			// The off image loads Pass + "_off", for example Shark/shark002_off, and the off name
			// uses the same sprite.
			contents.shark_Image_off = Spr(CommonParameter.GetSharkTypeData(view).Pass + "_off");
			contents.shark_name_off = contents.shark_Image_off;
			Fill(contents);
			// shark_Image exists only after Fill, so its sprite is set afterwards.
			contents.shark_Image.sprite = Spr(CommonParameter.GetSharkTypeData(view).Pass);
		}
		Back(canvas, "backBt", "shark_main");
	}

	static void ZukanDetails(GameObject canvas)
	{
		var details = Fill(Obj("details", canvas).AddComponent<Shark_Zukan_Details_Main>());
		// Fill creates the Bait_Image elements, and each is then hidden. This back button returns
		// to shark_zukan.
		foreach (var image in details.Bait_Image) image.gameObject.SetActive(false);
		Back(canvas, "backBt", "shark_zukan");
	}

	static void Info(GameObject canvas)
	{
		var infoObj = Obj("info", canvas);
		infoObj.AddComponent<Image>();
		var screen = infoObj.AddComponent<info>();
		screen.sharkSprite = SharkSprites();
		Fill(screen);
		gauges.Add(screen.hungryTimeImage);
		gauges.Add(screen.lifeTimeImage);
		Back(canvas, "backBt", "shark_main");
	}

	static void Items(GameObject canvas)
	{
		Back(canvas, "backBt", "shark_main");
		var items = Obj("items", canvas).AddComponent<use_item>();
		Fill(items);
		// The three item buttons are created by Fill, so their listeners must be added after it.
		items.anrakushi_Button.onClick.AddListener(items.OnClick_anrakushi);
		items.sokujikikan_Button.onClick.AddListener(items.OnClick_sokujikikan);
		items.jyumyoureset_Button.onClick.AddListener(items.OnClick_jyumyoureset);
		TextAnim<StateTextItem>(canvas, "stateTextItem");
	}

	static void Shop(GameObject canvas)
	{
		var shop = Fill(Obj("shop", canvas).AddComponent<shop>());
		// Each buy button passes a product name and the matching shop handler to Store.Purchase.
		Btn("buy_anrakushi", canvas, () => Store.Purchase("anrakushi", shop.shop_anrakushi));
		Btn("buy_sokujikikan", canvas, () => Store.Purchase("sokujikikan", shop.shop_sokujikikan));
		Btn("buy_jyumyoureset", canvas, () => Store.Purchase("jyumyoureset", shop.shop_jyumyoureset));
		// The two slot purchase buttons also carry a CheckSharkSlot, with slotNumber 1 and 2.
		Btn("buy_slot1", canvas, () => Store.Purchase("slot1", shop.shop_slot_1)).gameObject.AddComponent<CheckSharkSlot>().slotNumber = 1;
		Btn("buy_slot2", canvas, () => Store.Purchase("slot2", shop.shop_slot_2)).gameObject.AddComponent<CheckSharkSlot>().slotNumber = 2;
		var scroll = Obj("scroll", canvas);
		scroll.AddComponent<ScrollRect>();
		scroll.AddComponent<AdvanceMovement>();
		var pages = Obj("pages", canvas).AddComponent<ScrollButton>();
		// The pager is given the scroll object. Its L and R buttons come from Fill and are wired
		// to MoveL and MoveR after it.
		pages.scrollArea = scroll;
		pages.eventSystem = Obj("EventSystem").AddComponent<EventSystem>();
		Fill(pages);
		pages.Button_L.onClick.AddListener(pages.MoveL);
		pages.Button_R.onClick.AddListener(pages.MoveR);
		Back(canvas, "backBt", "shark_main");
	}
}
