// Stand-in for Unity's 2D physics, sound, particle and camera components; no collision detection, the host says which objects touch.

namespace UnityEngine {

	public enum ForceMode2D {
		Impulse
	}

	/// <summary>
	/// No gravity or drag: each physics step moves a body that is not kinematic by its velocity.
	/// </summary>
	public class Rigidbody2D : Component {
		public Vector2 velocity;
		public float mass = 1;
		public bool isKinematic;

		public void AddForce (Vector2 force, ForceMode2D mode) {
			velocity = new Vector2 (velocity.x + force.x / mass, velocity.y + force.y / mass);
		}
	}

	public struct Bounds {
		public Vector3 size;
	}

	public class Collider2D : Component {
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);

		public Bounds bounds {
			get { return new Bounds { size = size }; }
		}
	}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class HingeJoint2D : Component {
	}

	public class AudioSource : Component {
		public bool isPlaying;
		public bool mute;

		public void Play () {
			isPlaying = true;
		}
	}

	public class ParticleSystem : Component {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}
	}

	public class Camera : Component {
		/// <summary>The Camera on the active object tagged "MainCamera".</summary>
		public static Camera main {
			get {
				GameObject o = GameObject.FindWithTag ("MainCamera");
				return o == null ? null : o.GetComponent<Camera> ();
			}
		}
	}
}
