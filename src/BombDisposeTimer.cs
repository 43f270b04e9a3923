using UnityEngine;

/// <summary>
/// Race clock. activationTime holds the seconds left: it starts from timeLimit and runs down with
/// scaled time, not below 0, until the race is won or lost. GuiController shows it and
/// MissionComplete pays 10 coins a whole second.
/// </summary>
public class BombDisposeTimer : MonoBehaviour
{
	public static float activationTime;
	public float timeLimit = 60f;

	void Start()
	{
		activationTime = timeLimit;
	}

	void Update()
	{
		if (!GuiController.missionComplete && !GuiController.gameOver)
		{
			activationTime -= Time.deltaTime;
			if (activationTime < 0f)
			{
				activationTime = 0f;
			}
		}
	}
}
