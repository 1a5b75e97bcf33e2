// Stand-in for the Unity engine's object model: objects, game objects, components and transforms.
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;
		internal bool destroyed;

		// As in Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b) {
			bool aGone = (object)a == null || a.destroyed;
			bool bGone = (object)b == null || b.destroyed;
			return aGone || bGone ? aGone && bGone : ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		public override bool Equals (object other) {
			return other is Object o && this == o;
		}

		public override int GetHashCode () {
			return base.GetHashCode ();
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject clone = new GameObject (original.name + "(Clone)");
			clone.tag = original.tag;
			clone.transform.localPosition = position;
			foreach (Component component in original.components) {
				// Child objects are not cloned, unlike Unity, which copies the whole hierarchy.
				Component copy = (Component)component.MemberwiseClone ();
				copy.gameObject = clone;
				copy.started = false;
				clone.components.Add (copy);
			}
			return clone;
		}

		public static void Destroy (Object obj) {
			if (obj != null) {
				Engine.doomed.Add (obj);
			}
		}

		public static T[] FindObjectsOfType<T> () where T : Component {
			List<T> found = new List<T> ();
			foreach (GameObject o in Engine.objects) {
				if (o.activeInHierarchy) {
					foreach (Component c in o.components) {
						if (c is T t) {
							found.Add (t);
						}
					}
				}
			}
			return found.ToArray ();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		/// <summary>
		/// Transform is not in components, so this gives null for Transform, unlike Unity.
		/// </summary>
		public T GetComponent<T> () where T : Component {
			foreach (Component c in components) {
				if (c is T t) {
					return t;
				}
			}
			return null;
		}

		public void SendMessage (string method) {
			SendMessage (method, null);
		}

		/// <summary>Calls the method, public or not, on every component that has it.</summary>
		public void SendMessage (string method, object value) {
			// A message that no component handles does nothing, unlike Unity, which logs an error
			// by default.
			foreach (Component c in components.ToArray ()) {
				Engine.Call (c, method, value);
			}
		}

		/// <summary>
		/// Only exact names match, with no '/' paths as in Unity.
		/// </summary>
		public static GameObject Find (string name) {
			return Engine.objects.Find (o => o.name == name && o.activeInHierarchy);
		}

		public static GameObject FindWithTag (string tag) {
			return Engine.objects.Find (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		internal bool started;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component {
		public static void print (object message) {
			System.Console.WriteLine (message);
		}
	}

	/// <summary>
	/// Position only: no rotation, and scale is kept but not applied.
	/// </summary>
	public class Transform : Component {
		public Vector3 localPosition;
		public Vector3 localScale;
		public Transform parent;

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
		}
	}
}
