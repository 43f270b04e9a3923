// Stand-in for the game's ad service (AdsManager): it shows no ad and says on the log what it
// would show. Menu really holds its value across scene loads, as the ad manager's object does.
using UnityEngine;

public class AdsManager
{
	public static AdsManager instance = new AdsManager();

	/// <summary>Set to "Styles" by a race's Restart or Next; the main menu reads and clears it.</summary>
	public string Menu = string.Empty;

	public void ShowInterstitial()
	{
		Debug.Log("AdsManager: an interstitial ad would show here");
	}
}
