/*
 * Drives Mission_10 and Mission_11 through the frame loop and checks what reaching the extraction
 * point records: clear times, tech points, unlocked missions, melee stun counts and the
 * chapter-complete flag. Scene loaders build Mission_10 and patch the result and chapter dialogs
 * before the level starts. Static counters on LifeScript, AgentNavMeshScript, MissionMonitor and
 * ExtractionPointScript are shared between the scene and the asserts, so tests set them directly
 * to steer the mission logic. Further tests check the HUD timer and bars, the FPS counter with its
 * one-time resolution drop, and the hold-to-place bomb button.
 */
using UnityEngine;
using Xunit;

public class MissionTests : GameTest
{
	/// <summary>
	/// Both properties call GameObject.Find on every read, so after a scene reload they return the
	/// new scene's objects and not stale ones.
	/// </summary>
	static GameObject extraction { get { return GameObject.Find("ExtractionPoint"); } }
	static GameObject player { get { return GameObject.Find("MainPlayer"); } }

	/// <summary>
	/// Mission_10 with a result dialog holding the Next button, and the chapter-complete dialog.
	/// </summary>
	static void LoadMission10WithNextButton()
	{
		// The loader runs during LoadLevel, after the scene is built, so the patches below exist
		// before the first frame.
		PlayerLoop.SceneLoader = level =>
		{
			Program.BuildMission10(level);
			MenuMusic();
			// The dialog is switched on only while the NextButton is looked up, then switched off
			// again, so the mission starts with no result dialog, as the first assertion in the
			// extraction test expects.
			GameObject dialog = GameObject.Find("MissionRules").GetComponent<MissionMonitor>().resultDialog;
			dialog.SetActive(true);
			Button("/HUDCamera/RESULTDialog/NextButton").gameObject.AddComponent<NextMissionButton>();
			dialog.SetActive(false);
			// The chapter-complete dialog gets a text mesh for its total time, which the
			// Mission_20 test reads back.
			Add<ChapterCompleteDialog>("/ChapterCompleteDialog").totalTimeText = Add<tk2dTextMesh>("/ChapterCompleteDialog/totalTime");
		};
		Application.LoadLevel("Mission_10");
	}

	[Fact]
	public void ExtractionClearsTheMissionAndNextGoesToMissionSelect()
	{
		LoadMission10WithNextButton();
		// A seeded value of 2 should be what the clear stores as melee stuns, as the later
		// getNumOfMeleeStuns check shows.
		MissionMonitor.playerMeleeSleepHits = 2;
		PlayerLoop.Run(2);
		Assert.Null(GameObject.Find("/HUDCamera/RESULTDialog"));
		Enter(extraction, player);
		PlayerLoop.Frame();

		// The expected 2.02 s is the 2 s run plus the frame in which extraction happens, checked
		// to three decimals.
		Assert.Equal(2.02f, GameDataScript.getMissionClearTime("Chapter1", "Mission_10"), 3);
		Assert.Equal(4000, GameDataScript.getRemainingTechPoints());
		Assert.False(GameDataScript.getLockedMission("Chapter1", "Mission_11"));
		Assert.Equal(2, GameDataScript.getNumOfMeleeStuns());
		Assert.NotNull(GameObject.Find("/HUDCamera/RESULTDialog"));
		// Mission_10 is not the chapter's last mission, so clearing it must not raise the
		// chapter-complete flag.
		Assert.False(MissionMonitor.showChapterCompleteDialog);

		// A second frame after the clear must not award the tech points again, so the total stays
		// at 4000.
		PlayerLoop.Frame();
		Assert.Equal(4000, GameDataScript.getRemainingTechPoints());
		Click(GameObject.Find("NextButton"));
		Assert.Equal("MissionSelectScene", Application.loadedLevelName);
		Assert.True(GameObject.Find("/MenuMusic").GetComponent<MenuMusicScript>().isPlaying);
	}

