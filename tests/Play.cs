using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test plays the host's scenes from fresh settings, as a player would, and reads what the
/// game shows and prints.
/// </summary>
public abstract class Play {
	protected readonly StringWriter printed = new StringWriter ();

	protected Play () {
		PlayerPrefs.saved.Clear ();
		Time.timeScale = 1;
		Console.SetOut (printed);
	}

	protected static void Run (string lines) {
		Host.Run (lines);
	}

	protected static string Label (string name) {
		return GameObject.Find (name).GetComponent<UILabel> ().text;
	}

	protected static float X (string name) {
		return GameObject.Find (name).transform.position.x;
	}

	protected static int Scene () {
		return SceneManager.GetActiveScene ().buildIndex;
	}

	protected static bool Forward (string name) {
		return GameObject.Find (name).GetComponent<UITweener> ().playedForward;
	}
}
