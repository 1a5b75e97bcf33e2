/*
 * Makes the camera follow the player car sideways, decides whether a level is passed or failed
 * from shared score values, and adds the level's coins to the saved total. Start resets the static
 * flags that other scripts read and caches where the finish area ends. Each frame, Update syncs
 * the music mute state, shows any pending ad reward message and runs a load timer. It then uses
 * the saved mode and level number to choose a follow direction and a completion test. The result
 * is written to level_complete_tween or to the failure flag on the object tagged "bombing".
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class LevelCameraMoving : MonoBehaviour {
 
    /// <summary>
    /// Static fields keep their values across scene loads, so Start resets each of them every time
    /// a level opens.
    /// </summary>
    public static bool is_level_complete;
    private GameObject player;
    private GameObject bom;
    private Vector3 vec;
    private float destination_pos;
    private float huddle_pos;
    private float destination_width;
    private float destination_x;
    private float huddle_width;
    private float huddle_x;
    public bool level_complete_tween;
    /// <summary>
    /// Used as a 0/1 flag for the one-time coin payout.
    /// </summary>
    private int coins_added;
    private bool moving_camera;
    public static bool loading_wait;
    /// <summary>
    /// Seconds since Start; once it passes 3, loading_wait turns true and stays true until the next
    /// Start.
    /// </summary>
    public static float delay;
    private AudioSource audios;
    /// <summary>
    /// Starts at 0 in Start; the whole amount is added once to the saved total_coin when the level
    /// completes.
    /// </summary>
    public static int count_coin;
    private GameObject reward_pop;
    private TweenPosition reward_tween;
    private UILabel reward_msg_value;
    public static bool isMuteAudio;

    private void Start()
    {
        isMuteAudio = false;

        // GameObject.Find returns null for missing or inactive objects, so each lookup here throws
        // if that scene object is absent.
        GameObject.Find("no_ads").SetActive(false);
        reward_tween = GameObject.Find("reward_msg").GetComponent<TweenPosition>();
        reward_msg_value = GameObject.Find("reward_msg").GetComponent<UILabel>();
        is_level_complete = false;
        count_coin = 0;
        delay = 0;
        loading_wait = false;
        audios = GetComponent<AudioSource>();
        // Music only starts when the sound preference is exactly "on"; any other value leaves the
        // source silent.
        if (PlayerPrefs.GetString("sound") == "on")
        {
            audios.Play();
        }
        destination_width = GameObject.Find("destination").GetComponent<BoxCollider2D>().bounds.size.x;
        destination_x = GameObject.Find("destination").transform.localPosition.x;
        huddle_x = GameObject.Find("huddels").transform.localPosition.x;
        huddle_width = GameObject.Find("huddels").GetComponent<BoxCollider2D>().bounds.size.x;
        vec = transform.localPosition;
        // Finish line is taken as the destination collider's left edge: with destination_x 50 and
        // width 4, the camera stops following at x 46.
        destination_pos = destination_x - destination_width;
        // Right edge of the obstacle collider: huddle_x 10 with width 3 gives 13.
        huddle_pos = huddle_x + huddle_width;
        player = GameObject.FindWithTag("playercar");
    }

    private void Update(){
        // The mute state mirrors isMuteAudio, but the two checks below run later in the same
        // frame. When sound is "on", LevelDestroy.soundPause decides the final state.
        if (isMuteAudio && !audios.mute) {
            audios.mute = true;
        }
        else if (!isMuteAudio && audios.mute) {
            audios.mute = false;
        }

        if (PlayerPrefs.GetString("sound") == "on" && LevelDestroy.soundPause)
        {
            audios.mute = true;
        }
        if (PlayerPrefs.GetString("sound") == "on" && !LevelDestroy.soundPause)
        {
            audios.mute = false;
        }
        // Clearing the flag after use shows the message and plays the tween once per reward.
        if (UnityAdsExample.reward_popup){
            reward_msg_value.text = "you won " + UnityAdsExample.reward_value + " coins";
            reward_tween.PlayForward();
            UnityAdsExample.reward_popup = false;
        }
        // The coins_added flag makes this run once per scene load, so coins are added to total_coin
        // a single time even though level_complete_tween stays true every frame after. Scene build
        // index 26 never adds coins here.
        if ((SceneManager.GetActiveScene().buildIndex != 26) && level_complete_tween && (coins_added == 0))
        {
            PlayerPrefs.SetInt("total_coin", PlayerPrefs.GetInt("total_coin") + count_coin);
            coins_added = 1;
        }
        delay += Time.deltaTime;
        if (delay > 3) { loading_wait = true; }
        // Modes 1 and 2 differ only in which levels run in reverse. Any other mode gets no camera
        // movement and no result check.
        if (PlayerPrefs.GetInt("mode") == 1)
        {
            switch (PlayerPrefs.GetInt("select_level"))
            {
                // These levels run right to left. The camera follows while it is right of
                // destination_pos, and the level ends when the car's x drops to destination_pos or
                // below.
                case 4:
                case 6:
                case 9:
                case 20:
                case 23:
                case 24:
                case 14:
                    if (destination_pos < transform.localPosition.x)
                    {
                        // The target is the car's x plus 1, reached at up to 3 units per frame.
                        // With the camera at 20 and the car at 30, the target is 31 and the camera
                        // moves to 23. vec keeps the y and z cached in Start.
                        vec.x = GameObject.FindWithTag("playercar").transform.localPosition.x;
                        vec.x = vec.x + 1f;
                        transform.localPosition = Vector3.MoveTowards(transform.localPosition, vec, 3f);
                    }
                    
                    if (GameObject.FindWithTag("playercar").transform.localPosition.x <= destination_pos)
                    {
                        moving_camera = true;
                        // The result is settled only while the failure flag is unset. Meeting the
                        // target score marks the level complete; otherwise the failure flag is
                        // set, which skips this block on later frames.
                        if (!GameObject.FindWithTag("bombing").GetComponent<LevelEggCollider>().level_failed_tween)
                        {
                            if (LevelDestroy.hittingSpeedScore >= LevelDestroy.hittingTargetScore)
                            {
                                level_complete_tween = true;
                            }
                            else
                            {
                                GameObject.FindWithTag("bombing").GetComponent<LevelEggCollider>().level_failed_tween = true;
                            }
                        }
                    }
                    break;
                default:
                    // Left-to-right levels follow the car until the camera passes destination_pos.
                    // Completion depends on the static is_level_complete flag instead of the car's
                    // position.
                    if (destination_pos > transform.localPosition.x)
                    {
                        vec.x = GameObject.FindWithTag("playercar").transform.localPosition.x;
                        vec.x = vec.x + 1f;
                        transform.localPosition = Vector3.MoveTowards(transform.localPosition, vec, 3f);
                    }
                    if (is_level_complete)
                    {
                        moving_camera = true;
                        if (!GameObject.FindWithTag("bombing").GetComponent<LevelEggCollider>().level_failed_tween)
                        {
                            if (LevelDestroy.hittingSpeedScore >= LevelDestroy.hittingTargetScore)
                            {
                                level_complete_tween = true;
                            }
                            else
                            {
                                GameObject.FindWithTag("bombing").GetComponent<LevelEggCollider>().level_failed_tween = true;
                            }
                        }
                    }
                    break;
            }
        }
        else if (PlayerPrefs.GetInt("mode") == 2)
        {
            // Mode 2 reverses direction for its own set of levels, with the same follow and result
            // logic as mode 1.
            switch (PlayerPrefs.GetInt("select_level"))
            {
                case 2:
                case 3:
                case 7:
                case 10:
                    if (destination_pos < transform.localPosition.x)
                    {
                        vec.x = GameObject.FindWithTag("playercar").transform.localPosition.x;
                        vec.x = vec.x + 1f;
                        transform.localPosition = Vector3.MoveTowards(transform.localPosition, vec, 3f);
                    }
                    
                    if (GameObject.FindWithTag("playercar").transform.localPosition.x <= destination_pos)
                    {
                        moving_camera = true;
                        if (!GameObject.FindWithTag("bombing").GetComponent<LevelEggCollider>().level_failed_tween)
                        {
                            if (LevelDestroy.hittingSpeedScore >= LevelDestroy.hittingTargetScore)
                            {
                                level_complete_tween = true;
                            }
                            else
                            {
                                GameObject.FindWithTag("bombing").GetComponent<LevelEggCollider>().level_failed_tween = true;
                            }
                        }
                    }
                    break;
                default:
                    // Same forward follow and flag-based completion as mode 1's default branch.
                    if (destination_pos > transform.localPosition.x)
                    {
                        vec.x = GameObject.FindWithTag("playercar").transform.localPosition.x;
                        vec.x = vec.x + 1f;
                        transform.localPosition = Vector3.MoveTowards(transform.localPosition, vec, 3f);
                    }
                    if (is_level_complete)
                    {
                        moving_camera = true;
                        if (!GameObject.FindWithTag("bombing").GetComponent<LevelEggCollider>().level_failed_tween)
                        {
                            if (LevelDestroy.hittingSpeedScore >= LevelDestroy.hittingTargetScore)
                            {
                                level_complete_tween = true;
                            }
                            else
                            {
                                GameObject.FindWithTag("bombing").GetComponent<LevelEggCollider>().level_failed_tween = true;
                            }
                        }
                    }
                    break;
            }
        }
    }
}
