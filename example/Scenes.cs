/*
 * Builds, for a given build index, the objects and components the game scripts expect to find.
 * Engine.Load calls Build through Engine.sceneBuilder after clearing the previous scene's objects.
 * Every object made here joins Engine.objects, and its components start on the next Engine.Frame.
 * Scripts look these objects up by name or by tag, so the names and tags set here must match those
 * lookups. Fields that scripts read in Start are assigned here, before any frame runs. Level and
 * Endless share the car built by Car.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Makes the objects of each build index as the game's scenes hold them: 0, 25 and 30 are empty,
/// 27 is the record-level page, 28 the shop, 29 the endless scene and every other index a level.
/// Objects that scripts find by tag are named after their tag.
/// </summary>
public static class Scenes {

	/// <summary>
	/// Any index not listed, such as 1 or 26, falls to default and builds a level.
	/// </summary>
	public static void Build (int buildIndex) {
		switch (buildIndex) {
		case 0:
		case 25:
		case 30:
			break;
		case 27:
			// Makes nine record-level pages named "1" to "9", each with an object named lock1 to
			// lock9.
			for (int i = 1; i <= 9; i++) {
				Make ("" + i).AddComponent<RecordLevelPage> ();
				Make ("lock" + i);
			}
			break;
		case 28:
			GameObject container = Make ("shop_container");
			container.AddComponent<TweenPosition> ();
			GameObject shop = Make ("shop");
			shop.AddComponent<AudioSource> ();
			// shop_container is assigned before the first frame, so Shop already has it when its
			// Start runs.
			shop.AddComponent<Shop> ().shop_container = container;
			Make ("avl_coins", "avl_coins").AddComponent<UILabel> ();
			foreach (string button in new [] { "free_car", "buy_100", "buy_300", "buy_500" }) {
				GameObject o = Make (button, button);
				o.AddComponent<UISprite> ();
				o.AddComponent<UIButton> ();
			}
			Make ("insufficient_coin_board", "insufficient_coin_board").AddComponent<TweenPosition> ();
			break;
		case 29:
			Endless ();
			break;
		default:
			Level ();
			break;
		}
	}

	/// <summary>
	/// x is a local position. Under a parent it is measured from the parent, so a child made at x 2
	/// reports a world x two units right of its parent through Transform.position.
	/// </summary>
	static GameObject Make (string name, string tag = "Untagged", float x = 0, GameObject parent = null) {
		GameObject o = new GameObject (name);
		o.tag = tag;
		o.transform.parent = parent == null ? null : parent.transform;
		o.transform.localPosition = new Vector3 (x, 0, 0);
		return o;
	}

	static GameObject Car () {
		GameObject car = Make ("playercar", "playercar");
		// A mass of 100 divides every impulse. For example, LevelFwd's first push of 250 × 1/60 ≈
		// 4.17 adds about 0.042 to the velocity.
		car.AddComponent<Rigidbody2D> ().mass = 100;
		// bombing is a child of the car, so it moves with it. LevelEggCollider fails the round
		// when the object tagged "ground" hits it.
		Make ("bombing", "bombing", 0, car).AddComponent<LevelEggCollider> ();
		Make ("ground", "ground");
		return car;
	}

	static void Level () {
		GameObject camera = Make ("Main Camera", "MainCamera");
		camera.AddComponent<Camera> ();
		camera.AddComponent<AudioSource> ();
		camera.AddComponent<LevelCameraMoving> ();
		camera.AddComponent<UnityAdsExample> ();
		GameObject level = Make ("level");
		level.AddComponent<AudioSource> ();
		LevelDestroy destroy = level.AddComponent<LevelDestroy> ();
		GameObject car = Car ();
		car.AddComponent<BoxCollider2D> ();
		Make ("stickman_distance", "stickman_distance", 2, car);
		Make ("stickman_distance_back", "stickman_distance_back", -2, car);
		// LevelEggCollider completes the level when it meets the object named "destination",
		// placed here at x 120.
		Make ("destination", "Untagged", 120).AddComponent<BoxCollider2D> ().size = new Vector2 (4, 1);
		Make ("huddels", "Untagged", 100).AddComponent<BoxCollider2D> ().size = new Vector2 (2, 1);
		// The list is filled before Start runs. The stick men sit at 60, 70 and 80 in that order.
		destroy.stickManList = new List<GameObject> ();
		for (int i = 1; i <= 3; i++) {
			GameObject stickman = Make ("stickman" + i, "Untagged", 50 + 10 * i);
			stickman.AddComponent<StickMan> ();
			destroy.stickManList.Add (stickman);
		}
		GameObject fwd = Make ("fwd");
		fwd.AddComponent<LevelFwd> ();
		fwd.AddComponent<AudioSource> ();
		GameObject bwd = Make ("bwd");
		bwd.AddComponent<LevelBwd> ();
		bwd.AddComponent<AudioSource> ();
		GameObject coin = Make ("coin");
		coin.AddComponent<BoxCollider2D> ();
		coin.AddComponent<LevelCoin> ();
		// The coin is inactive, so Find, FindObjectsOfType and Engine.Frame all skip it. It is
		// handed to LevelCoinGenerator as the template to copy.
		coin.SetActive (false);
		Make ("coins").AddComponent<LevelCoinGenerator> ().coin_quantityprefab = coin;
		GameObject rope = Make ("rope");
		rope.AddComponent<Rope> ().BreakForce = 1000;
		Make ("rope_segment", "Untagged", 0, rope).AddComponent<RopeCollider> ();
		// These labels keep the tag "Untagged" and can be found only by name.
		foreach (string label in new [] { "Your_Score_value", "your_score_val_cmplt", "your_score_val_fail", "stickman_count_value",
			"count_down", "collect_L_coin", "lvl_distance_cover", "reward_msg" }) {
			Make (label).AddComponent<UILabel> ();
		}
		// These labels are tagged with their own names, so they can also be found by tag.
		foreach (string label in new [] { "lvl_distance", "lvl_complete_time", "lvl_time", "watch_time", "lvl_complete_total_coin",
			"total_coins", "lvl_complete_coin", "lvl_complete_distance", "lvl_coins" }) {
			Make (label, label).AddComponent<UILabel> ();
		}
		// Find succeeds here because reward_msg was just made and is active.
		GameObject.Find ("reward_msg").AddComponent<TweenPosition> ();
		Make ("pic").AddComponent<UISprite> ();
		Make ("no_ads");
		destroy.count_down = GameObject.Find ("count_down");
		destroy.pic = GameObject.Find ("pic");
		destroy.lvl_distance_cover = GameObject.Find ("lvl_distance_cover");
		destroy.cracker1 = Make ("cracker1").AddComponent<ParticleSystem> ();
		destroy.cracker2 = Make ("cracker2").AddComponent<ParticleSystem> ();
		Make ("lvl_complete_board", "lvl_complete_board").AddComponent<TweenPosition> ();
		Make ("lvl_failed_board", "lvl_failed_board").AddComponent<TweenPosition> ();
		Make ("pauseWindow").AddComponent<TweenPosition> ();
		Make ("car_indication").AddComponent<TweenPosition> ();
		Make ("blacky", "blacky").AddComponent<TweenAlpha> ();
	}

	/// <summary>
	/// The endless scene has no UnityAdsExample, and its car gets no BoxCollider2D. ReplayEgg's
	/// count_down and pic are set before Start.
	/// </summary>
	static void Endless () {
		GameObject camera = Make ("Main Camera", "MainCamera");
		camera.AddComponent<Camera> ();
		camera.AddComponent<MovingCamera> ();
		GameObject endless = Make ("endless");
		endless.AddComponent<AudioSource> ();
		ReplayEgg replay = endless.AddComponent<ReplayEgg> ();
		Car ();
		GameObject run = Make ("run_fwd");
		run.AddComponent<RunPlayer> ();
		run.AddComponent<AudioSource> ();
		run = Make ("run_bwd");
		run.AddComponent<RunPlayerBack> ();
		run.AddComponent<AudioSource> ();
		replay.count_down = Make ("count_down");
		replay.count_down.AddComponent<UILabel> ();
		replay.pic = Make ("pic");
		replay.pic.AddComponent<UISprite> ();
		Make ("pauseWindow").AddComponent<TweenPosition> ();
		Make ("respawn", "respawn").AddComponent<TweenPosition> ();
		Make ("end_failed_board", "end_failed_board").AddComponent<TweenPosition> ();
		// Only one stick man, at x 60.
		Make ("stickman1", "Untagged", 60).AddComponent<StickMan> ();
	}
}
