public class MainMenu_Script : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject selectionbikes;

	public UnityEngine.GameObject Bi_CycleSelection;

	public UnityEngine.GameObject Country_selection;

	public UnityEngine.GameObject Menu;

	public UnityEngine.GameObject StylesMenu;

	private void Start() {
		UnityEngine.AudioListener.volume = 1f;
		// A value of -1 keeps the screen from dimming while the menu is open.
		UnityEngine.Screen.sleepTimeout = -1;
		Knockout_Cycle.Counter = 0;
		// The Styles value opens the styles panel in place of the menu, and is cleared so that
		// happens only once.
		if (AdsManager.instance.Menu.Equals("Styles")) {
			AdsManager.instance.Menu = string.Empty;
			Menu.SetActive(value: false);
			StylesMenu.SetActive(value: true);
		}
	}

	public void Gellary() {
		base.gameObject.SetActive(value: false);
		Bi_CycleSelection.SetActive(value: true);
	}

	private void Update() {
		// On Android the Back button reports as Escape, so Back quits from this menu.
		if (UnityEngine.Input.GetKeyUp(UnityEngine.KeyCode.Escape)) {
			UnityEngine.Application.Quit();
		}
	}

	public void BtnController(string btnName) {
		switch (btnName) {
		case "Play":
			PlayButton();
			break;
		case "Rate":
		{
			// Builds the store page from this app's own identifier.
			string text2 = "https://play.google.com/store/apps/details?id=" + UnityEngine.Application.identifier;
			UnityEngine.Application.OpenURL(text2);
			break;
		}
		case "More":
		{
			string text = "https://play.google.com/store/apps/developer?id=Sample+Studio";
			UnityEngine.Application.OpenURL(text);
			break;
		}
		}
	}

	private void PlayButton() {
		Menu.SetActive(value: false);
		// Hides this menu's object as well as the Menu panel.
		base.gameObject.SetActive(value: false);
		AdmobManager.instance.hideBannerAd();
	}
}
