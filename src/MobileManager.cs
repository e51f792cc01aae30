/*
 * Static facade the game calls for ads, analytics and purchases. Each method forwards to the
 * AndroidManager created in Awake, wraps UnityAction callbacks into the Action callbacks
 * AndroidManager expects, and skips null callbacks. The instance is found by name or instantiated
 * from a Resources prefab, and it survives scene loads. The static methods read m_Instance
 * directly, so an instance must exist first or they throw NullReferenceException.
 */
using UnityEngine;
using UnityEngine.Events;

public class MobileManager : MonoBehaviour
{
	private static MobileManager m_Instance = null;
	private AndroidManager m_AndroidManager = null;

	public UnityAction VideoIsNotReady;
	public UnityAction WaitForShowVideo;
	public UnityAction ShowVideoComplete;

	/// <summary>
	/// Follows the same lookup as AndroidManager: the cached instance, then a scene object named
	/// "MobileManager", then the prefab "MobileManager/MobileManager".
	/// </summary>
	public static MobileManager GetInstance()
	{
		if (m_Instance == null)
		{
			GameObject go = GameObject.Find("MobileManager");
			if (go != null)
			{
				m_Instance = go.GetComponent<MobileManager>();
			}
		}

		if (m_Instance == null)
		{
			MobileManager prefab = Resources.Load<MobileManager>("MobileManager/MobileManager");
			MobileManager obj = MonoBehaviour.Instantiate(prefab);
			obj.name = "MobileManager";
			m_Instance = obj.GetComponent<MobileManager>();
		}

		return m_Instance;
	}

	void Awake()
	{
		m_Instance = this;
		DontDestroyOnLoad(this);
		// Creating AndroidManager here starts the Android SDK as a side effect of this component
		// waking.
		m_AndroidManager = AndroidManager.Create();
		// The lambda reads VideoIsNotReady at the moment it fires, so handlers added to this
		// manager later are still reached.
		m_AndroidManager.VideoIsNotReady = ()=>{ if (VideoIsNotReady != null) { VideoIsNotReady(); } };
	}

	void Start()
	{
	}

	/// <summary>
	/// 提示
	/// </summary>
	/// <param name="push">推送的文字</param>
	public static void Push(string push)
	{
		m_Instance.m_AndroidManager.Push(push);
	}

	/// <summary>
	/// Table Code
	/// </summary>
	/// <param name="type"></param>
	/// <param name="source"></param>
	/// <param name="remark"></param>
	/// <param name="number"></param>
	public static void CheckPoint(string type, string source = "", string remark = "", string number = "")
	{
		m_Instance.m_AndroidManager.CheckPoint(type, source, remark, number);
	}

	//------------------------------------------------------------------------------------

	//------------------------------------------------------------------------------------

	/// <summary>
	/// 获取是否是去广告状态
	/// </summary>
	/// <param name="isNoAds"></param>
	public static void NoAds(bool isNoAds)
	{
		Debug.Log("+++++"+m_Instance.m_AndroidManager);
		m_Instance.m_AndroidManager.NoAds(isNoAds);
	}


	/// <summary>
	/// 显示更多游戏
	/// </summary>
	public static void ShowMoreGamesAds()
	{
		m_Instance.m_AndroidManager.ShowMoreGamesAds();
	}

	/// <summary>
	/// 显示Log信息
	/// </summary>
	/// <param name="log"></param>
	public static void ShowLog(string log)
	{
		m_Instance.m_AndroidManager.ShowLog(log);
	}

	/// <summary>
	/// 显示Banner
	/// </summary>
	public static void ShowBanner()
	{
		m_Instance.m_AndroidManager.ShowBanner();
	}

	/// <summary>
	/// 关闭Banner
	/// </summary>
	public static void CloseBanner()
	{
		m_Instance.m_AndroidManager.CloseBanner();
	}

	/// <summary>
	/// 插屏
	/// </summary>
	public static void ShowInterstitial(bool isNoAds)
	{
		// With no-ads on, the interstitial is skipped before the request reaches Android.
		if (isNoAds) return;
		m_Instance.m_AndroidManager.ShowIntersAds();
	}


