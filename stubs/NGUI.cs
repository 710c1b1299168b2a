// Stand-in for the NGUI UI library (global namespace): widgets keep their text, colour and texture (nothing
// is drawn); tweens run over real-time frames, drive localPosition / localScale / widget alpha, and on
// finishing send `callWhenFinished` to `eventReceiver` (or their own object), as NGUI does.
// Clicks are not simulated here: the host sends OnClick to the object, as NGUI's UICamera would.
using System;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	Color mColor = new Color(1f, 1f, 1f, 1f);

	public Color color
	{
		get { return mColor; }
		set { mColor = value; }
	}

	// alpha is the colour's alpha
	public float alpha
	{
		get { return mColor.a; }
		set { mColor = new Color(mColor.r, mColor.g, mColor.b, value); }
	}

	internal override void OnCopiedFrom(Component source, Func<UnityEngine.Object, UnityEngine.Object> remap)
	{
		base.OnCopiedFrom(source, remap);
		mColor = ((UIWidget)source).mColor;
	}
}

public class UILabel : UIWidget
{
	string mText = "";

	public string text
	{
		get { return mText; }
		set { mText = value ?? ""; }
	}

	internal override void OnCopiedFrom(Component source, Func<UnityEngine.Object, UnityEngine.Object> remap)
	{
		base.OnCopiedFrom(source, remap);
		mText = ((UILabel)source).mText;
	}
}

public class UITexture : UIWidget
{
	Texture mTexture;
	Rect mRect = new Rect(0f, 0f, 1f, 1f);

	public Texture mainTexture
	{
		get { return mTexture; }
		set { mTexture = value; }
	}

	public Rect uvRect
	{
		get { return mRect; }
		set { mRect = value; }
	}

	internal override void OnCopiedFrom(Component source, Func<UnityEngine.Object, UnityEngine.Object> remap)
	{
		base.OnCopiedFrom(source, remap);
		UITexture s = (UITexture)source;
		mTexture = (Texture)remap(s.mTexture);
		mRect = s.mRect;
	}
}

public class UISlicedSprite : UIWidget
{
}

public class UIAnchor : MonoBehaviour
{
	// offset in screen-relative units (kept only; nothing is laid out here)
	public Vector2 relativeOffset = new Vector2(0f, 0f);
}

/// <summary>
/// Base of the NGUI tweens. An enabled tween runs; Play(forward) sets the direction and enables it;
/// Reset() puts it back at its start. It plays once, disables itself at the end and then sends
/// callWhenFinished to eventReceiver (its own object when none is set).
/// </summary>
public abstract class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public string callWhenFinished;

	// a property, so that the engine does not fill it with a placeholder object
	GameObject mEventReceiver;
	public GameObject eventReceiver
	{
		get { return mEventReceiver; }
		set { mEventReceiver = value; }
	}

	float mFactor;
	int mDir = 1;

	public void Play(bool forward)
	{
		mDir = forward ? 1 : -1;
		enabled = true;
	}

	public void Reset()
	{
		mFactor = mDir < 0 ? 1f : 0f;
		Sample(mFactor);
	}

	// NGUI tweens run on real time (they keep going while the game is paused with timeScale 0)
	void Update()
	{
		float step = duration > 0f ? Time.unscaledDeltaTime / duration : 1000f;
		mFactor += mDir * step;

		if (mFactor >= 1f || mFactor <= 0f)
		{
			mFactor = Clamp01(mFactor);
			Sample(mFactor);
			// disable first: the receiver may Reset/Play this tween again
			enabled = false;
			Finished();
			return;
		}
		Sample(mFactor);
	}

	void Finished()
	{
		if (string.IsNullOrEmpty(callWhenFinished))
			return;
		GameObject receiver = mEventReceiver != null ? mEventReceiver : gameObject;
		receiver.SendMessage(callWhenFinished, SendMessageOptions.DontRequireReceiver);
	}

	static float Clamp01(float f)
	{
		return f < 0f ? 0f : (f > 1f ? 1f : f);
	}

	static protected float Lerp(float a, float b, float t)
	{
		return a + (b - a) * t;
	}

	static protected Vector3 Lerp(Vector3 a, Vector3 b, float t)
	{
		return new Vector3(a.x + (b.x - a.x) * t, a.y + (b.y - a.y) * t, a.z + (b.z - a.z) * t);
	}

	// applies the tween's value at factor t (0 = from, 1 = to)
	protected abstract void Sample(float t);

	internal override void OnCopiedFrom(Component source, Func<UnityEngine.Object, UnityEngine.Object> remap)
	{
		base.OnCopiedFrom(source, remap);
		mEventReceiver = (GameObject)remap(((UITweener)source).mEventReceiver);
	}
}

/// <summary>Fades the UIWidget on its object (or the first one below it).</summary>
public class TweenAlpha : UITweener
{
	public float from = 1f;
	public float to = 1f;

	protected override void Sample(float t)
	{
		UIWidget w = GetComponentInChildren<UIWidget>();
		if (w != null)
			w.alpha = Lerp(from, to, t);
	}
}

/// <summary>Moves the object's localPosition.</summary>
public class TweenPosition : UITweener
{
	public Vector3 from;
	public Vector3 to;

	protected override void Sample(float t)
	{
		transform.localPosition = Lerp(from, to, t);
	}
}

/// <summary>Scales the object's localScale.</summary>
public class TweenScale : UITweener
{
	public Vector3 from = new Vector3(1f, 1f, 1f);
	public Vector3 to = new Vector3(1f, 1f, 1f);

	protected override void Sample(float t)
	{
		transform.localScale = Lerp(from, to, t);
	}
}
