/*
 * Runs a level-select screen. Start removes each lock overlay whose threshold the saved
 * complete_level value has passed. Each level button is named by its number and calls
 * RecordBreakLevel, which stores select_level and starts an async scene load. Once a load has
 * started, OnGUI covers the screen with a loading button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RecordLevelPage : MonoBehaviour {
	
	int levelNo;
	/// <summary>
	/// Stays null until RecordBreakLevel starts a load; OnGUI treats non-null as the signal to draw
	/// the overlay.
	/// </summary>
	AsyncOperation ao;
	public Font myfont;
	// Use this for initialization
	void Start () {
	
		// Each threshold is strict, so with complete_level 9 the checks for lock1, lock2 and lock3
		// pass (9 > 8) while lock4 onward stay.
		if (PlayerPrefs.GetInt("complete_level") > 3) {
			Destroy (GameObject.Find ("lock1"));
		}

		if (PlayerPrefs.GetInt("complete_level") > 5) {
			Destroy (GameObject.Find ("lock2"));
		} 
		
		if (PlayerPrefs.GetInt("complete_level") > 8) {
			Destroy (GameObject.Find ("lock3"));
		} 
		
		if (PlayerPrefs.GetInt("complete_level") > 10) {
			Destroy (GameObject.Find ("lock4"));
		} 
		
		if (PlayerPrefs.GetInt("complete_level") > 12) {
			Destroy (GameObject.Find ("lock5"));
		} 
		
		if (PlayerPrefs.GetInt("complete_level") > 15) {
			Destroy (GameObject.Find ("lock6"));
		} 
		
		if (PlayerPrefs.GetInt("complete_level") > 18) {
			Destroy (GameObject.Find ("lock7"));
		} 
		
		if (PlayerPrefs.GetInt("complete_level") > 19) {
			Destroy (GameObject.Find ("lock8"));
		} 

		if (PlayerPrefs.GetInt("complete_level") > 22) {
			Destroy (GameObject.Find ("lock9"));
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void RecordBreakLevel(){
		// int.Parse throws on any name that is not a plain integer, and numbers outside 1 to 9
		// match no case and do nothing.
		levelNo = int.Parse (gameObject.name);
		switch (levelNo) {
		case 1:
			// Level 1 loads only past the same threshold that removes lock1, so tapping it while
			// locked does nothing.
			if(PlayerPrefs.GetInt("complete_level") > 3){
			PlayerPrefs.SetInt("select_level",30);
			ao=	SceneManager.LoadSceneAsync(31);
			}
			print ("");
			break;
		case 2:
			PlayerPrefs.SetInt("select_level",50);
			ao=	SceneManager.LoadSceneAsync(32);
			print ("");
			break;
		case 3:
			PlayerPrefs.SetInt("select_level",80);
			ao=	SceneManager.LoadSceneAsync(33);
			print ("");
			break;
		case 4:
			PlayerPrefs.SetInt("select_level",100);
			ao=	SceneManager.LoadSceneAsync(34);
			print ("");
			break;
		case 5:
			PlayerPrefs.SetInt("select_level",120);
			ao=SceneManager.LoadSceneAsync(35);
			print ("");
			break;
		case 6:
			PlayerPrefs.SetInt("select_level",150);
			ao= SceneManager.LoadSceneAsync(15);
			print ("");
			break;
		case 7:
			PlayerPrefs.SetInt("select_level",180);
			ao=	SceneManager.LoadSceneAsync(18);
			print ("");
			break;
		case 8:
			PlayerPrefs.SetInt("select_level",190);
			ao=	SceneManager.LoadSceneAsync(19);
			print ("");
			break;
		case 9:
			PlayerPrefs.SetInt("select_level",220);
			ao=	SceneManager.LoadSceneAsync(22);
			print ("");
			break;
		}
	}

	void OnGUI(){
		if (ao != null) {
			GUI.skin.font = myfont;
			// The font scales with width, e.g. 108 on a 1080-pixel-wide screen, and the
			// full-screen button also blocks taps beneath it.
			GUI.skin.button.fontSize = Screen.width / 10;
			GUI.Button (new Rect (0, 0, Screen.width, Screen.height),"Loading...");
		}
	}
	public void  Back(){
		SceneManager.LoadScene(25);
	}

	public void Home(){
		SceneManager.LoadScene(0);
	}
}
