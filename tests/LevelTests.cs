/*
 * Plays level mode through the test host's script, each test from the same stick man and finish
 * layout, and checks the game's labels, boards, player prefs and printed ad and share lines. It
 * covers the countdown and clock, the speed bands of scoring, passed stick men, win and fail
 * rules, coins, buttons, pause and sound, failure ads and the rope. Two helpers build most runs:
 * Start waits out the countdown and HitAfter drives for a set time before a hit.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

/// <summary>
/// Level mode in the host's level scene: stick men at x 60, 70 and 80, the finish at 120, the car
/// at 0 with its stick man marker 2 ahead.
/// </summary>
public class LevelTests : Play {

	/// <summary>A level past its countdown, in normal mode unless the layout says otherwise.</summary>
	static void Start (int level, string layout = "") {
		// 190 frames is past the countdown, whose label is gone by then, so the drive buttons
		// respond at once.
		Run ("pref mode 1\npref select_level " + level + "\nload " + level + "\n" + layout + "\nframes 190");
	}

	/// <summary>
	/// Holding fwd for the given frames sets the car's speed at the hit, which picks the score
	/// band; fwd is released afterwards so the next run starts idle.
	/// </summary>
	static void HitAfter (int frames, string stickman) {
		Run ("down fwd\nframes " + frames + "\nhit " + stickman + " playercar\nframes 2\nup fwd");
	}

	/// <summary>
	/// Counts literal occurrences of the line, since Regex.Escape keeps characters such as "." and
	/// "?" in URLs from acting as patterns.
	/// </summary>
	int Printed (string line) {
		return Regex.Matches (printed.ToString (), Regex.Escape (line)).Count;
	}

	[Fact]
	public void CountdownThenClock () {
		// The countdown shows "3" at 30 frames, "2" at 60, "1" at 120 and "GO" at 150, and both
		// the label and its picture are gone by 190.
		Run ("pref mode 1\npref select_level 1\nload 1\nframes 30");
		Assert.Equal ("3", Label ("count_down"));
		Run ("frames 30");
		Assert.Equal ("2", Label ("count_down"));
		Run ("frames 60");
		Assert.Equal ("1", Label ("count_down"));
		Run ("frames 30");
		Assert.Equal ("GO", Label ("count_down"));
		Run ("frames 40");
		Assert.Null (GameObject.Find ("count_down"));
		Assert.Null (GameObject.Find ("pic"));
		Run ("frames 60");
		Assert.Equal ("1", Label ("watch_time"));
		// Level 3's clock counts down from 35, dropping 2 in 120 frames; level 1's counts up.
		Start (3);
		Assert.Equal ("35", Label ("watch_time"));
		Run ("frames 120");
		Assert.Equal ("33", Label ("watch_time"));
	}

	[Fact]
	public void HitWhileDrivingScoresAndTheListFollows () {
		Start (1);
		Assert.Equal ("3", Label ("stickman_count_value"));
		// The distance is the gap from the stick man marker at 2 to the next stick man, divided by
		// 3: (60 - 2) / 3 = 19.33, shown as "19.3m". After the first hit the next target is at 70.
		Assert.Equal ("19.3m", Label ("lvl_distance"));
		HitAfter (280, "stickman1");
		Assert.Equal ("100", Label ("Your_Score_value"));
		Assert.Equal ("2", Label ("stickman_count_value"));
		Assert.Equal (((70 - X ("stickman_distance")) / 3).ToString ("0.0") + "m", Label ("lvl_distance"));
	}

	[Fact]
	public void WinShowsTheBoardSavesProgressAndAddsCoinsOnce () {
		Run ("pref total_coin 400\npref complete_level 1");
		Start (1);
		Run ("enter coin(Clone) playercar\nframes 1");
		// After 280 frames held, each hit scores 100, so two give 200.
		Run ("down fwd\nframes 280\nhit stickman1 playercar\nframes 1\nhit stickman2 playercar\nframes 1\nenter bombing destination\nframes 60");
		Assert.Equal ("200", Label ("Your_Score_value"));
		Assert.True (Forward ("lvl_complete_board"));
		Assert.Equal (2, PlayerPrefs.GetInt ("complete_level"));
		Assert.Equal (200, PlayerPrefs.GetInt ("1"));
		// The one coin collected before the finish raises 400 to 401, and the win adds it only
		// once.
		Assert.Equal (401, PlayerPrefs.GetInt ("total_coin"));
		Assert.Equal (1, Printed ("full-page ad"));
	}

	[Fact]
	public void BonusCoinsAppearOnTheHighestLevelAndAreCollected () {
		Run ("pref complete_level 1");
		Start (1);
		// With complete_level 1, level 1 is the highest open level, so bonus coins spawn; the
		// first sits at x 6.
		Assert.Equal (6, X ("coin(Clone)"));
		Run ("enter coin(Clone) playercar\nframes 4");
		Assert.Equal ("1", Label ("collect_L_coin"));
		Assert.Equal (1, LevelCameraMoving.count_coin);
		// Two coins remain after one is collected.
		Assert.Equal (2, Object.FindObjectsOfType<LevelCoin> ().Length);
	}

	[Fact]
	public void LevelButtons () {
		Start (1);
		// NextLevel raises select_level and loads the next scene, showing one full-page ad.
		Run ("tap level NextLevel\nframes 1");
		Assert.Equal (2, Scene ());
		Assert.Equal (2, PlayerPrefs.GetInt ("select_level"));
		Assert.Equal (1, Printed ("full-page ad"));
		Run ("frames 190\ntap level Replay\nframes 1");
		Assert.Equal (2, Scene ());
		Assert.NotNull (GameObject.Find ("count_down"));
		foreach (var (button, scene) in new [] { ("Home", 0), ("Shop", 28), ("Back", 25) }) {
			Start (1);
			Run ("tap level " + button + "\nframes 1");
			Assert.Equal (scene, Scene ());
		}
		Start (1);
		Run ("tap level PauseButton");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Forward ("pauseWindow"));
		Run ("tap level PauseRemove");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Forward ("pauseWindow"));
		Run ("tap level PauseButton\ntap level PauseHome\nframes 1");
		Assert.Equal ((0, 1f), (Scene (), Time.timeScale));
		Start (1);
		Run ("tap level PauseButton\ntap level StuckReplay\nframes 1");
		Assert.Equal ((1, 1f), (Scene (), Time.timeScale));
		Run ("frames 190");
		// The indicator is started forward here so that the CarIndicate tap can be seen to reverse
		// it.
		GameObject.Find ("car_indication").GetComponent<TweenPosition> ().PlayForward ();
		Run ("tap level CarIndicate\ntap level PlayMore\ntap level Share");
		Assert.False (Forward ("car_indication"));
		Assert.Equal (1, Printed ("open URL https://play.google.com/store/apps/developer?id=Example+Games"));
		Assert.Equal (1, Printed ("android.content.Intent.setAction(android.content.Intent.ACTION_SEND)"));
		Assert.Equal (1, Printed ("currentActivity.startActivity(android.content.Intent)"));
	}

	[Fact]
	public void WatchingAVideoGivesFiftyCoinsOnce () {
		Run ("pref total_coin 10");
		Start (1);
		Run ("tap level WatchVideo\nframes 2");
		// The reward adds 50 coins (10 becomes 60), and the 60 frames afterwards add nothing more.
		Assert.Equal (60, PlayerPrefs.GetInt ("total_coin"));
		Assert.Equal ("you won 50 coins", Label ("reward_msg"));
		Assert.True (Forward ("reward_msg"));
		Run ("frames 60");
		Assert.Equal (60, PlayerPrefs.GetInt ("total_coin"));
		Assert.Equal (1, Printed ("ad rewardedVideo"));
	}

	[Fact]
	public void DriveButtonsPushTheCar () {
		Start (1);
		Run ("down fwd\nframes 60");
		Assert.InRange (LevelFwd.speed_fwd, 349, 351);
		Assert.True (X ("playercar") > 0);
		Start (1);
		Run ("down bwd\nframes 60");
		Assert.True (X ("playercar") < 0);
	}

	[Fact]
	public void HitsScoreOnlyInTheSpeedBandsAndPassedStickMenGoUnscored () {
		// Longer holds mean faster hits: 60 frames score 10, 150 score 30 and 240 score 60.
		foreach (var (frames, score) in new [] { (60, "10"), (150, "30"), (240, "60") }) {
			Start (1);
			HitAfter (frames, "stickman1");
			Assert.Equal (score, Label ("Your_Score_value"));
		}
		// Level 4 is laid out mirrored at negative x. A hit after only 30 frames of reverse scores
		// 0, and moving past stickman2 at -70 removes it unscored, leaving 1.
		Start (4, "move destination -120\nmove stickman1 -60\nmove stickman2 -70\nmove stickman3 -80");
		Run ("down bwd\nframes 30\nhit stickman1 playercar\nframes 1");
		Assert.Equal ("0", Label ("Your_Score_value"));
		Run ("up bwd\nmove playercar -70\nframes 2");
		Assert.Equal ("1", Label ("stickman_count_value"));
		Assert.Null (GameObject.Find ("stickman2"));
		Start (1);
		// Jumping the car past stickman1 at 60 removes it and leaves the speed score at 0.
		Run ("move playercar 65\nframes 2");
		Assert.Equal ("2", Label ("stickman_count_value"));
		Assert.Null (GameObject.Find ("stickman1"));
		Assert.Equal (0, LevelDestroy.hittingSpeedScore);
	}

	[Fact]
	public void UnderTheTargetOrAfterAFailureTheFinishFails () {
		Start (1);
		// Passing the finish at 120 by moving the car shows no board; only the egg entering the
		// destination does, and with a score of 0 that is a failure.
		Run ("move playercar 130\nframes 2");
		Assert.False (Forward ("lvl_failed_board"));
		Run ("enter bombing destination\nframes 2");
		Assert.True (Forward ("lvl_failed_board"));
		Assert.Equal ("0", Label ("lvl_coins"));
		Start (1);
		// An egg on the ground fails the level even with a score of 200.
		Run ("down fwd\nframes 280\nhit stickman1 playercar\nframes 1\nhit stickman2 playercar\nframes 1\nhit bombing ground\nenter bombing destination\nframes 2");
		Assert.Equal ("200", Label ("Your_Score_value"));
		Assert.False (Forward ("lvl_complete_board"));
		Assert.True (Forward ("lvl_failed_board"));
		Start (4, "move destination -120");
		// In the mirrored level, moving the car past the finish at -120 shows the failed board.
		Run ("move playercar -125\nframes 2");
		Assert.True (Forward ("lvl_failed_board"));
	}

	[Fact]
	public void ProgressAndBestScoreOnlyRiseAndExpertModeHasItsOwn () {
		// A stored progress of 5 and a best score of 300 stay in place after a win at level 1 that
		// scores only 200.
		Run ("pref complete_level 5\npref 1 300");
		Start (1);
		Run ("down fwd\nframes 280\nhit stickman1 playercar\nframes 1\nhit stickman2 playercar\nframes 1\nenter bombing destination\nframes 2");
		Assert.True (Forward ("lvl_complete_board"));
		Assert.Equal (5, PlayerPrefs.GetInt ("complete_level"));
		Assert.Equal (300, PlayerPrefs.GetInt ("1"));
		// Expert mode saves select_level 4 plus one into complete_Expert_level and leaves
		// complete_level alone.
		Run ("pref mode 2\npref select_level 4\nload 16\nframes 190");
		// An expert target is more than the three stick men of the host's scene can give.
		LevelDestroy.hittingSpeedScore = 700;
		Run ("enter bombing destination\nframes 2");
		Assert.True (Forward ("lvl_complete_board"));
		Assert.Equal (5, PlayerPrefs.GetInt ("complete_Expert_level"));
		Assert.Equal (5, PlayerPrefs.GetInt ("complete_level"));
		// In expert mode, NextLevel from select_level 12 loads scene 30.
		Run ("pref select_level 12\ntap level NextLevel\nframes 1");
		Assert.Equal (30, Scene ());
	}

	[Fact]
	public void FailureAdsComeOnTheSecondFailedReplay () {
		Start (1);
		// The first failure, followed by a replay, only stores second_fail 1. The next failure
		// prints the full-page ad three times and sets second_fail to -1.
		Run ("hit bombing ground\nframes 1\ntap level Replay\nframes 191");
		Assert.Equal (1, PlayerPrefs.GetInt ("second_fail"));
		Assert.Equal (0, Printed ("full-page ad"));
		Run ("hit bombing ground\nframes 1");
		Assert.Equal (3, Printed ("full-page ad"));
		Assert.Equal (-1, PlayerPrefs.GetInt ("second_fail"));
	}

	[Fact]
	public void PauseFreezesTheClockAndSoundFollowsTheSetting () {
		Run ("pref sound on");
		Start (1);
		// While paused, the clock stays at "1" through 120 frames and the music keeps playing but
		// muted; resuming unmutes it and the clock moves on.
		Run ("down fwd\nframes 60\ntap level PauseButton\nframes 120");
		AudioSource music = GameObject.Find ("Main Camera").GetComponent<AudioSource> ();
		Assert.Equal ("1", Label ("watch_time"));
		Assert.True (music.isPlaying && music.mute);
		Assert.True (GameObject.Find ("fwd").GetComponent<AudioSource> ().isPlaying);
		Run ("tap level PauseRemove\nframes 60");
		Assert.Equal ("2", Label ("watch_time"));
		Assert.False (music.mute);
		Run ("pref sound off");
		Start (1);
		Run ("down fwd\nframes 1");
		// With sound off, none of the three sources plays, even while driving.
		foreach (string name in new [] { "Main Camera", "level", "fwd" }) {
			Assert.False (GameObject.Find (name).GetComponent<AudioSource> ().isPlaying);
		}
	}

	[Fact]
	public void NoBonusCoinsBelowTheHighestLevelOrOnceABoardShows () {
		// With complete_level 2, level 1 is below the highest level, so no coins spawn.
		Run ("pref complete_level 2");
		Start (1);
		Assert.Empty (Object.FindObjectsOfType<LevelCoin> ());
		Run ("pref complete_level 1");
		Start (1);
		// Once the destination board shows, coins collected afterwards still leave none in the
		// scene.
		Run ("enter bombing destination\nframes 1\nenter coin(Clone) playercar\nframes 5");
		Assert.Empty (Object.FindObjectsOfType<LevelCoin> ());
	}

	[Fact]
	public void RopeBreakingIsOffAndTheEggDropsIt () {
		Start (1);
		Rope rope = GameObject.Find ("rope").GetComponent<Rope> ();
		// Break force 0 keeps the rope whole; the egg hitting a segment unhangs both ends instead.
		Assert.Equal (0, rope.BreakForce);
		Run ("hit bombing rope_segment");
		Assert.False (rope.HangFirstSegment);
		Assert.False (rope.HangLastSegment);
	}
}
