/*
 * Runs one level's HUD and outcome. Start picks the target score for the mode and level and resets
 * the static flags, which outlive scene loads. While the camera is still loading, Update drives
 * the countdown. After that it times the run, drops stickmen from the front of stickManList and
 * scores hits by car speed. When LevelCameraMoving or LevelEggCollider raises its win or fail
 * flag, it saves progress and best score to PlayerPrefs, then shows the matching board. The public
 * methods are button handlers that reload, switch scenes, share or pause; coining_invisible is
 * what tells LevelCoinGenerator to stop spawning.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelDestroy : MonoBehaviour {
	/// <summary>
	/// Car speed sampled at the moment a stickman is reported hit; it decides how many points the
	/// hit earns.
	/// </summary>
	float hitting_Speed;
	/// <summary>
	/// Ordered so that index 0 is always the next stickman; Update only ever removes from the
	/// front.
	/// </summary>
	public List<GameObject> stickManList;
public UILabel your_Score;
public UILabel your_score_val_cmplt;
public UILabel stickman_count_value;
public UILabel your_score_val_fail;
	public static int hittingSpeedScore;
	/// <summary>
	/// Only Start assigns this. Being static, it keeps the previous scene's value when the mode and
	/// level match no case.
	/// </summary>
	public static int hittingTargetScore;
	public static bool soundPause;
	/// <summary>
	/// Set true by either board so that no further coins spawn once the outcome is shown.
	/// </summary>
	public static bool coining_invisible;
	int mm, cc, complete_latch;
	string meter_score;
	UILabel score;
	int player_pos;
	float stickman_distance_pos;
	int count;

	/// <summary>
	/// aa counts elapsed seconds. On timed levels ab is the time left, and aa stops growing once ab
	/// drops below zero.
	/// </summary>
	public float aa;
	public float ab;
	private string sec;
	UILabel sec_val_complet;
	UILabel sec_val_failed;
	UILabel watch_time;
	UILabel lvl_coin;
	UILabel total_coin;
	UILabel lvl_cmplt_distance;

	private GameObject bomb;

	public GameObject lvl_distance_cover;
	AudioSource audios;
	UILabel lvl_distance_cover_label;
	public ParticleSystem cracker1;
	public ParticleSystem cracker2;
	private string subject = "StickManDismountAndCrush";
	private string body = "https://play.google.com/store/apps/details?id=com.examplegames.stickmanDismountandcrush";

	public GameObject count_down;
	public GameObject pic;
	UISprite go_pic;
	public UILabel numbering;
	int failed_latch;

	GameObject lvl_complete_board;
	GameObject lvl_failed_board;
	GameObject reward_pop;
	TweenPosition reward_tween;
	GameObject pauseButtonPosition;

	public static bool unity_video_ads;

	private GameObject Playingcar;


	// Use this for initialization
	void Start () {
		your_Score= GameObject.Find ("Your_Score_value").GetComponent<UILabel> ();
your_score_val_cmplt= GameObject.Find ("your_score_val_cmplt").GetComponent<UILabel>();
your_score_val_fail= GameObject.Find ("your_score_val_fail").GetComponent<UILabel>();
stickman_count_value= GameObject.Find ("stickman_count_value").GetComponent<UILabel>();
		// Mode 1 has cases for levels 1 to 24 and mode 2 for levels 1 to 12.
		if (PlayerPrefs.GetInt("mode") == 1) {
			switch (PlayerPrefs.GetInt ("select_level")) {
			case 1:
				hittingTargetScore = 200;
				break;
			case 2:
				hittingTargetScore = 300;
				break;
			case 3:
				hittingTargetScore = 350;
				break;
			case 4:
				hittingTargetScore = 400;
				break;
			case 5:
				hittingTargetScore = 350;
				break;
			case 6:
				hittingTargetScore = 300;
				break;
			case 7:
				hittingTargetScore = 400;
				break;
			case 8:
				hittingTargetScore = 300;
				break;
			case 9:
				hittingTargetScore = 300;
				break;
			case 10:
				hittingTargetScore = 450;
				break;
			case 11:
				hittingTargetScore = 500;
				break;
			case 12:
				hittingTargetScore = 500;
				break;
			case 13:
				hittingTargetScore = 400;
				break;
			case 14:
				hittingTargetScore = 450;
				break;
			case 15:
				hittingTargetScore = 600;
				break;
			case 16:
				hittingTargetScore = 550;
				break;
			case 17:
				hittingTargetScore = 500;
				break;
			case 18:
				hittingTargetScore = 400;
				break;
			case 19:
				hittingTargetScore = 600;
				break;
			case 20:
				hittingTargetScore = 620;
				break;
			case 21:
				hittingTargetScore = 450;
				break;
			case 22:
				hittingTargetScore = 650;
				break;
			case 23:
				hittingTargetScore = 650;
				break;
			case 24:
				hittingTargetScore = 680;
				break;
			}
		}
		if (PlayerPrefs.GetInt("mode") == 2) {
			switch (PlayerPrefs.GetInt ("select_level")) {
			case 1:
				hittingTargetScore = 600;
				break;
			case 2:
				hittingTargetScore = 800;
				break;
			case 3:
				hittingTargetScore = 600;
				break;
			case 4:
				hittingTargetScore = 700;
				break;
			case 5:
				hittingTargetScore = 850;
				break;
			case 6:
				hittingTargetScore = 900;
				break;
			case 7:
				hittingTargetScore = 900;
				break;
			case 8:
				hittingTargetScore = 700;
				break;
			case 9:
				hittingTargetScore = 800;
				break;
			case 10:
				hittingTargetScore = 900;
				break;
			case 11:
				hittingTargetScore = 1100;
				break;
			case 12:
				hittingTargetScore = 900;
				break;
			}
		}
		// These statics survive scene loads, so each load must clear them before the run starts.
		hittingSpeedScore = 0;
		unity_video_ads=false;
		soundPause = false;
		hitting_Speed = 0;
		Playingcar=GameObject.FindWithTag ("playercar");
		stickman_distance_pos = 0;
		reward_tween = GameObject.Find ("reward_msg").GetComponent<TweenPosition> ();
		complete_latch =0;
		go_pic = pic.GetComponent<UISprite>();
		numbering = count_down.GetComponent<UILabel> ();
		coining_invisible = false;
		failed_latch=0;
		lvl_complete_board=GameObject.FindWithTag("lvl_complete_board");
		lvl_failed_board=GameObject.FindWithTag("lvl_failed_board");
		audios = GetComponent<AudioSource> ();
		// Music starts only if the "sound" preference is exactly "on".
		if (!audios.isPlaying) {
			if (PlayerPrefs.GetString ("sound") == "on") {
				audios.Play ();
			}
		}
		score = GameObject.FindWithTag("lvl_distance").GetComponent<UILabel>();
		sec_val_complet=GameObject.FindWithTag("lvl_complete_time").GetComponent<UILabel>();
		sec_val_failed=GameObject.FindWithTag("lvl_time").GetComponent<UILabel>();
		watch_time=GameObject.FindWithTag("watch_time").GetComponent<UILabel>();

		lvl_distance_cover_label =lvl_distance_cover.GetComponent<UILabel>();




	}

	// Update is called once per frame
	void Update () {
		if ((LevelCameraMoving.loading_wait == false && count_down.activeInHierarchy == true) ) {
			// Shows 3, 2, 1 as the camera delay rises; (int) truncates toward zero, so "GO"
			// appears once seconds_left drops below 1, when delay passes 2.3.
			float seconds_left=3.3f-LevelCameraMoving.delay;
			if((int)seconds_left<=0){
				numbering.text = "GO";
			}else{
				numbering.text = seconds_left.ToString("0");
			}
			// The sweep empties as the delay rises: a delay of 0 gives 1, 1.45 gives 0.5, and 2.9
			// or more clamps to 0.
			go_pic.fillAmount = Mathf.InverseLerp(2.9f, 0f, LevelCameraMoving.delay);
		}else if (count_down.activeInHierarchy == true) {
			count_down.SetActive (false);
			pic.SetActive (false);
		}
		if (LevelCameraMoving.loading_wait == true) {

			// Time stops counting once either outcome starts. It also stops while paused, because
			// a timeScale of 0 makes deltaTime 0.
			if (GameObject.Find ("Main Camera").GetComponent<LevelCameraMoving> ().level_complete_tween == false &&
				GameObject.FindWithTag ("bombing").GetComponent<LevelEggCollider> ().level_failed_tween == false && ab >= 0) {
				aa += Time.deltaTime;
			}
			// Timed levels show the seconds left as limit minus aa. For example, mode 1 level 5
			// with aa = 12.4 gives ab = 32.6, shown as "33". Other levels show elapsed time.
			if (PlayerPrefs.GetInt ("mode") == 1) {
				switch (PlayerPrefs.GetInt ("select_level")) {

				case 3:
					ab = 35 - aa;
					watch_time.text = "" + ab.ToString ("0");
					break;
				case 5:
					ab = 45 - aa;
					watch_time.text = "" + ab.ToString ("0");
					break;
				case 8:
					ab = 90 - aa;
					watch_time.text = "" + ab.ToString ("0");
					break;
				case 10:
					ab = 50 - aa;
					watch_time.text = "" + ab.ToString ("0");
					break;
				case 12:
					ab = 80 - aa;
					watch_time.text = "" + ab.ToString ("0");
					break;
				case 15:
					ab = 60 - aa;
					watch_time.text = "" + ab.ToString ("0");
					break;
				case 18:
					ab = 80 - aa;
					watch_time.text = "" + ab.ToString ("0");
					break;
				case 19:
					ab = 60 - aa;
					watch_time.text = "" + ab.ToString ("0");
					break;
				case 22:
					ab = 70 - aa;
					watch_time.text = "" + ab.ToString ("0");
					break;
				default:
					watch_time.text = "" + aa.ToString ("0");
					break;
				}
			}
			if (PlayerPrefs.GetInt ("mode") == 2) {
				switch (PlayerPrefs.GetInt ("select_level")) {
				case 1:
					ab = 90 - aa;
					watch_time.text = "" + ab.ToString ("0");
					break;
				case 5:
					ab = 150 - aa;
					watch_time.text = "" + ab.ToString ("0");
					break;
				case 9:
					ab = 70 - aa;
					watch_time.text = "" + ab.ToString ("0");
					break;
				case 11:
					ab = 199 - aa;
					watch_time.text = "" + ab.ToString ("0");
					break;
				default:
					watch_time.text = "" + aa.ToString ("0");
					break;
				}
			}
			// These level lists match the backward-spawning cases in LevelCoinGenerator. On those
			// levels the run is measured against the stickman_distance_back marker.
			if (PlayerPrefs.GetInt ("mode") == 1) {
				if (PlayerPrefs.GetInt ("select_level") == 4 || PlayerPrefs.GetInt ("select_level") == 6 || PlayerPrefs.GetInt ("select_level") == 9 || PlayerPrefs.GetInt ("select_level") == 14
				    || PlayerPrefs.GetInt ("select_level") == 20 || PlayerPrefs.GetInt ("select_level") == 23 || PlayerPrefs.GetInt ("select_level") == 24) {
					stickman_distance_pos = GameObject.FindWithTag ("stickman_distance_back").transform.position.x;
				} else {
					stickman_distance_pos = GameObject.FindWithTag ("stickman_distance").transform.position.x;
				}
			}else if(PlayerPrefs.GetInt("mode") == 2){
				if (PlayerPrefs.GetInt ("select_level") == 2 || PlayerPrefs.GetInt ("select_level") == 3 || PlayerPrefs.GetInt ("select_level") == 7 || PlayerPrefs.GetInt ("select_level") == 10) {
					stickman_distance_pos = GameObject.FindWithTag ("stickman_distance_back").transform.position.x;
				} else {
					stickman_distance_pos = GameObject.FindWithTag ("stickman_distance").transform.position.x;
				}
			}
			stickman_count_value.text =""+stickManList.Count;

			// The hit branch drops the front entry without destroying it. It then scores the hit
			// from the backward or forward car speed, chosen by the same level lists.
			if (stickManList.Count > 0) {

				if (StickMan.removeAtList == true) {
					stickManList.RemoveAt (0);
					if (PlayerPrefs.GetInt ("mode") == 1) {
						if (PlayerPrefs.GetInt ("select_level") == 4 || PlayerPrefs.GetInt ("select_level") == 6 || PlayerPrefs.GetInt ("select_level") == 9 || PlayerPrefs.GetInt ("select_level") == 14 || PlayerPrefs.GetInt ("select_level") == 20
						    || PlayerPrefs.GetInt ("select_level") == 23 || PlayerPrefs.GetInt ("select_level") == 24) {
							hitting_Speed = LevelBwd.speed_bwd;
						} else {
							hitting_Speed = LevelFwd.speed_fwd;
						}
					} else if (PlayerPrefs.GetInt ("mode") == 2) {
						if (PlayerPrefs.GetInt ("select_level") == 2 || PlayerPrefs.GetInt ("select_level") == 3 || PlayerPrefs.GetInt ("select_level") == 7 || PlayerPrefs.GetInt ("select_level") == 10) {
							hitting_Speed = LevelBwd.speed_bwd;
						} else {
							hitting_Speed = LevelFwd.speed_fwd;
						}
					}


					// Hit score bands: a speed of 520 adds 30, for example. Speeds below 250 or
					// above 800, or in a fractional gap such as 450.5, add nothing.
					if (hitting_Speed >= 250 && hitting_Speed <= 450) {
						print ("min");
						hittingSpeedScore += 10;
					} else if (hitting_Speed >= 451 && hitting_Speed <= 600) {
						print ("mid");
						hittingSpeedScore += 30;
					} else if (hitting_Speed >= 601 && hitting_Speed <= 700) {
						print ("max");
						hittingSpeedScore += 60;
					} else if (hitting_Speed >= 701 && hitting_Speed <= 800) {
						print ("hot");
						hittingSpeedScore += 100;
					}
					your_Score.text = "" + hittingSpeedScore;

			// The flag is cleared so that one report removes exactly one stickman.
			StickMan.removeAtList = false;
				} else {
					if (PlayerPrefs.GetInt ("mode") == 1) {
						if (PlayerPrefs.GetInt ("select_level") == 4 || PlayerPrefs.GetInt ("select_level") == 6 || PlayerPrefs.GetInt ("select_level") == 9 || PlayerPrefs.GetInt ("select_level") == 14 || PlayerPrefs.GetInt ("select_level") == 20
						    || PlayerPrefs.GetInt ("select_level") == 23 || PlayerPrefs.GetInt ("select_level") == 24) {
							if (stickManList [0].transform.position.x > stickman_distance_pos) {
								Destroy (stickManList [0]);
								stickManList.RemoveAt (0);	
							}
						} else {
							if (stickManList [0].transform.position.x < stickman_distance_pos) {
								Destroy (stickManList [0]);
								stickManList.RemoveAt (0);
							}
						}
					}
					if (PlayerPrefs.GetInt ("mode") == 2) {
						if (PlayerPrefs.GetInt ("select_level") == 2 || PlayerPrefs.GetInt ("select_level") == 3 || PlayerPrefs.GetInt ("select_level") == 7 || PlayerPrefs.GetInt ("select_level") == 10) {
							if (stickManList [0].transform.position.x > stickman_distance_pos) {
								Destroy (stickManList [0]);
								stickManList.RemoveAt (0);	
							}
						} else {
							if (stickManList [0].transform.position.x < stickman_distance_pos) {
								Destroy (stickManList [0]);
								stickManList.RemoveAt (0);
							}
						}
					}
				}	
			}

			// The distance shown is the gap to the marker divided by 3. A marker at 30 and a
			// stickman at 15 show "5.0m".
			if (stickManList.Count > 0) {
				score.text = "" + Mathf.Abs ((stickman_distance_pos - stickManList [0].transform.position.x) / 3).ToString ("0.0") + "m";							
			} else {
				score.text = "0 m";
			}
			mm = Mathf.Abs (player_pos / 5);
			// Shows the best score saved under this scene's build index.
			lvl_distance_cover_label.text = "" + PlayerPrefs.GetInt ("" + SceneManager.GetActiveScene ().buildIndex);

			total_coin=GameObject.FindWithTag("lvl_complete_total_coin").GetComponent<UILabel>();
			total_coin.text = ""+PlayerPrefs.GetInt("total_coin");
			if (Camera.main.GetComponent<LevelCameraMoving> ().level_complete_tween == true) {
				// The complete_latch keeps the win sequence, the save and the ad to a single run
				// however long the flag stays set.
				if (complete_latch == 0) {
					cracker1.Play ();
					cracker2.Play ();
				 GameObject.FindWithTag ("blacky").GetComponent<TweenAlpha> ().PlayForward ();
					lvl_coin=GameObject.FindWithTag("lvl_complete_coin").GetComponent<UILabel>();
					lvl_coin.text = ""+GameObject.Find("collect_L_coin").GetComponent<UILabel>().text;
					your_score_val_cmplt.text = "" + hittingSpeedScore;
					lvl_cmplt_distance=GameObject.FindWithTag("lvl_complete_distance").GetComponent<UILabel>();
					int next_scene = SceneManager.GetActiveScene().buildIndex+1;


// This unlocks the next level. Mode 1 stores the next build index, so at index 5 with
// complete_level 5 it becomes 6. Mode 2 stores select_level + 1, capped by the <= 12 check.
if (PlayerPrefs.GetInt ("mode") == 1 && PlayerPrefs.GetInt ("complete_level") < next_scene && PlayerPrefs.GetInt ("complete_level") <= 24) {
	PlayerPrefs.SetInt ("complete_level", next_scene);
}
if (PlayerPrefs.GetInt ("mode") == 2 && PlayerPrefs.GetInt ("complete_Expert_level") < PlayerPrefs.GetInt ("select_level") + 1 && PlayerPrefs.GetInt ("complete_Expert_level") <= 12) {
	PlayerPrefs.SetInt ("complete_Expert_level", PlayerPrefs.GetInt ("select_level") + 1);
}
					int current_scene = SceneManager.GetActiveScene().buildIndex;
					// The best score per scene is kept under the build index as a string key, and
					// it is only ever raised.
					if (PlayerPrefs.GetInt (""+current_scene) < hittingSpeedScore) {
						PlayerPrefs.SetInt (""+current_scene,hittingSpeedScore);
					}
					lvl_cmplt_distance.text = "" +PlayerPrefs.GetInt (""+current_scene);

					// Integer division: a hiting_count of 40 shows 3.
					sec_val_complet.text=""+StickMan.hiting_count/13;
					lvl_complete_board.GetComponent<TweenPosition> ().PlayForward ();
					coining_invisible = true;
					// Making the car kinematic stops physics from moving it behind the board.
					GameObject.FindWithTag("playercar").GetComponent<Rigidbody2D>().isKinematic=true;

				FullPageAdScript.instance.ShowAd();
					complete_latch = 1;
				}
					
			}
			total_coin=GameObject.FindWithTag("total_coins").GetComponent<UILabel>();
			total_coin.text = ""+PlayerPrefs.GetInt("total_coin");
			if (GameObject.FindWithTag ("bombing").GetComponent<LevelEggCollider> ().level_failed_tween == true) {
				// The failed_latch keeps the fail board and the save to a single run, as complete_latch
				// does for a win.
				if (failed_latch == 0) {
					GameObject.FindWithTag ("blacky").GetComponent<TweenAlpha> ().PlayForward ();

					sec_val_failed.text = ""+StickMan.hiting_count/13;
					int current_scene = SceneManager.GetActiveScene().buildIndex;
					if (PlayerPrefs.GetInt (""+current_scene) < hittingSpeedScore) {
						PlayerPrefs.SetInt (""+current_scene,hittingSpeedScore);
					}
					lvl_coin=GameObject.FindWithTag("lvl_coins").GetComponent<UILabel>();
					lvl_coin.text = "0";
					your_score_val_fail.text = "" + hittingSpeedScore;

					lvl_failed_board.GetComponent<TweenPosition> ().PlayForward ();
					coining_invisible = true;
					failed_latch = 1;
					// Replay adds 1 to second_fail after each failed run, and the ads run when it
					// reaches 1. Starting from 0, the second failure triggers them. The reset to
					// -1 then needs two more failed replays before they run again.
					if (PlayerPrefs.GetInt ("second_fail") == 1) {
						FullPageAdScript.instance.ShowAd();
						FullPageAdScript.instance.ShowAd();
						FullPageAdScript.instance.ShowAd();
						PlayerPrefs.SetInt ("second_fail",-1);
					}
				}
			}
			
		}
	}

	/// <summary>
	/// Reloads the current scene. A replay after a failure also counts toward second_fail.
	/// </summary>
	public void Replay(){
		UnityAdsExample.reward_popup =false;

		reward_tween.PlayReverse();
		if (GameObject.FindWithTag ("bombing").GetComponent<LevelEggCollider> ().level_failed_tween == true) {
			PlayerPrefs.SetInt ("second_fail", PlayerPrefs.GetInt ("second_fail")+1);
		}
	

		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
		reward_tween.PlayReverse();

	}
	public void Shop(){
		SceneManager.LoadScene(28);
	}
	public void PlayMore(){
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Games");
	}
	public void Home(){
		SceneManager.LoadScene(0);

	}

	/// <summary>
	/// Builds an Android ACTION_SEND intent with a plain-text subject and body, then starts it from
	/// Unity's current activity through the Java bridge. It therefore needs the Android player.
	/// </summary>
	public void Share(){
		reward_tween.PlayReverse ();
AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
intentObject.Call<AndroidJavaObject>("setType", "text/plain");
intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
 AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
 AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
 currentActivity.Call("startActivity", intentObject);
	}
		
	/// <summary>
	/// In mode 1, select_level is set to the next build index and that scene loads. In mode 2,
	/// select_level goes up by one and the next build index loads. Past level 12 it goes to scene
	/// 30 instead: select_level 12 gives 13, which fails the check.
	/// </summary>
	public void NextLevel(){
		UnityAdsExample.reward_popup = false;
		reward_tween.PlayReverse();
		FullPageAdScript.instance.ShowAd();
		if (PlayerPrefs.GetInt ("mode") == 1) {
			int next_scene = SceneManager.GetActiveScene ().buildIndex +1;
			PlayerPrefs.SetInt ("select_level", next_scene);
			SceneManager.LoadScene(next_scene);	
		}
		if (PlayerPrefs.GetInt ("mode") == 2) {
			int next_level =PlayerPrefs.GetInt ("select_level") + 1;
			print (next_level);
			if (next_level < 13) {
				PlayerPrefs.SetInt ("select_level", next_level);
				SceneManager.LoadScene (SceneManager.GetActiveScene ().buildIndex + 1);
			}else{
				SceneManager.LoadScene (30);
			}
		}


	}
	public void Back(){
		SceneManager.LoadScene(25);
	}
	public void StampTweens(){
	}
	/// <summary>
	/// Raises the static flag, which Start clears again on the next scene load.
	/// </summary>
	public void WatchVideo(){
		reward_tween.PlayReverse();
unity_video_ads=true;
	}
	public void NoAds(){

	}
	public void CarIndicate(){
		GameObject.Find ("car_indication").GetComponent<TweenPosition> ().PlayReverse();
	}
	/// <summary>
	/// Pausing is only allowed before either outcome starts. A timeScale of 0 freezes physics and
	/// the level timer.
	/// </summary>
	public void PauseButton(){
		if (GameObject.FindWithTag ("bombing").GetComponent<LevelEggCollider> ().level_failed_tween == false) {
			if (Camera.main.GetComponent<LevelCameraMoving> ().level_complete_tween == false) {
				soundPause = true;
				Time.timeScale = 0;
				GameObject.Find ("pauseWindow").GetComponent<TweenPosition> ().PlayForward ();
			}
		}
	}
	/// <summary>
	/// Restores normal time and the sound flag, then slides the pause window back out.
	/// </summary>
	public void PauseRemove(){
		Time.timeScale = 1;
		soundPause = false;
		GameObject.Find ("pauseWindow").GetComponent<TweenPosition> ().PlayReverse ();
	}
	/// <summary>
	/// LoadScene takes effect after the current frame, so the resets below still run. They are
	/// needed because timeScale is global and would otherwise stay 0 in the menu.
	/// </summary>
	public void PauseHome(){
		SceneManager.LoadScene(0);
		soundPause = false;
		Time.timeScale = 1;

	}
	/// <summary>
	/// Restores time before reloading, in case the game was paused, and leaves second_fail
	/// unchanged.
	/// </summary>
	public void StuckReplay(){
		Time.timeScale = 1;
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}

}
