// Stand-in for the NGUI widget package: labels, sprites, buttons and tweens, with no drawing; a tween jumps to its end at once.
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
/// playedForward remembers whether the tween was last played forward.
/// </summary>
public abstract class UITweener : MonoBehaviour {
	public bool playedForward;

	public void PlayForward () {
		playedForward = true;
		Play (true);
	}

	public void PlayReverse () {
		playedForward = false;
		Play (false);
	}

	protected abstract void Play (bool forward);
}

public class TweenPosition : UITweener {
	public Vector3 from;
	public Vector3 to;

	protected override void Play (bool forward) {
		transform.localPosition = forward ? to : from;
	}
}

public class TweenAlpha : UITweener {
	public float from;
	public float to;
	public float value;

	protected override void Play (bool forward) {
		value = forward ? to : from;
	}
}
