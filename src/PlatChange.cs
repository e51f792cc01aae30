/*
 * A lazily created singleton holding run state shared by the player, the cylinder and the UI: mode
 * flags, the current score, the persisted best score, the pass count and super energy. The
 * cylinder and player must be assigned, and InitData must be called, before MoveCylinder or
 * Update, because InitData captures the main camera that the cylinder follows in unlimited mode.
 * The superEnergy setter clamps to 0..100, turns super mode on at 100 and off at 0, and toggles
 * the camera blur and the player's super effects with it.
 */
using UnityEngine;

public class PlatChange
{
    private static PlatChange m_Instance = null;

    /// <summary>
    /// In unlimited mode the cylinder sits this far below the camera; for example, camera y 12 puts
    /// the cylinder at y -28.
    /// </summary>
    private float m_CylinderOffset = -40f;
    /// <summary>
    /// PlayerPrefs key under which the best score is stored.
    /// </summary>
    private string m_ID_Score = "unlimitedScore";

    public bool isUnlimited;
    public Cylinder cylinder;
    public Player player;
    public bool isSuper;

    private Transform m_Camera;
    private bool m_Init;

    public int score;
    private int m_Score;

    public int m_SuperEnergy;

    public int passNum = 6;
    public readonly int deep = 6;

    public static PlatChange GetInstance()
    {
        if (m_Instance == null)
        {
            m_Instance = new PlatChange();
        }
        return m_Instance;
    }

    public void InitData(Vector3 playerCorePosition)
    {
        // Camera and cylinder setup and the saved best score load run once per singleton lifetime;
        // the reset below runs on every call.
        if (!m_Init)
        {
            m_Init = true;
            m_Camera = Camera.main.transform;
            m_Score = PlayerPrefs.GetInt(m_ID_Score, 0);
            cylinder.height = isUnlimited ? 10 : 400;
            cylinder.transform.position = isUnlimited ? new Vector3(0f, m_Camera.position.y + m_CylinderOffset, 0f) : Vector3.zero;
        }

        // Unlimited runs reset energy, score and passes on every call, while other modes only
        // clear the super flag.
        if (isUnlimited)
        {
            m_SuperEnergy = 0;
            score = 0;
            passNum = 0;
            Debug.Log("无限制模式初始化");
        }
        else
        {
            isSuper = false;
        }
    }

    public void StartGameInitData()
    {
        PlatOver.Instance.Show(!isUnlimited);
    }

    public void MoveCylinder()
    {
        if (!isUnlimited)
        {
            return;
        }

        // Called each frame through Update, this keeps the cylinder at camera height plus the
        // offset, with x and z fixed at 0.
        cylinder.transform.position = new Vector3(0f, m_Camera.position.y + m_CylinderOffset, 0f);
    }

    public void Update()
    {
        MoveCylinder();
    }

    public int bestScore
    {
        get
        {
            return m_Score;
        }
        set
        {
            // Only a strictly higher value is stored and saved, so an equal or lower score never
            // touches PlayerPrefs.
            if (m_Score >= value)
            {
                return;
            }
            m_Score = value;
            PlayerPrefs.SetInt(m_ID_Score, m_Score);
            PlayerPrefs.Save();
        }
    }

    public int superEnergy
    {
        get
        {
            return m_SuperEnergy;
        }
        set
        {
            m_SuperEnergy = value;
            // Clamping example: 999 from a super-speed pickup becomes 100, and 10 minus 20 becomes
            // 0.
            if (m_SuperEnergy >= 100)
            {
                m_SuperEnergy = 100;
            }
            else
            if (m_SuperEnergy <= 0)
            {
                m_SuperEnergy = 0;
            }
            // Super mode starts only on reaching exactly 100 while not already super. It ends only
            // when energy reaches 0 while super, and ending it restores the configured time scale.
            if (!isSuper && m_SuperEnergy == 100)
            {
                isSuper = true;
                //超级加速，开启模糊
                Model_CameraController.Instance.showRadialBlur = true;
                player.ActiveSuper(isSuper);
            }
            else
            {
                if (isSuper && m_SuperEnergy <= 0)
                {
                    isSuper = false;
                    Time.timeScale = GameManager.value.timeScale;
                    Model_CameraController.Instance.showRadialBlur = false;
                    player.ActiveSuper(isSuper);
                }
            }
        }
    }

    public void SubSuperEnergy()
    {
        // Five calls drain a full bar (100, 80, 60, 40, 20, 0), and the last one ends super mode
        // through the setter.
        superEnergy -= 20;
    }
}
