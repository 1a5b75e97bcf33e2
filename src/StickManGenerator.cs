using UnityEngine;

/// <summary>
/// Holds the endless mode's hit score.
/// </summary>
public class StickManGenerator : MonoBehaviour {

	public static int hittedScoreEndless;
}
