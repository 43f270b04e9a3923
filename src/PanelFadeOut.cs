public class PanelFadeOut : UnityEngine.MonoBehaviour {
	public UnityEngine.GameObject fade;

	/// <summary>
	/// Turns on the fade object when the scene starts.
	/// </summary>
	private void Start() {
		fade.SetActive(value: true);
	}
}
