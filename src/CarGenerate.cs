using UnityEngine;

/// <summary>
/// Holds whether touch on the drive buttons is blocked; false lets it through.
/// </summary>
public class CarGenerate : MonoBehaviour {

	public static bool isTouchEnable;
}
