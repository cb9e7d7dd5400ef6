// NGUI stand-in: a small working replacement for the widgets, tweens and button that the scripts use.
using System;
using UnityEngine;

public class UIAtlas : UnityEngine.Object { }

public class UISprite : Component {
	public UIAtlas atlas;
	public string spriteName;
	public Color color = Color.white;
}

public class UIProgressBar : Component {
	float current;
	public float value { get { return current; } set { current = Math.Min (1f, Math.Max (0f, value)); } }
}

public abstract class UITweener : MonoBehaviour {
	public float duration = 1f;
	public Action onFinished;
	float factor;
	int direction = 1;
	bool playing;

	public void ResetToBeginning () {
		factor = 0;
		Sample (0);
	}
	public void Play () { Play (true); }
	public void Play (bool forward) {
		direction = forward ? 1 : -1;
		playing = true;
	}
	public void PlayForward () { Play (true); }
	public void PlayReverse () { Play (false); }

	void Update () {
		if (!playing)
			return;
		factor = Math.Min (1f, Math.Max (0f, factor + direction * Time.deltaTime / duration));
		Sample (factor);
		if (factor == (direction > 0 ? 1 : 0)) {
			playing = false;
			onFinished?.Invoke ();
		}
	}
	protected abstract void Sample (float f);
}

public class TweenPosition : UITweener {
	public Vector3 from, to;
	protected override void Sample (float f) { transform.localPosition = from + (to - from) * f; }
}

public class TweenRotation : UITweener {
	public Vector3 from, to;
	protected override void Sample (float f) { transform.localEulerAngles = from + (to - from) * f; }
}

public class TweenAlpha : UITweener {
	public float from, to = 1;
	protected override void Sample (float f) { GetComponent<UISprite> ().color.a = from + (to - from) * f; }
}

public class UIPlayTween : MonoBehaviour {
	public GameObject tweenTarget;
	public void Play (bool forward) { tweenTarget.GetComponent<UITweener> ().Play (forward); }
}

public class UIButton : MonoBehaviour {
	public Action onClick;
	void OnClick () { onClick (); }
}
