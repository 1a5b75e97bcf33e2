using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The game's start: reads commands, one a line, and does the engine's part for them: loads
/// scenes, runs frames and passes on touches, taps and collisions.
/// </summary>
public static class Host {

	static Host () {
		Engine.sceneBuilder = Scenes.Build;
	}

	public static void Main () {
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Run (line);
			} catch (Exception e) {
				Console.WriteLine ("can't follow '" + line.Trim () + "': " + e.Message);
			}
		}
	}

	/// <summary>Follows each line of the text; blank lines and comments are skipped.</summary>
	public static void Run (string lines) {
		foreach (string line in lines.Split ('\n')) {
			string[] w = line.Split ('#') [0].Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length > 0) {
				Follow (w);
			}
		}
	}

	static void Follow (string[] w) {
		switch (w [0]) {
		case "pref":
			if (int.TryParse (w [2], out int number)) {
				PlayerPrefs.SetInt (w [1], number);
			} else {
				PlayerPrefs.SetString (w [1], w [2]);
			}
			break;
		case "load":
			Engine.Load (int.Parse (w [1]));
			break;
		case "frames":
			for (int i = int.Parse (w [1]); i > 0; i--) {
				Engine.Frame ();
			}
			break;
		case "down":
			Named (w [1]).SendMessage ("OnMouseDown");
			break;
		case "up":
			Named (w [1]).SendMessage ("OnMouseUp");
			break;
		case "tap":
			Named (w [1]).SendMessage (w [2]);
			break;
		case "hit":
			Named (w [1]).SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = Named (w [2]) });
			Named (w [2]).SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = Named (w [1]) });
			break;
		case "enter":
			Named (w [1]).SendMessage ("OnTriggerEnter2D", Named (w [2]).GetComponent<Collider2D> ());
			Named (w [2]).SendMessage ("OnTriggerEnter2D", Named (w [1]).GetComponent<Collider2D> ());
			break;
		case "move":
			Transform t = Named (w [1]).transform;
			t.localPosition = new Vector3 (float.Parse (w [2]), t.localPosition.y, t.localPosition.z);
			break;
		case "key":
			Input.held.Add (Enum.Parse<KeyCode> (w [1]));
			break;
		case "show":
			Show ();
			break;
		default:
			throw new ArgumentException ("unknown command");
		}
	}

	static GameObject Named (string name) {
		return GameObject.Find (name) ?? throw new ArgumentException ("no object " + name);
	}

	static void Show () {
		Console.WriteLine ("scene " + SceneManager.GetActiveScene ().buildIndex);
		foreach (string name in new [] { "playercar", "Main Camera" }) {
			GameObject o = GameObject.Find (name);
			if (o != null) {
				Console.WriteLine (name + " x " + o.transform.position.x.ToString ("0.00"));
			}
		}
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel> ()) {
			Console.WriteLine (label.gameObject.name + ": " + label.text);
		}
		foreach (UITweener tween in UnityEngine.Object.FindObjectsOfType<UITweener> ().Where (t => t.playedForward)) {
			Console.WriteLine ("played forward: " + tween.gameObject.name);
		}
		foreach (string caption in GUI.captions) {
			Console.WriteLine ("button: " + caption);
		}
		foreach (var setting in PlayerPrefs.saved) {
			Console.WriteLine ("setting " + setting.Key + " = " + setting.Value);
		}
	}
}
