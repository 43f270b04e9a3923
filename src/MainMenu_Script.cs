/*
 * Drives the main menu: on start it resets volume, screen sleep and Knockout_Cycle.Counter, and
 * opens the styles menu instead when AdsManager.instance.Menu asks for it; buttons then route
 * through BtnController.
 */
using UnityEngine;

public class MainMenu_Script : MonoBehaviour {
	public GameObject selectionbikes;

	public GameObject Bi_CycleSelection;

	public GameObject Country_selection;

	public GameObject Menu;

	public GameObject StylesMenu;

	private void Start() {
		AudioListener.volume = 1f;
		// A value of -1 keeps the screen from dimming while the game runs.
		Screen.sleepTimeout = -1;
		Knockout_Cycle.Counter = 0;
		if (AdsManager.instance.Menu.Equals("Styles")) {
			// Clearing the request makes the styles menu open once per request rather than on
			// every later menu start.
			AdsManager.instance.Menu = string.Empty;
			Menu.SetActive(false);
			StylesMenu.SetActive(true);
		}
	}

	public void Gellary() {
		gameObject.SetActive(false);
		Bi_CycleSelection.SetActive(true);
	}

	private void Update() {
		if (Input.GetKeyUp(KeyCode.Escape)) {
			Application.Quit();
		}
	}

	/// <summary>
	/// Maps a button name to an action; unknown names do nothing.
	/// </summary>
	public void BtnController(string btnName) {
		switch (btnName) {
		case "Play":
			PlayButton();
			break;
		case "Rate":
			Application.OpenURL("https://play.google.com/store/apps/details?id=" + Application.identifier);
			break;
		case "More":
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
			break;
		}
	}

	private void PlayButton() {
		Menu.SetActive(false);
		gameObject.SetActive(false);
		AdmobManager.instance.hideBannerAd();
	}
}
