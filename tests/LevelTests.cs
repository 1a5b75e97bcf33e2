using UnityEngine;
using Xunit;

public class LevelTests : Play {

	[Fact]
	public void FinishWithTheTargetScoreWinsTheLevel () {
		Run (@"pref mode 1
			pref select_level 1
			load 1
			frames 200
			down fwd
			frames 280
			hit stickman1 playercar
			frames 1
			hit stickman2 playercar
			frames 1
			enter bombing destination
			frames 2");
		Assert.Equal ("200", Label ("Your_Score_value"));
		Assert.True (Forward ("lvl_complete_board"));
		Assert.Equal (2, PlayerPrefs.GetInt ("complete_level"));
		Assert.Equal (200, PlayerPrefs.GetInt ("1"));
		Assert.Contains ("full-page ad", printed.ToString ());
	}
}
