/*
 * Tests the race: most tests reach it through the menus, hold or wait to drive the swimmers, and
 * check countdown labels, x positions, animator flags, result panels, and the prefs and static
 * fields left behind. The last test builds its own scene to drive the lap trigger alone.
 */
using UnityEngine;
using Xunit;

public class RaceTests : Play
{
	/// <summary>
	/// Listed so that each rival is expected ahead of the next once the race runs.
	/// </summary>
	static readonly string[] Rivals = { "Peggy_Changed (1)", "Peggy_Changed (2)", "Peggy_Changed (3)", "Peggy_Changed (4)", "Peggy_Changed (5)" };

	[Fact]
	public void CountdownHoldsTheSwimmersThenTheyRaceInTheChosenStyleAndCharacter()
	{
		PlayerPrefs.SetInt("isBIKE1Purchased", 1);
		Do("click Play", "click Next");
		string screen = Do("click Play", "wait 1", "click FreeStyle", "click BackStroke", "wait 1.5");
		Assert.Contains("label: \"3\"", screen);
		Assert.Contains("LapCounter: \"0/2\"", screen);
		Assert.True(GameObject.Find("Character1") && !GameObject.Find("Character0"));
		Assert.True(Shown("StartGateImg") && GameObject.Find("Start_Gate"));
		// Holding during the countdown still leaves every swimmer at x 0 until GO.
		screen = Do("hold 2.4");
		Assert.Contains("label: \"1\"", screen);
		Assert.Equal(0f, X("Player"));
		foreach (string rival in Rivals)
		{
			Assert.Equal(0f, X(rival));
			Assert.True(GameObject.Find(rival).GetComponent<Animator>().GetBool("Back stroke"));
		}
		Assert.True(GameObject.Find("Player").GetComponent<Animator>().GetBool("Back stroke"));
		Assert.Contains("label: \" GO!! \"", Do("wait 0.2"));

		// Holding makes the player lead with the rivals in order, another 3 s of holding counts
		// the first lap, and waiting afterwards brings the player's speed to 0.
		Do("hold 2");
		Assert.True(X("Player") > X(Rivals[0]));
		for (int i = 1; i < Rivals.Length; i++)
		{
			Assert.True(X(Rivals[i - 1]) > X(Rivals[i]));
		}
		Assert.False(GameObject.Find("Start_Gate"));
		Assert.False(Shown("StartGateImg"));
		Assert.Contains("LapCounter: \"1/2\"", Do("hold 3"));
		Do("wait 3");
		Assert.Equal(0f, TouchButtonlogic.speed);
	}

	[Fact]
	public void HoldingFromGoWinsFirstPlaceAndItsRewards()
	{
		ToRace("FreeStyle", "ButterFly");
		string screen = Do("hold 18", "wait 3");
		Assert.True(Shown("MissionCompletePanel"));
		Assert.Contains("Position: \"1st\"", screen);
		// Coins are the 200 reward plus 10 per whole second left, so 20.7 s left gives 200 + 200 =
		// 400; after the finish the timer and the last rival stay frozen.
		float left = BombDisposeTimer.activationTime;
		Assert.InRange(left, 1f, 59f);
		Assert.Equal(200, PlayerPrefs.GetInt("Reward"));
		Assert.Equal(200 + 10 * (int)left, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("SelectLevel"));
		float x = X(Rivals[4]);
		Do("wait 1");
		Assert.Equal(x, X(Rivals[4]));
		Assert.Equal(left, BombDisposeTimer.activationTime);
	}

	[Fact]
	public void FinishingBehindRivalsIsGameOverWithThePlace()
	{
		ToRace("FreeStyle", "ButterFly");
		// Waiting without holding lets rivals finish first, giving third place and no reward.
		string screen = Do("wait 30");
		Assert.True(Shown("GameOverPanel"));
		Assert.False(Shown("MissionCompletePanel"));
		Assert.Contains("Reason: \"You must tap  'Quickly'  to win the Race !!!\"", screen);
		Assert.Contains("Position: \"3rd\"", screen);
		Assert.Equal(0, PlayerPrefs.GetInt("Reward"));
	}

