/*
 * Fail screen that offers a rewarded-video revive under an eight-second countdown, or a replay.
 * Each time it is enabled, OnEnable re-arms the touch guard and shows the new-record badge if
 * IsBest was set beforehand. It also starts the countdown when revives remain. A revive, a replay
 * or the countdown running out each clears m_CanTouch, so only the first of them acts. A failed
 * video or an expired countdown shows an interstitial ad and then replays the level.
 */
using DG.Tweening;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

public class Panel_Fail : PanelView
{
    [SerializeField]
    private GameObject m_Common;

    [SerializeField]
    private Button m_ReviveBtn;

    [SerializeField]
    private Button m_ReplayGameBtn;

    [SerializeField]
    private Image m_CountDown;

    [SerializeField]
    private Image m_Heart;

    [SerializeField]
    private GameObject m_newRecord;

    [SerializeField]
    private Text m_record;

    [SerializeField]
    private Text m_process;
    
    private bool m_HeartGrown;

    private int m_failInter;

    /// <summary>
    /// TimeDown removes 0.01 of the fill every 0.01 × 8 = 0.08 real seconds, so a full bar empties
    /// in 100 ticks, which is 8 seconds.
    /// </summary>
    private readonly float countDownTime = 8f;

    /// <summary>
    /// This is the one-action-per-opening guard. OnEnable sets it to true, and whichever of revive,
    /// replay or expiry acts first clears it.
    /// </summary>
    private bool m_CanTouch;

    private bool m_Turotial;

    /// <summary>
    /// While this is true, the countdown freezes, so the timer cannot expire while the rewarded
    /// video is playing.
    /// </summary>
    private bool mVideoState = false;

    /// <summary>
    /// Callers set this before enabling the panel. OnEnable reads it for the badge and then resets
    /// it, so each flag affects only one opening.
    /// </summary>
    private bool isBest = false;

    public int Process
    {
        set
        {
            m_process.text = value + "%";
        }
    }
    public float BestScore
    {
        set
        {
            m_record.text = value.ToString();
        }
    }
    public bool IsBest
    {
        get
        {
            return isBest;
        }

        set
        {
            isBest = value;
        }
    }

    private static Panel_Fail m_Instance;

    /// <summary>
    /// Prefers an existing child named Panel_Fail under the UICanvas object, and only instantiates
    /// the Resources prefab when none is found.
    /// </summary>
    public static Panel_Fail GetInstance()
    {
        if (m_Instance == null)
        {
            var tryFind = GameObject.Find("UICanvas").transform.Find("Panel_Fail");
            if (tryFind == null)
                m_Instance = GameObject.Instantiate(Resources.Load<Panel_Fail>("Panel/Panel_Fail"));
            else m_Instance = tryFind.GetComponent<Panel_Fail>();
        }
        return m_Instance;
    }

    private void Start()
    {
        m_ReviveBtn.onClick.AddListener(delegate ()
        {
            if (!m_CanTouch) return;
            m_CanTouch = false;
            mVideoState = true;

            // Audio is silenced only when the game is not already muted. The callback restores
            // volume to 1 under the same condition, so a muted player stays muted.
            bool tmpMute = Panel_Open.GetInstance().isMute;
            if (!tmpMute)
            {
                AudioController.SetCategoryVolume("SFX", 0);
                AudioController.SetCategoryVolume("Music", 0);
            }


            AndroidManager.GetInstance().ShowVideoAD((result) =>
            {
                if (!tmpMute)
                {
                    AudioController.SetCategoryVolume("SFX", 1);
                    AudioController.SetCategoryVolume("Music", 1);
                }
                mVideoState = false;

            // A successful video revives in place and hides the panel. Otherwise, after 0.2
            // seconds, the panel falls back to the same ad-then-replay path that an expired
            // countdown uses.
            if (result)
                {
                    Debug.Log("复活");

                    UmengSDK.Instance.CountEvent("level_x_reborn", "level_reborn", GameManager.userData.level.ToString(), 2001);
                    AudioController.Play("clickButton");
                    GameManager.mainLogic.Revive(false);

                gameObject.SetActive(false);
                }
                else
                {
                    Invoke("ActiveAdsAndRemovePanel", 0.2f);
                }
            });

        });

        m_ReplayGameBtn.onClick.AddListener(delegate ()
        {
            if (!m_CanTouch) return;
            m_CanTouch = false;

            // The interstitial is requested before RemovePanel restarts the level and hides this
            // panel.
            ActiveAds();
            RemovePanel();
            UmengSDK.Instance.CountEvent("level_x_replay", "level_x_replay", GameManager.userData.level.ToString(), 2002);
            
        });



        m_HeartGrown = true;
    }

    void Update()
    {
    }

    /// <summary>
    /// This restarts the current level, hides the fail screen and brings the opening panel back.
    /// The replay button and both ad fallbacks all finish here.
    /// </summary>
    void RemovePanel()
    {
        AudioController.Play("clickButton");
        GameManager.mainLogic.RepeatCurrentLevel();

        gameObject.SetActive(false);
        Panel_Open.GetInstance().ShowPanel();
    }

    private void OnEnable()
    {
        m_CanTouch = true;

        m_Common.SetActive(false);

        // Openings are counted only for levels above zero.
        if (GameManager.userData.level > 0)
        {
            m_failInter++;
        }

        m_newRecord.SetActive(isBest);
        if(isBest)
        {
            BestScore = GameManager.userData.score;
        }
        isBest = false;


        m_ReviveBtn.gameObject.SetActive(true);
        // The bar refills on every opening, because the previous countdown may have left it partly
        // drained.
        m_CountDown.fillAmount = 1;

        // With no revives left, the button stays hidden and no countdown starts, so only replay is
        // offered.
        if(GameManager.mainLogic.ReviveTimes <= 0)
        {
            m_ReviveBtn.gameObject.SetActive(false);
        }
        else
        {
            Invoke("StartCountDown", 0.2f);
        }

        m_Common.SetActive(true);
    }

    void StartCountDown()
    {
        StartCoroutine(TimeDown());
    }

    void ActiveAds()
    {
        if (GameManager.userData.level > 1)
        {
       
        }
        AndroidManager.GetInstance().ShowInsertAD();
    }
    void ActiveAdsAndRemovePanel()
    {
        ActiveAds();

        Invoke("RemovePanel", 0.3f);
    }

    IEnumerator TimeDown()
    {
        while (true)
        {
            // The wait uses real time, so the countdown keeps running even when the game's time
            // scale is zero.
            yield return new WaitForSecondsRealtime(0.01f * countDownTime);
            //计时减少至0，隐藏按钮
            //会弹出广告，代替正常操作
            // It also stops once revive, replay or expiry has acted on this opening.
            if (!mVideoState && m_CanTouch)
            {
                m_CountDown.fillAmount -= 0.01f;
                // When the fill reaches zero, the revive button is hidden and touches are locked
                // before the delayed ad-and-replay, so a late tap cannot also act.
                if (m_CountDown.fillAmount <= 0)
                {
                    m_ReviveBtn.gameObject.SetActive(false);
                    UmengSDK.Instance.Event("fali_time", "fali_time");
                    //关掉界面
                    m_CanTouch = false;
                    Invoke("ActiveAdsAndRemovePanel", 0.2f);
                    break;
                }
            }
        }

    }
    private void OnDisable()
    {
        // Stopping the coroutine on disable ends the endless countdown loop. Each opening then
        // starts a single fresh one.
        StopAllCoroutines();
    }
}
