/*
 * Tests the menus through Play's commands: each test starts at the main menu with prefs cleared,
 * clicks buttons by object name, and checks which objects are visible, what the screen text and
 * console show, and the prefs and static fields the menus leave.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// Find looks only at active objects, so a hidden or missing button gives null and the
	/// GetComponent call throws.
	/// </summary>
	static bool Clickable(string name)
	{
		return GameObject.Find(name).GetComponent<Button>().interactable;
	}

	[Fact]
	public void MainMenuOpensTheStoreQuitsAndOpensTheSelection()
	{
		Assert.True(Shown("Play") && Shown("Gallery") && Shown("Rate") && Shown("More"));
		// Console output goes to a StringWriter so that the links printed by OpenURL for Rate and
		// More can be read back, and the real writer is put back before the asserts.
		TextWriter stdout = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		Do("click Rate", "click More");
		Console.SetOut(stdout);
		Assert.Contains("https://play.google.com/store/apps/details?id=" + Application.identifier, printed.ToString());
		Assert.Contains("https://play.google.com/store/apps/developer?id=Sample+Studio", printed.ToString());

		Do("click Gallery");
		Assert.True(Shown("PlayerSelection"));
		Assert.False(Shown("Menu"));
		// Escape on the main menu requests quitting, unlike Escape on the selection screen later
		// in this file, which only closes that screen.
		Do("click Back", "key Escape");
		Assert.True(Runtime.QuitRequested);
	}

	[Fact]
	public void AReturnFromARaceOpensTheStylesMenuOnce()
	{
		// The test checks that Menu set to Styles makes the next start open the Styles menu, and
		// that the start after it shows the main menu, so the value is used once.
		AdsManager.instance.Menu = "Styles";
		Program.Start();
		Do("wait 0.1");
		Assert.True(Shown("Styles"));
		Assert.False(Shown("Menu"));
		Program.Start();
		Do("wait 0.1");
		Assert.True(Shown("Menu"));
		Assert.False(Shown("Styles"));
	}

	[Fact]
	public void SelectionStepsThroughTheFourCharactersBothWays()
	{
		string screen = Do("click Play");
		Assert.Contains("Info: \"Slow\"", screen);
		// Three Next steps from character 0 reach character 3, which shows its price and Buy, and
		// one more Next wraps back to character 0.
		screen = Do("click Next", "click Next", "click Next");
		Assert.Contains("Info: \"Faster\"", screen);
		Assert.Contains("Price: \"Price: 5000$ \"", screen);
		Assert.True(Shown("Stamina3") && Shown("Buy"));
		Assert.False(Shown("Play") || Shown("Stamina0"));
		Assert.True(GameObject.Find("Character3") && !GameObject.Find("Character0"));
		screen = Do("click Next");
		Assert.Contains("Info: \"Slow\"", screen);
		Assert.True(Shown("Play") && Shown("Stamina0"));
		screen = Do("click Previous");
		Assert.Contains("Info: \"Faster\"", screen);

		// Reopened on character 3, the screen scales "failvideo" and "congo" away after 0.3 s.
		Do("click Back", "click Gallery");
		Assert.True(Shown("failvideo") && Shown("congo"));
		Do("wait 0.4");
		Assert.False(Shown("failvideo") || Shown("congo"));
		Do("key Escape");
		Assert.False(Shown("PlayerSelection"));
		Assert.False(Runtime.QuitRequested);
	}

	[Fact]
	public void ShopRefusesTooFewCoinsAndSellsForEnough()
	{
		// One Next reaches character 1, and with no coins Buy opens the failure popup.
		Do("click Gallery", "click Next", "click Buy");
		Assert.True(Shown("BuyPopUpFailed"));
		Assert.False(Shown("PlayerSelection"));
		Do("click buyBack");
		Assert.True(Shown("PlayerSelection") && Shown("Buy"));

		PlayerPrefs.SetInt("TotalCoins", 1500);
		Do("click Buy");
		Assert.True(Shown("BuyPopUpSuccess"));
		Do("click No");
		Assert.True(Shown("Buy"));
		Assert.Equal(0, PlayerPrefs.GetInt("isBIKE1Purchased"));
		Assert.Equal(1500, PlayerPrefs.GetInt("TotalCoins"));
		// Yes takes the price from the coins: 1500 becomes 500, so the price is 1000, while No
		// before it changed nothing.
		string screen = Do("click Buy", "click Yes");
		Assert.Equal(1, PlayerPrefs.GetInt("isBIKE1Purchased"));
		Assert.Equal(500, PlayerPrefs.GetInt("TotalCoins"));
		Assert.True(Shown("Play"));
		Assert.False(Shown("Buy") || Shown("Price"));
		Assert.Contains("Info: \" Moderate\"", screen);
	}

	[Fact]
	public void ModeAndStrokeLoadTheRace()
	{
		Do("click Play", "click Play", "wait 1");
		Assert.True(Shown("FreeStyle") && Shown("ChampionShip"));
		Do("click Back");
		Assert.True(Shown("PlayerSelection"));
		Do("click Play", "wait 1", "click FreeStyle");
		foreach (string stroke in new[] { "ButterFly", "BackStroke", "BreastStroke", "ScobeSwim", "FreeStyleAnim" })
		{
			Assert.True(Shown(stroke));
		}
		Do("click BreastStroke");
		Assert.Equal(3, PlayerPrefs.GetInt("style"));
		Assert.Equal("FreeStyle", LevelSelection_Script.modeSelection);
		Assert.True(Shown("GamePlayPanel"));
	}

	[Fact]
	public void OnlyRound1AndTheStoredRoundAreClickable()
	{
		// With round 3 stored, Quater Final and Round1 are the only clickable rounds, and a locked
		// one answers with a not-clickable message and leaves Tourni shown.
		PlayerPrefs.SetInt("round", 3);
		Do("click Play", "click Play", "wait 1", "click ChampionShip", "wait 0.1");
		Assert.True(Clickable("Round1") && Clickable("Quater Final"));
		foreach (string locked in new[] { "Round2", "Semi Final", "Final", "Buttona", "Buttonb", "Buttonc", "Buttond" })
		{
			Assert.False(Clickable(locked));
		}
		Assert.StartsWith("Round2 is not clickable", Do("click Round2"));
		Assert.True(Shown("Tourni"));
		Do("click Quater Final");
		Assert.Equal(3, PlayerPrefs.GetInt("round"));
		Assert.Equal("ChampionShip", LevelSelection_Script.modeSelection);
		Assert.True(Shown("GamePlayPanel"));
	}
}
