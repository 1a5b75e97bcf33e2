/*
 * Runs the in-game HUD and end-of-run menus. It mutes the music while paused, draws the start
 * countdown from MovingCamera's shared timers, and handles the replay, shop, home, share, pause
 * and resume buttons. Most menu actions first delete Respawn_SCORE and Respawn_HITS, but
 * WatchingVideoResumeGame and PauseHome do not. PauseButton sets the static soundPauseEnd flag,
 * and PauseRemove, PauseHome and Start clear it. RunPlayer and RunPlayerBack also read it before
 * playing their own sound.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class ReplayEgg : MonoBehaviour {

	public static bool unity_video_ads1;
	private int mm;
	private int cc;
	public static bool soundPauseEnd;
	string meter_score;

	UILabel score;
	UILabel coins;
	UILabel high_score;
	AudioSource audios;
	public GameObject count_down;
	public GameObject pic;
	UISprite go_pic;
	UILabel numbering;

	string subject = "StickManAnnihilation&Dismount";
	string body = "https://play.google.com/store/apps/details?id=com.example.transportmania";
	// Use this for initialization
	void Start () {

		// Static fields outlive a scene reload, so Start resets them each time this scene loads.
		unity_video_ads1 = false;
		soundPauseEnd = false;
		PlayerPrefs.SetInt ("RESUME", 0);
		go_pic = pic.GetComponent<UISprite>();
		numbering = count_down.GetComponent<UILabel>();
		audios = GetComponent<AudioSource>();

		if (PlayerPrefs.GetString("sound")=="on") {
			audios.Play();
		}
	}
	
	// Update is called once per frame
	void Update () {

		// Mute is only touched while sound is on; these two checks make it follow the pause flag
		// every frame.
		if (PlayerPrefs.GetString("sound")=="on" && soundPauseEnd==true) {
			audios.mute = true;
		}

		if (PlayerPrefs.GetString("sound")=="on" && soundPauseEnd==false) {
			audios.mute = false;
		}

		if (MovingCamera.loading_wait_end == false) {
			// With delay_end 0.5, seconds_left is 2.8; its int part 2 is non-zero, so
			// ToString("0") rounds it and shows "3". From about delay_end 2.3 the int part is 0
			// and "GO" shows instead.
			float seconds_left = 3.3f - MovingCamera.delay_end;
			if ((int)seconds_left == 0) {
				numbering.text="GO";
			}else{
				numbering.text=seconds_left.ToString("0");
			}
			// The reversed ends make the fill drain from 1 at delay_end 0 to 0 at 2.9, e.g. 0.5 at
			// 1.45, clamped beyond either end.
			go_pic.fillAmount = Mathf.InverseLerp(2.9f,0.0f,MovingCamera.delay_end);
		} else {
			count_down.SetActive(false);
			pic.SetActive (false);
		}

		if (Input.GetKey(KeyCode.S)) {
		
			print ("hitted score===="+StickManGenerator.hittedScoreEndless);
		}
	}


	public void Replay(){
		PlayerPrefs.DeleteKey ("Respawn_SCORE");
		PlayerPrefs.DeleteKey ("Respawn_HITS");
		PlayerPrefs.SetInt ("RESUME", 0);
		// Adds one to end_second_fail, then reloads the current scene by its own build index.
		PlayerPrefs.SetInt ("end_second_fail",PlayerPrefs.GetInt ("end_second_fail")+1);
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}
	public void Shop(){
		PlayerPrefs.DeleteKey ("Respawn_SCORE");
		PlayerPrefs.DeleteKey ("Respawn_HITS");
		SceneManager.LoadScene (28);
	}
	public void  PlayMore(){
		PlayerPrefs.DeleteKey ("Respawn_SCORE");
		PlayerPrefs.DeleteKey ("Respawn_HITS");
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
	}
	public void Home(){
		PlayerPrefs.DeleteKey ("Respawn_SCORE");
		PlayerPrefs.DeleteKey ("Respawn_HITS");
		SceneManager.LoadScene(0);
	}
	public void Share(){
		PlayerPrefs.DeleteKey ("Respawn_SCORE");
		PlayerPrefs.DeleteKey ("Respawn_HITS");
		//1. create a intnet object
		AndroidJavaClass intentClass= new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject=new AndroidJavaObject("android.content.Intent");
		//2. attach an action to your intent
		intentObject.Call<AndroidJavaObject>("setAction",intentClass.GetStatic<string>("ACTION_SEND"));
		//3.define the type of data to share or send
		intentObject.Call<AndroidJavaObject>("setType","text/plain");
		//4. attach details including the text to be shared
		intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_SUBJECT"),subject);
		intentObject.Call<AndroidJavaObject>("putExtra",intentClass.GetStatic<string>("EXTRA_TEXT"),body);
		//5. Call the current Unity Activity
		AndroidJavaClass unity=new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject currentActivity=unity.GetStatic<AndroidJavaObject>("currentActivity");
		//6. Launch the share intent chooser
		currentActivity.Call("startActivity",intentObject);
	}

	public void Back(){
		PlayerPrefs.DeleteKey ("Respawn_SCORE");
		PlayerPrefs.DeleteKey ("Respawn_HITS");
		SceneManager.LoadScene(25); 
	}


	public void WatchingVideoResumeGame(){
		// Unlike Replay, the Respawn keys are kept, so the reloaded scene still finds their saved
		// values.
		unity_video_ads1 = true;
		GameObject.FindWithTag("respawn").GetComponent<TweenPosition> ().PlayReverse ();
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}
	public void Cross(){
		PlayerPrefs.DeleteKey ("Respawn_SCORE");
		PlayerPrefs.DeleteKey ("Respawn_HITS");
		GameObject.FindWithTag ("respawn").GetComponent<TweenPosition> ().PlayReverse ();
		GameObject.FindWithTag("end_failed_board").GetComponent<TweenPosition>().PlayForward();
	}

	public void WhereIM(){
		_GoogleService.ShowLeaderBoard ("YOUR_LEADERBOARD_ID");
	}

	public void PauseButton(){
		// Pausing is refused once the bombing object's LevelEggCollider reports end_fail.
		// timeScale 0 freezes physics, and the raised flag makes Update mute the audio.
		if (!GameObject.FindWithTag ("bombing").GetComponent<LevelEggCollider> ().end_fail) {
			Time.timeScale = 0.0f;
			soundPauseEnd=true;
			GameObject.Find ("pauseWindow").GetComponent<TweenPosition> ().PlayForward ();
		}
	}

	public void PauseRemove(){
		Time.timeScale = 1.0f;
		soundPauseEnd=false;
		GameObject.Find ("pauseWindow").GetComponent<TweenPosition> ().PlayReverse ();
	}

	public void PauseHome(){
		// Time.timeScale is global and survives the scene change, so it is reset to 1 here;
		// otherwise a paused game would open the home scene frozen.
		soundPauseEnd=false;
		SceneManager.LoadScene(0);
		Time.timeScale = 1.0f;
	}

	public void StuckReload(){
		PlayerPrefs.DeleteKey ("Respawn_SCORE");
		PlayerPrefs.DeleteKey ("Respawn_HITS");
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
		// This is reset for the same reason, since a reload from the pause state would otherwise
		// start at timeScale 0.
		Time.timeScale = 1.0f;
	}
}
