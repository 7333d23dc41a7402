/*
 * Fades a CanvasGroup in or out over 0.4 seconds, on a sequence the caller keeps through ref. It
 * calls showFunction(true) before a fade in, and showFunction(false) only after a fade out
 * completes.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using System;

public static class TweenUtils
{
	public static void AnimateFadeInOut(bool show, ref Sequence sequence, GameObject go, System.Action<bool> showFunction)
	{
		float fromValue = show ? 0f : 1f;
		float toValue = show ? 1f : 0f;
		if (sequence != null)
			sequence.Kill(true);
		sequence = DOTween.Sequence();
		go.GetComponent<CanvasGroup>().alpha = fromValue;
		float dt = 0.4f;
		if (show)
		{
			showFunction(true);
		}
		if (show)
		{
			sequence.Insert(0f, go.GetComponent<CanvasGroup>().DOFade(toValue, dt).SetEase(Ease.OutCubic));
		}
		else
		{
			sequence.Insert(0f, go.GetComponent<CanvasGroup>().DOFade(toValue, dt).SetEase(Ease.OutCubic).OnComplete(delegate ()
			{
				showFunction(false);
			}));
		}
		// SetUpdate(true) runs the fade on unscaled time, so it still plays while Time.timeScale
		// is zero.
		sequence.Play().SetUpdate(true);
	}
}