	[Fact]
	public void ClearingMission20ShowsTheChapterCompleteDialogOnce()
	{
		// Saving a 100 s clear time for Mission_1 before the load gives the chapter a total that
		// the dialog sums later.
		GameDataScript.selectedChapterString = "Chapter1";
		GameDataScript.selectedMissionString = "Mission_1";
		GameDataScript.setMissionClearTime(100f);
		LoadMission10WithNextButton();
		// The selected mission is switched only after the load, so the Mission_10 scene clears as
		// the chapter's last mission.
		GameDataScript.selectedMissionString = "Mission_20";
		PlayerLoop.Run(20);
		Enter(extraction, player);
		PlayerLoop.Frame();
		Assert.True(MissionMonitor.showChapterCompleteDialog);
		Assert.True(GameDataScript.getChapterCompleted("Chapter1"));

		Click(GameObject.Find("NextButton"));
		GameObject dialog = GameObject.Find("/HUDCamera/ChapterCompleteDialog");
		Assert.NotNull(dialog);
		Assert.Equal(Vector3.zero, dialog.transform.localPosition);
		Assert.Null(GameObject.Find("/HUDCamera/RESULTDialog"));
		// The total is 100 s from Mission_1 plus 20 s run on Mission_20, which is 120 s, shown as
		// minutes, seconds and tenths: "02:00.0".
		Assert.Equal("02:00.0", dialog.GetComponent<ChapterCompleteDialog>().totalTimeText.text);
		Assert.False(MissionMonitor.showChapterCompleteDialog);

		// A second clear of the chapter's last mission shows the dialog no more.
		LoadMission10WithNextButton();
		// Because the chapter is already marked complete, this clear must leave the flag false.
		GameDataScript.selectedMissionString = "Mission_20";
		Enter(extraction, player);
		PlayerLoop.Frame();
		Assert.False(MissionMonitor.showChapterCompleteDialog);
	}

	[Fact]
	public void SlowClearEarnsNoBonusAndCountsStartFromZero()
	{
		// Stale values from a previous run are seeded so that the asserts after LoadMission10
		// prove that the load resets each counter to zero.
		LifeScript.enemyDeadCount = 3;
		AgentNavMeshScript.playerSeenCount = 2;
		ExtractionPointScript.isExtracted = true;
		MissionMonitor.playerBombPlanted = 4;
		LoadMission10();
		Assert.Equal(0, LifeScript.enemyDeadCount);
		Assert.Equal(0, AgentNavMeshScript.playerSeenCount);
		Assert.Equal(0, MissionMonitor.playerBombPlanted);
		// A run of just over 200 s is the slow case. No clear time is stored until extraction
		// happens.
		PlayerLoop.Run(200.1f);
		Assert.Equal(0f, GameDataScript.getMissionClearTime("Chapter1", "Mission_10"));
		Enter(extraction, player);
		PlayerLoop.Frame();
		// A slow clear leaves 3000 tech points, against 4000 for the 2 s clear above, yet the next
		// mission still unlocks.
		Assert.Equal(3000, GameDataScript.getRemainingTechPoints());
		Assert.True(GameDataScript.getMissionClearTime("Chapter1", "Mission_10") > 200f);
		Assert.False(GameDataScript.getLockedMission("Chapter1", "Mission_11"));
	}

	[Fact]
	public void OnlyThePlayerReachesTheExtractionPoint()
	{
		LoadMission10();
		// An object with an enemy-style name and a collider enters the trigger. Anything other
		// than the player must not end the mission.
		var guard = new GameObject("AI_Enemy_1");
		guard.AddComponent<Collider>();
		Enter(extraction, guard);
		PlayerLoop.Frame();
		Assert.False(ExtractionPointScript.isExtracted);
		Assert.Null(GameObject.Find("/HUDCamera/RESULTDialog"));
	}

	[Fact]
	public void Mission10ChaseMusicOnceSeenAndNormalWhenEnemiesAreDown()
	{
		LoadMission10();
		PlayerLoop.Frame();
		AudioSource music = GameObject.Find("GameMusic").audio;
		MusicScript musicScript = GameObject.Find("GameMusic").GetComponent<MusicScript>();
		Assert.Equal(musicScript.gameNormal, music.clip);
		Assert.True(music.isPlaying);

		// One sighting is enough to switch the clip to the chase music.
		AgentNavMeshScript.playerSeenCount = 1;
		PlayerLoop.Frame();
		Assert.Equal(musicScript.gameChase, music.clip);
		Assert.True(music.isPlaying);

		// With 4 dead and 2 sleeping, the enemies count as down: the music returns to normal, the
		// seen count is reset to 0 and the extraction point is active.
		LifeScript.enemyDeadCount = 4;
		LifeScript.enemySleepingCount = 2;
		PlayerLoop.Frame();
		Assert.Equal(musicScript.gameNormal, music.clip);
		Assert.Equal(0, AgentNavMeshScript.playerSeenCount);
		Assert.True(extraction.activeSelf);
	}

