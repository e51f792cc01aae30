using System.Collections;
using UnityEngine;

namespace BraraNex
{
	/// <summary>	用于程序运行 	</summary>
	public class App : MonoBehaviour
	{
		/// <summary>	实例	</summary>
		private static App m_Instance;
		private string m_Version;
		public static string version { get { return m_Instance.m_Version; } }
		
		/// <summary>	帧率	</summary>
		[SerializeField] private int m_Frame = 60;
		/// <summary>	是否永不睡眠	</summary>
		[SerializeField] private bool m_NevenSleep = true;

		//	bullet time
		private float m_TimeScale = 1;
		private float m_SlowTimeSecond = -1;
		private bool m_IsSlowing = false;

		void Awake()
		{
			m_Instance = this;

			//	设置为60帧
			Application.targetFrameRate = m_Frame;
			if (m_NevenSleep)
			{
				Screen.sleepTimeout = SleepTimeout.NeverSleep;
			}
			m_Version = Application.version;
			DontDestroyOnLoad(this);
		}

		/// <summary>
		/// 以时间慢速播放
		/// </summary>
		/// <param name="timeScale"></param>
		/// <param name="second"></param>
		public static void SlowTimeForSeconds(float timeScale, float second = 0)
		{
			m_Instance.slowTimeForSeconds(timeScale, second);
		}

		/// <summary>
		/// While one timed slowdown runs, later calls are ignored entirely.
		/// </summary>
		public void slowTimeForSeconds(float timeScale, float second = 0)
		{
			if (m_IsSlowing) return;
			m_IsSlowing = true;
			// The scale in force before the change is saved so the coroutine can restore it.
			m_TimeScale = Time.timeScale;

			// Requesting the current scale changes nothing and ends the slowdown at once.
			if (m_TimeScale == timeScale)
			{
				m_IsSlowing = false;
				return;
			}
			Time.timeScale = timeScale;

			// Zero or negative duration changes the scale permanently and does not restore it.
			if (second <= 0)
			{
				m_IsSlowing = false;
				return;
			}

			m_SlowTimeSecond = second;
			StartCoroutine(WaitForTimeScale());
		}

		IEnumerator WaitForTimeScale()
		{
			// Realtime wait, so the slowed timeScale does not stretch the delay.
			yield return new WaitForSecondsRealtime(m_SlowTimeSecond);
			Time.timeScale = m_TimeScale;
			m_IsSlowing = false;
		}
	}
}
