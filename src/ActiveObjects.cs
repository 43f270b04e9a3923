using UnityEngine;

/// <summary>
/// Holds the flag that GuiController.TypeText checks while it types the objective.
/// </summary>
public class ActiveObjects : MonoBehaviour
{
	public static bool activewait;
}
