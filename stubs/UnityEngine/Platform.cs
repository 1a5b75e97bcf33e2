// Stand-in for Unity's immediate-mode GUI, screen, keyboard, URL opening and Java bridge; the phone itself is not rebuilt.
using System.Collections.Generic;

namespace UnityEngine {

	/// <summary>Nothing is drawn, so the place is not kept.</summary>
	public struct Rect {
		public Rect (float x, float y, float width, float height) {
		}
	}

	public class Font {
	}

	public class GUIStyle {
		public int fontSize;
	}

	public class GUISkin {
		public Font font;
		public GUIStyle button = new GUIStyle ();
	}

	/// <summary>
	/// Nothing is drawn: the captions of the buttons of the last frame are kept for the host.
	/// </summary>
	public static class GUI {
		public static GUISkin skin = new GUISkin ();
		public static readonly List<string> captions = new List<string> ();

		public static bool Button (Rect position, string text) {
			captions.Add (text);
			return false;
		}
	}

	public static class Screen {
		public static int width {
			get { return 1280; }
		}

		public static int height {
			get { return 720; }
		}
	}

	public enum KeyCode {
		S
	}

	/// <summary>held: the keys the host holds for the next frame.</summary>
	public static class Input {
		public static readonly HashSet<KeyCode> held = new HashSet<KeyCode> ();

		public static bool GetKey (KeyCode key) {
			return held.Contains (key);
		}
	}

	public static class Application {
		public static void OpenURL (string url) {
			System.Console.WriteLine ("open URL " + url);
		}
	}

	/// <summary>
	/// A Java object on the phone: each call prints "class.method(args)" and gives the object back.
	/// </summary>
	public class AndroidJavaObject {
		readonly string className;

		public AndroidJavaObject (string className) {
			this.className = className;
		}

		public void Call (string methodName, params object[] args) {
			System.Console.WriteLine (className + "." + methodName + "(" + string.Join (", ", args) + ")");
		}

		public T Call<T> (string methodName, params object[] args) {
			Call (methodName, args);
			return (T)(object)this;
		}

		/// <summary>A string field reads "class.field"; an object field is an object of that name.</summary>
		public T GetStatic<T> (string fieldName) {
			if (typeof (T) == typeof (string)) {
				return (T)(object)(className + "." + fieldName);
			}
			return (T)(object)new AndroidJavaObject (fieldName);
		}

		public override string ToString () {
			return className;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass (string className) : base (className) {
		}
	}
}
