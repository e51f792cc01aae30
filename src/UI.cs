/*
 * In-game HUD. It shows the current and best scores, the current and next level numbers, and a
 * progress bar whose colour steps through m_BarColors in quarter bands. It also spawns pooled
 * floating score labels over world objects and holds references to the open, fail and success
 * panels. Init hides the fail and success panels and shows the open panel.
 */
using DG.Tweening;
using BraraNex;
using UnityEngine;
using UnityEngine.UI;

public class UI : MonoBehaviour
{
	[SerializeField]
	private CanvasScaler m_CanvasScaler;

	[SerializeField]
	private Text m_CurrentScore;

	[SerializeField]
	private Text m_BestScore;

	[SerializeField]
	private Text m_NextLevel;

	[SerializeField]
	private Text m_CurrentLevel;

	[SerializeField]
	private Image m_ProgressBar;

	[SerializeField]
	private Color[] m_BarColors;

    public Panel_Open       m_open;         //主界面
    public Panel_Fail       m_fail;         //失败界面
    public Panel_Success    m_success;      //成功界面


    private int m_ColorIndex = -1;

	/// <summary>
	/// The world object's position is converted into this canvas's local space. The pooled label is
	/// placed 150 to 299 units above it, because the integer Random.Range excludes its upper bound.
	/// </summary>
	public void JumpScore(int score, Transform worldObject)
	{
		Vector3 position = worldObject.WorldToUI(m_CanvasScaler);
		JumpScore jumpScore = PoolManager.Pool.Spawn("JumpScore").GetComponent<JumpScore>();
		jumpScore.transform.SetParent(base.transform);
		jumpScore.transform.localPosition = position + Vector3.up * Random.Range(150, 300);
		jumpScore.Show(score);
	}

	public void UpdateCurrentScore(int score)
	{
		m_CurrentScore.text = string.Empty + score;
		// Resetting the scale to zero makes every score change pop in again, even when a previous
		// pop is still running.
		m_CurrentScore.transform.localScale = Vector3.zero;
		m_CurrentScore.transform.DOScale(1, 0.5f).SetEase(Ease.OutBack).SetUpdate(true);
	}

	public void UpdateBestScore()
	{
		int score = GameManager.userData.score;
		// Any score of zero or below is shown as "0".
		if (score <= 0)
		{
			m_BestScore.text = "0";
		}
		else
		{
			m_BestScore.text = string.Empty + score;
		}
	}

	public int level
	{
		set
		{
			// Levels are zero-based internally. A value of 0 displays "1" as the current level and
			// "2" as the next.
			m_CurrentLevel.text = string.Empty + (value + 1);
			m_NextLevel.text = string.Empty + (value + 2);
			return;
		}
	}

	public float progress
	{
		set
		{
			m_ProgressBar.fillAmount = value;
			// The colour band is floor(progress × 4). For example, 0.3 gives 1.2, so band 1, and
			// 0.75 gives band 3. The tint only re-tweens when the band changes, and a negative
			// band uses the first colour.
			int colorIndex = Mathf.FloorToInt(value * 4f);
			if (m_ColorIndex == colorIndex)
			{
				return;
			}
			m_ColorIndex = colorIndex;
			if (m_ColorIndex < 0)
			{
				m_ProgressBar.DOColor(m_BarColors[0], 0.5f).SetUpdate(true);
			}
			else
			{
				m_ProgressBar.DOColor(m_BarColors[m_ColorIndex], 0.5f).SetUpdate(true);
			}
		}
	}
	
	public void Init(){
		m_fail.gameObject.SetActive(false);
		m_success.gameObject.SetActive(false);
        m_open.ShowPanel();
    }
}