	[Fact]
	public void Mission11EndsWhenEnoughEnemiesAreDown()
	{
		// Mission_11 reuses the Mission_10 scene. Its own rules object gets a MissionMonitor that
		// borrows the extraction point and result dialog, and the Mission_10 rules are deactivated
		// so that only one monitor runs.
		PlayerLoop.SceneLoader = level =>
		{
			Program.BuildMission10(level);
			GameObject mission10 = GameObject.Find("MissionRules");
			GameObject rules = Make("/Mission11Rules");
			rules.AddComponent<Mission_11_Rules>();
			MissionMonitor monitor = rules.AddComponent<MissionMonitor>();
			monitor.extractionPoint = extraction;
			monitor.resultDialog = mission10.GetComponent<MissionMonitor>().resultDialog;
			mission10.SetActive(false);
		};
		Application.LoadLevel("Mission_11");
		GameObject extractionPoint = extraction;
		// Mission_11 reads sightings from TZombieAgentScript rather than AgentNavMeshScript, and
		// here too one sighting gives the chase clip.
		TZombieAgentScript.playerSeenCount = 1;
		PlayerLoop.Frame();
		Assert.False(extractionPoint.activeSelf);
		Assert.Equal("Mission_11", GameDataScript.selectedMissionString);
		Assert.Equal("gameChase", GameObject.Find("GameMusic").audio.clip.name);

		// Six enemies dead is not enough. Adding one sleeping enemy, 6 + 1 = 7 down, ends the
		// mission with no extraction trip.
		LifeScript.enemyDeadCount = 6;
		PlayerLoop.Frame();
		Assert.False(ExtractionPointScript.isExtracted);
		LifeScript.enemySleepingCount = 1;
		PlayerLoop.Frame();
		Assert.True(ExtractionPointScript.isExtracted);
		Assert.False(GameDataScript.getLockedMission("Chapter1", "Mission_12"));
		Assert.True(GameDataScript.getLockedMission("Chapter1", "Mission_11"));
		Assert.NotNull(GameObject.Find("/HUDCamera/RESULTDialog"));
	}

	[Fact]
	public void HudShowsTheTimerAndEasesTheBars()
	{
		// The screen size is fixed before loading because the HUD layout is checked against it.
		Screen.width = 1024;
		Screen.height = 768;
		LoadMission10();
		PlayerLoop.Run(3);
		// After a 3 s run the timer reads "00:03.0" in minutes, seconds and tenths.
		Assert.Equal("00:03.0", GameObject.Find("timerText").GetComponent<tk2dTextMesh>().text);
		Assert.Equal(0.9f, GameObject.Find("topHUD").transform.localPosition.y, 2);

		// Life drops from 500 to 250, so the bar's target scale is 250 / 500 = 0.5. After one
		// frame the bar is only partway there, and it reaches 0.5 within 2 s.
		Player<LifeScript>().remainingLife = 250;
		PlayerLoop.Frame();
		float eased = GameObject.Find("lifeLine").transform.localScale.x;
		Assert.InRange(eased, 0.51f, 0.99f);
		PlayerLoop.Run(2);
		Assert.Equal(0.5f, GameObject.Find("lifeLine").transform.localScale.x, 2);

		PlayerBatteryGuageScript battery = Player<PlayerBatteryGuageScript>();
		// Starting from 500, a 499 drain leaves 1 and the battery is still charged. A 10 drain
		// takes it to -9 and marks it discharged. A further 10 drain leaves -9, so a discharged
		// battery is not drained again.
		battery.DischargeBatt(499);
		Assert.False(battery.isDischarged);
		battery.DischargeBatt(10);
		Assert.True(battery.isDischarged);
		battery.DischargeBatt(10);
		Assert.Equal(-9f, battery.remainingCharge);
		PlayerLoop.Run(2);
		Assert.Equal(0f, GameObject.Find("battLine").transform.localScale.x, 2);

		// The character scene shows the player with no bars to ease.
		PlayerLoop.SceneLoader = level =>
		{
			// The character scene holds only the player's life and gauge scripts, and after a run
			// the life must stay at its full 500.
			Add<LifeScript>("/MainPlayer");
			Add<PlayerLifeGuageScript>("/MainPlayer");
			Add<PlayerBatteryGuageScript>("/MainPlayer");
		};
		Application.LoadLevel("CharacterScene");
		PlayerLoop.Run(1);
		Assert.Equal(500f, Player<LifeScript>().remainingLife);
	}

	[Fact]
	public void LowLifeKeepsASliverAndExtraLifeMovesTheEndCap()
	{
		// A stored life of 600 moves the end cap of the life panel. The 0.544 position is checked
		// as given.
		GameDataScript.setRemainingLife(600);
		LoadMission10();
		PlayerLoop.Frame();
		Assert.Equal(0.544f, GameObject.Find("lifePanelLineExt").transform.localPosition.x, 3);
		// Life 2 out of 500 would give a scale of 0.004, but the bar is held at a minimum of 0.01
		// so that a sliver stays visible.
		Player<LifeScript>().remainingLife = 2;
		PlayerLoop.Run(3);
		Assert.Equal(0.01f, GameObject.Find("lifeLine").transform.localScale.x, 3);
	}

