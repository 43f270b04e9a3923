/*
 * Adds a lap whenever a Player-tagged collider enters this trigger during the race.
 */
using UnityEngine;

public class detect_collision: MonoBehaviour {

	void OnTriggerEnter(Collider col)
	{
		if(col.transform.tag == "Player")
		{
			if(!GuiController.missionComplete && !GuiController.gameOver){
				LapSystem.Lnum++;		
			}

		}
	}
}
