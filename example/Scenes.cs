/*
 * Builds each scene at run time as a tree of plain GameObjects with colliders, texts and
 * renderers, then adds the game's components and fills their fields so they find one another
 * without saved scene files. Build picks the builder by name. Common adds the loading, music and
 * frame-rate objects every scene has. Run adds the runner, HUD and kill floor that Level and
 * Survival share. HUD objects stand around Hud, far above the play area, so the orthographic
 * "Camera" sees them while the main camera follows the runner. Prefabs come from Engine.Prefab,
 * and the helpers return the objects so callers can parent and wire them.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Builds the game's scenes in code from plain boxes carrying the game's own components, wired
/// as the scripts' fields need; scenes are not written as files. Public, so a test or a run can
/// build one scene and drive it.
/// </summary>
public static class Scenes
{
	/// <summary>
	/// The index of a name here is the level's number. Build turns a scene name back into it, the
	/// room hands the array to LevelsList, and LevelSelect gives the first three to the first city
	/// and the last two to the second.
	/// </summary>
	public static readonly string[] Levels = { "runner", "runner2", "runner3", "runner4", "runner5" };

	/// <summary>
	/// The store of the Android build.
	/// </summary>
	public static PlatformSettings.AndroidPlatforms androidPlatform = PlatformSettings.AndroidPlatforms.GooglePlay;

	/// <summary>
	/// Where the touch buttons stand, seen by the orthographic camera named "Camera".
	/// </summary>
	static readonly Vector3 Hud = new Vector3(0f, 1000f, 0f);

	/// <summary>
	/// "room", "levels" and "survival" have their own builders; every other name is treated as a
	/// level.
	/// </summary>
	public static void Build(string scene)
	{
		if (scene == "room")
		{
			Room();
		}
		else if (scene == "levels")
		{
			LevelSelect();
		}
		else if (scene == "survival")
		{
			Survival();
		}
		else
		{
			// IndexOf returns -1 for a name not in Levels, and Level's final else branch takes -1,
			// so an unknown name builds the fifth level's layout.
			Level(System.Array.IndexOf(Levels, scene));
		}
	}

	static GameObject Make(string name, Vector3 position, Transform parent = null)
	{
		GameObject go = new GameObject(name);
		// The parent is set first, and the position that follows is a world position, so children
		// are placed with absolute coordinates such as Hud plus an offset.
		go.transform.parent = parent;
		go.transform.position = position;
		return go;
	}

	/// <summary>
	/// Size is the collider's size, centred on the object; trigger makes it a trigger volume
	/// instead of a solid one.
	/// </summary>
	static GameObject Box(string name, Vector3 position, Vector3 size, string tag = "Untagged", bool trigger = false, Transform parent = null)
	{
		GameObject go = Make(name, position, parent);
		go.tag = tag;
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.size = size;
		box.isTrigger = trigger;
		return go;
	}

	static TextMesh Text(string name, Vector3 position, string text, Transform parent = null)
	{
		TextMesh mesh = Make(name, position, parent).AddComponent<TextMesh>();
		mesh.text = text;
		return mesh;
	}

	static GUIText GuiText(string name, string text, bool enabled = true)
	{
		// Every GUIText sits at Hud; passing enabled false keeps it hidden, and Program.Status
		// lists only enabled GUITexts.
		GUIText gui = Make(name, Hud).AddComponent<GUIText>();
		gui.text = text;
		gui.enabled = enabled;
		return gui;
	}

	/// <summary>
	/// A touch button on the HUD, labelled with its name.
	/// </summary>
	static GameObject Button(string name, float x, float y, Transform parent = null)
	{
		// x and y are offsets from Hud. The 1.8 by 0.6 collider gives a ray from the HUD camera
		// something to hit, and the TextMesh label is what Program.Status prints for the button.
		GameObject go = Box(name, Hud + new Vector3(x, y, 0f), new Vector3(1.8f, 0.6f, 0.2f), "Untagged", false, parent);
		go.AddComponent<TextMesh>().text = name;
		return go;
	}

	/// <summary>
	/// The touch-UI button: a tap on it sends the message to the target.
	/// </summary>
	static GameObject Button(string name, float x, float y, GameObject target, string message, Transform parent = null)
	{
		GameObject go = Button(name, x, y, parent);
		// Tapping the collider sends functionName to target, so the target must have a method of
		// that name.
		UIButtonMessage button = go.AddComponent<UIButtonMessage>();
		button.target = target;
		button.functionName = message;
		return go;
	}

	/// <summary>
	/// Drawn without text: its material is named after it.
	/// </summary>
	static GameObject Shown(string name, Vector3 position, bool visible, Transform parent = null)
	{
		GameObject go = Make(name, position, parent);
		MeshRenderer renderer = go.AddComponent<MeshRenderer>();
		// A disabled renderer keeps the object out of Program.Status, which lists only enabled
		// renderers by material name.
		renderer.enabled = visible;
		renderer.material.name = name;
		return go;
	}

	/// <summary>
	/// A flat board facing the camera, drawn with the material.
	/// </summary>
	static GameObject Board(string name, Vector3 position, float width, float height, Material material, Transform parent)
	{
		GameObject go = Make(name, position, parent);
		Mesh mesh = new Mesh();
		// The quad is centred on position. For width 3 and height 0.2, the corners are at x ±1.5
		// and y ±0.1.
		float x = width / 2f, y = height / 2f;
		mesh.vertices = new Vector3[] { new Vector3(-x, -y, 0f), new Vector3(x, -y, 0f), new Vector3(x, y, 0f), new Vector3(-x, y, 0f) };
		// All normals point to -z, and the triangles 0,2,1 and 0,3,2 run clockwise as seen from
		// -z, the side the cameras stand on.
		mesh.normals = new Vector3[] { -Vector3.forward, -Vector3.forward, -Vector3.forward, -Vector3.forward };
		mesh.uv = new Vector2[] { new Vector2(0f, 0f), new Vector2(1f, 0f), new Vector2(1f, 1f), new Vector2(0f, 1f) };
		mesh.SetTriangles(new int[] { 0, 2, 1, 0, 3, 2 }, 0);
		go.AddComponent<MeshFilter>().sharedMesh = mesh;
		// Set through sharedMaterials so the one Material object is shared by every board that
		// gets it; Program.Status reads the first entry's name.
		go.AddComponent<MeshRenderer>().sharedMaterials = new Material[] { material };
		return go;
	}

	static AudioClip Clip(string name)
	{
		// The clip holds only a name, which is what Program prints when it is played.
		AudioClip clip = new AudioClip();
		clip.name = name;
		return clip;
	}

	static Material Art(string name)
	{
		Material material = new Material();
		material.name = name;
		return material;
	}

	/// <summary>
	/// A particle effect kept out of the scene, that removes itself after its copies have played.
	/// </summary>
	static GameObject Effect(string name)
	{
		// Parts added here go on the prefab; copies made from it at play time get a ParticleSystem
		// and AutodestructParticleSystem too.
		GameObject prefab = Engine.Prefab(name);
		prefab.AddComponent<ParticleSystem>();
		prefab.AddComponent<AutodestructParticleSystem>();
		return prefab;
	}

	static void Common(string music)
	{
		LoadingController loading = Make("LoadingController", Vector3.zero).AddComponent<LoadingController>();
		// Both the loading text and its overlay start disabled, so nothing of the loader shows
		// until a load is under way.
		loading.loadingText = GuiText("Loading text", "Loading...", false);
		loading.loadingTexture = Make("Loading overlay", Hud).AddComponent<GUITexture>();
		loading.loadingTexture.enabled = false;
		ChainMusic chain = Make("Music player", Vector3.zero).AddComponent<ChainMusic>();
		// The clip's name is all that tells one scene's music from another's in the output.
		chain.musicForThisScene = Clip(music);
		chain.startImmediately = true;
		Make("Framerate", Vector3.zero).AddComponent<FramerateTarget>();
	}

	static Camera HudCamera()
	{
		// Ten units on the -z side of Hud, looking at the HUD objects, which all stand at z
		// offsets of -1 to 0.5 from it.
		Camera hud = Make("Camera", Hud + new Vector3(0f, 0f, -10f)).AddComponent<Camera>();
		hud.orthographic = true;
		return hud;
	}

	static Camera MainCamera(Vector3 position)
	{
		GameObject go = Make("Main Camera", position);
		// Tagged so lookups for the main camera find this one rather than the HUD camera.
		go.tag = "MainCamera";
		return go.AddComponent<Camera>();
	}

	static void Room()
	{
		Common("room music");
		HudCamera();
		MainCamera(new Vector3(0f, 4f, -14f));
		// Copies the store that Program.Store may set before the first scene is built; later rooms
		// read the same static field.
		Make("PlatformSettings", Vector3.zero).AddComponent<PlatformSettings>().androidPlatform = androidPlatform;
		Make("LevelsList", Vector3.zero).AddComponent<LevelsList>().stringLevelList = Levels;
		Make("LanguageManager", Vector3.zero).AddComponent<LanguageManager>();
		// Sixty wide and one high with its top at y 0, so it spans x -30 to 30.
		Box("Floor", new Vector3(0f, -0.5f, 0f), new Vector3(60f, 1f, 12f), "Floor");

		// Centred at y 1 with height 2, it stands on the floor's top at y 0; it is a trigger, so
		// it does not collide as a solid.
		GameObject hero = Box("Hero", new Vector3(0f, 1f, 0f), new Vector3(1f, 2f, 1f), "Player", true);
		AdventureController adventure = Make("AdventureController", Vector3.zero).AddComponent<AdventureController>();
		adventure.hero = hero;
		// The target starts where the hero stands.
		adventure.target = Make("Hero target", hero.transform.position);
		DialogController dialog = Make("Dialog", Hud).AddComponent<DialogController>();
		dialog.adventureController = adventure;
		dialog.dialogName = GuiText("Dialog name", string.Empty);
		dialog.dialogText = GuiText("Dialog text", string.Empty);
		TalkableCharacter mechanic = Box("Mechanic", new Vector3(6f, 1f, 3f), new Vector3(1f, 2f, 1f)).AddComponent<TalkableCharacter>();
		mechanic.charName = "Mechanic";
		mechanic.dialogs = new string[] { "Run, jump and bring back the aluminium.", "Five missions done already? Keep going.", "You are the best runner in town." };
		mechanic.adventureController = adventure;
		mechanic.dialogController = dialog;

		// The workshop trigger spans x -14 to -10 and the hall trigger x -9 to 20, so the two do
		// not overlap; each carries its own camera position.
		AreaSwitchers workshop = Box("Workshop area", new Vector3(-12f, 1f, 0f), new Vector3(4f, 4f, 12f), "Untagged", true).AddComponent<AreaSwitchers>();
		workshop.cameraPosition = Make("Workshop view", new Vector3(-12f, 4f, -14f));
		workshop.areaObjects = Text("Workshop lamp", new Vector3(-12f, 3f, 5f), "Workshop").gameObject;
		// The workshop's objects start inactive; only the area switcher is wired to them.
		workshop.areaObjects.SetActive(false);
		AreaSwitchers hall = Box("Hall area", new Vector3(5.5f, 1f, 0f), new Vector3(29f, 4f, 12f), "Untagged", true).AddComponent<AreaSwitchers>();
		hall.cameraPosition = Make("Hall view", new Vector3(0f, 4f, -14f));
		Box("Workbench", new Vector3(-12f, 0.5f, 4f), new Vector3(2f, 1f, 1f));
		// The door's trigger spans x 15 to 17, inside the hall area; entering it names "survival"
		// as the scene to load.
		Box("Survival door", new Vector3(16f, 1f, 0f), new Vector3(2f, 4f, 12f), "Untagged", true).AddComponent<InteractionObject>().sceneToGoName = "survival";
		Box("Survival sign", new Vector3(17f, 2f, 5f), new Vector3(1f, 1f, 1f)).AddComponent<TextMesh>().text = "Survival";
		Box("Level list", new Vector3(-4f, 2f, 5f), new Vector3(2f, 1f, 1f)).AddComponent<LoadLevelButton>();

		EnableFromPrefs hat = Shown("Hat trophy", new Vector3(-2f, 3f, 6f), false).AddComponent<EnableFromPrefs>();
		hat.eggType = EasterEgg.EasterEggType.Pig;
		// The same pref name the Hat egg in the first level is given, which ties this trophy to
		// that pickup.
		hat.prefName = "egg hat";
		EnableFromPrefs clock = Shown("Clock trophy", new Vector3(-1f, 3f, 6f), false).AddComponent<EnableFromPrefs>();
		clock.eggType = EasterEgg.EasterEggType.Clock;
		clock.prefName = "egg clock";
		// Batched before the scene was saved, as the editor did.
		GameObject shelf = Shown("Trophy shelf", new Vector3(-1.5f, 2.5f, 6f), true);
		// The three boards must already be children of the shelf, and the shelf must have its
		// MeshFilter, before MergeAndEngage runs; two boards share the wood material, one uses
		// brass.
		shelf.AddComponent<MeshFilter>();
		Material wood = Art("shelf wood");
		Board("Shelf board", new Vector3(-1.5f, 2.4f, 6.2f), 3f, 0.2f, wood, shelf.transform);
		Board("Shelf back", new Vector3(-1.5f, 3f, 6.5f), 3f, 1f, wood, shelf.transform);
		Board("Shelf plate", new Vector3(-1.5f, 2.2f, 6f), 1f, 0.2f, Art("shelf brass"), shelf.transform);
		shelf.AddComponent<DevtimeBatcher>().MergeAndEngage();
		Make("Gear", new Vector3(4f, 5f, 6f)).AddComponent<RotateGear>();
		Make("Heap", Vector3.zero).AddComponent<HeapExpander>();

		SheetWidget title = Make("Title", Hud + new Vector3(0f, 3.5f, 0f)).AddComponent<SheetWidget>();
		title.pairings = new List<SheetWidget.Pairing>();
		// One pairing per language, seven in all, each with its own material named "title " plus
		// the language.
		foreach (SystemLanguage language in new SystemLanguage[] { SystemLanguage.English, SystemLanguage.German, SystemLanguage.French, SystemLanguage.Polish, SystemLanguage.Japanese, SystemLanguage.Korean, SystemLanguage.Spanish })
		{
			SheetWidget.Pairing pairing = new SheetWidget.Pairing();
			pairing.language = language;
			pairing.material = Art("title " + language);
			title.pairings.Add(pairing);
		}
		title.gameObject.AddComponent<RotateGUI>();

		GameObject musicButton = Button("Music", -7f, -4f);
		MusicButton music = musicButton.AddComponent<MusicButton>();
		music.button = musicButton.AddComponent<SheetWidget>();
		// A single pairing with one material; indexOn and indexOff are the two indexes MusicButton
		// gets for its states.
		music.button.pairings = new List<SheetWidget.Pairing> { new SheetWidget.Pairing() };
		music.button.pairings[0].material = Art("music buttons");
		music.indexOn = 0;
		music.indexOff = 1;
		RateButton rate = Button("Rate", -5f, -4f).AddComponent<RateButton>();
		rate.iTunes = "itms-apps://itunes.apple.com/app/id000000000";
		rate.GooglePlay = "market://details?id=com.example.runner";
		rate.Amazon = "amzn://apps/android?p=com.example.runner";

		// The Language button sends ToggleLanguagesList to this selector, and each language button
		// sends its switch message to it too.
		LanguageSelector selector = Make("Language selector", Hud).AddComponent<LanguageSelector>();
		Button("Language", -3f, -4f, selector.gameObject, "ToggleLanguagesList");
		selector.languagesContainer = Make("Languages", Hud);
		string[] names = { "English", "Deutsch", "Francais", "Polski", "Japanese", "Korean", "Espanol" };
		string[] messages = { "SwitchToEng", "SwitchToGer", "SwitchToFr", "SwitchToPl", "SwitchToJp", "SwitchToKor", "SwitchToEs" };
		// names[i] pairs with messages[i], so both arrays must keep the same length and order.
		// Buttons stack 0.7 apart from y -3; i = 2 puts Francais at -1.6.
		for (int i = 0; i < names.Length; i++)
		{
			Button(names[i], -3f, -3f + 0.7f * i, selector.gameObject, messages[i], selector.languagesContainer.transform);
		}

		MogaButtonsLayout layout = Make("Gamepad help", Hud).AddComponent<MogaButtonsLayout>();
		// The three layout texts stand at Hud as children of the layout object, and the Gamepad
		// button sends OnActivate to that object.
		layout.layoutBG = Text("Gamepad background", Hud, "Gamepad", layout.transform).gameObject;
		layout.layoutPro = Text("Gamepad pro", Hud, "A play, B back, L1 R1 city", layout.transform).gameObject;
		layout.layoutPocket = Text("Gamepad pocket", Hud, "stick moves, A selects", layout.transform).gameObject;
		Button("Gamepad", -1f, -4f, layout.gameObject, "OnActivate");
		Text("Gamepad connected", Hud + new Vector3(-1f, -4.6f, 0f), "Pad on").gameObject.AddComponent<HideIfNotMoga>();

		SwarmMenu swarm = Make("Swarm", Hud).AddComponent<SwarmMenu>();
		swarm.gameObject.AddComponent<DisableInAmazon>();
		// The question and the yes and no buttons live under container, while the leaderboard icon
		// hangs from the menu itself, so hiding the container leaves the icon in place.
		swarm.container = Make("Swarm prompt", Hud, swarm.transform);
		Text("Swarm question", Hud + new Vector3(4f, 0f, 0f), "Join the leaderboards?", swarm.container.transform);
		Button("Swarm yes", 3f, -1f, swarm.gameObject, "EnableSwarm", swarm.container.transform);
		Button("Swarm no", 5f, -1f, swarm.gameObject, "DisableSwarm", swarm.container.transform);
		swarm.swarmIcon = Button("Leaderboards", 7f, -4f, swarm.gameObject, "EnableSwarmWindow", swarm.transform);
	}

	static void LevelSelect()
	{
		Common("room music");
		Camera hud = HudCamera();
		LevelsController levels = Make("LevelsController", Hud).AddComponent<LevelsController>();
		// The level screen and its back button are handed the HUD camera, the one that sees the
		// holders.
		levels.orthoCamera = hud;
		levels.levelsList = Make("Levels list", Hud);
		levels.levelsList.AddComponent<Animation>();
		levels.levelInfo = Make("Level info", Hud);
		levels.levelInfo.AddComponent<Animation>();
		Transform info = levels.levelInfo.transform;
		levels.levelName = Text("Level name", Hud + new Vector3(4f, 3f, 0f), string.Empty, info);
		levels.levelDesc = Text("Level description", Hud + new Vector3(4f, 2.4f, 0f), string.Empty, info);
		levels.star1 = Text("Star 1", Hud + new Vector3(3f, 1.6f, 0f), "*", info).gameObject;
		levels.star2 = Text("Star 2", Hud + new Vector3(4f, 1.6f, 0f), "*", info).gameObject;
		levels.star3 = Text("Star 3", Hud + new Vector3(5f, 1.6f, 0f), "*", info).gameObject;
		// The three stars and the three medals start hidden.
		levels.star1.SetActive(false);
		levels.star2.SetActive(false);
		levels.star3.SetActive(false);
		levels.medal0 = Shown("Medal none", Hud + new Vector3(3f, 0.8f, 0f), false, info);
		levels.medal1 = Shown("Medal silver", Hud + new Vector3(4f, 0.8f, 0f), false, info);
		levels.medal2 = Shown("Medal gold", Hud + new Vector3(5f, 0.8f, 0f), false, info);
		levels.backToMissions = Button("Back to missions", 3f, -1f, info);
		levels.playMission = Button("Play mission", 5.5f, -1f, info);
		levels.toHideItems = Make("Level list items", Hud);
		levels.backButton = Button("Back", -7f, -4f, levels.toHideItems.transform);
		levels.backButton.AddComponent<BackToRoomButton>().orthoCamera = hud;
		levels.nextCity = Button("Next city", 1f, -4f);
		levels.previousCity = Button("Previous city", -5f, -4f);
		levels.removeAdsButton = Button("Remove ads", 7f, -4f, levels.gameObject, "OnRemoveAds");
		Button("Buy episode", 7f, 4f, levels.gameObject, "OnBuyEpisode");
		Button("Logo", -7f, 4f, levels.gameObject, "OnDebugTap");
		// Each of these arrays has one entry per level in Levels order. cityLevelsKeys puts the
		// first three levels in city1 and the last two in city2, the same split the loop below
		// uses.
		levels.aluminiumLevelList = new int[] { 0, 3, 6, 9, 12 };
		levels.timeLevelList = new float[] { 6f, 8f, 8f, 8f, 8f };
		levels.cityLevelsKeys = new string[] { "city1", "city1", "city1", "city2", "city2" };
		levels.cityKeys = new string[] { "city1", "city2" };
		levels.cityMeshes = new GameObject[] { Text("City 1", Hud + new Vector3(-3f, 3.5f, 0f), "Old town").gameObject, Text("City 2", Hud + new Vector3(-3f, 3.5f, 0.5f), "Harbour").gameObject };
		levels.cityLevels = new GameObject[] { Make("City 1 levels", Hud), Make("City 2 levels", Hud) };
		for (int i = 0; i < Levels.Length; i++)
		{
			// Levels 3 and 4 restart at column 0 in the second city, so level 4 stands at x -6 + 2
			// × 1 = -4 from Hud.
			int column = i < 3 ? i : i - 3;
			Transform city = levels.cityLevels[i < 3 ? 0 : 1].transform;
			Vector3 place = Hud + new Vector3(-6f + 2f * column, 2f, 0f);
			// The box collider is what a tap ray from the HUD camera hits to pick the level.
			LevelHolder holder = Box("Mission " + (i + 1), place, new Vector3(1.5f, 1.2f, 0.2f), "Untagged", false, city).AddComponent<LevelHolder>();
			holder.levelName = "Mission " + (i + 1);
			holder.levelScene = Levels[i];
			holder.currLev = i;
			holder.orthoCamera = hud;
			Transform t = holder.transform;
			holder.levelNumber = Text("Number " + (i + 1), place, (i + 1).ToString(), t).gameObject;
			holder.lockObject = Text("Lock " + (i + 1), place + new Vector3(0f, 0.3f, 0f), "locked", t).gameObject;
			holder.levelLocked = Make("Locked look " + (i + 1), place, t);
			holder.levelOpen = Make("Open look " + (i + 1), place, t);
			holder.star1 = Make("Level star 1", place, t);
			holder.star2 = Make("Level star 2", place, t);
			holder.star3 = Make("Level star 3", place, t);
			holder.medal0 = Shown("Level medal none " + (i + 1), place, false, t);
			holder.medal1 = Shown("Level medal silver " + (i + 1), place, false, t);
			holder.medal2 = Shown("Level medal gold " + (i + 1), place, false, t);
			holder.aluminiumLockedText = Text("Missing aluminium " + (i + 1), place + new Vector3(0f, -0.5f, 0f), string.Empty, t);
		}
		// Starts on the first holder's spot, one unit nearer the camera; marginX 2 matches the
		// two-unit column step above.
		GameObject grid = Make("Gamepad grid", Hud + new Vector3(-6f, 2f, -1f));
		MogaLevelSelector cursor = Make("Gamepad cursor", grid.transform.position, grid.transform).AddComponent<MogaLevelSelector>();
		cursor.mogaSelector = cursor.gameObject;
		cursor.marginX = 2f;
		cursor.marginY = 1.5f;
	}

	static GameObject Runner(Vector3 spawn, bool survival)
	{
		// The spawn point is its own object, so it stays put while the runner moves.
		GameObject spawnPoint = Make("Spawn point", spawn);
		GameObject runner = Make("Runner", spawn);
		runner.tag = "Player";
		CapsuleCollider capsule = runner.AddComponent<CapsuleCollider>();
		capsule.radius = 0.3f;
		// With spawn y 0.9 and half the height about 0.834, the capsule's bottom starts about
		// 0.066 above the floor top at y 0.
		capsule.height = 1.668564f;
		runner.AddComponent<Rigidbody>();
		RunnerController rc = runner.AddComponent<RunnerController>();
		rc.trailRenderer = runner.AddComponent<TrailRenderer>();
		rc.animatedObject = Make("Body", spawn, runner.transform);
		rc.animatedObject.AddComponent<Animation>();
		rc.dustParticle = Make("Dust", spawn, runner.transform).AddComponent<ParticleSystem>();
		rc.fireParticle = Make("Fire", spawn, runner.transform).AddComponent<ParticleSystem>();
		rc.spawnPoint = spawnPoint;
		rc.isSurvival = survival;
		rc.landSound = Clip("land");
		rc.boneCrush = Clip("bone crush");
		rc.jumpSound = Clip("jump");
		rc.flySound = Clip("fly");
		rc.bounceSound = Clip("bounce");
		rc.swishSound = Clip("swish");
		rc.stepSound = Clip("step");
		rc.stepSound2 = Clip("wall step");
		rc.slideSound = Clip("slide");
		rc.rollSound = Clip("roll");
		rc.doubleJumpSound = Clip("double jump");
		rc.slidingSound = Clip("sliding");
		rc.landParticle = Effect("Land dust");
		rc.jetpackParticle = Effect("Jetpack");
		rc.boostLeftParticle = Effect("Boost left");
		rc.boostRightParticle = Effect("Boost right");
		rc.diveParticle = Effect("Dive");

		// The ragdoll prefab and its child body are both tagged Ragdoll; the runner only keeps a
		// reference, to copy it later.
		GameObject ragdoll = Engine.Prefab("Ragdoll");
		ragdoll.tag = "Ragdoll";
		GameObject body = Box("Body", Vector3.zero, new Vector3(0.6f, 1.2f, 0.6f), "Ragdoll", false, ragdoll.transform);
		body.AddComponent<Rigidbody>();
		body.AddComponent<RagdollEffects>().boneCrush = Clip("ragdoll hit");
		rc.ragdollPrefab = ragdoll;
		GameObject flight = Engine.Prefab("Fly away");
		Make("Flyer", Vector3.zero, flight.transform).AddComponent<Animation>();
		rc.endLevelAnimationPrefab = flight;

		// The main camera starts 20 units back and 2 up from the spawn and follows the runner's
		// transform.
		Camera main = MainCamera(spawn + new Vector3(0f, 2f, -20f));
		main.gameObject.AddComponent<SmoothFollowCamera2D>().target = runner.transform;
		return runner;
	}

	/// <summary>
	/// The run's controller, HUD and kill floor, shared by the levels and survival.
	/// </summary>
	static GameObject Run(Vector3 spawn, bool survival)
	{
		// The music clip's name tells survival from a level run.
		Common(survival ? "survival music" : "level music");
		HudCamera();
		Make("GameController", Vector3.zero).AddComponent<GameController>();
		GameObject runner = Runner(spawn, survival);
		// A trigger 100000 wide whose top is at y -24, far below every track, to catch a runner
		// that falls.
		Box("Kill floor", new Vector3(0f, -25f, 0f), new Vector3(100000f, 2f, 50f), "Untagged", true).AddComponent<FloorController>();

		GameGui gui = Make("GameGui", Hud).AddComponent<GameGui>();
		gui.timeCounterText = Text("Timer", Hud + new Vector3(-6f, 4.4f, 0f), string.Empty);
		gui.missionNumberText = Text("Mission number", Hud + new Vector3(-2f, 4.4f, 0f), string.Empty);
		gui.pauseButton = Button("Pause", 7f, 4.4f, gui.gameObject, "OnPause");
		gui.gbar1 = Text("Collected 1", Hud + new Vector3(2f, 4.4f, 0f), "bar").gameObject;
		gui.gbar2 = Text("Collected 2", Hud + new Vector3(3f, 4.4f, 0f), "bar").gameObject;
		gui.gbar3 = Text("Collected 3", Hud + new Vector3(4f, 4.4f, 0f), "bar").gameObject;
		// The bars that count collected aluminium start hidden.
		gui.gbar1.SetActive(false);
		gui.gbar2.SetActive(false);
		gui.gbar3.SetActive(false);
		// The end screen's result text, buttons, bars and medals are all children of this object.
		gui.gear = Make("End screen", Hud);
		Transform end = gui.gear.transform;
		gui.missionFailedText = Text("Result", Hud + new Vector3(0f, 2f, 0f), string.Empty, end);
		gui.restartText = Button("Restart", -3f, -2f, end);
		gui.exitText = Button("Exit", 0f, -2f, end);
		gui.nextMissionText = Button("Next mission", 3f, -2f, end);
		gui.timeSummaryText = Text("Time summary", Hud + new Vector3(0f, 0.5f, 0f), string.Empty, end);
		gui.bar1 = Text("Result bar 1", Hud + new Vector3(-1f, 1.2f, 0f), "bar", end).gameObject;
		gui.bar2 = Text("Result bar 2", Hud + new Vector3(0f, 1.2f, 0f), "bar", end).gameObject;
		gui.bar3 = Text("Result bar 3", Hud + new Vector3(1f, 1.2f, 0f), "bar", end).gameObject;
		gui.medal0 = Shown("Result medal none", Hud + new Vector3(-1f, 3f, 0f), false, end);
		gui.medal1 = Shown("Result medal silver", Hud + new Vector3(0f, 3f, 0f), false, end);
		gui.medal2 = Shown("Result medal gold", Hud + new Vector3(1f, 3f, 0f), false, end);
		gui.bar1.AddComponent<AluminiumGui>();
		gui.fastRestartButton = Button("Fast restart", -3f, -3f, gui.gameObject, "OnFastRestart");
		gui.pausedMenu = Make("Pause menu", Hud);
		gui.pausedResume = Button("Resume", 0f, 1f, gui.pausedMenu.transform);
		gui.pausedRestart = Button("Restart run", 0f, 0f, gui.pausedMenu.transform);
		gui.pausedExit = Button("Exit run", 0f, -1f, gui.pausedMenu.transform);
		gui.getReadyPrefab = Engine.Prefab("Get ready");
		// The prefab carries the Get ready text and AutodestructParticleSystem, so each copy
		// clears itself.
		Text("Get ready text", Hud, "Get ready!", gui.getReadyPrefab.transform);
		gui.getReadyPrefab.AddComponent<AutodestructParticleSystem>();
		return runner;
	}

	static GameObject Block(float fromX, float toX, float top, float height = 1f)
	{
		// The block spans fromX to toX with its top at top. Block(-10, 60, 0) has its centre at x
		// 25, y -0.5 and size 70 by 1 by 4.
		return Box("Block", new Vector3((fromX + toX) / 2f, top - height / 2f, 0f), new Vector3(toX - fromX, height, 4f), "Block");
	}

	static GameObject Trigger(string name, float x, float y, float width = 1f, float height = 1f)
	{
		// Two deep and centred at z 0, so it spans the track's depth of play.
		return Box(name, new Vector3(x, y, 0f), new Vector3(width, height, 2f), "Untagged", true);
	}

	static void Bar(float x, float y)
	{
		AluminiumBar bar = Trigger("Aluminium bar", x, y).AddComponent<AluminiumBar>();
		// The bar's tag is set on its object after the collider and component are added.
		bar.tag = "Aluminium bar";
		bar.particle = Effect("Bar sparkle");
		bar.pickupSound = Clip("pickup");
	}

	static void Checkpoint(float x, float y)
	{
		// Three units tall, so a runner crosses it whether on the ground or in a low jump.
		Checkpoint checkpoint = Trigger("Checkpoint", x, y, 1f, 3f).AddComponent<Checkpoint>();
		checkpoint.activatedParticles = checkpoint.gameObject.AddComponent<ParticleSystem>();
		checkpoint.effectParticles = Effect("Checkpoint flash");
		checkpoint.soundEffect = Clip("checkpoint");
	}

	static void Finish(float x, float y)
	{
		GameObject finish = Trigger("Finish", x, y, 2f, 4f);
		finish.AddComponent<Animation>();
		finish.AddComponent<BorisLevelEnd>().fininshSound = Clip("finish");
	}

	static T Hazard<T>(string name, float x, float y, float width = 1f, float height = 1f) where T : Component
	{
		// Any level component can be placed as a trigger box this way; callers set its fields on
		// the returned component.
		return Trigger(name, x, y, width, height).AddComponent<T>();
	}

	static Mine Mine(string name, float x, float y, bool homing, bool survivor)
	{
		Mine mine = Hazard<Mine>(name, x, y);
		mine.isHoming = homing;
		mine.isSurvivor = survivor;
		mine.explosion = Effect("Explosion");
		mine.explodeSound = Clip("explosion");
		return mine;
	}

	/// <summary>
	/// Each level is a short track: floor blocks, three bars, a checkpoint and the finish, with
	/// its own level objects on the way.
	/// </summary>
	static void Level(int index)
	{
		// Every level spawns at the same place; the level objects differ by index.
		Run(new Vector3(0f, 0.9f, 0f), false);
		Make("Ambient", Vector3.zero).AddComponent<EnvRenderColor>();
		Make("Patch unlock", Vector3.zero).AddComponent<UnlockLevelOnPatch>();
		// A one-unit-wide wall from y -1 to 20 just behind the spawn.
		Block(-11f, -10f, 20f, 21f);
		if (index == 0)
		{
			Block(-10f, 60f, 0f);
			GameObject balloon = Make("Balloon", new Vector3(0f, 3f, 0f));
			Balloon lift = balloon.AddComponent<Balloon>();
			lift.animatedObject = balloon;
			lift.spawnObject = balloon;
			balloon.AddComponent<Animation>();
			// Marked with DestroyOnRestart; the tracks' other objects are not.
			Text("Welcome sign", new Vector3(3f, 3f, 1f), "Run!").gameObject.AddComponent<DestroyOnRestart>();
			Bar(8f, 1f);
			Bar(16f, 1f);
			Bar(24f, 1f);
			Checkpoint(20f, 1.5f);
			EasterEgg hat = Hazard<EasterEgg>("Hat", 30f, 1f);
			hat.eggType = EasterEgg.EasterEggType.Hat;
			hat.prefName = "egg hat";
			hat.particle = Effect("Egg sparkle");
			hat.pickupSound = Clip("egg");
			Finish(45f, 2f);
		}
		else if (index == 1)
		{
			Block(-10f, 20f, 0f);
			TutorialEvent tutorial = Make("Jump tutorial", Vector3.zero).AddComponent<TutorialEvent>();
			tutorial.tutorial = Text("Tutorial", Hud + new Vector3(0f, 1f, 0f), "Swipe up to jump, tap to go on").gameObject;
			tutorial.tutorial.SetActive(false);
			// The trigger sits at x 5, ahead of the gap, and points to the hidden tutorial text
			// through its event.
			Hazard<TutorialRotator>("Tutorial trigger", 5f, 1f, 1f, 3f).tutorialEvent = tutorial;
			Bar(8f, 1f);
			Checkpoint(12f, 1.5f);
			Bar(23f, 3f);
			Block(26f, 60f, 0f);
			Bar(35f, 1f);
			Finish(45f, 2f);
		}
		else if (index == 2)
		{
			Block(-10f, 60f, 0f);
			SpringLuncher spring = Hazard<SpringLuncher>("Spring", 6f, 0.5f);
			spring.bounceSound = Clip("spring");
			Make("Spring coil", spring.transform.position, spring.transform).AddComponent<Animation>();
			Hazard<GripLadder>("Ladder", 20f, 13.5f, 8f, 2f);
			Hazard<MovingBelt>("Belt", 36f, 0.5f, 4f, 1f).direction = RunnerController.Directions.Right;
			Hazard<SlidingPipe>("Pipe", 33f, 4f, 0.5f, 8f);
			Hazard<WindZoneArea>("Wind", 38f, 3f, 3f, 6f);
			Hazard<WallWalkArea>("Wall walk", 42f, 3f, 2f, 6f);
			Bar(10f, 1f);
			Bar(26f, 1f);
			Bar(40f, 1f);
			Checkpoint(30f, 1.5f);
			Finish(50f, 2f);
		}
		else if (index == 3)
		{
			// The two blocks leave a gap from x 29 to 31 that the falling block fills.
			Block(-10f, 29f, 0f);
			Block(31f, 60f, 0f);
			DoorOpenable door = Make("Door", new Vector3(14f, 1.5f, 0f)).AddComponent<DoorOpenable>();
			Box("Door leaf", door.transform.position, new Vector3(0.5f, 3f, 4f), "Untagged", false, door.transform).AddComponent<Animation>();
			door.dustParticle = Effect("Door dust");
			DoorButton button = Hazard<DoorButton>("Door button", 8f, 0.5f);
			Make("Door button cap", button.transform.position, button.transform).AddComponent<Animation>();
			button.doorConnected = door;
			button.openSound = Clip("door");
			GameObject doors = Make("Weak door", new Vector3(20f, 1.5f, 0f));
			Box("Weak door frame", doors.transform.position, new Vector3(0.5f, 3f, 4f), "Untagged", false, doors.transform);
			DestroDoors weak = Hazard<DestroDoors>("Weak door trigger", 19f, 1.5f, 1f, 3f);
			// Moved under the weak door after it is made, so it goes with the door's transform.
			weak.transform.parent = doors.transform;
			weak.doorPart = Engine.Prefab("Door part");
			weak.doorPart.AddComponent<Rigidbody>();
			weak.doorPartParticle = Effect("Splinters");
			weak.destroySound = Clip("crash");
			GameObject drop = Box("Drop block", new Vector3(26f, 6f, 0f), new Vector3(1f, 1f, 1f), "Block");
			drop.AddComponent<Rigidbody>().isKinematic = true;
			DropBlock dropBlock = drop.AddComponent<DropBlock>();
			dropBlock.particle = Effect("Cracks");
			dropBlock.crackSound = Clip("crack");
			// Two wide and half high with its top at y 0, level with the ground; kinematic and
			// without gravity, it stays in place until its components change that.
			GameObject fall = Box("Falling block", new Vector3(30f, -0.25f, 0f), new Vector3(2f, 0.5f, 4f), "Block");
			Rigidbody fallBody = fall.AddComponent<Rigidbody>();
			fallBody.isKinematic = true;
			fallBody.useGravity = false;
			BoxCollider crumbleTrigger = fall.AddComponent<BoxCollider>();
			crumbleTrigger.isTrigger = true;
			// The trigger's centre sits at y 0.5 in the world, so it covers y 0 to 1 just above
			// the surface the runner stands on.
			crumbleTrigger.center = new Vector3(0f, 0.75f, 0f);
			crumbleTrigger.size = new Vector3(2f, 1f, 4f);
			GravityEnabler crumble = fall.AddComponent<GravityEnabler>();
			crumble.particle = Effect("Crumbs");
			crumble.crackSound = Clip("crumble");
			Steamer steam = Hazard<Steamer>("Steam vent", 36f, 1f, 1f, 2f);
			steam.system1 = steam.gameObject.AddComponent<ParticleSystem>();
			steam.system2 = Make("Steam 2", steam.transform.position, steam.transform).AddComponent<ParticleSystem>();
			steam.redlight = Make("Steam light", steam.transform.position + new Vector3(0f, 2f, 0f), steam.transform);
			steam.timeOffset = 1f;
			ElectricBall electric = Make("Electric ball", new Vector3(42f, 6f, 0f)).AddComponent<ElectricBall>();
			// The deadly spark is moved under the ball object, so it goes with the ball's
			// transform.
			electric.ballObject = Hazard<DeadlyObject>("Spark", 42f, 6f).gameObject;
			electric.ballObject.transform.parent = electric.transform;
			Hazard<DeadlyObject>("Spikes", 48f, 8f).soundEffect = Clip("zap");
			Bar(10f, 1f);
			Bar(24f, 1f);
			Bar(40f, 1f);
			Checkpoint(16f, 1.5f);
			Finish(52f, 2f);
		}
		else
		{
			// This branch also takes index -1 from an unknown name. A raised ledge with its top at
			// y 2 spans x 16 to 20.
			Block(-10f, 60f, 0f);
			Block(16f, 20f, 2f, 0.5f);
			Hazard<RotatorGrip>("Grip", 18f, 5f);
			Mine("Homing mine", 30f, 6f, true, false);
			Mine("Mine", 38f, 0.5f, false, false);
			Make("Pinwheel", new Vector3(10f, 6f, 1f)).AddComponent<RotatingObject>();
			Make("Moon", new Vector3(0f, 12f, 5f)).AddComponent<Orbiter>();
			// MovingTexture is given a MeshRenderer of its own on the same object.
			Make("Sign", new Vector3(4f, 3f, 1f)).AddComponent<MovingTexture>().gameObject.AddComponent<MeshRenderer>();
			Bar(8f, 1f);
			Bar(18f, 6f);
			Bar(34f, 1f);
			Checkpoint(24f, 1.5f);
			Finish(50f, 2f);
		}
	}

	/// <summary>
	/// The city builds itself ahead of the runner from parts; a few have a gap to fall through.
	/// </summary>
	static void Survival()
	{
		GameObject runner = Run(new Vector3(0f, 0.9f, 0f), true);
		GameObject[] parts = new GameObject[10];
		for (int i = 0; i < parts.Length; i++)
		{
			// Parts 3 and 7 get 24 units of ground and so leave a six-unit gap before their end at
			// 30; parts 1, 4 and 7 get the ledge. Part 7 has both, and its ledge at 18 to 26
			// reaches two units into its gap.
			parts[i] = CityPart("City part " + i, Engine.Prefab("City part " + i), i % 4 == 3 ? 24f : 30f, i % 3 == 1);
		}
		CityGenerator city = Make("City", Vector3.zero).AddComponent<CityGenerator>();
		city.cityParts = parts;
		// The first part is built in the scene at x -10, not as a prefab, with full ground from x
		// -10 to 20 and no ledge.
		city.currentCityPart = CityPart("City start", Make("City start", new Vector3(-10f, 0f, 0f)), 30f, false);
		city.hero = runner;
		city.aluminiumPrefab = Engine.Prefab("Survival bar");
		// The survival bar and the mine prefabs get trigger colliders before their components.
		city.aluminiumPrefab.AddComponent<BoxCollider>().isTrigger = true;
		AluminiumBarSurvival bar = city.aluminiumPrefab.AddComponent<AluminiumBarSurvival>();
		bar.particle = Effect("Bar sparkle");
		bar.pickupSound = Clip("pickup");
		city.minePrefab = Engine.Prefab("Survivor mine");
		city.minePrefab.AddComponent<BoxCollider>().isTrigger = true;
		Mine mine = city.minePrefab.AddComponent<Mine>();
		mine.isSurvivor = true;
		mine.explosion = Effect("Explosion");
		mine.explodeSound = Clip("explosion");
		// The score is a GUIText at Hud whose DistanceCounter reads the runner.
		Make("Score", Hud).AddComponent<GUIText>().gameObject.AddComponent<DistanceCounter>().hero = runner;
	}

	static GameObject CityPart(string name, GameObject root, float groundLength, bool ledge)
	{
		CityPart part = root.AddComponent<CityPart>();
		Vector3 origin = root.transform.position;
		part.startTransform = Make("Start", origin, root.transform).transform;
		// The end marker is always 30 along from the start, whatever groundLength is, so shorter
		// ground leaves a gap before the next part.
		part.endTransform = Make("End", origin + new Vector3(30f, 0f, 0f), root.transform).transform;
		// The ground starts at the part's origin and runs groundLength along x with its top at y
		// 0; the ledge spans 18 to 26 along with its top at y 1.
		Box("Ground", origin + new Vector3(groundLength / 2f, -0.5f, 0f), new Vector3(groundLength, 1f, 4f), "Block", false, root.transform);
		if (ledge)
		{
			Box("Ledge", origin + new Vector3(22f, 0.5f, 0f), new Vector3(8f, 1f, 4f), "Block", false, root.transform);
		}
		return root;
	}
}
