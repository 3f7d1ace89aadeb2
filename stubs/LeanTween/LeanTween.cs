// Stand-in for the LeanTween library: move and scale tweens with the eases the game calls, advanced
// once a frame by Engine. Written from the game's calls.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds only three eases, unlike LeanTween's LeanTweenType, which defines many more, such as
/// easeInQuad.
/// </summary>
public enum LeanTweenType
{
	linear,
	easeOutBack,
	easeInBack,
}

public class LTDescr
{
	internal GameObject gameObject;
	internal bool isScale;
	internal Vector3 from, to;
	internal float time, passed;
	internal LeanTweenType ease;

	/// <summary>
	/// The only setter kept here; LeanTween's LTDescr also has setDelay, setOnComplete and more.
	/// </summary>
	public LTDescr setEase(LeanTweenType ease)
	{
		this.ease = ease;
		return this;
	}
}

public class LeanTween
{
	static readonly List<LTDescr> tweens = new List<LTDescr>();
	const float back = 1.70158f;

	public static LTDescr move(GameObject gameObject, Vector3 to, float time)
	{
		return Add(gameObject, false, gameObject.transform.position, to, time);
	}

	public static LTDescr scale(GameObject gameObject, Vector3 to, float time)
	{
		return Add(gameObject, true, gameObject.transform.localScale, to, time);
	}

	static LTDescr Add(GameObject gameObject, bool isScale, Vector3 from, Vector3 to, float time)
	{
		LTDescr tween = new LTDescr { gameObject = gameObject, isScale = isScale, from = from, to = to, time = time };
		tweens.Add(tween);
		return tween;
	}

	// In the order the tweens were made; the last frame sets the target exactly.
	internal static void Advance(float deltaTime)
	{
		foreach (LTDescr tween in tweens.ToArray())
		{
			if (!tween.gameObject.alive)
			{
				tweens.Remove(tween);
				continue;
			}
			tween.passed += deltaTime;
			float k = Math.Min(tween.passed / tween.time, 1);
			float e = Ease(tween.ease, k);
			Vector3 value = k >= 1 ? tween.to : new Vector3(tween.from.x + (tween.to.x - tween.from.x) * e, tween.from.y + (tween.to.y - tween.from.y) * e, tween.from.z + (tween.to.z - tween.from.z) * e);
			if (tween.isScale)
				tween.gameObject.transform.localScale = value;
			else
				tween.gameObject.transform.position = value;
			if (k >= 1)
				tweens.Remove(tween);
		}
	}

	static float Ease(LeanTweenType ease, float k)
	{
		if (ease == LeanTweenType.easeOutBack)
			return (k - 1) * (k - 1) * ((back + 1) * (k - 1) + back) + 1;
		if (ease == LeanTweenType.easeInBack)
			return k * k * ((back + 1) * k - back);
		return k;
	}
}
