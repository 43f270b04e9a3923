// Stand-in for the game's AdMob service (AdmobManager): it shows no ad and says on the log what it
// would show.
using UnityEngine;

public class AdmobManager
{
	public static AdmobManager instance = new AdmobManager();

	public void showBannerAd()
	{
		Debug.Log("AdmobManager: the banner ad would show here");
	}

	public void hideBannerAd()
	{
		Debug.Log("AdmobManager: the banner ad would hide here");
	}

	public void ShowAdmobInterstitialDelay()
	{
		Debug.Log("AdmobManager: an interstitial ad would show here after a delay");
	}
}
