/// <summary>
/// Hides Img once the player enters the trigger and destroys the object named Start_Gate.
/// </summary>
public class DoorEnter : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject Cycle;

	public UnityEngine.GameObject Img;

	private void Start() {
		Img.SetActive(value: true);
	}

	private void OnTriggerEnter(UnityEngine.Collider col) {
		if (col.transform.tag == "Player") {
			UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("Start_Gate"));
			Img.SetActive(value: false);
		}
	}
}
