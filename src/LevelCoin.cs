using UnityEngine;

/// <summary>
/// On each bonus coin: the player car collects it into LevelCameraMoving.count_coin, and it goes,
/// so LevelCoinGenerator starts its next batch.
/// </summary>
public class LevelCoin : MonoBehaviour {

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject == GameObject.FindWithTag ("playercar")) {
			LevelCameraMoving.count_coin += 1;
			GameObject.Find ("collect_L_coin").GetComponent<UILabel> ().text = "" + LevelCameraMoving.count_coin;
			Destroy (gameObject);
		}
	}
}
