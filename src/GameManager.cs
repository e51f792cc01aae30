using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;



public class GameManager : MonoBehaviour {


	public static readonly string no_ads_ID = "com.example.helixrush_noads";

	public static GameManager instance;

	/// <summary>
	/// The value.
	/// 数值处理类
	/// </summary>
	private ValueManager m_ValueManager;

	/// <summary>
	/// The main logic.
	/// 主逻辑类
	/// </summary>
	private MainLogic m_MainLogic;

	/// <summary>
	/// The user data manager.
	/// 用户数据管理
	/// </summary>
	private UserDataManager m_UserDataManager;

	[SerializeField]
	private UI m_UI;

	#region Public Methods

	/// <summary>
	/// The v.
	/// 数值处理类
	/// </summary>
	/// <value>The v.</value>
	public static ValueManager value {
		get { return instance.m_ValueManager; }
	}

	/// <summary>
	/// The main logic.
	/// 主逻辑类
	/// </summary>
	/// <value>The main logic.</value>
	public static MainLogic mainLogic {
		get { return instance.m_MainLogic; }
	}

	/// <summary>
	/// Gets the user data.
	/// 用户数据类
	/// </summary>
	/// <value>The user data.</value>
	public static UserDataManager userData {
		get { return instance.m_UserDataManager; }
	}

	public static UI ui {
		get { return instance.m_UI; }
	}

	void Awake() {
		instance = this;
		m_UserDataManager = GetComponent<UserDataManager> ();
		m_ValueManager = GetComponent<ValueManager>();
		m_MainLogic = GetComponent<MainLogic>();
		
		// Keeps the screen awake during play, since input is swipes with gaps between them.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		// The world stays hidden until StartGame has built the level data, so nothing shows half
		// set up.
		m_MainLogic.World.gameObject.SetActive(false);

		CheckSDKManager ();

		//关闭unity内部的一些信息提示
		Debug.unityLogger.logEnabled = false;
	}

	void CheckSDKManager() {
		
		AndroidManager.GetInstance ();
	}

	/// <summary>
	/// 检查广告包是否是。。。
	/// </summary>
	void CheckMoblieManager () {
		MobileManager mobileManager = MobileManager.GetInstance ();

		mobileManager.WaitForShowVideo = () => {
			ui.m_open.isMute = true;
		};

		mobileManager.VideoIsNotReady = () => {
			Debug.LogWarning ("视频没有准备好");
		};

		mobileManager.ShowVideoComplete = () => {
			ui.m_open.isMute = m_UserDataManager.isMute;
		};

		MobileManager.NoAds (m_UserDataManager.NoAds);
		MobileManager.Push ("Coming on and Relaxing Your Brain");
	}

	#endregion
	// Use this for initialization
	void Start () {

		ui.Init ();
		Time.timeScale = 1f;

		StartCoroutine (StartGame());
	}

	IEnumerator StartGame() {
		// The short wait lets every other Awake and Start finish before the level is built.
		yield return new WaitForSeconds(0.05f);
		// The order counts: level data first, then the world is shown, then play starts, then
		// PlatChange reads the started state.
		m_MainLogic.InitLevelData();

		m_MainLogic.World.gameObject.SetActive(true);

		m_MainLogic.StartGame();

		PlatChange.GetInstance().StartGameInitData();
	}
}
