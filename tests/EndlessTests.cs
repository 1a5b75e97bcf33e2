/*
 * Plays the endless scene through the test host's script and checks the result through labels,
 * positions, player prefs and printed text. It covers four things: the countdown and the drive,
 * the buttons of the end, pause and failure boards, and the rule that the drive buttons of both
 * modes wait for the countdown and stop after a failure. A failed egg is also checked to block the
 * pause button.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The endless scene, 29, and the drive buttons of both modes.
/// </summary>
public class EndlessTests : Play {

	[Fact]
	public void EndlessRound () {
		// The label reads "3" after 30 frames and "GO" after 160, and it is gone by 190, so later
		// runs wait 190 frames before they drive.
		Run ("load 29\nframes 30");
		Assert.Equal ("3", Label ("count_down"));
		Run ("frames 130");
		Assert.Equal ("GO", Label ("count_down"));
		Run ("frames 30");
		Assert.Null (GameObject.Find ("count_down"));
		// After 60 frames held, the forward speed lands near 350, and the camera stays one unit
		// ahead of the car to three decimals.
		Run ("down run_fwd\nframes 60");
		Assert.InRange (RunPlayer.speed_fwd, 349, 351);
		Assert.True (X ("playercar") > 0);
		Assert.Equal (X ("playercar") + 1, X ("Main Camera"), 3);
		Run ("load 29\nframes 190\ndown run_bwd\nframes 60");
		Assert.True (X ("playercar") < 0);
	}

	[Fact]
	public void EndlessButtons () {
		// A replay raises the stored end_second_fail count from 2 to 3 and stays in scene 29.
		Run ("pref end_second_fail 2\nload 29\nframes 1\ntap endless Replay\nframes 1");
		Assert.Equal ((29, 3), (Scene (), PlayerPrefs.GetInt ("end_second_fail")));
		// The board is started forward here so that the Cross tap can be seen to reverse it.
		GameObject.Find ("respawn").GetComponent<TweenPosition> ().PlayForward ();
		Run ("tap endless Cross");
		Assert.False (Forward ("respawn"));
		Assert.True (Forward ("end_failed_board"));
		Run ("frames 190\ntap endless WatchingVideoResumeGame\nframes 2");
		Assert.Equal ("3", Label ("count_down"));
		Run ("tap endless PauseButton");
		Assert.Equal (0, Time.timeScale);
		Assert.True (ReplayEgg.soundPauseEnd && Forward ("pauseWindow"));
		Run ("tap endless PauseRemove");
		Assert.Equal (1, Time.timeScale);
		Assert.False (ReplayEgg.soundPauseEnd || Forward ("pauseWindow"));
		Run ("tap endless PauseButton\ntap endless PauseHome\nframes 1");
		Assert.Equal ((0, 1f), (Scene (), Time.timeScale));
		Run ("load 29\nframes 1\ntap endless PauseButton\ntap endless StuckReload\nframes 1\ntap endless WhereIM");
		Assert.Equal ((29, 1f), (Scene (), Time.timeScale));
		Assert.Contains ("leaderboard YOUR_LEADERBOARD_ID", printed.ToString ());
		// The loop checks two things for each button: where it leads, and that it removes the
		// stored Respawn score and hits; PlayMore and Share stay in scene 29.
		foreach (var (button, scene) in new [] { ("Shop", 28), ("Home", 0), ("Back", 25), ("PlayMore", 29), ("Share", 29) }) {
			Run ("pref Respawn_SCORE 5\npref Respawn_HITS 3\nload 29\nframes 1\ntap endless " + button + "\nframes 1");
			Assert.Equal (scene, Scene ());
			Assert.False (PlayerPrefs.saved.ContainsKey ("Respawn_SCORE") || PlayerPrefs.saved.ContainsKey ("Respawn_HITS"));
		}
		Assert.Contains ("open URL https://play.google.com/store/apps/developer?id=Example+Games", printed.ToString ());
		Assert.Contains ("currentActivity.startActivity(android.content.Intent)", printed.ToString ());
	}

	[Fact]
	public void DriveButtonsWaitForTheCountdownStopOnFailureAndStayInRange () {
		// Both modes run this: once with the buttons held from frame 10 (still no movement 300
		// frames on), once after the egg hits the ground, and once held for 400 frames after the
		// countdown.
		foreach (string scene in new [] { "pref mode 1\npref select_level 1\nload 1", "load 29" }) {
			string drive = scene.StartsWith ("load 29") ? "down run_fwd\ndown run_bwd" : "down fwd\ndown bwd";
			Run (scene + "\nframes 10\n" + drive + "\nframes 300");
			Assert.Equal (0, X ("playercar"));
			Run (scene + "\nframes 190\nhit bombing ground\n" + drive + "\nframes 60");
			Assert.Equal (0, X ("playercar"));
			Run (scene + "\nframes 190\n" + drive + "\nframes 400");
		}
		Assert.Equal ((800f, 0f), (LevelFwd.speed_fwd, LevelBwd.speed_bwd));
		Assert.Equal ((800f, 0f), (RunPlayer.speed_fwd, RunPlayerBack.speed_bwd));
		// Letting go of both buttons sets both speeds to 250.
		Run ("up run_fwd\nup run_bwd");
		Assert.Equal ((250f, 250f), (RunPlayer.speed_fwd, RunPlayerBack.speed_bwd));
	}

	[Fact]
	public void TheEggOnTheGroundFailsTheRound () {
		// Once the egg is on the ground, the pause button leaves the time scale at 1 and shows no
		// pause window.
		Run ("load 29\nframes 190\nhit bombing ground\ntap endless PauseButton");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Forward ("pauseWindow"));
	}
}
