public enum levelState
{
	start,
	win,
	fail
}

/// <summary>
/// The game's analytics front end: every call goes to the Android bridge through MobileManager.
/// </summary>
public class UmengSDK
{
	public enum FinishLevelState
	{
		win,
		fail
	}

	private static UmengSDK m_Instance = null;

	public static UmengSDK Instance
	{
		get
		{
			if (m_Instance == null)
			{
				m_Instance = new UmengSDK();
			}
			// MobileManager's static calls go through its instance, so it is found or created first.
			MobileManager.GetInstance();
			return m_Instance;
		}
	}

	public void StartLevelEvent(int level)
	{
		MobileManager.EventMap("level_start", "level", level.ToString());
	}

	public void StartLevel(int level)
	{
		MobileManager.LevelState(level, levelState.start);
	}

	public void CountEvent(string eventId, string key, string value, int number)
	{
		MobileManager.EventMapValue(eventId, key, value, number);
	}

	public void FinishLevelEvent(int level, FinishLevelState state, int progress)
	{
		MobileManager.EventMapValue("level_finish", "level", level + "_" + state, progress);
	}

	public void FinishLevel(int level)
	{
		MobileManager.LevelState(level, levelState.win);
	}

	public void FailLevel(int level)
	{
		MobileManager.LevelState(level, levelState.fail);
	}

	public void Event(string eventId, string label)
	{
		MobileManager.EventLabel(eventId, label);
	}
}
