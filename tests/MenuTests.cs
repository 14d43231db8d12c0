/*
 * Drives the menu scenes: the mission list, the Next button with its exit effect, the Start and
 * Back buttons, and the character scene's sliding panels. Each test builds the objects at the
 * paths the scripts look up, then wakes them. Clicks go through Press and Release, which do
 * nothing when the button's collider is off. PlayerLoop.Run advances time so effects can finish
 * before the checks.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	static GameObject Child(GameObject parent, string name)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	/// <summary>
	/// The description text, the selection bubble and the list all sit at the paths the list script
	/// looks up. The panel is a prefab carrying every part missionPanelButton touches, and the list
	/// copies it into Content as panel-Chapter-Mission.
	/// </summary>
	static void BuildMissionList()
	{
		Add<tk2dTextMesh>("/Main Camera/HUDCamera/DesBackground/desText");
		Make("/Main Camera/HUDCamera/ScrollingList/ScrollableArea/Content/selectionBubble");
		GameObject panel = PlayerLoop.Prefab("missionPanel");
		panel.AddComponent<SpriteRenderer>();
		panel.AddComponent<Collider>();
		panel.AddComponent<AudioSource>();
		panel.AddComponent<tk2dUISoundItem>().upSound = new AudioClip("up", 0.2f);
		panel.AddComponent<tk2dUIItem>();
		missionPanelButton script = panel.AddComponent<missionPanelButton>();
		script.lockImage = Child(panel, "lock");
		script.circleImage = Child(panel, "Circle");
		script.checkImage = Child(panel, "check");
		script.checkImage.AddComponent<Renderer>();
		script.titleText = Child(panel, "title").AddComponent<tk2dTextMesh>();
		MissionSelectionsScript list = Add<MissionSelectionsScript>("/Main Camera/HUDCamera/ScrollingList");
		list.missionPanelPrefab = panel;
		list.scrollArea = Add<tk2dUIScrollableArea>("/Main Camera/HUDCamera/ScrollingList/ScrollableArea");
	}

	static GameObject Panel(string mission)
	{
		return GameObject.Find("/Main Camera/HUDCamera/ScrollingList/ScrollableArea/Content/panel-" + mission);
	}

	[Fact]
	public void MissionListShowsLocksTimesAndSelection()
	{
		// Mission_2 gets a cleared time of 75.5 and is unlocked. Training_1 is then selected so
		// that a click on a locked Chapter1 panel can be seen to change nothing.
		GameDataScript.selectedChapterString = "Chapter1";
		GameDataScript.selectedMissionString = "Mission_2";
		GameDataScript.setMissionClearTime(75.5f);
		GameDataScript.setUnlockMission("Chapter1", "Mission_2");
		GameDataScript.selectedMissionString = "Training_1";
		BuildMissionList();
		PlayerLoop.Wake();
		PlayerLoop.Frame();

		// Chapter1 lists 20 missions.
		Assert.Equal(20, Object.FindObjectsOfType<missionPanelButton>().Length);
		Assert.Equal(13.87f, GameObject.Find("ScrollableArea").GetComponent<tk2dUIScrollableArea>().ContentLength, 3);
		GameObject locked = Panel("Chapter1-Mission_3");
		// A locked panel has its collider off, so the click below is ignored by the button itself.
		// It is also grey and shows its lock.
		Assert.False(locked.collider.enabled);
		Assert.Equal(Color.gray, locked.renderer.material.color);
		Assert.True(locked.GetComponent<missionPanelButton>().lockImage.activeSelf);
		Click(locked);
		Assert.Equal("Training_1", GameDataScript.selectedMissionString);

		GameObject cleared = Panel("Chapter1-Mission_2");
		Assert.True(cleared.GetComponent<missionPanelButton>().checkImage.activeSelf);
		Assert.Equal("Mission 2", cleared.GetComponent<missionPanelButton>().titleText.text);
		Click(cleared);
		// 0.2 seconds gives the description time to update after the click. 75.5 seconds shows as
		// 01:15.5.
		PlayerLoop.Run(0.2f);
		Assert.Equal("Mission 2\nTime Completed: ( 01:15.5 )", GameObject.Find("desText").GetComponent<tk2dTextMesh>().text);
		Assert.Equal("Mission_2", GameDataScript.selectedMissionString);
		// The last selection is stored as the chapter and mission names joined with nothing
		// between them.
		Assert.Equal("Chapter1Mission_2", GameDataScript.getLastSelectedMission());
		// The selection bubble is moved under the chosen panel's Circle.
		Assert.NotNull(GameObject.Find("panel-Chapter1-Mission_2/Circle/selectionBubble"));
		Assert.Equal(new[] { "up" }, SoundsOf(cleared));
	}

	[Fact]
	public void TrainingListLeavesTheDefaultMissionOpenAndOtherChaptersEmpty()
	{
		// The remembered Training_3 is used in place of a current selection.
		GameDataScript.selectedChapterString = "Training";
		GameDataScript.setLastSelectedMission("Training", "Training_3");
		BuildMissionList();
		PlayerLoop.Wake();
		PlayerLoop.Frame();
		// Training_1 is open even with nothing saved, while Training_2 stays locked.
		Assert.True(Panel("Training-Training_1").collider.enabled);
		Assert.False(Panel("Training-Training_2").collider.enabled);
		Assert.Equal(Color.cyan, Panel("Training-Training_7").GetComponent<SpriteRenderer>().color);
		// The last selection starts selected, with its description shown at once.
		Assert.NotNull(GameObject.Find("panel-Training-Training_3/Circle/selectionBubble"));
		Assert.Equal("Training 3\nTime Completed: ( --:--.- )", GameObject.Find("desText").GetComponent<tk2dTextMesh>().text);

		// The scene is loaded again so that the Chapter2 list is built in an empty scene.
		Application.LoadLevel("MissionSelectScene");
		GameDataScript.selectedChapterString = "Chapter2";
		BuildMissionList();
		PlayerLoop.Wake();
		PlayerLoop.Frame();
		Assert.Empty(Object.FindObjectsOfType<missionPanelButton>());
	}

	/// <summary>
	/// Wires the effects' panels and the Next button. The description starts at "- No Mission
	/// Selected -", which Next treats as having no selection.
	/// </summary>
	static tk2dUIItem BuildNextButton()
	{
		MenuMusic();
		Add<Renderer>("/Main Camera/HUDCamera/LoadingScreen").gameObject.AddComponent<LoadingScreen>();
		MisionSelectEffects effects = Add<MisionSelectEffects>("/Main Camera/HUDCamera");
		effects.mainPanel = Make("/Main Camera/HUDCamera/mainPanel");
		effects.selectPanel = Make("/Main Camera/HUDCamera/selectPanel");
		effects.descriptionPanel = Make("/Main Camera/HUDCamera/descriptionPanel");
		effects.backButton = Make("/Main Camera/HUDCamera/BackButton");
		effects.circlePlane = Make("/Main Camera/HUDCamera/circlePlane");
		tk2dTextMesh description = Add<tk2dTextMesh>("/Main Camera/HUDCamera/desText");
		effects.descriptionText = description.gameObject;
		description.text = "- No Mission Selected -";
		tk2dUIItem next = Button("/Main Camera/HUDCamera/NextButton");
		effects.nextButton = next.gameObject;
		next.gameObject.AddComponent<MissionNextButton>().descriptionsText = description;
		return next;
	}

	[Fact]
	public void NextIsOffWithoutASelectionAndStartsTrainingAtOnce()
	{
		tk2dUIItem next = BuildNextButton();
		GameDataScript.selectedChapterString = "Training";
		GameDataScript.selectedMissionString = "Training_2";
		PlayerLoop.Wake();
		// 2.5 seconds lets the scene's opening settle before the button's colour is checked.
		PlayerLoop.Run(2.5f);
		Assert.Equal(Color.gray, next.renderer.material.color);
		Click(next);
		// With no selection, a click loads nothing, so the level name stays empty.
		Assert.Equal("", Application.loadedLevelName);

		// Giving the description a mission's text, then a frame, is what lets Next act.
		GameObject.Find("desText").GetComponent<tk2dTextMesh>().text = "Training 2";
		PlayerLoop.Frame();
		Assert.True(GameObject.Find("/MenuMusic").GetComponent<MenuMusicScript>().isPlaying);
		Click(next);
		// A training mission loads its own scene at once and stops the menu music.
		Assert.Equal("Training_2", Application.loadedLevelName);
		Assert.False(GameObject.Find("/MenuMusic").GetComponent<MenuMusicScript>().isPlaying);
	}

	[Fact]
	public void NextGoesToTheCharacterSceneAfterTheExitEffect()
	{
		tk2dUIItem next = BuildNextButton();
		GameDataScript.selectedChapterString = "Chapter1";
		GameDataScript.selectedMissionString = "Mission_5";
		PlayerLoop.Wake();
		PlayerLoop.Run(2.5f);
		GameObject.Find("desText").GetComponent<tk2dTextMesh>().text = "Mission 5";
		PlayerLoop.Frame();
		Click(next);
		// After 0.9 seconds the exit effect has moved circlePlane to z = -20, but no scene has
		// loaded. By 1.1 seconds the character scene is loaded.
		PlayerLoop.Run(0.9f);
		Assert.Equal(-20f, GameObject.Find("circlePlane").transform.localPosition.z);
		Assert.Equal("", Application.loadedLevelName);
		PlayerLoop.Run(0.2f);
		Assert.Equal("CharacterScene", Application.loadedLevelName);
	}

	[Fact]
	public void StartLoadsTheSelectedMissionScene()
	{
		MenuMusicScript music = MenuMusic();
		PlayerLoop.Wake();
		// Every loaded scene gets a fresh Start button and loading screen.
		PlayerLoop.SceneLoader = BuildStartButton;
		Application.LoadLevel("CharacterScene");
		PlayerLoop.Frame();
		GameDataScript.selectedChapterString = "Chapter1";
		GameDataScript.selectedMissionString = "Mission_3";
		Click(GameObject.Find("StartButton"));
		// A Chapter1 mission loads a scene named by the mission alone; the menu music stops and
		// the mission-start sound plays once.
		Assert.Equal("Mission_3", Application.loadedLevelName);
		Assert.False(music.isPlaying);
		Assert.Equal("missionStart", music.audio.oneShots[0].name);

		GameDataScript.selectedChapterString = "Chapter2";
		Click(GameObject.Find("StartButton"));
		// For any other chapter the scene name is the chapter, a dash and the mission.
		Assert.Equal("Chapter2-Mission_3", Application.loadedLevelName);
	}

	[Fact]
	public void BackWalksToTheMainScene()
	{
		// Each loaded scene gets a new Back button, so the next click finds the current scene's
		// button.
		PlayerLoop.SceneLoader = level =>
		{
			Add<Renderer>("/Main Camera/HUDCamera/LoadingScreen").gameObject.AddComponent<LoadingScreen>();
			Button("/Main Camera/HUDCamera/BackButton").gameObject.AddComponent<SquareBackButton>();
		};
		Application.LoadLevel("CharacterScene");
		// Back goes from the character scene to mission select, then chapters, then the main
		// scene; on the main scene it stays there.
		foreach (string level in new[] { "MissionSelectScene", "ChaptersScene", "MainScene", "MainScene" })
		{
			Click(GameObject.Find("BackButton"));
			Assert.Equal(level, Application.loadedLevelName);
		}
		Assert.True(SquareBackButton.isBackButton);
	}

	/// <summary>
	/// The panels start in their resting places: ammo off to the side at x = -7.6, weapons in view
	/// at x = -3.1 and upgrades below at y = -6.
	/// </summary>
	static void BuildCharacterPanels()
	{
		Make("/Main Camera/HUDCamera/AmmoSelection").transform.localPosition = new Vector3(-7.6f, 0, 0);
		Make("/Main Camera/HUDCamera/WeaponsSelection").transform.localPosition = new Vector3(-3.1f, 0, 0);
		Make("/Main Camera/HUDCamera/WeaponsUpgrades").transform.localPosition = new Vector3(0, -6, 0);
		Button("/Main Camera/HUDCamera/AmmoButton").gameObject.AddComponent<ShowHideGetAmmoScript>();
		Button("/Main Camera/HUDCamera/UpgradesButton").gameObject.AddComponent<ShowUpgradesPanelScript>();
	}

	[Fact]
	public void CharacterScenePanelsSlideInAndOut()
	{
		GameDataScript.selectedChapterString = "Training";
		GameDataScript.selectedMissionString = "Training_4";
		BuildCharacterPanels();
		PlayerLoop.Wake();
		// After 1.1 seconds the upgrades have risen to y = 0 and the weapons have moved out to x =
		// -7.6.
		PlayerLoop.Run(1.1f);
		// A first Training_4 opens the upgrades by itself.
		Assert.Equal(0f, GameObject.Find("WeaponsUpgrades").transform.localPosition.y);
		Assert.Equal(-7.6f, GameObject.Find("WeaponsSelection").transform.localPosition.x);

		// The ammo button toggles the ammo panel between x = -3.1 and x = -7.6, and the upgrades
		// button sends the upgrades back down to y = -6.
		Click(GameObject.Find("AmmoButton"));
		PlayerLoop.Run(1);
		Assert.Equal(-3.1f, GameObject.Find("AmmoSelection").transform.localPosition.x);
		Click(GameObject.Find("AmmoButton"));
		PlayerLoop.Run(1);
		Assert.Equal(-7.6f, GameObject.Find("AmmoSelection").transform.localPosition.x);
		Click(GameObject.Find("UpgradesButton"));
		PlayerLoop.Run(1);
		Assert.Equal(-6f, GameObject.Find("WeaponsUpgrades").transform.localPosition.y);
	}

	[Fact]
	public void UpgradesStayClosedOnceTraining4IsCleared()
	{
		GameDataScript.selectedChapterString = "Training";
		GameDataScript.selectedMissionString = "Training_4";
		// With Training_4 already cleared, the upgrades are expected to stay at y = -6 after the
		// first frame.
		GameDataScript.setMissionClearTime(50f);
		BuildCharacterPanels();
		PlayerLoop.Wake();
		PlayerLoop.Frame();
		Assert.Equal(-6f, GameObject.Find("WeaponsUpgrades").transform.localPosition.y);
	}
}
