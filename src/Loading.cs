/*
 * On each enable, starts asynchronously loading the level named by
 * LevelSelection_Script.loadedLevelName.
 */
using UnityEngine;

public class Loading : MonoBehaviour {
	private void OnEnable() {
		Application.LoadLevelAsync(LevelSelection_Script.loadedLevelName);
	}
}
