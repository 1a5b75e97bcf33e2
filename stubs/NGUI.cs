// Stand-in for the NGUI widget package: labels, sprites, buttons and tweens, with no drawing; a tween only notes which way it last played.
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UISprite : MonoBehaviour {
	public string spriteName;
	public float fillAmount;
}

public class UIButton : MonoBehaviour {
	public string normalSprite;
}

/// <summary>
/// Nothing moves or fades: playedForward remembers whether the tween was last played forward.
/// </summary>
public class UITweener : MonoBehaviour {
	public bool playedForward;

	public void PlayForward () {
		playedForward = true;
	}

	public void PlayReverse () {
		playedForward = false;
	}
}

public class TweenPosition : UITweener {
}

public class TweenAlpha : UITweener {
}
