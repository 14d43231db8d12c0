// Stand-in for the Google Mobile Ads plug-in. There is no ad network here: a load gives a blank ad
// at once and raises AdLoaded, and each view keeps whether it is shown for the host to read.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public enum AdPosition
	{
		Top,
		Bottom
	}

	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
		public static readonly AdSize MediumRectangle = new AdSize();
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message { get; set; }
	}

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public readonly List<string> testDevices = new List<string>();
		public readonly List<string> keywords = new List<string>();

		public class Builder
		{
			readonly AdRequest request = new AdRequest();

			public Builder AddTestDevice(string deviceId)
			{
				request.testDevices.Add(deviceId);
				return this;
			}

			public Builder AddKeyword(string keyword)
			{
				request.keywords.Add(keyword);
				return this;
			}

			public AdRequest Build()
			{
				return request;
			}
		}
	}

	public class BannerView
	{
		/// <summary>
		/// Every banner made, for the host to read.
		/// </summary>
		public static readonly List<BannerView> created = new List<BannerView>();

		public readonly string adUnitId;
		public readonly AdSize size;
		public readonly AdPosition position;
		public bool isShown;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		public BannerView(string adUnitId, AdSize size, AdPosition position)
		{
			this.adUnitId = adUnitId;
			this.size = size;
			this.position = position;
			created.Add(this);
		}

		/// <summary>
		/// A banner shows its ad as soon as it is loaded.
		/// </summary>
		public void LoadAd(AdRequest request)
		{
			isShown = true;
			if (AdLoaded != null)
			{
				AdLoaded(this, EventArgs.Empty);
			}
		}

		public void Show()
		{
			isShown = true;
		}

		public void Hide()
		{
			isShown = false;
		}
	}

	public class InterstitialAd
	{
		public static readonly List<InterstitialAd> created = new List<InterstitialAd>();

		public readonly string adUnitId;
		public bool isShown;
		bool loaded;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;
		public event EventHandler<EventArgs> AdOpened;
		public event EventHandler<EventArgs> AdClosing;
		public event EventHandler<EventArgs> AdClosed;
		public event EventHandler<EventArgs> AdLeftApplication;

		public InterstitialAd(string adUnitId)
		{
			this.adUnitId = adUnitId;
			created.Add(this);
		}

		public void LoadAd(AdRequest request)
		{
			loaded = true;
			if (AdLoaded != null)
			{
				AdLoaded(this, EventArgs.Empty);
			}
		}

		public bool IsLoaded()
		{
			return loaded;
		}

		public void Show()
		{
			isShown = true;
			if (AdOpened != null)
			{
				AdOpened(this, EventArgs.Empty);
			}
		}

		public void Destroy()
		{
			loaded = false;
		}
	}
}
