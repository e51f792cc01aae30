/*
 * Start-up panel that applies the saved mute setting and handles the music and play buttons.
 * GetInstance returns one cached instance, taken from the scene or loaded from a prefab. Start
 * hides three camera-effect objects, applies the mute state and attaches the button handlers.
 * ShowPanel reactivates the panel and records the current level.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using DG.Tweening.Core.Easing;


public class Panel_Open : PanelView
{

    [SerializeField] Button m_musicBtn;
    [SerializeField] Button m_nodasBtn;
    [SerializeField] Button m_playBtn;
    [SerializeField] Image m_logo;
    [SerializeField] GameObject m_musicOff;
    [SerializeField] Model_ChangeCameraState m_EffectBloom;
    [SerializeField] Model_ChangeCameraState m_EffectPixel;
    [SerializeField] Model_ChangeCameraState m_EffectSaturation;
    int m_LastPassedLevel = -1;

    public bool isMute
    {
        get
        {
            return GameManager.userData.isMute;
        }

        // Sets both the SFX and Music categories to volume 0 or 1 and toggles the muted icon, then
        // saves the flag, so audio, icon and saved data stay in step.
        set
        {
            if (value)
            {
                m_musicOff.SetActive(true);
                AudioController.SetCategoryVolume("SFX",0);
                AudioController.SetCategoryVolume("Music", 0);
            }
            else
            {
                m_musicOff.SetActive(false);
                AudioController.SetCategoryVolume("SFX", 1);
                AudioController.SetCategoryVolume("Music", 1);
            }

            GameManager.userData.isMute = value;
        }
    }

    public static Panel_Open GetInstance()
    {
        // Needs an active object named UICanvas in the scene. Its child Panel_Open is used if
        // present, otherwise the prefab is loaded and instantiated.
        if (m_Instance == null)
        {
            Transform tryFind = GameObject.Find("UICanvas").transform.Find("Panel_Open");
            if (tryFind == null)
            {
                m_Instance = Instantiate(Resources.Load<Panel_Open>("Panel/Panel_Open"));
            }
            else
            {
                m_Instance = tryFind.GetComponent<Panel_Open>();
            }
        }
        return m_Instance;
    }

    private void Start()
    {
        m_EffectBloom.gameObject.SetActive(false);
        m_EffectPixel.gameObject.SetActive(false);
        m_EffectSaturation.gameObject.SetActive(false);

        // Assigning through the setter applies volumes and the icon at startup, not just the flag.
        isMute = GameManager.userData.isMute;

        m_musicBtn.onClick.AddListener(() =>
        {
            Debug.Log("是否无广告" + GameManager.userData.NoAds);            
            isMute = !isMute;
            AudioController.Play("clickButton");
        });

        m_nodasBtn.onClick.AddListener(() =>
        {


        });

        m_playBtn.onClick.AddListener(() =>
        {
            this.gameObject.SetActive(false);
        });

        UmengSDK.Instance.Event("page_level", "page_level");
    }

    static Panel_Open m_Instance;


    public void HidePanel()
    {
        this.gameObject.SetActive(false);
    }

    public void ShowPanel()
    {
        this.gameObject.SetActive(true);

        // m_LastPassedLevel starts at -1, so a first call at level 3 stores 3. A later call at
        // level 3 leaves it unchanged.
        if (m_LastPassedLevel != GameManager.userData.level)
        {
            m_LastPassedLevel = GameManager.userData.level;
        }
    }

    static UnityAction dy;
}
