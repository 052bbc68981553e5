// NGUI replacement (not NGUI): the widgets that the scripts use, written from their calls.
using System;
using UnityEngine;

public class UILabel : MonoBehaviour {
	public string text = "";
}

public class UISprite : MonoBehaviour {
	public string spriteName;
}

/// <summary>
/// A click (the OnClick message) runs onClick.
/// </summary>
public class UIButton : MonoBehaviour {
	public string normalSprite;
	public Action onClick;

	void OnClick () {
		if (onClick != null) onClick();
	}
}

/// <summary>
/// Moves the object between from (factor 0) and to (factor 1); Toggle plays toward the other end
/// over duration seconds.
/// </summary>
public class TweenPosition : MonoBehaviour {
	public Vector3 from;
	public Vector3 to;
	public float duration = 1f;
	float direction;

	public float tweenFactor { get; private set; }

	public void Toggle () {
		direction = tweenFactor > 0f ? -1f : 1f;
	}

	void Update () {
		if (direction == 0f) return;
		tweenFactor = Mathf.Clamp01(tweenFactor + direction * Engine.deltaTime / duration);
		transform.localPosition = Vector3.Lerp(from, to, tweenFactor);
	}
}

public static class NGUITools {
	/// <summary>
	/// Both ends are included.
	/// </summary>
	public static int RandomRange (int min, int max) {
		return UnityEngine.Random.Range(min, max + 1);
	}
}
