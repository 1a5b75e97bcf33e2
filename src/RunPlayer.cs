/*
 * Works as a hold-to-accelerate pedal. While it is pressed after loading ends and before end_fail,
 * each physics step pushes playercar forward by an impulse that grows from 250 toward 800.
 * Releasing resets the speed and the button scale.
 */
using UnityEngine;

public class RunPlayer : MonoBehaviour {

	public GameObject fwd;
	public static float speed_fwd;
	bool pressed;
	public GameObject background;
	AudioSource audios;
	Vector2 offset;

	bool end_fail;
	GameObject bombing;
	GameObject playercar;
	// Use this for initialization
	void Start () {

		end_fail = false;
		audios = GetComponent<AudioSource>();
		bombing = GameObject.FindWithTag ("bombing");
		playercar = GameObject.FindWithTag ("playercar");
		speed_fwd = 250f;
	}
	
	void FixedUpdate () {

		if (MovingCamera.loading_wait_end == true) {
			end_fail = bombing.GetComponent<LevelEggCollider>().end_fail;
			if (pressed && !end_fail) {
				transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
				// With a 0.02 s step the speed gains 2 per step and reaches the 800 cap after 275
				// steps (5.5 s). The impulse is speed times step, e.g. 5 at 250.
				speed_fwd += Time.deltaTime*100;
				speed_fwd = Mathf.Clamp (speed_fwd, 250f, 800);
				playercar.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (speed_fwd * Time.deltaTime, 0), ForceMode2D.Impulse);
			}
		}
	}

	void OnMouseDown(){
		if (MovingCamera.loading_wait_end == true && CarGenerate.isTouchEnable ==false) {
			pressed = true;
			if (!audios.isPlaying && !ReplayEgg.soundPauseEnd) {
				if (PlayerPrefs.GetString("sound") == "on") {
					audios.Play ();
				}
			}
		}
	}

	/// <summary>
	/// Release is handled even before loading ends, so a press can never leave the speed raised.
	/// </summary>
	void OnMouseUp(){
		transform.localScale = new Vector3 (0.7068325f, 0.7068325f, 0.7068325f);
		speed_fwd = 250f;
		pressed = false;
	}
}
