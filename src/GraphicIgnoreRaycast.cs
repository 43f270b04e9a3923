/// <summary>
/// Always rejects raycasts, so this graphic never blocks clicks meant for UI underneath it.
/// </summary>
public class GraphicIgnoreRaycast : UnityEngine.MonoBehaviour, UnityEngine.ICanvasRaycastFilter {
	public bool IsRaycastLocationValid(UnityEngine.Vector2 screenPoint, UnityEngine.Camera eventCamera) {
		return false;
	}
}
