using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// The game's ads: a banner at the bottom and an interstitial, for LevelManager's ad unit ids.
/// </summary>
public class GoogleMobileAdsDemoScript : MonoBehaviour {

	public static GoogleMobileAdsDemoScript Instance { get; set; }

	private BannerView bannerView;

	private InterstitialAd interstitial;

	void Awake(){
		Instance = this;
	}

	public void RequestBanner(){
		if (bannerView != null) {
			bannerView.Destroy ();
		}
		bannerView = new BannerView (LevelManager.Instance.bannerID, AdSize.Banner, AdPosition.Bottom);
		bannerView.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void RequestInterstitial(){
		interstitial = new InterstitialAd (LevelManager.Instance.InterticialID);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void ShowInterstitial(){
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			RequestInterstitial ();
		}
	}
}
