/*
 * Checks the shop and the record-level page through the test host's script, using player prefs,
 * button sprites, scene indices and the loading caption. The shop tests cover buying with coins,
 * selecting cars, and the fallback to the free car; the record tests cover unlocks by progress and
 * which level and scene each record loads.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The shop, scene 28, and the record-level page, scene 27.
/// </summary>
public class MenuTests : Play {

	/// <summary>
	/// A button's sprite and its normal sprite must agree, or the shown state would change on
	/// hover; the shared name is returned, which may be null.
	/// </summary>
	static string Sprite (string tag) {
		GameObject o = GameObject.FindWithTag (tag);
		Assert.Equal (o.GetComponent<UISprite> ().spriteName, o.GetComponent<UIButton> ().normalSprite);
		return o.GetComponent<UISprite> ().spriteName;
	}

	[Fact]
	public void ShopBuysAndSelectsCars () {
		Run ("pref total_coin 900\nload 28\nframes 1");
		Assert.Equal (("900", "selected"), (Label ("avl_coins"), Sprite ("free_car")));
		// 900 coins buy all three cars, 100 + 300 + 500, leaving 0; each car_unlock key stores its
		// car number.
		Run ("tap shop Car2\ntap shop Car3\ntap shop Car4\nframes 1");
		Assert.Equal ("0", Label ("avl_coins"));
		Assert.Equal ((2, 3, 4), (PlayerPrefs.GetInt ("car_unlock2"), PlayerPrefs.GetInt ("car_unlock3"), PlayerPrefs.GetInt ("car_unlock4")));
		Assert.Equal (("select", "select", "select"), (Sprite ("buy_100"), Sprite ("buy_300"), Sprite ("buy_500")));
		Run ("tap shop Car3");
		Assert.Equal ((3, "selected", "select"), (PlayerPrefs.GetInt ("select_car"), Sprite ("buy_300"), Sprite ("free_car")));
		Run ("tap shop CarFree");
		Assert.Equal ((1, "selected", "select"), (PlayerPrefs.GetInt ("select_car"), Sprite ("free_car"), Sprite ("buy_300")));
		// The selection persists: after a reload Car4 still shows "selected" and every other car
		// shows "select".
		Run ("tap shop Car4\nload 28\nframes 1");
		Assert.Equal (("selected", "select", "select", "select"), (Sprite ("buy_500"), Sprite ("free_car"), Sprite ("buy_100"), Sprite ("buy_300")));
		GameObject.FindWithTag ("insufficient_coin_board").GetComponent<TweenPosition> ().PlayForward ();
		Run ("tap shop Cancel");
		Assert.False (Forward ("insufficient_coin_board"));
	}

	[Fact]
	public void TooFewCoinsBuyNothingAndALockedSelectionFallsBack () {
		// 99 coins cannot buy Car2, so nothing is spent and the board shows. The stored selection
		// of the locked car 3 falls back to 1.
		Run ("pref total_coin 99\npref select_car 3\nload 28\nframes 1\ntap shop Car2");
		Assert.Equal (1, PlayerPrefs.GetInt ("select_car"));
		Assert.True (Forward ("insufficient_coin_board"));
		Assert.Equal ((99, 0), (PlayerPrefs.GetInt ("total_coin"), PlayerPrefs.GetInt ("car_unlock2")));
		Assert.Null (Sprite ("buy_100"));
	}

	[Fact]
	public void RecordPageUnlocksAndLoadsLevels () {
		// complete_level 9 opens record 3 but not 4. Record 2 sets select_level 50, shows one
		// loading caption and loads scene 32; record 5 loads scene 35 with level 120.
		Run ("pref complete_level 9\nload 27\nframes 1");
		Assert.Null (GameObject.Find ("lock3"));
		Assert.NotNull (GameObject.Find ("lock4"));
		Run ("tap 2 RecordBreakLevel\nframes 1");
		Assert.Equal (50, PlayerPrefs.GetInt ("select_level"));
		Assert.Equal (new [] { "Loading..." }, GUI.captions);
		Assert.Equal (32, Scene ());
		Run ("pref complete_level 13\nload 27\nframes 1\ntap 5 RecordBreakLevel\nframes 1");
		Assert.Equal ((120, 35), (PlayerPrefs.GetInt ("select_level"), Scene ()));
	}

	[Fact]
	public void RecordLevelOneNeedsProgress () {
		// With complete_level 3 record 1 stays locked: the page stays and no caption appears. With
		// 4 it loads scene 31, and 200 frames later no failed board shows.
		Run ("pref complete_level 3\nload 27\nframes 1\ntap 1 RecordBreakLevel\nframes 1");
		Assert.Equal (27, Scene ());
		Assert.Empty (GUI.captions);
		Run ("pref mode 1\npref select_level 4\npref complete_level 4\ntap 1 RecordBreakLevel\nframes 200");
		Assert.Equal (31, Scene ());
		Assert.False (Forward ("lvl_failed_board"));
	}
}
