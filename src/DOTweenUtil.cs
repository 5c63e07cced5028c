/*
 * Adapts DOTween.To to a float, a Vector3 or a Color, each reached through the caller's own getter
 * and setter delegates, and returns the tween that DOTween.To builds.
 */
using UnityEngine;

namespace DG.Tweening
{
	public delegate void FloatDOSetter(float x);
	public delegate Vector3 Vector3DOGetter();
	public delegate void Vector3DOSetter(Vector3 x);
	public delegate Color ColorGetter();
	public delegate void ColorSetter(Color x);

	public class DOTweenUtil
	{
		public static Tween ToFloat(FloatDOSetter setter, float startValue, float endValue, float duration)
		{
			// With no getter supplied, the tween reads startValue as its current value and never
			// asks the setter's target.
			return DOTween.To(() => startValue, x => setter(x), endValue, duration);
		}

		public static Tween ToVector3(Vector3DOGetter getter, Vector3DOSetter setter, Vector3 endValue, float duration)
		{
			return DOTween.To(() => getter(), x => setter(x), endValue, duration);
		}

		public static Tween ToColor(ColorGetter getter, ColorSetter setter, Color endValue, float duration)
		{
			return DOTween.To(() => getter(), x => setter(x), endValue, duration);
		}
	}
}
