/*
 * Bridges Unity to an Android activity through AndroidJavaObject. Each public call forwards to a
 * named Java method on the current activity, and replies come back as string-argument methods on
 * this component. A single instance is found by GameObject name or built from a Resources prefab,
 * and it survives scene loads. In Awake it fetches the activity and calls sdkInit, so every other
 * method depends on Awake having run. Asynchronous requests store a C# callback in a field and
 * pass the Java side the name of the matching reply method; the reply turns the string "true" into
 * a bool for that callback.
 */
using System;
using UnityEngine;
using UnityEngine.Events;

public class AndroidManager : MonoBehaviour
{
    //============ both =============//
    private AndroidJavaObject m_JavaObject;
    private AndroidJavaObject mAdObject;
    /// <summary>
    /// Raised by ShowVideoAds and ShowVideoAds_Down in place of their callback when the readiness
    /// reply is not "true". MobileManager hooks it in its Awake.
    /// </summary>
    public UnityAction VideoIsNotReady;
    private static string payID;
    //============ both =============//

    private static AndroidManager m_Instance = null;

    #region 初始化操作
    /// <summary>
    /// Returns the single instance by checking, in order, the cached m_Instance, a scene object
    /// named "AndroidManager", and finally a new copy of the prefab. Instantiation runs Awake,
    /// which already stores the instance. The rename keeps the object's name equal to the string
    /// passed to sdkInit.
    /// </summary>
    public static AndroidManager Create()
    {
        if (m_Instance == null)
        {
            GameObject go = GameObject.Find("AndroidManager");
            if (go != null)
            {
                m_Instance = go.GetComponent<AndroidManager>();
            }
        }

        if (m_Instance == null)
        {
            AndroidManager adManager = Instantiate(Resources.Load<AndroidManager>("MobileManager/AndroidManager"));
            adManager.name = "AndroidManager";
            m_Instance = adManager.GetComponent<AndroidManager>();
        }

        Debug.Log("  Init SDK  ");
        return m_Instance;
    }

    /// <summary>
    /// Uses the same three-step lookup as Create.
    /// </summary>
    public static AndroidManager GetInstance()
    {
        if (m_Instance == null)
        {
            GameObject go = GameObject.Find("AndroidManager");
            if (go != null)
            {
                m_Instance = go.GetComponent<AndroidManager>();
            }
        }

        if (m_Instance == null)
        {
            AndroidManager adManager = Instantiate(Resources.Load<AndroidManager>("MobileManager/AndroidManager"));
            adManager.name = "AndroidManager";
            m_Instance = adManager.GetComponent<AndroidManager>();
        }

        Debug.Log("  Init SDK ");
        return m_Instance;
    }

    /// <summary>
    /// Claims the instance, keeps it alive across scene loads and starts the SDK. If two copies
    /// exist, the one whose Awake runs last wins.
    /// </summary>
    private void Awake()
    {
        m_Instance = this;
        DontDestroyOnLoad(this);
        InitData();
    }

    /// <summary>
    /// Reads UnityPlayer.currentActivity and calls sdkInit with this object's name. If the activity
    /// comes back null, the sdkInit call throws.
    /// </summary>
    private void InitData()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        if (jc != null)
        {
            m_JavaObject = jc.GetStatic<AndroidJavaObject>("currentActivity");
        }

