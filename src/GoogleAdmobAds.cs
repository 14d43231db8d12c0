using System;
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Static entry points for banner, rectangle and interstitial ads. Every call returns early while
/// the no-ads flag is set.
/// </summary>
public class GoogleAdmobAds : MonoBehaviour
{
	private static BannerView bannerView = null;
	private static BannerView rectangleView;

    private static InterstitialAd interstitial;
	private static GoogleAdmobAds instanceObj;

	/// <summary>
	/// Read only in Awake, so a change to the stored flag takes effect when another instance wakes.
	/// </summary>
	private static bool isNoAds;

    void Awake()
    {
		// Returning here leaves instanceObj and every ad view null, so each static method checks
		// isNoAds first.
		isNoAds = GameDataScript.getNoAdsFlag();
		if(isNoAds)
		{
			return;
		}
		RequestBanner();
		RequestRectangle();
		// The rectangle also sits at the top, so it starts hidden until ShowRectangleAd is called.
		rectangleView.Hide();
		
		RequestInterstitial();

		// Static methods reach the instance method RequestInterstitial through this reference.
		instanceObj = this;
    }
	// Use this for initialization
	void Start ()
	{
		if(isNoAds)
		{
			return;
		}
		

	}

	//1.Show Banner
	public static void ShowBannerAd()
	{		
		if(isNoAds)
		{
			return;
		}
		
		if (bannerView != null )
		{
			bannerView.Show();
		}
	}
	
	//2.Hide Banner and request a new interstitial ad
	public static void HideBannerAd()
	{
		if(isNoAds)
		{
			return;
		}
		
		if (bannerView != null)
		{
			bannerView.Hide();
			// Each banner hide starts a new interstitial load and replaces the previous
			// InterstitialAd object.
			instanceObj.RequestInterstitial();
		}
	}
	
	//3.Show Rectangle Banner 
	public static void ShowRectangleAd()
	{
		if(isNoAds)
		{
			return;
		}
		
		if (rectangleView != null )
		{				
			rectangleView.Show();
		}
	}

	//4.Hide Rectangle Banner 
	public static void HideRectangleAd()
	{
		if(isNoAds)
		{
			return;
		}
		if (rectangleView != null )
		{				
			rectangleView.Hide();
		}
	}
		
	//5.The Interstitial Ad 
	public static void ShowInterstitialAd()
	{
		if(isNoAds)
		{
			return;
		}
		if (interstitial != null) {
			// Shows only a loaded ad. An ad that is not loaded is just logged, with no retry.
			if(interstitial.IsLoaded())
			{
				interstitial.Show();
			}
			else
			{
				print("Interstitial is not ready yet.");
			}
		}
	}

//-------AdMob Interface ------//

	//Request banner
	private void RequestBanner()
	{
		if(isNoAds)
		{
			return;
		}
		string adsID = "ca-app-pub-XXXXXXXXXXXXXXXX/BANNER_AD_UNIT_ID";
		// The views are static and outlive this instance, so a later Awake reuses the existing
		// banner instead of creating a second one.
		if (bannerView != null) {
			return;
		}
		bannerView = new BannerView(adsID, AdSize.SmartBanner, AdPosition.Top);		
		// Called when an ad request has successfully loaded.
		bannerView.AdLoaded += HandleAdLoaded;
		// Called when an ad request failed to load.
		bannerView.AdFailedToLoad += HandleAdFailedToLoad;
		// Called when an ad is clicked.
		bannerView.AdOpened += HandleAdOpened;
		// Called when the user returns from the app after an ad click.
		bannerView.AdClosing += HandleAdClosing;
		// Called when the ad is closed.
		bannerView.AdClosed += HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		bannerView.AdLeftApplication += HandleAdLeftApplication;

		AdRequest request = createAdRequest();

		bannerView.LoadAd(request);
	}
	