	[Fact]
	public void FpsCounterAndLowResolutionMode()
	{
		// In low-resolution mode a 1920x1080 screen should drop to 854x480, and on wake the target
		// frame rate is set to 30.
		Screen.width = 1920;
		Screen.height = 1080;
		ScreenFpsScript fps = Add<ScreenFpsScript>("/HUDCamera/fps");
		fps.fpsTextMesh = Add<tk2dTextMesh>("/HUDCamera/fps/text");
		fps.lowResolutionMode = true;
		PlayerLoop.Wake();
		Assert.Equal(30, Application.targetFrameRate);
		// At 0.9 s the counter already shows 50.0 FPS but the resolution is unchanged. The switch
		// happens before 1.1 s.
		PlayerLoop.Run(0.9f);
		Assert.Equal("50.0 FPS", fps.fpsTextMesh.text);
		Assert.Equal(1920, Screen.width);
		PlayerLoop.Run(0.2f);
		Assert.Equal(854, Screen.width);
		Assert.Equal(480, Screen.height);

		// Once a run: a later scene leaves the resolution alone.
		Screen.width = 800;
		// A second counter with low-resolution mode leaves the 800-wide screen alone, because the
		// drop happens only once per run.
		Add<ScreenFpsScript>("/HUDCamera/fps2").lowResolutionMode = true;
		PlayerLoop.Run(1.5f);
		Assert.Equal(800, Screen.width);
	}

	[Fact]
	public void HoldingTheBombButtonPlacesOneBomb()
	{
		// Two bombs are stocked, so one placement leaves "1" on the counter.
		GameDataScript.addTotalBombs(2);
		LoadMission10();
		PlayerLoop.Frame();
		tk2dUIItem button = GameObject.Find("buttons_bomb").GetComponent<tk2dUIItem>();
		player.transform.position = new Vector3(5, 0, 3);
		// Pressing starts the PlaceBomb animation at once, but the bomb appears only after the
		// button has been held for 3 s: nothing at 2.9 s, a bomb by 3.1 s, placed at the player's
		// position.
		button.Press();
		Assert.Equal("PlaceBomb", player.animation.playing);
		PlayerLoop.Run(2.9f);
		Assert.Null(GameObject.Find("C4Bomb(Clone)"));
		PlayerLoop.Run(0.2f);
		button.Release();
		GameObject bomb = GameObject.Find("C4Bomb(Clone)");
		Assert.Equal(new Vector3(5, 0, 3), bomb.transform.position);
		Assert.Equal("1", GameObject.Find("bombsCount").GetComponent<tk2dTextMesh>().text);
		Assert.Equal(1, MissionMonitor.playerBombPlanted);
		// Exactly one bomb exists, so the hold did not place more than once.
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "C4Bomb(Clone)");
	}

	[Fact]
	public void AnEarlyReleaseCancelsAndNoBombsMeansNothing()
	{
		GameDataScript.addTotalBombs(1);
		LoadMission10();
		PlayerLoop.Frame();
		tk2dUIItem button = GameObject.Find("buttons_bomb").GetComponent<tk2dUIItem>();
		button.Press();
		// Releasing after 2 s plays the cancel animation and places no bomb, even after another 2
		// s.
		PlayerLoop.Run(2);
		button.Release();
		Assert.Equal("PlaceBombCancel", player.animation.playing);
		PlayerLoop.Run(2);
		Assert.Null(GameObject.Find("C4Bomb(Clone)"));

		// A new hold counts the full 3 s again.
		button.Press();
		// The second hold starts from zero, so 2.9 s is still too short, and the last bomb takes
		// the counter to "0".
		PlayerLoop.Run(2.9f);
		Assert.Null(GameObject.Find("C4Bomb(Clone)"));
		PlayerLoop.Run(0.2f);
		Assert.NotNull(GameObject.Find("C4Bomb(Clone)"));
		Assert.Equal("0", GameObject.Find("bombsCount").GetComponent<tk2dTextMesh>().text);
		Assert.Equal("PlaceBombDone", player.animation.playing);

		button.Release();
		// With no bombs left, a press starts no animation and a 4 s hold adds no second bomb.
		player.animation.playing = null;
		button.Press();
		Assert.Null(player.animation.playing);
		PlayerLoop.Run(4);
		Assert.Single(Object.FindObjectsOfType<Transform>(), t => t.name == "C4Bomb(Clone)");
	}
}
