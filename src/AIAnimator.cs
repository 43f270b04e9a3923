using UnityEngine;
using SplineUtilities;

/// <summary>
/// Moves a rival along its own spline at its own steady speed, the way PlayerAnimator moves the
/// player. Start_timer keeps it disabled until "GO!!", and GuiController disables it at the finish.
/// </summary>
public class AIAnimator : MonoBehaviour
{
	public WrapMode wrapMode = WrapMode.Once;
	public Spline spline;
	// The spline parameter gained per second: 0.05 covers the whole spline in 20 s.
	public float speed = 0.05f;
	public float passedTime;

	void FixedUpdate()
	{
		float wrappedT = SplineUtils.WrapValue(passedTime, 0f, 1f, wrapMode);
		passedTime += Time.smoothDeltaTime * this.speed;
		transform.rotation = spline.GetOrientationOnSpline(wrappedT);
		transform.position = spline.GetPositionOnSpline(wrappedT) - (transform.right * spline.GetCustomValueOnSpline(wrappedT) * 0.5f);
	}
}
