// Plays Unity's part for one scene, Chapter1 "Mission_10", through the stand-in player loop: it
// builds the objects the scripts look up, wires the fields an editor would hold (blank clips and
// art), wakes the scene and plays it as a player would. No game logic lives here.
using System;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Every scene object comes from here, and parenting under parent.transform is what makes the
	/// slash paths used with GameObject.Find resolve; a null parent leaves a root object.
	/// </summary>
	static GameObject Make(string name, GameObject parent)
	{
		var go = new GameObject(name);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		return go;
	}

	/// <summary>
	/// Art objects get a Renderer because scripts reach it through the renderer property, as
	/// LoadingScreen does when it shows or hides itself.
	/// </summary>
	static GameObject Art(string name, GameObject parent)
	{
		GameObject go = Make(name, parent);
		go.AddComponent<Renderer>();
		return go;
	}

	static tk2dTextMesh Text(string name, GameObject parent)
	{
		return Make(name, parent).AddComponent<tk2dTextMesh>();
	}

	/// <summary>
	/// Each call makes a new clip object, so MusicScript's check against its current clip sees
	/// gameNormal, gameChase and heartBeat as different clips.
	/// </summary>
	static AudioClip Clip(string name)
	{
		return new AudioClip(name, 2);
	}

	/// <summary>
	/// Main installs this as PlayerLoop.SceneLoader, so it runs when Mission_10 loads, and level is
	/// not read. Names and nesting must match the paths the scripts look up, such as the
	/// gearsPanel3 off light that ArmorSelectionScript finds in Awake.
	/// </summary>
	public static void BuildMission10(string level)
	{
		// HUD
		GameObject hud = Make("HUDCamera", null);
		GameObject topHud = Make("topHUD", hud);
		topHud.AddComponent<HudScript>();
		Art("lifeLine", topHud);
		Art("battLine", topHud);
		Art("lifePanelLineExt", Art("lifePanelLine", topHud));
		var timer = Make("gameTimer", topHud).AddComponent<HudGameTimer>();
		timer.timerText = Text("timerText", timer.gameObject);
		timer.timeLimitText = Text("timeLimitText", timer.gameObject);

		GameObject gearsPanel = Make("gearsPanel", hud);
		GameObject panel1 = Make("gearsPanel1", gearsPanel);
		panel1.transform.localPosition = new Vector3(4.95f, 0, 0);
		GameObject gun1Button = Make("buttons_Gun1", panel1);
		Text("gun1BulletsCount", gun1Button);
		GameObject gun2Button = Make("buttons_Gun2", panel1);
		Text("gun2BulletsCount", gun2Button);
		GameObject gun3Button = Make("buttons_Gun3", panel1);
		Text("gun3BulletsCount", gun3Button);
		Text("gun1bulletsCount", Make("buttons_Gun1_Bullet1", Make("gearsPanel2_B1", gearsPanel)));
		// This red light under gearsPanel3 is the one ArmorSelectionScript switches on when armour
		// goes off.
		Art("onoff_light_red", Make("gearsPanel3", gearsPanel));
		GameObject panel4 = Make("gearsPanel4", gearsPanel);
		panel4.transform.localPosition = new Vector3(4.95f, 0, 0);
		GameObject gear4OffLight = Art("onoff_light_red", panel4);
		GameObject gear1Button = Make("buttons_Gear1", panel4);
		// Both buttons get the same wiring: gear1 takes panel4's light and two new gear buttons,
		// while gun1 gets a new light on panel1 and the existing gun2 and gun3 buttons.
		foreach (GameObject button in new[] { gun1Button, gear1Button })
		{
			bool isGear = button == gear1Button;
			button.AddComponent<Collider>();
			button.AddComponent<tk2dUIItem>();
			var gears = button.AddComponent<GunGearsScript>();
			// The gear panel is the button's parent: panel1 for gun1 and panel4 for gear1.
			gears.gearPanel = button.transform.parent.gameObject;
			gears.offLight = isGear ? gear4OffLight : Art("onoff_light_red", panel1);
			gears.button2 = isGear ? Make("buttons_Gear2", panel4) : gun2Button;
			gears.button3 = isGear ? Make("buttons_Gear3", panel4) : gun3Button;
		}

		GameObject bombButton = Make("buttons_bomb", gearsPanel);
		bombButton.AddComponent<Collider>();
		bombButton.AddComponent<tk2dUIItem>();
		var bombs = bombButton.AddComponent<PlaceBombButtonScript>();
		bombs.numOfBombsText = Text("bombsCount", bombButton);
		bombs.bombPrefab = PlayerLoop.Prefab("C4Bomb").transform;

		GameObject pausePanel = Make("pausePanel", hud);
		GameObject pauseButton = Make("buttons_pause", hud);
		var pause = pauseButton.AddComponent<GamePausePlayButton>();
		pause.uiButtonItem = pauseButton.AddComponent<tk2dUIItem>();
		pause.topHud = topHud;
		pause.pausePanel = pausePanel;
		pause.gearsPanel = gearsPanel;
		Make("_GAME_STATE", null);
		// Hidden at build, and LoadingScreen enables the renderer only when Load or
		// LoadSelectedMission runs.
		Art("LoadingScreen", hud).AddComponent<LoadingScreen>().renderer.enabled = false;
		GameObject resultDialog = Art("RESULTDialog", hud);
		// Starts inactive, and MissionMonitor.missionCleared activates it once the player is
		// extracted.
		resultDialog.SetActive(false);

		// The mission's rules and music
		GameObject music = Make("GameMusic", null);
		music.AddComponent<AudioSource>();
		var musicScript = music.AddComponent<MusicScript>();
		musicScript.gameNormal = Clip("gameNormal");
		musicScript.gameChase = Clip("gameChase");
		musicScript.heartBeat = Clip("heartBeat");

		GameObject extraction = Make("ExtractionPoint", null);
		extraction.transform.position = new Vector3(40, 0, 25);
		extraction.AddComponent<Collider>();
		extraction.AddComponent<ExtractionPointScript>();

		GameObject rules = Make("MissionRules", null);
		// The rules share an object with MissionMonitor because the monitor sends
		// MsgUnlockNextStage to its own object.
		rules.AddComponent<Mission_10_Rules>();
		var monitor = rules.AddComponent<MissionMonitor>();
		monitor.extractionPoint = extraction;
		monitor.resultDialog = resultDialog;

		BuildPlayer();
	}

	static void BuildPlayer()
	{
		// ExtractionPointScript matches the name MainPlayer, MissionMonitor finds it, and
		// ArmorSelectionScript finds the texture child as name plus "/texture".
		GameObject player = Make("MainPlayer", null);
		player.tag = "Player";
		player.AddComponent<Collider>();
		player.AddComponent<NavMeshAgent>();
		player.AddComponent<Animation>();
		player.AddComponent<AudioSource>();
		Make("groundShadow", player);
		GameObject texture = Art("texture", player);
		var textures = texture.AddComponent<PlayerTexturesScript>();
		textures.gun1 = Art("gun1", player);
		textures.gun2 = Art("gun2", player);
		textures.gun3 = Art("gun3", player);
		textures.gun1Acc1 = Art("gun1Laser", textures.gun1);
		textures.gun1Acc2 = Art("gun1Supp", textures.gun1);
		textures.beltHolster = Art("beltHolster", texture);
		textures.pouch_BackPack = Art("pouch_BackPack", texture);
		textures.pouch_backBig = Art("pouch_backBig", texture);
		textures.pouch_back = Art("pouch_back", texture);
		textures.pouch_side = Art("pouch_side", texture);
		textures.pouch_frontR = Art("pouch_frontR", texture);
		textures.pouch_frontL = Art("pouch_frontL", texture);
		textures.pouch_Leg = Art("pouch_Leg", texture);
		textures.beret = Art("beret", texture);
		textures.helmet = Art("helmet", texture);
		textures.stealthHelmet = Art("stealthHelmet", texture);
		textures.redTexture = new Texture();

		player.AddComponent<RpgCharachterScript>();
		var life = player.AddComponent<LifeScript>();
		life.headCollider = Make("head", player).AddComponent<Collider>();
		life.bloodPuddlePrefab = PlayerLoop.Prefab("bloodPuddle");
		player.AddComponent<PlayerLifeGuageScript>();
		player.AddComponent<PlayerBatteryGuageScript>();

		var guns = player.AddComponent<GunSelectionScript>();
		guns.gun1Model = textures.gun1;
		guns.gun2Model = textures.gun2;
		guns.gun3Model = textures.gun3;
		guns.gun1LaserModel = textures.gun1Acc1;
		guns.gun1SuppModel = textures.gun1Acc2;
		// Only the gun1 model stays active at the start.
		foreach (GameObject model in new[] { textures.gun2, textures.gun3, textures.gun1Acc1, textures.gun1Acc2 })
		{
			model.SetActive(false);
		}

		var gear = player.AddComponent<SGearSelectionScript>();
		gear.lightEffect = Make("lightEffect", player);
		gear.dragonSkin = Make("dragonSkin", player);
		gear.electricEffect = Make("electricEffect", player);
		gear.electricEffect.AddComponent<ParticleSystem>();
		gear.positionMarkPrefab = PlayerLoop.Prefab("positionMark").AddComponent<ParticleSystem>();
		player.AddComponent<ArmorSelectionScript>().sphereArmor = Make("sphereArmor", player);

		var sounds = player.AddComponent<PlayerSFXScript>();
		sounds.gearChange = Clip("gearChange");
		sounds.footStep2 = Clip("footStep2");
		var senses = player.AddComponent<SoundSensingFlagsScript>();
		senses.footstepTagPrefab = PlayerLoop.Prefab("footstepTag");
		senses.hGun1TagPrefab = PlayerLoop.Prefab("hGun1Tag");
	}

	static void Show(string what)
	{
		// Each bar is read as the x scale of its object with two decimals, so a scale of 1 prints
		// 1.00 and 0.5 prints 0.50.
		Func<string, string> bar = path => GameObject.Find(path).transform.localScale.x.ToString("0.00");
		// Every path must exist, because each Find result is used without a null check.
		Console.WriteLine("{0,-36} timer {1}  life {2}  battery {3}  bombs {4}", what,
			GameObject.Find("/HUDCamera/topHUD/gameTimer/timerText").GetComponent<tk2dTextMesh>().text,
			bar("/HUDCamera/topHUD/lifeLine"), bar("/HUDCamera/topHUD/battLine"),
			GameObject.Find("/HUDCamera/gearsPanel/buttons_bomb/bombsCount").GetComponent<tk2dTextMesh>().text);
	}

	static void Main()
	{
		// The shop is not part of this code: a player with no bombs is given three.
		if (GameDataScript.getTotalBombs() == 0)
		{
			GameDataScript.addTotalBombs(3);
		}
		Console.WriteLine("Chapter1 Mission_10, TechPoints " + GameDataScript.getRemainingTechPoints());
		// Set before LoadLevel so that loading Mission_10 can build the scene through
		// BuildMission10.
		PlayerLoop.SceneLoader = BuildMission10;
		Application.LoadLevel("Mission_10");

		PlayerLoop.Run(3);
		Show("3 s in");

		// Only Release is called here, while the bomb button below is pressed, held across a Run
		// and then released.
		GameObject.Find("/HUDCamera/gearsPanel/gearsPanel4/buttons_Gear1").GetComponent<tk2dUIItem>().Release();
		PlayerLoop.Run(2);
		Show("gear 1 (silent run) on for 2 s");

		tk2dUIItem bombButton = GameObject.Find("/HUDCamera/gearsPanel/buttons_bomb").GetComponent<tk2dUIItem>();
		bombButton.Press();
		PlayerLoop.Run(3.1f);
		bombButton.Release();
		Show("bomb button held 3 s");
		// An instantiated copy of the C4Bomb prefab takes the name "C4Bomb(Clone)", so finding
		// that name shows that a bomb was placed.
		Console.WriteLine("bomb placed at the player's feet: " + (GameObject.Find("C4Bomb(Clone)") != null));

		GameObject player = GameObject.Find("MainPlayer");
		GameObject extraction = GameObject.Find("ExtractionPoint");
		// The player is moved onto the point and the trigger message is sent directly.
		// ExtractionPointScript accepts only a collider named MainPlayer, and the player's own
		// collider carries that name.
		player.transform.position = extraction.transform.position;
		extraction.SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
		// One frame lets MissionMonitor.Update see isExtracted and run missionCleared, and its
		// isMissionCleared flag limits that to one call.
		PlayerLoop.Frame();
		Show("in the extraction point");

		// GameObject.Find returns only active objects, so this prints whether missionCleared
		// turned the dialog on.
		Console.WriteLine("result dialog shown: " + (GameObject.Find("/HUDCamera/RESULTDialog") != null));
		// The stored time is Time.timeSinceLevelLoad at clearing, and a clear within the rules'
		// bonus limit also credits the TechPoints printed next.
		Console.WriteLine("best clear time: " + GameDataScript.getTimerString(GameDataScript.getMissionClearTime("Chapter1", "Mission_10")));
		Console.WriteLine("TechPoints: " + GameDataScript.getRemainingTechPoints());
		Console.WriteLine("bombs saved: " + GameDataScript.getTotalBombs());
		Console.WriteLine("Mission_11 unlocked: " + !GameDataScript.getLockedMission("Chapter1", "Mission_11"));
	}
}
