/*
 * Keeps one interstitial ready for the whole game. The first read of Instance builds a GameObject
 * that level loads spare, and that object's Awake starts the first load. Each show that finds an
 * ad ready starts loading the next one at once, and a failed load is only printed.
 */
using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Keeps an interstitial loaded across scenes; the house scenes show it through Instance.
/// </summary>
public class AdsManager : MonoBehaviour
{
	public string interstitialId = "ca-app-pub-3940256099942544/1033173712";

	private InterstitialAd interstitial;

	private static AdsManager instance;

	public static AdsManager Instance {
		get {
			if (instance == null) {
				GameObject manager = new GameObject ("AdsManager");
				DontDestroyOnLoad (manager);
				instance = manager.AddComponent<AdsManager> ();
			}
			return instance;
		}
	}

	void Awake ()
	{
		RequestInterstitial ();
	}

	void RequestInterstitial ()
	{
		interstitial = new InterstitialAd (interstitialId);
		interstitial.OnAdFailedToLoad += HandleAdFailedToLoad;
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	void HandleAdFailedToLoad (object sender, AdFailedToLoadEventArgs args)
	{
		print (args.Message);
	}

	public void Show_AdmobInterstitial ()
	{
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			// Without this reload, the next call would find nothing loaded and show nothing.
			RequestInterstitial ();
		}
	}
}
