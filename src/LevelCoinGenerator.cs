/*
 * Spawns a pickup coin beside the player's car while the level runs, only on the furthest unlocked
 * level of the current mode and only until LevelDestroy raises coining_invisible. The
 * coin_quantity counter both shifts each spawn along x and limits spawning: a coin appears in any
 * frame where it is zero or more, and it is refilled only once the newest coin has been destroyed.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LevelCoinGenerator : MonoBehaviour {
	private GameObject player;
	private Vector2 player_pos;
	private int coin_quantity;
	public GameObject coin_quantityprefab;
	private float gap;
	private GameObject coin_duplicate;
	private Vector3 coin_pos;
	private GameObject clon_indicate;

	private GameObject playercar;
	// Use this for initialization
	void Start () {
		gap=0f;
		playercar=GameObject.FindWithTag ("playercar");

	}
	
	// Update is called once per frame
	void Update () {
		if (LevelCameraMoving.loading_wait == true) {
			player_pos = playercar.transform.localPosition;
			if (PlayerPrefs.GetInt ("mode") == 1) {
				
				// Mode 1 checks the unlocked level against the scene build index; the listed
				// levels put coins 6 units behind the car and the rest put them 6 units ahead.
				if (PlayerPrefs.GetInt ("complete_level") == SceneManager.GetActiveScene ().buildIndex && LevelDestroy.coining_invisible == false &&coin_quantity>=0) {
					switch (PlayerPrefs.GetInt ("select_level")) {
					case 4:
					case 6:
					case 9:
					case 20:
					case 23:
					case 24:
					case 14:
						coin_duplicate = Instantiate (coin_quantityprefab, new Vector3 (player_pos.x - 6f+coin_quantity, 3f, 0), Quaternion.identity);
						coin_quantity = coin_quantity - 1;
						break;

					default:
						coin_duplicate = Instantiate (coin_quantityprefab, new Vector3 (player_pos.x + 6f+coin_quantity, 3f, 0), Quaternion.identity);
						coin_quantity = coin_quantity - 1;
						break;
					}
				}
				}
				
				if (PlayerPrefs.GetInt ("mode") == 2) {
				// Mode 2 checks the unlocked level against select_level instead, with 10-unit
				// offsets and a z of -0.5.
				if (PlayerPrefs.GetInt ("complete_Expert_level") == PlayerPrefs.GetInt ("select_level") && LevelDestroy.coining_invisible == false &&coin_quantity>=0) {
						switch (PlayerPrefs.GetInt ("select_level")) {
						case 2:
						case 3:
						case 7:
						case 10:
							coin_duplicate = Instantiate (coin_quantityprefab, new Vector3 (player_pos.x - 10f+coin_quantity, 3f, -0.5f), Quaternion.identity);
							coin_quantity = coin_quantity - 1;
							break;

						default:
							coin_duplicate = Instantiate (coin_quantityprefab, new Vector3 (player_pos.x + 10f+coin_quantity, 3f, -0.5f), Quaternion.identity);
							coin_quantity = coin_quantity - 1;
							break;
						}
					}
				}

			// Unity's overloaded == treats a destroyed coin as null, so this refill waits until
			// the newest coin is gone. With int bounds Random.Range excludes the maximum and
			// returns 1, so the next two frames spawn coins at offsets 7 and then 6, leaving the
			// counter at -1.
			if(coin_duplicate==null){
				coin_quantity = Random.Range (1, 2);
			}
		}
	
	}
}
