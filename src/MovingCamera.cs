using UnityEngine;

/// <summary>
/// Endless mode's camera: counts the start delay that ends the countdown and follows the player
/// car horizontally.
/// </summary>
public class MovingCamera : MonoBehaviour {

	public static bool loading_wait_end;
	public static float delay_end;
	private Vector3 vec;

	void Start () {
		// Statics survive scene reloads, so they are reset on every scene start.
		loading_wait_end = false;
		delay_end = 0;
		vec = transform.localPosition;
	}

	void Update () {
		delay_end += Time.deltaTime;
		if (delay_end > 3) { loading_wait_end = true; }
		// Aims 1 unit ahead of the car and moves at most 3 units per frame, as LevelCameraMoving.
		vec.x = GameObject.FindWithTag("playercar").transform.localPosition.x;
		vec.x = vec.x + 1f;
		transform.localPosition = Vector3.MoveTowards(transform.localPosition, vec, 3f);
	}
}
