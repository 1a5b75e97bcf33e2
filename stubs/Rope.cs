// Stand-in for the rope asset: its settings only, as the engine's physics that acts on them is not rebuilt.
using UnityEngine;

public class Rope : MonoBehaviour {
	public float BreakForce;
	public bool HangFirstSegment = true;
	public bool HangLastSegment = true;
}
