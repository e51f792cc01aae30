/*
 * Frames-per-second readout. It counts frames until at least 0.01 real seconds have passed. It
 * then writes the frames-per-second for that span, together with the highest and lowest readings.
 * The max and min are reset every five unscaled seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Frame : MonoBehaviour
{
	private Text m_Text;

	/// <summary>
	/// At common frame rates a single frame already exceeds 0.01 seconds, so the text updates
	/// nearly every frame.
	/// </summary>
	private float m_UpdateShowDeltaTime = 0.01f;

	private float m_LastUpdateShowTime;

	private int m_FrameUpdate;

	private int m_FPS;

	private int m_Max;

	private int m_Min = int.MaxValue;

	private float m_ContainTime = 5f;

	private float m_LastContainTime;

	private void Start()
	{
		m_Text = GetComponent<Text>();
		m_LastUpdateShowTime = Time.realtimeSinceStartup;
		m_LastContainTime = m_ContainTime;
	}

	private void Update()
	{
		m_LastContainTime -= Time.unscaledDeltaTime;
		// Resetting min to int.MaxValue lets the next reading become both the new max and the new
		// min.
		if (m_LastContainTime <= 0f)
		{
			m_Max = 0;
			m_Min = int.MaxValue;
			m_LastContainTime = m_ContainTime;
		}
		m_FrameUpdate++;
		if (Time.realtimeSinceStartup - m_LastUpdateShowTime >= m_UpdateShowDeltaTime)
		{
			// For example, 2 frames counted over 0.025 seconds gives round(80), so 80 FPS.
			m_FPS = Mathf.RoundToInt(m_FrameUpdate / (Time.realtimeSinceStartup - m_LastUpdateShowTime));
			m_FrameUpdate = 0;
			m_LastUpdateShowTime = Time.realtimeSinceStartup;
			if (m_Max < m_FPS)
			{
				m_Max = m_FPS;
			}
			if (m_FPS < m_Min)
			{
				m_Min = m_FPS;
			}
			m_Text.text = "FPS:" + m_FPS + " [max:" + m_Max + ",min:" + m_Min + "]";
		}
	}
}