	/// <summary>
	/// 判断场景异常
	/// </summary>
	/// <param name="tip"></param>
	public static void CheckRunTime(string tip,float playTime)
	{
		m_Instance.m_AndroidManager.CheckRunTime(tip, playTime);
	}

	/// <summary>
	/// 视频
	/// </summary>
	/// <param name="showType"></param>
	/// <param name="callback"></param>
	public static void ShowVideo(string showType, UnityAction<bool> callback)
	{
		// Callers may pass null. When the video is not ready, this callback is not invoked;
		// VideoIsNotReady fires instead.
		m_Instance.m_AndroidManager.ShowVideoAds(showType, (bool success) =>
		{
			if (callback != null)
			{
				callback(success);
			}
		});
	}

	//------------------------------------------------------------------------------------

	//------------------------------------------------------------------------------------

	/// <summary>
	/// Rate Us
	/// </summary>
	public static void ShowRateUs()
	{
		m_Instance.m_AndroidManager.ShowRateUs();
	}


	/// <summary>
	/// SDK Table 检测
	/// </summary>
	/// <param name="state"></param>
	public static void LevelState(int level, levelState state)
	{
		// Maps start, win and fail to "0", "1" and "-1"; any other value sends an empty state. The
		// level becomes text by concatenation, so 12 becomes "12".
		string _state = string.Empty;
		switch (state)
		{
			case levelState.start:
				_state = "0";
				break;
			case levelState.win:
				_state = "1";
				break;
			case levelState.fail:
				_state = "-1";
				break;
		}
		m_Instance.m_AndroidManager.LevelState(level + string.Empty, _state);
	}

	public static void EventLabel(string eventID, string label)
	{
		m_Instance.m_AndroidManager.EventLabel(eventID, label);
	}

	public static void EventMap(string eventID, string key, string value)
	{
		m_Instance.m_AndroidManager.EventMap(eventID, key, value);
	}

	public static void EventMapValue(string eventID, string key, string value, int duration)
	{
		m_Instance.m_AndroidManager.EventMapValue(eventID, key, value, duration);
	}

	//------------------------------------------------------------------------------------

	//------------------------------------------------------------------------------------

	/// <summary>
	/// 视频广告状态判断
	/// </summary>
	/// <param name="showType"></param>
	/// <param name="callback"></param>
	public static void VideoAdsIsReady(string showType, UnityAction<bool> callback)
	{
		m_Instance.m_AndroidManager.VideoAdsIsReady(showType, (bool success) =>
		{
			if (callback != null)
			{
				callback(success);
			}
		});
	}

	/// <summary>
	/// 视频广告判断是否下载手机内
	/// </summary>
	/// <param name="callback"></param>
	public static void VideoAdsIsNeedToDownload(UnityAction<bool> callback)
	{
		// AndroidManager keeps this wrapper, so each later reply reaches the callback again.
		m_Instance.m_AndroidManager.VideoAdsIsNeedToDownload((bool isNeed) =>
		{
			if (callback != null)
			{
				callback(isNeed);
			}
		});
	}

	/// <summary>
	/// 带下载的视频广告
	/// </summary>
	/// <param name="showType"></param>
	/// <param name="callback"></param>
	public static void ShowVideo_Down(string showType, UnityAction<bool> callback)
	{
		m_Instance.m_AndroidManager.ShowVideoAds_Down(showType, (bool success) =>
		{
			if (callback != null)
			{
				callback(success);
			}
		});
	}


	/// <summary>
	/// 购买道具
	/// </summary>
	/// <param name="productID"></param>
	/// <param name="callback"></param>
	public static void UseRMBBuy(string productID, UnityAction<string> callback)
	{
		// Failure arrives as an empty string and is dropped here. The callback therefore runs only
		// with a successful ID, and callers get no failure notice.
		m_Instance.m_AndroidManager.Payment(productID, (string payID) =>
		{
			if (payID != string.Empty && callback != null)
			{
				callback(payID);
			}
		});
	}
}
