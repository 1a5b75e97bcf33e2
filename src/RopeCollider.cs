using UnityEngine;

/// <summary>
/// Turns off rope breaking and drops both hanging ends when the "bombing" object hits this segment.
/// </summary>
public class RopeCollider : MonoBehaviour {

	private HingeJoint2D[] hinge;
	// Use this for initialization
	void Start () {
	
		transform.parent.GetComponent<Rope>().BreakForce = 0f;
	}
	// Update is called once per frame
	void Update () {
	
	}


	void OnCollisionEnter2D(Collision2D coll){
		// Compares against the first object found with that tag, so only one "bombing" object is
		// expected.
		if (coll.gameObject == GameObject.FindWithTag("bombing")) {
			transform.parent.GetComponent<Rope>().HangFirstSegment = false;
			transform.parent.GetComponent<Rope>().HangLastSegment = false;
			print ("hello rope collide");
		}
	}
}