	[Fact]
	public void AWonRoundUnlocksTheNextAndKnocksOutAnOpponent()
	{
		Do("click Play", "click Play", "wait 1", "click ChampionShip", "wait 0.1", "click Round1");
		Assert.True(GameObject.Find("Dalmatian"));
		Do("hold 18", "wait 3");
		Assert.True(Shown("MissionCompletePanel"));
		Assert.Equal(2, PlayerPrefs.GetInt("round"));
		// GuiController moves "round" to 2 while the win stands, and Knockout_Cycle reads 2.
		Assert.Equal(1, PlayerPrefs.GetInt("Cycle 2"));

		// Round2 now starts a race instead of answering as locked, and in it Dalmatian is gone
		// while dog1 and Chart are present.
		Do("click Menu", "click Play", "click Play", "wait 1", "click ChampionShip", "wait 0.1");
		Assert.StartsWith("---- screen", Do("click Round2"));
		Assert.True(Shown("GamePlayPanel"));
		Assert.False(GameObject.Find("Dalmatian"));
		Assert.True(GameObject.Find("dog1") && GameObject.Find("Chart"));
	}

	[Fact]
	public void PauseResumeAndTheRaceMenusLeadBackToTheMenu()
	{
		ToRace("FreeStyle", "ButterFly");
		Do("wait 5", "click Pause");
		Assert.True(Shown("PausePanel"));
		// A paused race keeps the rivals still through a wait, and Resume moves them again.
		float x = X(Rivals[0]);
		Do("wait 1");
		Assert.Equal(x, X(Rivals[0]));
		Do("click Resume", "wait 0.5");
		Assert.True(X(Rivals[0]) > x);
		Assert.False(Shown("PausePanel"));

		Do("click Pause", "click Restart");
		Assert.True(Shown("Styles"));
		Assert.False(Shown("Menu"));
		Do("click ButterFly", "click Pause", "click Menu");
		Assert.True(Shown("Menu"));

		ToRace("FreeStyle", "ButterFly");
		Do("hold 18", "wait 3", "click Next");
		Assert.True(Shown("Styles"));
		Do("click ButterFly", "wait 30");
		Assert.True(Shown("GameOverPanel"));
		Do("click Video");
		Assert.True(Shown("Menu"));
	}

	[Fact]
	public void TheStoredCountryShowsItsFlagAlone()
	{
		// countryID 3 shows Flag3 and hides the other seven flags.
		PlayerPrefs.SetInt("countryID", 3);
		ToRace("FreeStyle", "ButterFly");
		for (int i = 1; i <= 8; i++)
		{
			Assert.Equal(i == 3, Shown("Flag" + i));
		}
	}

	[Fact]
	public void DetectCollisionCountsThePlayersLapOnlyWhileTheRaceIsLive()
	{
		GameObject player = null;
		// A scene holding a trigger gate at the origin and a Player-tagged collider that starts at
		// x 5.
		Runtime.RegisterScene("Trigger", () =>
		{
			GameObject gate = new GameObject("Gate");
			Collider box = gate.AddComponent<Collider>();
			box.isTrigger = true;
			gate.AddComponent<detect_collision>();
			player = new GameObject("Player");
			player.tag = "Player";
			player.AddComponent<Collider>().transform.position = new Vector3(5f, 0f, 0f);
		});
		Runtime.LoadScene("Trigger");
		// Lap count and both race flags are set after the load, before the first entry into the
		// gate.
		LapSystem.Lnum = 0;
		GuiController.missionComplete = false;
		GuiController.gameOver = false;
		player.transform.position = Vector3.zero;
		Runtime.Frame();
		Assert.Equal(1, LapSystem.Lnum);

		// Leaving and re-entering with gameOver set is a second entry that must not add a lap.
		player.transform.position = new Vector3(5f, 0f, 0f);
		Runtime.Frame();
		GuiController.gameOver = true;
		player.transform.position = Vector3.zero;
		Runtime.Frame();
		Assert.Equal(1, LapSystem.Lnum);
	}
}
