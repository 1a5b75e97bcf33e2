/*
 * Reads standard input one line at a time and passes each line to Run. Run drops anything after
 * '#' and splits the rest into words. Follow then dispatches on the first word: it sets
 * PlayerPrefs, loads a scene or runs frames through Engine, holds a key in Input.held, or sends
 * messages to objects looked up by name. An exception on one line is printed, and the loop goes on
 * with the next line. Show prints the state the scripts leave behind: scene, positions, labels,
 * forward-played tweens, button captions and settings.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The game's start: reads commands, one a line, and does the engine's part for them: loads
/// scenes, runs frames and passes on touches, taps and collisions.
/// </summary>
public static class Host {

	/// <summary>
	/// The static constructor runs before Main, so Engine.Load always has Scenes.Build to call for
	/// the first "load" command.
	/// </summary>
	static Host () {
		Engine.sceneBuilder = Scenes.Build;
	}

	public static void Main () {
		string line;
		while ((line = Console.ReadLine ()) != null) {
			try {
				Run (line);
			} catch (Exception e) {
				// A bad line does not end the run. For example, "load" with no number fails on the
				// missing word, and only the message is printed.
				Console.WriteLine ("can't follow '" + line.Trim () + "': " + e.Message);
			}
		}
	}

	/// <summary>Follows each line of the text; blank lines and comments are skipped.</summary>
	public static void Run (string lines) {
		foreach (string line in lines.Split ('\n')) {
			// Splitting on null with RemoveEmptyEntries splits on any whitespace and drops the
			// blanks. So "frames 3  # wait" gives ["frames", "3"], and a line holding only a
			// comment gives no words.
			string[] words = line.Split ('#') [0].Split ((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0) {
				Follow (words);
			}
		}
	}

	static void Follow (string[] words) {
		switch (words [0]) {
		case "pref":
			// A value that parses as an int is stored as an int, and anything else as a string. So
			// "pref sound on" stores the string "on", which LevelFwd's GetString("sound") check
			// then matches.
			if (int.TryParse (words [2], out int number)) {
				PlayerPrefs.SetInt (words [1], number);
			} else {
				PlayerPrefs.SetString (words [1], words [2]);
			}
			break;
		case "load":
			Engine.Load (int.Parse (words [1]));
			break;
		case "frames":
			// Counts down from the given number, so zero or a negative count runs no frames.
			for (int i = int.Parse (words [1]); i > 0; i--) {
				Engine.Frame ();
			}
			break;
		case "down":
			Named (words [1]).SendMessage ("OnMouseDown");
			break;
		case "up":
			Named (words [1]).SendMessage ("OnMouseUp");
			break;
		case "tap":
			Named (words [1]).SendMessage (words [2]);
			break;
		case "hit":
			// Each object receives a Collision2D that names the other object, so both sides'
			// OnCollisionEnter2D handlers run.
			Named (words [1]).SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = Named (words [2]) });
			Named (words [2]).SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = Named (words [1]) });
			break;
		case "enter":
			// Each side receives the other's first Collider2D, which is null if that object has
			// none.
			Named (words [1]).SendMessage ("OnTriggerEnter2D", Named (words [2]).GetComponent<Collider2D> ());
			Named (words [2]).SendMessage ("OnTriggerEnter2D", Named (words [1]).GetComponent<Collider2D> ());
			break;
		case "move":
			Transform t = Named (words [1]).transform;
			// Only the local x changes; y and z are kept.
			t.localPosition = new Vector3 (float.Parse (words [2]), t.localPosition.y, t.localPosition.z);
			break;
		case "key":
			// The key counts as held for one frame only, because Engine.Frame clears Input.held at
			// its end.
			Input.held.Add (Enum.Parse<KeyCode> (words [1]));
			break;
		case "show":
			Show ();
			break;
		default:
			throw new ArgumentException ("unknown command");
		}
	}

	static GameObject Named (string name) {
		// Find only sees active objects, so an inactive or missing name throws, and Main reports
		// the error.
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
		// These are the captions added by OnGUI during the last frame run.
		foreach (string caption in GUI.captions) {
			Console.WriteLine ("button: " + caption);
		}
		foreach (var setting in PlayerPrefs.saved) {
			Console.WriteLine ("setting " + setting.Key + " = " + setting.Value);
		}
	}
}
