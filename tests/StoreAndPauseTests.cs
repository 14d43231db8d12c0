/*
 * Builds store and pause scenes from GameObjects at fixed hierarchy paths, steps the simulated
 * player loop, clicks buttons, and asserts on label text, time scale, audio pause, the loaded
 * level and ad objects. Each test builds its objects, calls PlayerLoop.Wake before running frames,
 * then clicks. Scene changes go through PlayerLoop.SceneLoader, which tests point at BuildPause or
 * AdScenes so that Application.LoadLevel rebuilds the scene's objects.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

public class StoreAndPauseTests : GameTest
{
	/// <summary>
	/// Each offer gets a price label preset to "Buy", so the tests can tell whether the button
	/// overwrote it, for example with "+500 TechPoints", with "Waiting..." or with a store price.
	/// </summary>
	static TechPointsPurchaseButton Offer(string name)
	{
		string path = "/Main Camera/HUDCamera/MoreTechPoints/" + name;
		TechPointsPurchaseButton offer = Button(path).gameObject.AddComponent<TechPointsPurchaseButton>();
		offer.priceText = Add<tk2dTextMesh>(path + "/price");
		offer.priceText.text = "Buy";
		return offer;
	}

	/// <summary>
	/// The label is returned so that tests can read the balance it displays.
	/// </summary>
	static tk2dTextMesh BuildStore()
	{
		Add<EG_OpenIAB>("/OpenIAB");
		tk2dTextMesh label = Add<tk2dTextMesh>("/Main Camera/HUDCamera/TechPointsTextDialog");
		label.gameObject.AddComponent<UpdateTechPointsDisplay>();
		return label;
	}

	[Fact]
	public void TechPointsStoreCreditsFreeOffersAndPaidPurchasesOnly()
	{
		tk2dTextMesh label = BuildStore();
		TechPointsPurchaseButton daily = Offer("freeOffer_1");
		TechPointsPurchaseButton rating = Offer("freeOffer_3");
		TechPointsPurchaseButton item = Offer("ItemOffer_1");
		// The first frame after Wake shows the starting balance of 3,000.
		PlayerLoop.Wake();
		PlayerLoop.Frame();
		Assert.Equal("TechPoints: 3,000", label.text);
		Assert.Equal("+500 TechPoints", daily.priceText.text);

		// The first daily click credits 500, taking 3,000 to 3,500, and sets the label to waiting;
		// the second click credits nothing and plays "error" after "up".
		Click(daily);
		Assert.Equal("TechPoints: 3,500", label.text);
		Assert.Equal("Waiting...", daily.priceText.text);
		Click(daily);
		Assert.Equal("TechPoints: 3,500", label.text);
		Assert.Equal(new[] { "up", "error" }, SoundsOf(daily.gameObject));

		// The rating offer credits nothing on its first click and 2,000 on its second, taking
		// 3,500 to 5,500; later clicks credit nothing, although all four clicks open a URL.
		Click(rating);
		Assert.Equal("TechPoints: 3,500", label.text);
		Click(rating);
		Assert.Equal("TechPoints: 5,500", label.text);
		Assert.Equal("Offer Taken", rating.priceText.text);
		Click(rating);
		Click(rating);
		Assert.Equal("TechPoints: 5,500", label.text);
		Assert.Equal(4, Application.openedURLs.Count);

		// Without TestPayNextPurchase the click credits nothing; with it, 50,000 is added, taking
		// 5,500 to 55,500, and the saved balance matches.
		Click(item);
		Assert.Equal("TechPoints: 5,500", label.text);
		AppStore.TestPayNextPurchase();
		Click(item);
		Assert.Equal("TechPoints: 55,500", label.text);
		Assert.Equal(55500, GameDataScript.getRemainingTechPoints());

		// Closed, the store waits off screen at full size for its next opening.
		item.hideDialog();
		PlayerLoop.Run(1);
		Assert.Equal(new Vector3(1, 1, 1), GameObject.Find("MoreTechPoints").transform.localScale);
		Assert.Equal(new Vector3(-8.47f, -5.98f, -0.75f), GameObject.Find("MoreTechPoints").transform.localPosition);
	}

	[Fact]
	public void DailyCreditComesBackAfter24HoursAndPricesComeFromTheStore()
	{
		// Hours since the Unix epoch, the unit setLastFreeCreditTime takes; a credit 23 hours ago
		// is still inside the 24-hour wait, so the daily offer shows "Waiting...".
		float hoursNow = (float)(System.DateTime.UtcNow - new System.DateTime(1970, 1, 1)).TotalHours;
		GameDataScript.setLastFreeCreditTime(hoursNow - 23);
		AppStore.TestSetPrice("android.7000k.techpoints", "$49.99");
		BuildStore();
		tk2dTextMesh hudLabel = Add<tk2dTextMesh>("/HUDCamera/TP");
		hudLabel.gameObject.AddComponent<UpdateTechPointsDisplay>();
		TechPointsPurchaseButton daily = Offer("freeOffer_1");
		TechPointsPurchaseButton noPrice = Offer("ItemOffer_1");
		TechPointsPurchaseButton priced = Offer("ItemOffer_5");
		PlayerLoop.Wake();
		PlayerLoop.Frame();
		Assert.Equal("Waiting...", daily.priceText.text);
		// After 2.1 seconds, ItemOffer_1, which has no store price, keeps "Buy", while ItemOffer_5
		// shows the price set above.
		PlayerLoop.Run(2.1f);
		Assert.Equal("Buy", noPrice.priceText.text);
		Assert.Equal("Buy for $49.99", priced.priceText.text);

		// At 25 hours the wait is over, so the click credits 500 again and the second HUD label
		// shows the new balance.
		GameDataScript.setLastFreeCreditTime(hoursNow - 25);
		Click(daily);
		Assert.Equal("TP: 3,500", hudLabel.text);
	}

	/// <summary>
	/// The mission HUD's pause and play buttons and the pause menu, as a mission scene holds them:
	/// the pause panel waits off screen at x 5.
	/// </summary>
	static void BuildPause()
	{
		MenuMusic();
		Make("/_GAME_STATE");
		Add<Renderer>("/HUDCamera/LoadingScreen").gameObject.AddComponent<LoadingScreen>();
		GameObject topHud = Make("/HUDCamera/topHUD");
		GameObject gearsPanel = Make("/HUDCamera/gearsPanel");
		GameObject pausePanel = Make("/HUDCamera/pausePanel");
		pausePanel.transform.localPosition = new Vector3(5, 0, 0);
		// Each button is deactivated while its fields are wired and then reactivated, so the
		// component's Awake and OnEnable run only after the references are set.
		foreach (string path in new[] { "/HUDCamera/buttons_pause", "/HUDCamera/pausePanel/buttons_play" })
		{
			tk2dUIItem item = Button(path);
			item.gameObject.SetActive(false);
			GamePausePlayButton pause = item.gameObject.AddComponent<GamePausePlayButton>();
			pause.uiButtonItem = item;
			pause.topHud = topHud;
			pause.gearsPanel = gearsPanel;
			pause.pausePanel = pausePanel;
			item.gameObject.SetActive(true);
		}
		Button("/HUDCamera/pausePanel/buttons_menu").gameObject.AddComponent<PauseMenuButtons>();
		Button("/HUDCamera/pausePanel/buttons_restart").gameObject.AddComponent<PauseMenuButtons>();
	}

	[Fact]
	public void PauseStopsTheGameAndPlayResumesIt()
	{
		BuildPause();
		PlayerLoop.Wake();
		PlayerLoop.Run(1);
		// Pausing sets timeScale to 0, pauses audio and deactivates topHUD and _GAME_STATE, which
		// is why Find returns null for them.
		Click(GameObject.Find("buttons_pause"));
		Assert.True(GameDataScript.isGamePaused);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(AudioListener.pause);
		Assert.Null(GameObject.Find("topHUD"));
		Assert.Null(GameObject.Find("_GAME_STATE"));
		// One more second slides the panel from x 5 to x 3.8, and timeSinceLevelLoad stays at
		// about 1 because the paused second does not count.
		PlayerLoop.Run(1);
		Assert.Equal(3.8f, GameObject.Find("pausePanel").transform.localPosition.x);
		Assert.Equal(1f, Time.timeSinceLevelLoad, 3);

		// Play undoes each pause effect, and one second later the gears panel sits at x 0 and the
		// pause panel is back at x 5.
		Click(GameObject.Find("buttons_play"));
		Assert.False(GameDataScript.isGamePaused);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.NotNull(GameObject.Find("topHUD"));
		Assert.NotNull(GameObject.Find("_GAME_STATE"));
		PlayerLoop.Run(1);
		Assert.Equal(0f, GameObject.Find("gearsPanel").transform.localPosition.x);
		Assert.Equal(5f, GameObject.Find("pausePanel").transform.localPosition.x);
	}

	[Fact]
	public void PauseMenuGoesToMissionSelectOrRestarts()
	{
		// Every LoadLevel rebuilds the pause scene, so after restart Mission_10 starts fresh:
		// timeSinceLevelLoad is 0, timeScale is 1 and the stopped music stays off.
		PlayerLoop.SceneLoader = level => BuildPause();
		Application.LoadLevel("Mission_10");
		MenuMusicScript music = GameObject.Find("/MenuMusic").GetComponent<MenuMusicScript>();
		PlayerLoop.Run(1);
		music.stopMenuMusic();
		Click(GameObject.Find("buttons_pause"));
		Click(GameObject.Find("buttons_restart"));
		Assert.Equal("Mission_10", Application.loadedLevelName);
		Assert.Equal(0f, Time.timeSinceLevelLoad);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(music.isPlaying);

		// Going to the menu restores timeScale and audio and restarts the menu music.
		Click(GameObject.Find("buttons_pause"));
		Click(GameObject.Find("buttons_menu"));
		Assert.Equal("MissionSelectScene", Application.loadedLevelName);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(AudioListener.pause);
		Assert.True(music.isPlaying);
	}

	/// <summary>
	/// The ads' object wakes in the main scene only; the mission list, the character scene's Start
	/// button and a mission with its pause menu follow as the game loads them.
	/// </summary>
	static void AdScenes(string level)
	{
		MenuMusic();
		if (level == "MainScene")
		{
			Add<GoogleAdmobAds>("/Ads");
		}
		else if (level == "MissionSelectScene")
		{
			Add<MissionSelectionsScript>("/Main Camera/HUDCamera/ScrollingList").scrollArea = Add<tk2dUIScrollableArea>("/Main Camera/HUDCamera/ScrollingList/ScrollableArea");
		}
		else if (level == "CharacterScene")
		{
			BuildStartButton(level);
		}
		else
		{
			BuildPause();
		}
	}

	static void Visit(string level)
	{
		// The chosen chapter and mission make the Start button load "Chapter2-Mission_3".
		PlayerLoop.SceneLoader = AdScenes;
		GameDataScript.selectedChapterString = "Chapter2";
		GameDataScript.selectedMissionString = "Mission_3";
		Application.LoadLevel(level);
		PlayerLoop.Frame();
	}

	[Fact]
	public void BannerOnMenusRectangleOnPauseAndANewInterstitialPerMission()
	{
		Visit("MainScene");
		// The main scene creates the banner first and the medium rectangle second; the banner
		// starts shown and the rectangle hidden.
		BannerView banner = BannerView.created[0];
		BannerView rectangle = BannerView.created[1];
		Assert.Equal(AdSize.MediumRectangle, rectangle.size);
		Assert.True(banner.isShown);
		Assert.False(rectangle.isShown);
		Visit("MissionSelectScene");
		// Opening the mission list shows the first interstitial.
		Assert.True(InterstitialAd.created[0].isShown);

		Visit("CharacterScene");
		Click(GameObject.Find("StartButton"));
		PlayerLoop.Frame();
		Assert.Equal("Chapter2-Mission_3", Application.loadedLevelName);
		Assert.False(banner.isShown);
		// Entering the mission hides the banner and creates a second interstitial, which is shown
		// when the pause menu returns to the mission list.
		Assert.Equal(2, InterstitialAd.created.Count);
		// While paused, the rectangle is shown and the banner stays hidden; play hides the
		// rectangle again.
		Click(GameObject.Find("buttons_pause"));
		Assert.True(rectangle.isShown);
		Assert.False(banner.isShown);
		Click(GameObject.Find("buttons_play"));
		Assert.False(rectangle.isShown);
		Click(GameObject.Find("buttons_pause"));
		Click(GameObject.Find("buttons_menu"));
		PlayerLoop.Frame();
		Assert.False(rectangle.isShown);
		Assert.True(banner.isShown);
		Assert.True(InterstitialAd.created[1].isShown);
	}

	[Fact]
	public void NoAdsFlagStopsEveryAd()
	{
		// With the flag set, the same path through every scene creates no banner and no
		// interstitial.
		GameDataScript.setNoAdsFlag();
		Visit("MainScene");
		Visit("MissionSelectScene");
		Visit("CharacterScene");
		Click(GameObject.Find("StartButton"));
		Click(GameObject.Find("buttons_pause"));
		Click(GameObject.Find("buttons_menu"));
		PlayerLoop.Frame();
		Assert.Equal("MissionSelectScene", Application.loadedLevelName);
		Assert.Empty(BannerView.created);
		Assert.Empty(InterstitialAd.created);
	}
}
