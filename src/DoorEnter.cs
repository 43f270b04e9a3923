/*
 * Shows an image on start, then on player trigger entry destroys Start_Gate and hides it.
 */
using UnityEngine;

public class DoorEnter : MonoBehaviour {
	public GameObject Cycle;

	public GameObject Img;

	private void Start() {
		Img.SetActive(true);
	}

	private void OnTriggerEnter(Collider col) {
		if (col.transform.tag == "Player") {
			Object.Destroy(GameObject.Find("Start_Gate"));
			Img.SetActive(false);
		}
	}
}
