/*
 * Shows a floating "+score" label. It first scales the label up from zero with an overshoot. It
 * then drifts the label upward by a random 300 to 499 units while fading it out over one second,
 * and finally passes the object to the pool's Remove. All of these tweens run on unscaled time.
 */
using DG.Tweening;
using BraraNex;
using UnityEngine;
using UnityEngine.UI;

public class JumpScore : MonoBehaviour
{
	private Text m_ScoreText;

	private Tween m_Tween;

	private Tween m_FadeTween;

	private void OnEnable()
	{
		if (m_ScoreText == null)
		{
			m_ScoreText = GetComponent<Text>();
		}
	}

	public void Show(int score)
	{
		// Killing both tweens first lets a reused label restart cleanly even while its previous
		// show is still moving or fading.
		if (m_Tween != null)
		{
			m_Tween.Kill();
		}
		if (m_FadeTween != null)
		{
			m_FadeTween.Kill();
		}
		m_ScoreText.text = "+" + score;
		// A zero-length fade restores full opacity, because the previous use ended fully
		// transparent.
		m_ScoreText.DOFade(1f, 0f);
		base.transform.localScale = Vector3.zero;
		m_Tween = base.transform.DOScale(1f, 0.6f).SetUpdate(true).SetEase(Ease.OutBack).OnComplete(delegate
		{
			m_Tween = base.transform.DOLocalMoveY(base.transform.localPosition.y + UnityEngine.Random.Range(300, 500), 1f).SetUpdate(true);
			m_FadeTween = m_ScoreText.DOFade(0f, 1f).SetUpdate(true).SetEase(Ease.OutQuart).OnComplete(delegate
			{
				PoolManager.Pool.Remove(gameObject);
			});
		});
	}
}
