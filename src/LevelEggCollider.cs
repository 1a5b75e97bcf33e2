using UnityEngine;

/// <summary>
/// On the "bombing" object: reaching the destination completes a left-to-right level, and the egg
/// hitting the ground fails the round.
/// </summary>
public class LevelEggCollider : MonoBehaviour {

	public bool level_failed_tween;
	public bool end_fail;

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject == GameObject.Find ("destination")) {
			LevelCameraMoving.is_level_complete = true;
		}
	}

	void OnCollisionEnter2D(Collision2D coll){
		// The egg broke: the level board and the endless round both read these flags.
		if (coll.gameObject == GameObject.FindWithTag ("ground")) {
			level_failed_tween = true;
			end_fail = true;
		}
	}
}
