using SplineUtilities;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The "GamePlay" scene, as its scene file would hold it: a 50 m pool with six lanes, where each
/// swimmer goes to the far wall, back and to the far wall again. The finish line's trigger lies
/// at the far wall, so each swimmer's first touch is lap 1 and the second decides the race.
/// </summary>
public static class GamePlayScene
{
	// Spline parameter per second: the player's base speed, and the five rivals'.
	const float PlayerSpeed = 0.04f;
	static readonly float[] RivalSpeeds = { 0.07f, 0.06f, 0.035f, 0.032f, 0.03f };

	public static void Create()
	{
		GameObject mainCam = Build.Obj("Main Camera", null, false);
		mainCam.AddComponent<Camera>();
		GameObject[] introCams = new GameObject[3];
		for (int i = 0; i < introCams.Length; i++)
		{
			introCams[i] = Build.Obj("IntroCam" + (i + 1), null, false);
			introCams[i].AddComponent<Camera>();
		}
		Switch_Cam switchCam = Build.Obj("Switch_Cam").AddComponent<Switch_Cam>();
		switchCam.Cams = introCams;
		switchCam.cameraMain = mainCam;

		GameObject canvas = Build.Ui("Canvas", null);
		GameObject gamePlayPanel = Build.Ui("GamePlayPanel", canvas);
		GameObject pausePanel = Build.Ui("PausePanel", canvas, false);
		GameObject gameOverPanel = Build.Ui("GameOverPanel", canvas, false);
		GameObject missionCompletePanel = Build.Ui("MissionCompletePanel", canvas, false);
		missionCompletePanel.AddComponent<MissionComplete>();
		GameObject objectivePanel = Build.Ui("ObjectivePanel", canvas, false);
		GameObject loadingPanel = Build.Ui("LoadingPanel", canvas, false);
		loadingPanel.AddComponent<Loading>();
		GameObject countdown = Build.Ui("ThreeTwoOneGo", canvas, false);
		GameObject fade = Build.Ui("Fade", canvas, false);
		Build.Ui("Overlay", canvas).AddComponent<GraphicIgnoreRaycast>();

		GuiController gui = Build.Obj("GuiController").AddComponent<GuiController>();
		Build.Button("Pause", gamePlayPanel, () => gui.BtnController("Pause"));
		Text lapCounter = Build.Text("LapCounter", gamePlayPanel);
		GameObject staminaStrip = Build.Ui("StaminaStrip", gamePlayPanel);
		staminaStrip.transform.localScale = new Vector3(0.1803f, 0.685357f, 1f);
		GameObject powerMeter = Build.Ui("PowerMeter", gamePlayPanel);
		GameObject[] segments = new GameObject[11];
		for (int i = 0; i < segments.Length; i++)
		{
			segments[i] = Build.Ui("Power" + i, powerMeter, false);
		}
		Build.Ui("SpeedButton", gamePlayPanel).AddComponent<TouchButtonlogic>();
		GameObject gateImg = Build.Ui("StartGateImg", gamePlayPanel, false);
		gui.flags = new GameObject[8];
		for (int i = 0; i < gui.flags.Length; i++)
		{
			gui.flags[i] = Build.Ui("Flag" + (i + 1), gamePlayPanel, false);
		}
		foreach (string name in new[] { "Resume", "Restart", "Menu" })
		{
			Build.Button(name, pausePanel, () => gui.BtnController(name));
		}
		gui.gameOverReasonText = Build.Text("Reason", gameOverPanel);
		gui.go_txt_playerPosition = Build.Text("Position", gameOverPanel);
		foreach (string name in new[] { "Restart", "Menu", "Video" })
		{
			Build.Button(name, gameOverPanel, () => gui.BtnController(name));
		}
		gui.txt_playerPosition = Build.Text("Position", missionCompletePanel);
		gui.missionBonusText = Build.Text("MissionBonus", missionCompletePanel);
		gui.timeBonusText = Build.Text("TimeBonus", missionCompletePanel);
		gui.totalScoreText = Build.Text("TotalScore", missionCompletePanel);
		foreach (string name in new[] { "Next", "Menu" })
		{
			Build.Button(name, missionCompletePanel, () => gui.BtnController(name));
		}

		GameObject player = Build.Obj("Player");
		player.tag = "Player";
		player.AddComponent<Collider>();
		player.AddComponent<Animator>();
		PlayerAnimator playerAnimator = player.AddComponent<PlayerAnimator>();
		playerAnimator.playerAnim = player.AddComponent<Animation>();
		playerAnimator.spline = Lane(0, player);
		playerAnimator.speed = PlayerSpeed;
		playerAnimator.speedAdded = 0.02f;
		playerAnimator.StaminaStrip = staminaStrip;
		playerAnimator.buttonArray = segments;
		player.AddComponent<Play_Animation>();
		PlayerCycleActive characters = player.AddComponent<PlayerCycleActive>();
		characters.PlayerCycle = new GameObject[4];
		for (int i = 0; i < characters.PlayerCycle.Length; i++)
		{
			characters.PlayerCycle[i] = Build.Obj("Character" + i, player);
		}

		gui.enemies = new GameObject[RivalSpeeds.Length];
		for (int i = 0; i < RivalSpeeds.Length; i++)
		{
			GameObject rival = Build.Obj("Peggy_Changed (" + (i + 1) + ")");
			rival.AddComponent<Collider>();
			rival.AddComponent<Animator>();
			AIAnimator ai = rival.AddComponent<AIAnimator>();
			ai.spline = Lane(i + 1, rival);
			ai.speed = RivalSpeeds[i];
			rival.AddComponent<Play_Animation>();
			gui.enemies[i] = rival;
		}

		GameObject finishLine = Trigger("FinishLine", new Vector3(50f, 0f, 6.25f), new Vector3(2f, 2f, 16f));
		finishLine.AddComponent<LapSystem>().Lapcounter = lapCounter;
		Build.Obj("Start_Gate").transform.position = new Vector3(3f, 0f, 0f);
		DoorEnter door = Trigger("GateTrigger", new Vector3(3f, 0f, 0f), new Vector3(2f, 2f, 2f)).AddComponent<DoorEnter>();
		door.Cycle = player;
		door.Img = gateImg;

		Start_timer timer = Build.Obj("Start_timer").AddComponent<Start_timer>();
		timer.font = new GUIStyle();
		timer.Cam = mainCam;
		Build.Obj("BombDisposeTimer").AddComponent<BombDisposeTimer>();
		Knockout_Cycle knockout = Build.Obj("Knockout_Cycle").AddComponent<Knockout_Cycle>();
		GameObject stands = Build.Obj("Stands");
		knockout.Dalmatian = Build.Obj("Dalmatian", stands);
		knockout.dog1 = Build.Obj("dog1", stands);
		knockout.Chart = Build.Obj("Chart", stands);
		knockout.Dobermann = Build.Obj("Dobermann", stands);
		knockout.Dobermann1 = Build.Obj("Dobermann1", stands);
		Build.Obj("Podium").AddComponent<Cycle_rotation>().DogFinalPosition = Build.Obj("DogFinalPosition");
		Build.Obj("PanelFadeOut").AddComponent<PanelFadeOut>().fade = fade;
		GameObject speaker = Build.Obj("Long Range");
		speaker.tag = "Long Range";
		speaker.AddComponent<AudioSource>();

		gui.THREtwoOneGo = countdown;
		gui.fad = fade;
		gui.loadingPanel = loadingPanel;
		gui.ObjectivePanel = objectivePanel;
		gui.GamePlayPanel = gamePlayPanel;
		gui.PausePanel = pausePanel;
		gui.GameOverPanel = gameOverPanel;
		gui.MissionCompletePanel = missionCompletePanel;
	}

	/// <summary>
	/// Lane n, 2.5 m from the last: start wall, far wall, start wall, far wall. The swimmer waits
	/// at its start.
	/// </summary>
	static Spline Lane(int n, GameObject swimmer)
	{
		float z = 2.5f * n;
		Spline lane = Build.Obj("Lane" + n).AddComponent<Spline>();
		lane.nodes = new[]
		{
			new SplineNode(new Vector3(0f, 0f, z), 0f),
			new SplineNode(new Vector3(50f, 0f, z), 0f),
			new SplineNode(new Vector3(0f, 0f, z), 0f),
			new SplineNode(new Vector3(50f, 0f, z), 0f)
		};
		swimmer.transform.position = lane.GetPositionOnSpline(0f);
		return lane;
	}

	static GameObject Trigger(string name, Vector3 position, Vector3 size)
	{
		GameObject g = Build.Obj(name);
		g.transform.position = position;
		Collider box = g.AddComponent<Collider>();
		box.isTrigger = true;
		box.size = size;
		return g;
	}
}
