// LeanTween replacement (not LeanTween): the tweens that the scripts start, written from their calls.
// Tweens advance with the frames, linearly whatever the ease, end on their target and then call
// onComplete; a tween of a destroyed object is dropped. There is no renderer, so alpha only runs its time.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum LeanTweenType { linear, easeOutElastic, easeShake, easeInOutElastic }

public class LTDescr {
	internal GameObject gameObject;
	internal float time, delay, passed;
	internal int repeat = 1, loop;
	internal bool pingPong;
	// Called when the tween starts, after its delay: takes the start values and gives the step that
	// applies a progress from 0 to 1.
	internal Func<Action<float>> begin;
	internal Action<float> step;
	internal Action onComplete;
	internal Delegate onUpdate;

	public LTDescr setEase (LeanTweenType ease) { return this; }

	public LTDescr setOnComplete (Action onComplete) { this.onComplete = onComplete; return this; }

	public LTDescr setRepeat (int repeat) { this.repeat = repeat; return this; }

	public LTDescr setLoopPingPong () { pingPong = true; return this; }

	public LTDescr setDelay (float delay) { this.delay = delay; return this; }

	public LTDescr setOnUpdate (Action<float> onUpdate) { this.onUpdate = onUpdate; return this; }

	public LTDescr setOnUpdate (Action<Vector2> onUpdate) { this.onUpdate = onUpdate; return this; }

	public LTDescr setOnUpdate (Action<Vector3> onUpdate) { this.onUpdate = onUpdate; return this; }

	public LTDescr setOnUpdate (Action<Color> onUpdate) { this.onUpdate = onUpdate; return this; }
}

/// <summary>
/// One kept object runs every tween in its Update.
/// </summary>
public class LeanTween : MonoBehaviour {
	static List<LTDescr> tweens = new List<LTDescr>();
	static LeanTween runner;

	static LTDescr add (GameObject gameObject, float time, Func<Action<float>> begin) {
		if (!runner) {
			runner = new GameObject("~LeanTween").AddComponent<LeanTween>();
			DontDestroyOnLoad(runner.gameObject);
		}
		LTDescr d = new LTDescr { gameObject = gameObject, time = time, begin = begin };
		tweens.Add(d);
		return d;
	}

	void Update () {
		foreach (LTDescr d in tweens.ToArray()) {
			if (!d.gameObject) {
				tweens.Remove(d);
				continue;
			}
			d.passed += Engine.deltaTime;
			if (d.passed < d.delay) continue;
			if (d.step == null) d.step = d.begin();
			float progress = d.time > 0f ? Mathf.Clamp01((d.passed - d.delay) / d.time) : 1f;
			d.step(d.pingPong && d.loop % 2 == 1 ? 1f - progress : progress);
			if (progress < 1f) continue;
			if (++d.loop < d.repeat) {
				d.passed = d.delay;
				continue;
			}
			tweens.Remove(d);
			if (d.onComplete != null) d.onComplete();
		}
	}

	public static bool isTweening (GameObject gameObject) {
		return tweens.Exists(d => ReferenceEquals(d.gameObject, gameObject));
	}

	public static LTDescr moveY (GameObject gameObject, float to, float time) {
		Transform t = gameObject.transform;
		return add(gameObject, time, () => {
			float from = t.position.y;
			return p => t.position = new Vector3(t.position.x, Mathf.Lerp(from, to, p), t.position.z);
		});
	}

	public static LTDescr move (GameObject gameObject, Vector3 to, float time) {
		Transform t = gameObject.transform;
		return toward(gameObject, time, to, () => t.position, v => t.position = v);
	}

	/// <summary>
	/// Moves the anchored position.
	/// </summary>
	public static LTDescr move (RectTransform rect, Vector3 to, float time) {
		return toward(rect.gameObject, time, to, () => rect.localPosition, v => rect.localPosition = v);
	}

	public static LTDescr scale (GameObject gameObject, Vector3 to, float time) {
		Transform t = gameObject.transform;
		return toward(gameObject, time, to, () => t.localScale, v => t.localScale = v);
	}

	public static LTDescr scale (RectTransform rect, Vector3 to, float time) {
		return scale(rect.gameObject, to, time);
	}

	/// <summary>
	/// Takes a vector from where it stands when the tween starts to its target.
	/// </summary>
	static LTDescr toward (GameObject gameObject, float time, Vector3 to, Func<Vector3> get, Action<Vector3> set) {
		return add(gameObject, time, () => {
			Vector3 from = get();
			return p => set(Vector3.Lerp(from, to, p));
		});
	}

	public static LTDescr alpha (GameObject gameObject, float to, float time) {
		return add(gameObject, time, () => p => { });
	}

	public static LTDescr rotateZ (GameObject gameObject, float to, float time) {
		Transform t = gameObject.transform;
		return add(gameObject, time, () => {
			float from = t.localRotation.eulerAngles.z;
			return p => t.localRotation = Quaternion.AngleAxis(Mathf.Lerp(from, to, p), Vector3.forward);
		});
	}

	/// <summary>
	/// Turns by the angle, from where the object stands when the tween starts.
	/// </summary>
	public static LTDescr rotateAround (RectTransform rect, Vector3 axis, float add, float time) {
		return LeanTween.add(rect.gameObject, time, () => {
			Quaternion from = rect.localRotation;
			return p => rect.localRotation = from * Quaternion.AngleAxis(add * p, axis);
		});
	}

	public static LTDescr value (GameObject gameObject, float from, float to, float time) {
		return valueOf(gameObject, time, p => Mathf.Lerp(from, to, p));
	}

	public static LTDescr value (GameObject gameObject, Vector2 from, Vector2 to, float time) {
		return valueOf(gameObject, time, p => Vector2.Lerp(from, to, p));
	}

	public static LTDescr value (GameObject gameObject, Vector3 from, Vector3 to, float time) {
		return valueOf(gameObject, time, p => Vector3.Lerp(from, to, p));
	}

	public static LTDescr value (GameObject gameObject, Color from, Color to, float time) {
		return valueOf(gameObject, time, p => Color.Lerp(from, to, p));
	}

	/// <summary>
	/// Hands each frame's value to the tween's onUpdate.
	/// </summary>
	static LTDescr valueOf<T> (GameObject gameObject, float time, Func<float, T> lerp) {
		LTDescr d = null;
		d = add(gameObject, time, () => p => {
			Action<T> onUpdate = d.onUpdate as Action<T>;
			if (onUpdate != null) onUpdate(lerp(p));
		});
		return d;
	}
}
