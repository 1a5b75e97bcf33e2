using UnityEngine;

/// <summary>
/// Level mode's hold-to-drive forward button: while pressed, after the countdown and until the
/// level fails, it pushes the player car right.
/// </summary>
public class LevelFwd : MonoBehaviour {

	public static float speed_fwd;
	bool pressed;
	AudioSource audios;
	GameObject bombing;
	GameObject playercar;
	// Use this for initialization
	void Start () {

		audios = GetComponent<AudioSource>();
		bombing = GameObject.FindWithTag ("bombing");
		playercar = GameObject.FindWithTag ("playercar");
		speed_fwd = 250f;
	}

	void FixedUpdate () {

		if (LevelCameraMoving.loading_wait == true) {
			if (pressed && !bombing.GetComponent<LevelEggCollider>().level_failed_tween) {
				transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
				// Speed ramps by 100 per second while held and is clamped to 250-800.
				speed_fwd += Time.deltaTime*100;
				speed_fwd = Mathf.Clamp (speed_fwd, 250f, 800);
				playercar.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (speed_fwd * Time.deltaTime, 0), ForceMode2D.Impulse);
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
		transform.localScale = new Vector3 (0.7068325f, 0.7068325f, 0.7068325f);
		speed_fwd = 250f;
		pressed = false;
	}
}
