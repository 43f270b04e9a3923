/*
 * Turns on the assigned fade object when this component starts.
 */
using UnityEngine;

public class PanelFadeOut : MonoBehaviour {
	public GameObject fade;

	private void Start() {
		fade.SetActive(true);
	}
}
