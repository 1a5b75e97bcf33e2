/*
 * Works as a hold-to-reverse pedal. While held after loading and before end_fail, each physics
 * step pushes playercar backward. The push starts at speed 250 and fades at 100 per second, so it
 * weakens the longer it is held. Releasing restores 250 and the button scale.
 */
using UnityEngine;


public class RunPlayerBack : MonoBehaviour {

	public GameObject fwd;
	public static float speed_bwd;
	bool pressed;
	public GameObject background;
	AudioSource audios;

	bool end_fail;
	GameObject bombing;
	GameObject playercar;
	// Use this for initialization
	void Start () {
		
		speed_bwd = 250f;
		end_fail = false;
		audios = GetComponent<AudioSource>();
		bombing = GameObject.FindWithTag ("bombing");
		playercar = GameObject.FindWithTag ("playercar");
	}
	
	void FixedUpdate () {
		
		if (MovingCamera.loading_wait_end == true) {
			end_fail = bombing.GetComponent<LevelEggCollider>().end_fail;
			if (pressed && !end_fail) {
				transform.localScale = new Vector3 (0.5f, 0.5f, 0.5f);
				// With a 0.02 s step speed_bwd drops 2 per step and reaches 0 after 125 steps (2.5
				// s); after that the negated impulse is zero.
				speed_bwd -= Time.deltaTime * 100;
				speed_bwd = Mathf.Clamp (speed_bwd, 0, 250f);
				playercar.GetComponent<Rigidbody2D> ().AddForce (new Vector2 (-speed_bwd * Time.deltaTime, 0), ForceMode2D.Impulse);
			}
		}
	}
	void OnMouseDown(){
		// Touch counts only after loading and while CarGenerate.isTouchEnable is false. Sound
		// starts only if it is not already playing, not paused and enabled.
		if (MovingCamera.loading_wait_end == true && CarGenerate.isTouchEnable ==false) {
			pressed = true;
			if (!audios.isPlaying && !ReplayEgg.soundPauseEnd) {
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

	void OnMouseDrag(){
	}
}
