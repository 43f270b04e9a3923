using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "Menu" scene, as its scene file would hold it: the main menu, the character selection and
/// its shop, the mode and stroke menus and the championship rounds.
/// </summary>
public static class MenuScene
{
	public static void Create()
	{
		GameObject mainCam = Build.Obj("Main Camera", null, false);
		mainCam.AddComponent<Camera>();
		GameObject secondCam = Build.Obj("Second Camera");
		secondCam.AddComponent<Camera>();
		GameObject selectionBikes = Build.Obj("SelectionBikes");
		GameObject[] meshes = new GameObject[4];
		for (int i = 0; i < meshes.Length; i++)
		{
			meshes[i] = Build.Obj("Character" + i, selectionBikes, i == 0);
		}
		GameObject fazolObject = Build.Obj("Fazol");
		Fazol fazol = fazolObject.AddComponent<Fazol>();

		GameObject canvas = Build.Ui("Canvas", null);
		// The main menu's script sits on its Menu panel, so hiding either hides both.
		GameObject menu = Build.Ui("Menu", canvas);
		MainMenu_Script mainMenu = menu.AddComponent<MainMenu_Script>();
		GameObject selection = Build.Ui("PlayerSelection", canvas, false);
		PlayerSelection_Script players = selection.AddComponent<PlayerSelection_Script>();
		GameObject levels = Build.Ui("LevelSelection", canvas, false);
		LevelSelection_Script levelSelection = levels.AddComponent<LevelSelection_Script>();
		GameObject styles = Build.Ui("Styles", canvas, false);
		GameObject tourni = Build.Ui("Tourni", canvas, false);
		ChampionShip_Rounds rounds = tourni.AddComponent<ChampionShip_Rounds>();
		GameObject success = Build.Ui("BuyPopUpSuccess", canvas, false);
		buyPopUP popUp = success.AddComponent<buyPopUP>();
		GameObject failed = Build.Ui("BuyPopUpFailed", canvas, false);
		GameObject country = Build.Ui("CountrySelection", canvas, false);
		GameObject loading = Build.Ui("Loading", canvas, false);
		loading.AddComponent<Loading>();

		Build.Button("Play", menu, () =>
		{
			mainMenu.BtnController("Play");
			// The menu's animation event.
			fazolObject.SendMessage("MenutoPlayers");
		});
		Build.Button("Gallery", menu, mainMenu.Gellary);
		Build.Button("Rate", menu, () => mainMenu.BtnController("Rate"));
		Build.Button("More", menu, () => mainMenu.BtnController("More"));
		mainMenu.selectionbikes = selectionBikes;
		mainMenu.Bi_CycleSelection = selection;
		mainMenu.Country_selection = country;
		mainMenu.Menu = menu;
		mainMenu.StylesMenu = styles;
		fazol.PlayerSelection = selection;
		fazol.Menu = menu;

		players.headingText = Build.Text("Heading", selection, "Choose your swimmer");
		players.infoText = Build.Text("Info", selection, "Slow");
		players.BIKEPriceDisplayText = Build.Text("Price", selection, "Price :   Free ");
		players.totalScore = Build.Text("TotalScore", selection, "0");
		players.Stamina_properties = new GameObject[4];
		for (int i = 0; i < players.Stamina_properties.Length; i++)
		{
			players.Stamina_properties[i] = Build.Ui("Stamina" + i, selection, i == 0);
		}
		Build.Ui("failvideo", selection);
		Build.Ui("congo", selection);
		players.coins = Build.Ui("Coins", selection, false);
		foreach (string name in new[] { "Previous", "Next", "Back" })
		{
			Build.Button(name, selection, () => players.BtnController(name));
		}
		players.playButton = Build.Button("Play", selection, () => players.BtnController("Play"));
		players.buyButton = Build.Button("Buy", selection, () => players.BtnController("Buy"), false);
		players.maincam = mainCam;
		players.secondcam = secondCam;
		players.MyCamera = mainCam;
		players.dogSelection = selection;
		players.buyPopUpSuccess = success;
		players.buyPopUpFailed = failed;
		players.levelSelection = levels;
		players.BIKEMeshObjs = meshes;
		players.selectionbikes = selectionBikes;
		players.Country_selection = country;
		players.Menu = menu;
		players.flags = new GameObject[0];

		popUp.dogSelection = selection;
		popUp.dogPriceText = Build.Text("Price", success);
		Build.Button("Yes", success, () => popUp.BtnController("Yes"));
		Build.Button("No", success, () => popUp.BtnController("No"));
		Build.Button("buyBack", failed, () => players.BtnController("buyBack"));

		GameObject selectMode = Build.Ui("SelectMode", levels);
		Build.Button("FreeStyle", selectMode, levelSelection.FreeStyle);
		Build.Button("ChampionShip", selectMode, levelSelection.ChampionShip);
		Build.Button("Back", selectMode, levelSelection.Back);
		Build.Button("ButterFly", styles, levelSelection.ButterFly);
		Build.Button("BackStroke", styles, levelSelection.BackStroke);
		Build.Button("BreastStroke", styles, levelSelection.BreastStroke);
		Build.Button("ScobeSwim", styles, levelSelection.ScobeSwim);
		Build.Button("FreeStyleAnim", styles, levelSelection.FreeStyleAnim);
		levelSelection.loading = loading;
		levelSelection.Tourni = tourni;
		levelSelection.DogSelection = selection;
		levelSelection.SelectMode = selectMode;
		levelSelection.selectionbikes = selectionBikes;
		levelSelection.SelectModeStyles = styles;

		Build.Button("Round1", tourni, rounds.Round1);
		Build.Button("Round2", tourni, rounds.Round2);
		Build.Button("Quater Final", tourni, rounds.QuarerFinal);
		Build.Button("Semi Final", tourni, rounds.SemiFinal);
		Build.Button("Final", tourni, rounds.Final);
		rounds.Buttona = Build.Button("Buttona", tourni);
		rounds.Buttonb = Build.Button("Buttonb", tourni);
		rounds.Buttonc = Build.Button("Buttonc", tourni);
		rounds.Buttond = Build.Button("Buttond", tourni);
		rounds.loading = loading;
	}
}