	//Request rectangle
	private void RequestRectangle()
	{
		if(isNoAds)
		{
			return;
		}
		string adsID = "ca-app-pub-XXXXXXXXXXXXXXXX/RECTANGLE_AD_UNIT_ID";
		if (rectangleView != null) {
			return;
		}
		rectangleView = new BannerView(adsID, AdSize.MediumRectangle, AdPosition.Top);		
		// Called when an ad request has successfully loaded.
		rectangleView.AdLoaded += HandleAdLoaded;
		// Called when an ad request failed to load.
		rectangleView.AdFailedToLoad += HandleAdFailedToLoad;
		// Called when an ad is clicked.
		rectangleView.AdOpened += HandleAdOpened;
		// Called when the user returns from the app after an ad click.
		rectangleView.AdClosing += HandleAdClosing;
		// Called when the ad is closed.
		rectangleView.AdClosed += HandleAdClosed;
		// Called when the ad click caused the user to leave the application.
		rectangleView.AdLeftApplication += HandleAdLeftApplication;

		AdRequest request = createAdRequest();
		
		rectangleView.LoadAd(request);
	}

		
	//Request interstitial
	private void RequestInterstitial()
	{
		if(isNoAds)
		{
			return;
		}
		string adsID = "ca-app-pub-XXXXXXXXXXXXXXXX/INTERSTITIAL_AD_UNIT_ID";

		// Unlike the banner views, every call builds a new interstitial with its own handlers, so
		// the previous one is destroyed first.
		if (interstitial != null) {
			interstitial.Destroy();
		}
		interstitial = new InterstitialAd(adsID);
		// Called when an ad request has successfully loaded.
		interstitial.AdLoaded += HandleInterstitialLoaded;
		// Called when an ad request failed to load.
		interstitial.AdFailedToLoad += HandleInterstitialFailedToLoad;
		// Called when an ad is shown.
		interstitial.AdOpened += HandleInterstitialOpened;
		// Called when the user returns from the app after an ad click.
		interstitial.AdClosing += HandleInterstitialClosing;
		// Called when the interstitial is closed.
		interstitial.AdClosed += HandleInterstitialClosed;
		// Called when the ad click caused the user to leave the application.
		interstitial.AdLeftApplication += HandleInterstitialLeftApplication;
		
		AdRequest request = createAdRequest();
		
		interstitial.LoadAd(request);
	}

	private AdRequest createAdRequest()
	{
		// Listed test devices and the simulator receive test ads. The "game" keyword is sent with
		// every request.
		return new AdRequest.Builder()
				.AddTestDevice(AdRequest.TestDeviceSimulator) 
				.AddTestDevice("TEST_DEVICE_ID_1")
				.AddTestDevice("TEST_DEVICE_ID_2")
				.AddKeyword("game")
				.Build();
	}
	
	#region Banner callback handlers
	
	/// <summary>
	/// These handlers only log and are shared by the banner and the rectangle.
	/// </summary>
	public void HandleAdLoaded(object sender, EventArgs args)
	{
		print("HandleAdLoaded event received."); 
	}
	
	public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
	{
		print("HandleFailedToReceiveAd event received with message: " + args.Message);
	}
	
	public void HandleAdOpened(object sender, EventArgs args)
	{
		print("HandleAdOpened event received");
	}

	void HandleAdClosing(object sender, EventArgs args)
	{
		print("HandleAdClosing event received");
	}
	
	public void HandleAdClosed(object sender, EventArgs args)
	{
		print("HandleAdClosed event received");
	}
	
	public void HandleAdLeftApplication(object sender, EventArgs args)
	{
		print("HandleAdLeftApplication event received");
	}

	#endregion

	#region Interstitial callback handlers
	
	public void HandleInterstitialLoaded(object sender, EventArgs args)
	{
		print("HandleInterstitialLoaded event received."); 
	}
	
	public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args) 
	{
		print("HandleInterstitialFailedToLoad event received with message: " + args.Message);
	}
	
	public void HandleInterstitialOpened(object sender, EventArgs args) 
	{
		print("HandleInterstitialOpened event received");
	}
	
	void HandleInterstitialClosing(object sender, EventArgs args) 
	{
		print("HandleInterstitialClosing event received");
	}
	
	public void HandleInterstitialClosed(object sender, EventArgs args) 
	{
		print("HandleInterstitialClosed event received");
	}
	
	public void HandleInterstitialLeftApplication(object sender, EventArgs args) 
	{
		print("HandleInterstitialLeftApplication event received");
	}
	
	#endregion
	
}
