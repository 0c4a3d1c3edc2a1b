/*
 * These easing helpers clamp t to 0..1 and map it onto a curve between `from` and `to`; the
 * Vector2 overload eases each axis separately.
 */
using UnityEngine;

public class AnimationFunctions
{
	/// <summary>
	/// Eases in and out.
	/// </summary>
	public static float smoothLerpBoth(float from, float to, float t)
	{
		t = Mathf.Clamp01(t);
		return from + (to - from) * t * t * (3f - 2f * t);
	}

	public static Vector2 smoothLerpBoth(Vector2 from, Vector2 to, float t)
	{
		return new Vector2(smoothLerpBoth(from.x, to.x, t), smoothLerpBoth(from.y, to.y, t));
	}

	/// <summary>
	/// Eases out.
	/// </summary>
	public static float smoothLerpEnd(float from, float to, float t)
	{
		t = 1f - Mathf.Clamp01(t);
		// The curve starts fast and slows at the end. With t = 0.5 the inner t is 0.5, giving 0.75
		// of the way.
		return from + (to - from) * (1f - t * t);
	}
}
