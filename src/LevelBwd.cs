using UnityEngine;

/// <summary>
/// Level mode's hold-to-reverse button: pushes the car left with a speed that decays while held,
/// after the countdown and until the level fails.
/// </summary>
public class LevelBwd : MonoBehaviour {

	public static float speed_bwd;
	bool pressed;
	AudioSource audios;
	GameObject bombing;
	GameObject playercar;
	// Use this for initialization
	void Start () {

		speed_bwd = 250f;
		audios = GetComponent<AudioSource>();
		bombing = GameObject.FindWithTag ("bombing");
		playercar = GameObject.FindWithTag ("playercar");
	}

	void FixedUpdate () {

		if (LevelCameraMoving.loading_wait == true) {
			if (pressed && !bombing.GetComponent<LevelEggCollider>().level_failed_tween) {
				transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
				// Reverse speed falls by 100 per second from 250, clamped at 0.
				speed_bwd -= Time.deltaTime * 100;
				speed_bwd = Mathf.Clamp (speed_bwd, 0, 250f);
				playercar.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-speed_bwd * Time.deltaTime, 0), ForceMode2D.Impulse);
			}
		}
	}

	void OnMouseDown(){
		if (LevelCameraMoving.loading_wait == true && CarGenerate.isTouchEnable ==false) {
			pressed = true;
			if (!audios.isPlaying && !LevelDestroy.soundPause) {
				if (PlayerPrefs.GetString("sound") == "on") {
					audios.Play ();
				}
			}
		}
	}

	void OnMouseUp(){
		pressed = false;
		speed_bwd = 250f;
		transform.localScale = new Vector3 (0.7068325f, 0.7068325f, 0.7068325f);
	}
}
