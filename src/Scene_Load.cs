/*
 * A loading screen that loads the game scene additively in the background, animates a progress
 * bar, and lets the scene activate once the bar is full. It then moves its cameras and background
 * UI into the new scene and unloads itself. Load starts a coroutine that begins the async load
 * with activation held back and polls progress at a low rate through progressCallback. When
 * progress reaches 0.9, which is where Unity stops while activation is held, the callback stores
 * the operation, targets a full bar and hooks LoadDone. Update eases the bar toward that target
 * and releases activation when the bar is nearly full.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Scene_Load : MonoBehaviour
{
    [SerializeField]
    protected string m_GameSceneName;
    [SerializeField]
    private Transform m_Bar;
    [SerializeField]
    private Image m_BarSlider;
    [SerializeField]
    private GameObject m_MainCamera;
    [SerializeField]
    private GameObject m_BGUI;
    [SerializeField]
    private GameObject m_BGCamera;
    [TooltipAttribute("低帧率协同的帧率")]
    [SerializeField]
    private int m_LowFPS = 30;
    [SerializeField]
    private Text m_Version;

    public UnityAction<AsyncOperation> progressCallback;

    public int progress { get; private set; }
    private CanvasGroup m_BarGroup;
    private AsyncOperation m_Async; //异步加载的场景
    private string m_FlashSceneName; //加载前的场景
    private string m_LoadSceneName; //加载后的场景
    private LoadSceneMode m_LoadMode;
    private float m_LowFPSRate;
    private bool m_IsLoading; //是否正在加载场景
    private bool m_BarStartFadeIn;
    private bool m_StartLoading;
    private float m_SliderTarget;
    private float m_LastSliderTarget;

    void Awake()
    {
        m_IsLoading = false;
        // Remembers this scene's name so LoadDone can unload it afterwards.
        m_FlashSceneName = SceneManager.GetActiveScene().name;
    }

    void Start()
    {
        AndroidManager.GetInstance().ShowFetchSplashAD();
        m_BarStartFadeIn = false;
        m_StartLoading = false;
        m_BarSlider.fillAmount = 0f;
        m_Bar.localScale = new Vector3(0.96f, 0.96f, 1f);
        m_BarGroup = m_Bar.GetComponent<CanvasGroup>();
        m_BarGroup.alpha = 0f;
        m_BarStartFadeIn = true;
        // Bar filling starts only after this 10-second scale-in completes.
        m_Bar.DOScale(1f, 10).SetEase(Ease.OutBack).OnComplete(() =>
        {
            m_StartLoading = true;
            UmengSDK.Instance.Event("page_loading", "page_loading");
        });

        m_Async = null;
        m_LastSliderTarget = 0f;
        // The initial target of 0.9 lets the bar move before any real progress arrives; the first
        // poll replaces it with the operation's real progress.
        m_SliderTarget = 0.9f;
        Load(m_GameSceneName, LoadSceneMode.Additive);
        progressCallback = (async) =>
        {
            m_SliderTarget = async.progress;
            // Reaching 0.9 means loading has finished apart from activation.
            if (m_SliderTarget >= 0.9f)
            {
                m_Async = async;
                m_SliderTarget = 1f;
                m_Async.completed += LoadDone;
                // Stops polling and clears m_IsLoading and the callback, which makes another Load
                // possible.
                RemoveLowFPSCoroutine();
            }
        };
        m_Version.text = Application.version;
    }

    /// <summary>
    /// Runs when activation completes. The camera rig, background camera and UI are moved into the
    /// game scene before this scene is unloaded, so they survive the unload.
    /// </summary>
    void LoadDone(AsyncOperation async)
    {
        var gameScene = SceneManager.GetSceneByName(m_GameSceneName);
        SceneManager.MoveGameObjectToScene(m_MainCamera.transform.parent.gameObject, gameScene);
        SceneManager.MoveGameObjectToScene(m_BGCamera, gameScene);
        SceneManager.MoveGameObjectToScene(m_BGUI, gameScene);
        SceneManager.UnloadSceneAsync(m_FlashSceneName);
        SceneManager.SetActiveScene(gameScene);
        m_Async.completed -= LoadDone;
        m_Async = null;
    }

    private void OnProgressDone()
    {
    }

    void Update()
    {
        if (m_BarStartFadeIn)
        {
            // Alpha eases toward 1 and snaps to 1 at 0.98, which ends the fade.
            m_BarGroup.alpha = Mathf.Lerp(m_BarGroup.alpha, 1f, Time.deltaTime * 5);
            if (m_BarGroup.alpha >= 0.98f)
            {
                m_BarGroup.alpha = 1f;
                m_BarStartFadeIn = false;
            }
        }
        if (m_StartLoading)
        {
            // The displayed target creeps up by 0.1 per second and is never allowed to fall below
            // the real target.
            m_LastSliderTarget += Time.deltaTime * 0.1f;
            if (m_LastSliderTarget < m_SliderTarget)
            {
                m_LastSliderTarget = m_SliderTarget;
            }
            // Until real progress reaches 0.98, the creeping value is held at 0.97, so the bar
            // cannot finish early.
            if (m_LastSliderTarget >= 0.98f && m_SliderTarget < 0.98f)
            {
                m_LastSliderTarget = 0.97f;
            }
            m_BarSlider.fillAmount = Mathf.Lerp(m_BarSlider.fillAmount, m_LastSliderTarget, Time.deltaTime * 2f);
            if (m_BarSlider.fillAmount >= 0.98f)
            {
                m_BarSlider.fillAmount = 1f;
                m_StartLoading = false;
                // Activation of the held scene is released only at this point.
                m_Async.allowSceneActivation = true;
                OnProgressDone();
            }
        }
    }

    public void Load(string sceneName, LoadSceneMode mode = LoadSceneMode.Single, bool isAsync = true)
    {
        // Only one load runs at a time; a call during a load just logs a warning.
        if (m_IsLoading)
        {
            Debug.LogWarning("正在加载场景，不能加载新的场景");
            return;
        }
        m_IsLoading = true;
        m_LoadSceneName = sceneName;
        m_LoadMode = mode; //记录加载的方式，作为异步加载的成员数据，供IEnumerator使用
        progress = 0;

        if (isAsync)
        {
            StartCoroutine(LoadScene());
        }
        else
        {
            SceneManager.LoadScene(sceneName, mode);
        }
    }

    private IEnumerator LoadScene()
    {
        yield return new WaitForEndOfFrame();
        m_Async = SceneManager.LoadSceneAsync(m_LoadSceneName, m_LoadMode);
        // Held activation keeps progress at 0.9 until Update releases it.
        m_Async.allowSceneActivation = false;
        // The polling interval is the reciprocal of the low frame rate; for example, 30 gives one
        // poll every 1/30 second.
        m_LowFPSRate = 1f / m_LowFPS;
        // Started by name so that RemoveLowFPSCoroutine can stop it by the same name.
        StartCoroutine("LowFPSCoroutine");
    }

    IEnumerator LowFPSCoroutine()
    {
        // Polling ends when m_Async becomes null or when the coroutine is stopped by name.
        while (m_Async != null)
        {
            if (progressCallback != null)
            {
                progressCallback(m_Async);
            }
            yield return new WaitForSeconds(m_LowFPSRate);
        }
    }

    public void RemoveLowFPSCoroutine()
    {
        StopCoroutine("LowFPSCoroutine");
        m_IsLoading = false;
        progressCallback = null;
    }

    void OnDestroy()
    {
        StopAllCoroutines();
    }
}
