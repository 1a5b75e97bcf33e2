using UnityEngine;

/// <summary>
/// On each stick man: a hit by the player car flags LevelDestroy to score and drop the front of
/// its list.
/// </summary>
public class StickMan : MonoBehaviour {

	public static bool removeAtList;
	public static int hiting_count;

	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject == GameObject.FindWithTag ("playercar")) {
			removeAtList = true;
			hiting_count++;
		}
	}
}