        m_JavaObject.Call("sdkInit", "AndroidManager");
    }
    #endregion

    #region 退出游戏
    public void SetQuit()
    {
        Debug.Log("  exit SDK ");
        m_JavaObject.Call("sdkQuit");
    }
    #endregion

    

   
    #region 支付操作
    public void doPay()
    {
    }

    /// <summary>
    /// Reply from the native side. It ignores its argument and closes the app through
    /// Application.Quit.
    /// </summary>
    public void unityQuit(string str)
    {
        Application.Quit();
    }

    public void paySuccess(string str)
    {
    }

    public void payFail(string str)
    {
    }

    public void payCancel(string str)
    {
    }

    #endregion

    /// <summary>
    /// 获取开始banner广告
    /// </summary>
    public void ShowBannerAd()
    {
        m_JavaObject.Call("ShowVivoBannerAd", "YOUR_BANNER_AD_ID");
    }

    /// <summary>
    /// 显示开屏广告
    /// </summary>
    public void ShowFetchSplashAD()
    {
        m_JavaObject.Call("ShowFetchSplashAD", "YOUR_SPLASH_AD_ID");
    }

    /// <summary>
    /// 显示插屏广告
    /// </summary>
    public void ShowInsertAD()
    {
        m_JavaObject.Call("ShowInsertAd", "YOUR_INTERSTITIAL_AD_ID");
    }

    /// <summary>
    /// 显示视频广告
    /// </summary>
    public void ShowVideoAD(Action<bool> callback)
    {
        // Readiness is checked first through VideoAdsIsReady. Only a "true" reply stores the
        // callback and starts playback; otherwise the caller gets false at once and nothing plays.
        VideoAdsIsReady((bool res) =>
        {
            if (res)
            {
                mVideoCall = callback;
                m_JavaObject.Call("PlayVideoAd", "FinishVideoCallBack");
            }
            else
            {
                callback(false);
            }
        });
    }

    private Action<bool> mVideoCall;
    /// <summary>
    /// One-shot reply: anything other than exactly "true" (case included) counts as false. The
    /// stored callback is dropped after it runs, so duplicate replies are ignored.
    /// </summary>
    public void FinishVideoCallBack(string str)
    {
        if (mVideoCall == null) return;
        mVideoCall(str == "true");
        mVideoCall = null;
    }

    /// <summary>
    /// 视频广告状态是否起作用
    /// </summary>
    /// <param name="callback"></param>
    public void VideoAdsIsReady(Action<bool> callback)
    {
        Debug.Log(" start show video ");
        // Only one pending readiness request is kept. A second call made before the reply replaces
        // the first callback, and the first one never fires.
        mVideoReadyState = callback;
        m_JavaObject.Call("ShowVideoAd", "YOUR_VIDEO_AD_ID", "VideoReadyStateCall");
    }

    private Action<bool> mVideoReadyState;
    public void VideoReadyStateCall(string str)
    {
        if (mVideoReadyState == null) return;
        // Cleared before the call, so a request made from inside the callback keeps its own.
        Action<bool> callback = mVideoReadyState;
        mVideoReadyState = null;
        callback(str == "true");
    }

    /// <summary>
    /// 推送通知
    /// </summary>
    /// <param name="push"></param>
    private int m_PushIndex;
    private string m_PushText;
    /// <summary>
    /// Skips text identical to the previous push in this session; that memo lives only in memory.
    /// The counter under PlayerPrefs key "Push" cycles from 1 to 4: a stored 4 resets to 0 and then
    /// becomes 1, while a stored 2 becomes 3. The counter is saved before the native call and is
    /// not passed to it.
    /// </summary>
    public void Push(string push)
    {
        if (m_PushText == push) //推送的内容一样不重复推送
        {
            return;
        }
        m_PushIndex = PlayerPrefs.GetInt("Push");
        if (m_PushIndex >= 4)
        {
            m_PushIndex = 0;
        }
        m_PushText = push;
        m_PushIndex++;

        PlayerPrefs.SetInt("Push", m_PushIndex);
        PlayerPrefs.Save();

        m_JavaObject.Call("GetPushText", m_PushText);
    }


    /// <summary>
    /// SDK Table
    /// </summary>
    /// <param name="type"></param>
    /// <param name="source"></param>
    /// <param name="remark"></param>
    /// <param name="number"></param>
    public void CheckPoint(string type, string source, string remark, string number)
    {
        // CheckPoint, LevelState, EventLabel, EventMap and EventMapValue each forward their
        // arguments unchanged to the Java method of the same name.
        m_JavaObject.Call("CheckPoint", type, source, remark, number);
    }

    /// <summary>
    /// 返回关卡状态
    /// </summary>
    /// <param name="level"></param>
    /// <param name="state"></param>
    public void LevelState(string level, string state)
    {
        m_JavaObject.Call("LevelState",level, state);
    }

    public void EventLabel(string eventID, string label)
    {
        m_JavaObject.Call("EventLabel", eventID, label);
    }

    public void EventMap(string eventID, string key, string value)
    {
        m_JavaObject.Call("EventMap", eventID, key, value);
    }

    public void EventMapValue(string eventID, string key, string value, int duration)
    {
        m_JavaObject.Call("EventMapValue", eventID, key, value, duration);
    }

    /// <summary>
    /// 显示插屏
    /// </summary>
    public void ShowIntersAds()
    {
        // ShowAds takes three arguments: the name of a reply method on this object, a command code
        // as text, and one argument. Display-only commands like this one pass empty strings
        // because they expect no reply.
        m_JavaObject.Call("ShowAds", string.Empty, "2", string.Empty);
    }

    /// <summary>
    /// 显示Banner
    /// </summary>
    public void ShowBanner()
    {
        m_JavaObject.Call("ShowAds", string.Empty, "15", string.Empty);
    }

    /// <summary>
    /// 关闭Banner
    /// </summary>
    public void CloseBanner()
    {
        m_JavaObject.Call("ShowAds", string.Empty, "16", string.Empty);
    }

    /// <summary>
    /// 去广告
    /// </summary>
    /// <param name="isNoAds"></param>
    public void NoAds(bool isNoAds)
    {
        // The flag is sent as the text "true" or "false" in the third ShowAds argument.
        if (isNoAds)
        {
            m_JavaObject.Call("ShowAds", string.Empty, "18", "true");
        }
        else
        {
            m_JavaObject.Call("ShowAds", string.Empty, "18", "false");
        }
    }


    /// <summary>
    /// 显示不同场景的Log
    /// </summary>
    /// <param name="tip"></param>
    public void CheckRunTime(string tip, float playTime)
    {
        // Example: tip "Load" with playTime 1.23456 gives "---->>>> Load -->> 1.235". The decimal
        // separator follows the current culture.
        string str = "---->>>> " + tip + " -->> " + playTime.ToString("0.000");
        m_JavaObject.Call("CheckRunTime", str);
    }

    /// <summary>
    /// 视频广告判断手机是否已下载
    /// </summary>
    /// <param name="callback"></param>
    private static Action<bool> VideoNeedDownloadCallBack;
    public void VideoAdsIsNeedToDownload(Action<bool> callback)
    {
        // The callback is static and never cleared, so every later VideoNeedDownload reply calls
        // it again until a new request replaces it.
        VideoNeedDownloadCallBack = callback;
        m_JavaObject.Call("ShowAds", "VideoNeedDownload", "17", string.Empty);
    }

    public void VideoNeedDownload(string finish)
    {
        // Reply for VideoAdsIsNeedToDownload. If no callback is pending, the reply is dropped.
        if (VideoNeedDownloadCallBack != null)
            VideoNeedDownloadCallBack(finish == "true");
    }

    /// <summary>
    /// 更多游戏广告
    /// </summary>
    public void ShowMoreGamesAds()
    {
        m_JavaObject.Call("ShowAds", string.Empty, "5", string.Empty);
    }

    /// <summary>
    /// Log显示
    /// </summary>
    /// <param name="log"></param>
    public void ShowLog(string log)
    {
        m_JavaObject.Call("ShowLog",log);
    }

    /// <summary>
    /// 显示视频广告
    /// </summary>
    /// <param name="showType">广告类型</param>
    /// <param name="callback"></param>
    private static Action<bool> VideoAdsCallBack;
    private static Action<bool> VideoAdsReadyCallBack;

    public void VideoAdsIsReady(string showType, Action<bool> callback)
    {
        // Shared static slot owned by the newest readiness request. It is not cleared after the
        // reply arrives.
        VideoAdsReadyCallBack = callback;
        m_JavaObject.Call("ShowAds", "VideoAdsIsReadyCallback", "8", showType);
    }

    /// <summary>
    /// Same flow as ShowVideoAds, but playback uses command code "14" instead of "7". When the ad
    /// is not ready, the caller's callback is never invoked; only VideoIsNotReady fires.
    /// </summary>
    public void ShowVideoAds_Down(string showType, Action<bool> callback)
    {
        VideoAdsIsReady(showType, (bool ready) =>
        {
            if (ready)
            {
                VideoAdsCallBack = callback;
                m_JavaObject.Call("ShowAds", "WatchVideoCallback", "14", showType);
            }
            else
            {
                if (VideoIsNotReady != null)
                {
                    VideoIsNotReady();
                }
            }
        });
    }

    public void VideoAdsIsReadyCallback(string finish)
    {
        if (VideoAdsReadyCallBack != null)
            VideoAdsReadyCallBack(finish == "true");
    }

    /// <summary>
    /// Two-step flow. First a readiness query with code "8" that replies to
    /// VideoAdsIsReadyCallback; then, on success, playback with code "7" that reports the watch
    /// result to WatchVideoCallback.
    /// </summary>
    public void ShowVideoAds(string showType, Action<bool> callback)
    {
        VideoAdsIsReady(showType, (bool ready) =>
        {
            if (ready)
            {
                VideoAdsCallBack = callback;
                m_JavaObject.Call("ShowAds", "WatchVideoCallback", "7", showType);
            }
            else
            {
                if (VideoIsNotReady != null)
                {
                    VideoIsNotReady();
                }
            }
        });
    }

    /// <summary>
    /// Result for the most recently played video. The callback stays set, so a repeated reply
    /// repeats the call.
    /// </summary>
    public void WatchVideoCallback(string finish)
    {
        if (VideoAdsCallBack != null)
            VideoAdsCallBack(finish == "true");
    }

    /// <summary>
    /// 购买
    /// </summary>
    /// <param name="callback"></param>
    private static Action<string> PaymentCallBack;
    public void Payment(string itemID, Action<string> callback)
    {
        // Only the latest purchase callback is kept. PaymentSuccess hands it the item ID and
        // PaymentFail hands it an empty string, which MobileManager.UseRMBBuy filters out.
        PaymentCallBack = callback;
        m_JavaObject.Call("Payment", itemID);
    }

    public void PaymentSuccess(string itemID)
    {
        if (PaymentCallBack != null)
            PaymentCallBack(itemID);
    }

    public void PaymentFail(string fail)
    {
        if (PaymentCallBack != null)
            PaymentCallBack(string.Empty);
    }

    /// <summary>
    /// Rate Us
    /// </summary>
    public void ShowRateUs()
    {
        m_JavaObject.Call("ShowAds", string.Empty, "20", string.Empty);
    }


    public static bool CheckNotify()
    {
        // Static shortcut that reads m_Instance directly, so an instance must already exist. It
        // returns the Java method's boolean result.
        return m_Instance.m_JavaObject.Call<bool>("CheckNotifyReceive");
    }
}
