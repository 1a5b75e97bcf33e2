/*
 * Runs the vehicle shop. The chosen car is saved in select_car (1 to 4), and car_unlock2,
 * car_unlock3 and car_unlock4 each hold their own number once that car is bought. Purchases are
 * paid from total_coin. Start paints every button from these keys: the chosen car gets the
 * "selected" sprite and the other owned cars get "select". CarFree, Car2, Car3 and Car4 repeat
 * that marking on a tap. With enough coins, the first tap on a paid car only buys it and a later
 * tap selects it; with too few, an insufficient-coin board slides in, which Cancel slides back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Shop : MonoBehaviour {

	UILabel avl_coins;
	public GameObject shop_container;
	GameObject no;

	TweenPosition freeupgrade;
	TweenPosition truckupgrade;
	TweenPosition monstorupgrade;
	TweenPosition tractorupgrade;

	TweenAlpha upgradealpha;

	GameObject buy1;
	GameObject buy2;
	GameObject buy3;
	GameObject buy4;

	GameObject selected;

	// Use this for initialization
	void Start () {
	
		if (PlayerPrefs.GetString("sound") == "on") {
			GetComponent<AudioSource>().Play();
		}
		avl_coins = GameObject.FindWithTag("avl_coins").GetComponent<UILabel>();
		// With no paid car unlocked, only the free car is owned, so select_car is forced to 1
		// whatever was saved.
		if (PlayerPrefs.GetInt("car_unlock2")==0 && PlayerPrefs.GetInt("car_unlock3")==0 && PlayerPrefs.GetInt("car_unlock4")==0) {
			PlayerPrefs.SetInt ("select_car", 1);
		}
		
		shop_container.GetComponent<TweenPosition>().PlayForward ();
		// At most one of the four select_car branches runs. Each sets the chosen button to
		// "selected" and the free car to "select". Other paid cars become "select" only if owned,
		// so locked buttons keep their scene sprite.
		if (PlayerPrefs.GetInt ("select_car") == 1) {
			GameObject.FindWithTag("free_car").GetComponent<UISprite>().spriteName="selected";
			GameObject.FindWithTag("free_car").GetComponent<UIButton>().normalSprite="selected";			
			// A paid car counts as owned only when its key equals its own number, the value its
			// Car method writes; a missing key reads 0.
			if (PlayerPrefs.GetInt ("car_unlock2") == 2) {
				GameObject.FindWithTag("buy_100").GetComponent<UISprite>().spriteName="select";
				GameObject.FindWithTag("buy_100").GetComponent<UIButton>().normalSprite="select";
			}		
			if (PlayerPrefs.GetInt ("car_unlock3") == 3) {
				GameObject.FindWithTag("buy_300").GetComponent<UISprite>().spriteName="select";
				GameObject.FindWithTag("buy_300").GetComponent<UIButton>().normalSprite="select";
			}		
			if (PlayerPrefs.GetInt ("car_unlock4") == 4) {
				GameObject.FindWithTag("buy_500").GetComponent<UISprite>().spriteName="select";
				GameObject.FindWithTag("buy_500").GetComponent<UIButton>().normalSprite="select";
			}		

		}

		if (PlayerPrefs.GetInt ("select_car") == 2) {
				GameObject.FindWithTag("buy_100").GetComponent<UISprite>().spriteName="selected";
				GameObject.FindWithTag("buy_100").GetComponent<UIButton>().normalSprite="selected";
				GameObject.FindWithTag("free_car").GetComponent<UISprite>().spriteName="select";
				GameObject.FindWithTag("free_car").GetComponent<UIButton>().normalSprite="select";
				if (PlayerPrefs.GetInt ("car_unlock3") == 3) {
					GameObject.FindWithTag("buy_300").GetComponent<UISprite>().spriteName="select";
					GameObject.FindWithTag("buy_300").GetComponent<UIButton>().normalSprite="select";
				}	
				if (PlayerPrefs.GetInt ("car_unlock4") == 4) {
					GameObject.FindWithTag("buy_500").GetComponent<UISprite>().spriteName="select";
					GameObject.FindWithTag("buy_500").GetComponent<UIButton>().normalSprite="select";
				}	
		}

		if (PlayerPrefs.GetInt ("select_car") == 3) {
			GameObject.FindWithTag("buy_300").GetComponent<UISprite>().spriteName="selected";
			GameObject.FindWithTag("buy_300").GetComponent<UIButton>().normalSprite="selected";
			GameObject.FindWithTag("free_car").GetComponent<UISprite>().spriteName="select";
			GameObject.FindWithTag("free_car").GetComponent<UIButton>().normalSprite="select";
			if (PlayerPrefs.GetInt ("car_unlock2") == 2) {
				GameObject.FindWithTag("buy_100").GetComponent<UISprite>().spriteName="select";
				GameObject.FindWithTag("buy_100").GetComponent<UIButton>().normalSprite="select";
			}	
			if (PlayerPrefs.GetInt ("car_unlock4") == 4) {
				GameObject.FindWithTag("buy_500").GetComponent<UISprite>().spriteName="select";
				GameObject.FindWithTag("buy_500").GetComponent<UIButton>().normalSprite="select";
			}	
		}

		if (PlayerPrefs.GetInt ("select_car") == 4) {
			GameObject.FindWithTag("buy_500").GetComponent<UISprite>().spriteName="selected";
			GameObject.FindWithTag("buy_500").GetComponent<UIButton>().normalSprite="selected";
			GameObject.FindWithTag("free_car").GetComponent<UISprite>().spriteName="select";
			GameObject.FindWithTag("free_car").GetComponent<UIButton>().normalSprite="select";
			if (PlayerPrefs.GetInt ("car_unlock2") == 2) {
				GameObject.FindWithTag("buy_100").GetComponent<UISprite>().spriteName="select";
				GameObject.FindWithTag("buy_100").GetComponent<UIButton>().normalSprite="select";
			}	
			if (PlayerPrefs.GetInt ("car_unlock3") == 3) {
				GameObject.FindWithTag("buy_300").GetComponent<UISprite>().spriteName="select";
				GameObject.FindWithTag("buy_300").GetComponent<UIButton>().normalSprite="select";
			}	
		}
	}
	
	// Update is called once per frame
	void Update () {
	
		// Rewriting the label every frame shows the new balance right after a purchase deducts
		// coins; concatenating with an empty string turns the int into text.
		avl_coins.text = "" + PlayerPrefs.GetInt("total_coin");
	}

	public void CarFree(){
		// Choosing the free car needs no coins. It becomes "selected", and each owned paid car
		// drops back to "select".
		PlayerPrefs.SetInt ("select_car", 1);
		GameObject.FindWithTag("free_car").GetComponent<UISprite>().spriteName="selected";
		GameObject.FindWithTag("free_car").GetComponent<UIButton>().normalSprite="selected";
		if (PlayerPrefs.GetInt ("car_unlock2") == 2) {
			GameObject.FindWithTag("buy_100").GetComponent<UISprite>().spriteName="select";
			GameObject.FindWithTag("buy_100").GetComponent<UIButton>().normalSprite="select";
		}		
		if (PlayerPrefs.GetInt ("car_unlock3") == 3) {
			GameObject.FindWithTag("buy_300").GetComponent<UISprite>().spriteName="select";
			GameObject.FindWithTag("buy_300").GetComponent<UIButton>().normalSprite="select";
		}		
		if (PlayerPrefs.GetInt ("car_unlock4") == 4) {
			GameObject.FindWithTag("buy_500").GetComponent<UISprite>().spriteName="select";
			GameObject.FindWithTag("buy_500").GetComponent<UIButton>().normalSprite="select";
		}		

	}

	public void Car2(){
		// The board appears only while the car is still locked, so tapping an owned car never
		// shows it.
		if (PlayerPrefs.GetInt ("total_coin") < 100 && PlayerPrefs.GetInt("car_unlock2")!=2) {
			GameObject.FindWithTag("insufficient_coin_board").GetComponent<TweenPosition>().PlayForward ();
		}
		
		// With 250 coins and car 2 locked, the first tap leaves 150 and sets car_unlock2 to 2
		// without selecting it. The else-if is skipped in that same call, so a second tap selects
		// it. With 80 coins neither branch runs and only the board shows.
		if (PlayerPrefs.GetInt ("total_coin") >= 100 && PlayerPrefs.GetInt("car_unlock2")!=2) {
			PlayerPrefs.SetInt ("total_coin", PlayerPrefs.GetInt ("total_coin")-100);
			GameObject.FindWithTag("buy_100").GetComponent<UISprite>().spriteName="select";
			GameObject.FindWithTag("buy_100").GetComponent<UIButton>().normalSprite="select";
			PlayerPrefs.SetInt ("car_unlock2", 2);
		} else if(PlayerPrefs.GetInt("car_unlock2")==2) {
				// Selection saves select_car first. Then it repaints car 2 as "selected", the free
				// car as "select", and each of cars 3 and 4 that is owned.
				PlayerPrefs.SetInt ("select_car", 2);
				GameObject.FindWithTag("buy_100").GetComponent<UISprite>().spriteName="selected";
				GameObject.FindWithTag("buy_100").GetComponent<UIButton>().normalSprite="selected";
				GameObject.FindWithTag("free_car").GetComponent<UISprite>().spriteName="select";
				GameObject.FindWithTag("free_car").GetComponent<UIButton>().normalSprite="select";
				if (PlayerPrefs.GetInt ("car_unlock3") == 3) {
					GameObject.FindWithTag("buy_300").GetComponent<UISprite>().spriteName="select";
					GameObject.FindWithTag("buy_300").GetComponent<UIButton>().normalSprite="select";
				}	
				if (PlayerPrefs.GetInt ("car_unlock4") == 4) {
					GameObject.FindWithTag("buy_500").GetComponent<UISprite>().spriteName="select";
					GameObject.FindWithTag("buy_500").GetComponent<UIButton>().normalSprite="select";
				}	
		}
	}

	public void Car3(){
		// This follows the same flow as Car2 with price 300 and unlock value 3, e.g. exactly 300
		// coins buys it and leaves 0.
		if (PlayerPrefs.GetInt ("total_coin") < 300 && PlayerPrefs.GetInt("car_unlock3")!=3) {
			GameObject.FindWithTag("insufficient_coin_board").GetComponent<TweenPosition>().PlayForward ();
		}
		if (PlayerPrefs.GetInt ("total_coin") >= 300 && PlayerPrefs.GetInt("car_unlock3")!=3) {
			PlayerPrefs.SetInt ("total_coin", PlayerPrefs.GetInt ("total_coin")-300);
			GameObject.FindWithTag("buy_300").GetComponent<UISprite>().spriteName="select";
			GameObject.FindWithTag("buy_300").GetComponent<UIButton>().normalSprite="select";
			PlayerPrefs.SetInt ("car_unlock3", 3);
		} else if(PlayerPrefs.GetInt("car_unlock3")==3) {
			PlayerPrefs.SetInt ("select_car", 3);
			GameObject.FindWithTag("buy_300").GetComponent<UISprite>().spriteName="selected";
			GameObject.FindWithTag("buy_300").GetComponent<UIButton>().normalSprite="selected";
			GameObject.FindWithTag("free_car").GetComponent<UISprite>().spriteName="select";
			GameObject.FindWithTag("free_car").GetComponent<UIButton>().normalSprite="select";
			if (PlayerPrefs.GetInt ("car_unlock4") == 4) {
				GameObject.FindWithTag("buy_500").GetComponent<UISprite>().spriteName="select";
				GameObject.FindWithTag("buy_500").GetComponent<UIButton>().normalSprite="select";
			}	

			if (PlayerPrefs.GetInt ("car_unlock2") == 2) {
				GameObject.FindWithTag("buy_100").GetComponent<UISprite>().spriteName="select";
				GameObject.FindWithTag("buy_100").GetComponent<UIButton>().normalSprite="select";
			}	
			
		}
	}

	public void Car4(){
		// This follows the same flow with price 500 and unlock value 4. The comparison is >=, so
		// exactly 500 coins still buys it.
		if (PlayerPrefs.GetInt ("total_coin") < 500 && PlayerPrefs.GetInt("car_unlock4")!=4) {
			GameObject.FindWithTag("insufficient_coin_board").GetComponent<TweenPosition>().PlayForward ();
		}
		
		if (PlayerPrefs.GetInt ("total_coin") >= 500 && PlayerPrefs.GetInt("car_unlock4")!=4) {
			PlayerPrefs.SetInt ("total_coin", PlayerPrefs.GetInt ("total_coin")-500);
			GameObject.FindWithTag("buy_500").GetComponent<UISprite>().spriteName="select";
			GameObject.FindWithTag("buy_500").GetComponent<UIButton>().normalSprite="select";
			PlayerPrefs.SetInt ("car_unlock4", 4);
		} else if(PlayerPrefs.GetInt("car_unlock4")==4) {
			PlayerPrefs.SetInt ("select_car", 4);
			GameObject.FindWithTag("buy_500").GetComponent<UISprite>().spriteName="selected";
			GameObject.FindWithTag("buy_500").GetComponent<UIButton>().normalSprite="selected";
			GameObject.FindWithTag("free_car").GetComponent<UISprite>().spriteName="select";
			GameObject.FindWithTag("free_car").GetComponent<UIButton>().normalSprite="select";
			if (PlayerPrefs.GetInt ("car_unlock3") == 3) {
				GameObject.FindWithTag("buy_300").GetComponent<UISprite>().spriteName="select";
				GameObject.FindWithTag("buy_300").GetComponent<UIButton>().normalSprite="select";
			}	
			
			if (PlayerPrefs.GetInt ("car_unlock2") == 2) {
				GameObject.FindWithTag("buy_100").GetComponent<UISprite>().spriteName="select";
				GameObject.FindWithTag("buy_100").GetComponent<UIButton>().normalSprite="select";
			}	
		}
	}

	public void BackToMenu(){
		// Loads build index 0, the same scene the Home methods of the other menus load.
		SceneManager.LoadScene (0);
	}

	public void AppPurches(){
	}

	public void Play(){
		// Loads build index 25, the scene that RecordLevelPage.Back and ReplayEgg.Back also return
		// to.
		SceneManager.LoadScene(25);
	}
	
	public void Cancel(){
		// Reverses the PlayForward started by Car2, Car3 or Car4 and slides the board out.
		GameObject.FindWithTag("insufficient_coin_board").GetComponent<TweenPosition>().PlayReverse ();
	}
}
