// Stand-in for the Unity player loop and scene manager: the host's side of the engine, which builds scenes and runs frames.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	/// <summary>
	/// The player loop; not a Unity API. The host sets sceneBuilder to make the objects of a build
	/// index, loads a scene and runs frames of 1/60 s.
	/// </summary>
	public static class Engine {
		public static Action<int> sceneBuilder;
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> doomed = new List<Object> ();
		internal static int scene;
		internal static int? pendingScene;
		static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo> ();

		public static void Load (int buildIndex) {
			foreach (GameObject o in objects) {
				o.destroyed = true;
			}
			objects.Clear ();
			doomed.Clear ();
			pendingScene = null;
			scene = buildIndex;
			sceneBuilder (buildIndex);
		}

		public static void Frame () {
			foreach (Component c in Live ()) {
				if (!c.started && c.gameObject.activeInHierarchy) {
					c.started = true;
					Call (c, "Start", null);
				}
			}
			if (Time.timeScale > 0) {
				Each ("FixedUpdate");
				foreach (Rigidbody2D body in Object.FindObjectsOfType<Rigidbody2D> ()) {
					if (!body.isKinematic) {
						Vector3 p = body.transform.localPosition;
						body.transform.localPosition = new Vector3 (p.x + body.velocity.x * Time.deltaTime, p.y + body.velocity.y * Time.deltaTime, p.z);
					}
				}
			}
			Each ("Update");
			GUI.captions.Clear ();
			Each ("OnGUI");
			foreach (Object o in doomed) {
				o.destroyed = true;
				if (o is GameObject g) {
					objects.Remove (g);
				}
			}
			doomed.Clear ();
			Input.held.Clear ();
			if (pendingScene.HasValue) {
				Load (pendingScene.Value);
			}
		}

		static List<Component> Live () {
			List<Component> live = new List<Component> ();
			foreach (GameObject o in objects.ToArray ()) {
				if (o.activeInHierarchy) {
					live.AddRange (o.components);
				}
			}
			return live;
		}

		static void Each (string method) {
			foreach (Component c in Live ()) {
				if (c.started && c.gameObject.activeInHierarchy) {
					Call (c, method, null);
				}
			}
		}

		/// <summary>
		/// Calls a method by name, public or not, with no argument or the one given, where the
		/// component has it.
		/// </summary>
		internal static void Call (Component c, string method, object value) {
			Type type = c.GetType ();
			if (!methods.TryGetValue ((type, method), out MethodInfo info)) {
				info = type.GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				methods [(type, method)] = info;
			}
			if (info != null) {
				info.Invoke (c, BindingFlags.DoNotWrapExceptions, null, info.GetParameters ().Length == 0 ? null : new [] { value }, null);
			}
		}
	}

	public class AsyncOperation {
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public int buildIndex;
	}

	public static class SceneManager {
		public static Scene GetActiveScene () {
			return new Scene { buildIndex = Engine.scene };
		}

		/// <summary>Loads at the end of the frame, as in Unity.</summary>
		public static void LoadScene (int sceneBuildIndex) {
			Engine.pendingScene = sceneBuildIndex;
		}

		public static AsyncOperation LoadSceneAsync (int sceneBuildIndex) {
			LoadScene (sceneBuildIndex);
			return new AsyncOperation ();
		}
	}
}

namespace UnityEngine.UI {
}
