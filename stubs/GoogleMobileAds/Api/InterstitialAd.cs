// Stand-in for the Google Mobile Ads interstitial: no ad network is reached.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class InterstitialAd
	{
		private string adUnitId;

		private bool loaded;

		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		/// <summary>
		/// Loads at once; an empty ad unit id fails at once.
		/// </summary>
		public void LoadAd (AdRequest request)
		{
			loaded = !string.IsNullOrEmpty (adUnitId);
			if (!loaded && OnAdFailedToLoad != null)
				OnAdFailedToLoad (this, new AdFailedToLoadEventArgs { Message = "No ad unit id: the interstitial is not loaded" });
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			Console.WriteLine ("Showing the interstitial of " + adUnitId);
			loaded = false;
		}
	}
}
