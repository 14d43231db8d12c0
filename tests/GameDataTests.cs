/*
 * Checks GameDataScript's saved progress, tech points, gear loadout, chapter totals and limits,
 * plus GearSetting ammo and LowPassFilter smoothing. Each test starts from GameTest's reset: a new
 * scene, empty PlayerPrefs and the game's statics restored to their first values. The restart test
 * goes further: it clears the in-memory PlayerPrefs store, so the next read loads the JSON file
 * that Save wrote.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameDataTests : GameTest
{
	[Fact]
	public void SavedProgressAndSettings()
	{
		// A fresh game has Mission_2 locked until setUnlockMission opens it.
		Assert.True(GameDataScript.getLockedMission("Chapter1", "Mission_2"));
		GameDataScript.setUnlockMission("Chapter1", "Mission_2");
		Assert.False(GameDataScript.getLockedMission("Chapter1", "Mission_2"));

		GameDataScript.selectedChapterString = "Chapter1";
		GameDataScript.selectedMissionString = "Mission_2";
		// setMissionClearTime reads the selected chapter and mission and returns true only for a
		// new best. 100 is the first time, so it is kept. The slower 120 returns false and leaves
		// 100. The faster 90 replaces it.
		Assert.True(GameDataScript.setMissionClearTime(100f));
		Assert.False(GameDataScript.setMissionClearTime(120f));
		Assert.Equal(100f, GameDataScript.getMissionClearTime("Chapter1", "Mission_2"));
		Assert.True(GameDataScript.setMissionClearTime(90f));
		Assert.Equal(90f, GameDataScript.getMissionClearTime("Chapter1", "Mission_2"));

		// A fresh game starts with 3000 tech points, and a debit larger than the balance fails
		// without spending anything.
		Assert.False(GameDataScript.debitTechPoints(3001));
		Assert.Equal(3000, GameDataScript.getRemainingTechPoints());
		Assert.True(GameDataScript.debitTechPoints(1000));
		Assert.Equal(2000, GameDataScript.getRemainingTechPoints());
		// 2000 + 999999999 would be 1000001999, but the remaining points are expected to stop at
		// 999999999. The overall total counts the full credit on top of the first 3000, giving
		// 1000002999, and the debit does not lower it.
		GameDataScript.creditTechPoints(999999999);
		Assert.Equal(999999999, GameDataScript.getRemainingTechPoints());
		Assert.Equal(1000002999, GameDataScript.getOverallTechPoints());

		// The loadout is built from scratch so that the armor, weapon and gear states below come
		// only from the items saved for armor 2.
		GameDataScript.initGearSettings();
		GameDataScript.setSelectedBaseArmor(2);
		GameDataScript.setArmorItems(2, new List<string> { "zero", "buttons_Gun3", "buttons_Gun2", "buttons_Gear2" });
		Assert.Equal(2, GameDataScript.setBaseWeapon());
		Assert.Equal(2, GameDataScript.gunSetting.getState());
		Assert.Equal(2, GameDataScript.gearSetting.getState());
		Assert.Equal(2, GameDataScript.selectedArmorIndex);
	}

	[Fact]
	public void FirstTrainingMissionsIgnoreTheSavedLoadout()
	{
		GameDataScript.initGearSettings();
		GameDataScript.setArmorItems(0, new List<string> { "zero", "buttons_Gun1" });
		GameDataScript.selectedMissionString = "Training_3";
		Assert.Equal(0, GameDataScript.setBaseWeapon());
		GameDataScript.selectedMissionString = "Training_4";
		Assert.Equal(1, GameDataScript.setBaseWeapon());
	}

	/// <summary>
	/// From the character scene's Start button into the example's Mission_10: whether the menu
	/// music, the mission-start sound and the game music play.
	/// </summary>
	static bool[] StartMission10()
	{
		// The loader builds whichever scene is asked for. The character scene gets the menu music
		// and the Start button, and any other level is built as Mission_10.
		PlayerLoop.SceneLoader = level =>
		{
			if (level == "CharacterScene")
			{
				MenuMusic();
				BuildStartButton(level);
			}
			else
			{
				Program.BuildMission10(level);
			}
		};
		Application.LoadLevel("CharacterScene");
		PlayerLoop.Frame();
		// MenuMusic returns the object the loader already made, so the flags read the same
		// AudioSource the scene used.
		MenuMusicScript menu = MenuMusic();
		bool menuMusicPlayed = menu.isPlaying;
		GameDataScript.selectedChapterString = "Chapter1";
		GameDataScript.selectedMissionString = "Mission_10";
		Click(GameObject.Find("StartButton"));
		PlayerLoop.Frame();
		// The three flags are: menu music playing in the character scene, a one-shot such as the
		// mission-start sound played on the menu source, and the game music playing once
		// Mission_10 loads.
		return new[] { menuMusicPlayed, menu.audio.oneShots.Count > 0, GameObject.Find("GameMusic").audio.isPlaying };
	}

	[Fact]
	public void SettingsAndStatsSurviveARestart()
	{
		Assert.Equal(new[] { true, true, true }, StartMission10());
		// Turning music and sound off is expected to be written to PlayerPrefs and saved to the
		// file.
		GameDataScript.SetMusic(false);
		GameDataScript.SetSound(false);
		GameDataScript.setUnlockMission("Chapter1", "Mission_5");

		// A new run: the scene and the settings' statics start over, and PlayerPrefs reads the file
		// that Save wrote.
		PlayerLoop.Reset();
		// Both flags are set back to true so that the false results below must come from the saved
		// file, not from statics left over from the first run.
		GameDataScript.isMusicOn = true;
		GameDataScript.isSoundOn = true;
		// Nulling the private store makes PlayerPrefs' next access read the file again, at the
		// path GameTest set in PLAYERPREFS_FILE.
		typeof(PlayerPrefs).GetField("store", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).SetValue(null, null);
		Assert.Equal(new[] { false, false, false }, StartMission10());
		Assert.False(GameDataScript.getLockedMission("Chapter1", "Mission_5"));
	}

	[Fact]
	public void ChapterTotalsAndLastMission()
	{
		GameDataScript.selectedChapterString = "Training";
		// Each of the three missions is cleared in 10 seconds.
		foreach (string mission in new[] { "Training_1", "Training_13", "Training_20" })
		{
			GameDataScript.selectedMissionString = mission;
			GameDataScript.setMissionClearTime(10f);
		}
		// Training_13 is left out of the total.
		Assert.Equal(20f, GameDataScript.getChapterTotalTime("Training", 20));
		// Training_20 was cleared, so the chapter's 20th mission counts as done; nothing in
		// Chapter1 was.
		Assert.True(GameDataScript.IsLastMissionCompleted("Training", 20));
		Assert.False(GameDataScript.IsLastMissionCompleted("Chapter1", 20));
		Assert.Equal("TRAINING 20", GameDataScript.getMissionString());
		// 125.5 seconds is 2 minutes and 5.5 seconds, giving 02:05.5.
		Assert.Equal("02:05.5", GameDataScript.getTimerString(125.5f));
	}

	[Fact]
	public void LifeAndBatteryLimits()
	{
		// Life has a floor of 1, so -5 gives 1. Adding 900 to that would give 901, but the result
		// stops at the cap of 501.
		GameDataScript.setRemainingLife(-5);
		Assert.Equal(1, GameDataScript.getRemainingLife());
		GameDataScript.addRemainingLife(900);
		Assert.Equal(501, GameDataScript.getRemainingLife());
		// Battery has a ceiling of 500, so 800 gives 500, while 300 is kept as set.
		GameDataScript.setMaxBattery(800);
		Assert.Equal(500, GameDataScript.getmaxBattery());
		GameDataScript.setMaxBattery(300);
		Assert.Equal(300, GameDataScript.getmaxBattery());
		Assert.Equal(25, GameDataScript.getTotalArmor(2));
	}

	[Fact]
	public void GearAmmoIsSpentOnlyWhenEnoughIsLeft()
	{
		var setting = new GearSetting();
		setting.remainingBullets = 3;
		// Asking for 5 with only 3 left fails and spends nothing; asking for exactly 3 succeeds
		// and leaves 0.
		Assert.False(setting.useBullets(5));
		Assert.Equal(3, setting.remainingBullets);
		Assert.True(setting.useBullets(3));
		Assert.Equal(0, setting.remainingBullets);
	}

	[Fact]
	public void LowPassFilterSmoothsTowardTheSignal()
	{
		var filter = new LowPassFilter();
		filter.lowPassFilterInit(60, 5);
		// Starting from rest, one step toward a steady input of 10 is expected to reach only about
		// 0.77. After 200 more steps of the same input, it ends within 0.01 of 10.
		float first = filter.getLowPassFilterValue(10);
		Assert.InRange(first, 0.76f, 0.78f);
		float value = first;
		for (int i = 0; i < 200; i++)
		{
			value = filter.getLowPassFilterValue(10);
		}
		Assert.InRange(value, 9.99f, 10f);
	}
}
