/*
 * When enabled, awards coins for the level stored under SelectLevel and unlocks the next level.
 * The reward is a per-level bonus plus ten coins per whole second left on
 * BombDisposeTimer.activationTime.
 */
using UnityEngine;

public class MissionComplete : MonoBehaviour {
	/// <summary>
	/// Bonus of the last completed level, reset on each enable and left at zero for levels outside
	/// 0 to 8.
	/// </summary>
	public static int missionCompleteBonus;

	private void OnEnable() {
		missionCompleteBonus = 0;
		// The cast truncates toward zero, so 12.7 seconds gives 12.
		int secondsLeft = (int)BombDisposeTimer.activationTime;
		// Bonus is 200 times (level + 1); level 3 with 15 seconds left adds 800 + 150 = 950 coins.
		if (PlayerPrefs.GetInt("SelectLevel") == 0) {
			missionCompleteBonus = 200;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + secondsLeft * 10);
		}
		else if (PlayerPrefs.GetInt("SelectLevel") == 1) {
			missionCompleteBonus = 400;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + secondsLeft * 10);
		}
		else if (PlayerPrefs.GetInt("SelectLevel") == 2) {
			missionCompleteBonus = 600;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + secondsLeft * 10);
		}
		else if (PlayerPrefs.GetInt("SelectLevel") == 3) {
			missionCompleteBonus = 800;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + secondsLeft * 10);
		}
		else if (PlayerPrefs.GetInt("SelectLevel") == 4) {
			missionCompleteBonus = 1000;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + secondsLeft * 10);
		}
		else if (PlayerPrefs.GetInt("SelectLevel") == 5) {
			missionCompleteBonus = 1200;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + secondsLeft * 10);
		}
		else if (PlayerPrefs.GetInt("SelectLevel") == 6) {
			missionCompleteBonus = 1400;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + secondsLeft * 10);
		}
		else if (PlayerPrefs.GetInt("SelectLevel") == 7) {
			missionCompleteBonus = 1600;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + secondsLeft * 10);
		}
		else if (PlayerPrefs.GetInt("SelectLevel") == 8) {
			missionCompleteBonus = 1800;
			PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + missionCompleteBonus + secondsLeft * 10);
		}
		// Level 8 advances nothing. Level 2 sets SelectLevel to 3, then re-reads it and sets
		// Level4 to 1.
		if (PlayerPrefs.GetInt("SelectLevel") < 8) {
			PlayerPrefs.SetInt("SelectLevel", PlayerPrefs.GetInt("SelectLevel") + 1);
			PlayerPrefs.SetInt("Level" + (PlayerPrefs.GetInt("SelectLevel") + 1), 1);
		}
	}
}
