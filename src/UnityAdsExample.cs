using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Shows the rewarded video that LevelDestroy.WatchVideo asks for and, once it has been watched,
/// adds the reward to "total_coin" and raises the popup that LevelCameraMoving shows.
/// </summary>
public class UnityAdsExample : MonoBehaviour {

	public static bool reward_popup;
	public static int reward_value;

	void Update () {
		if (LevelDestroy.unity_video_ads) {
			LevelDestroy.unity_video_ads = false;
			ShowOptions options = new ShowOptions ();
			options.resultCallback = HandleShowResult;
			Advertisement.Show ("rewardedVideo", options);
		}
	}

	void HandleShowResult(ShowResult result){
		if (result == ShowResult.Finished) {
			reward_value = 50;
			PlayerPrefs.SetInt ("total_coin", PlayerPrefs.GetInt ("total_coin") + reward_value);
			reward_popup = true;
		}
	}
}
