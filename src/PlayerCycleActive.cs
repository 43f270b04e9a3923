/*
 * Before any Start runs, shows only the PlayerCycle entry chosen by the static
 * PlayerSelection_Script.BIKEIndex.
 */
using UnityEngine;

public class PlayerCycleActive : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		Debug.Log(PlayerSelection_Script.BIKEIndex);
		for(int i=0;i<=PlayerCycle.Length-1;i++)
		{
			PlayerCycle[i].SetActive(false);
		}
		PlayerCycle[PlayerSelection_Script.BIKEIndex].SetActive(true);
	}
public GameObject[] PlayerCycle;
}
