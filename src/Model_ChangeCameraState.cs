/*
 * Controls one unlockable option whose on/off state is saved in PlayerPrefs under m_CheckID and
 * shown by the m_Check object. CheckLevel must be called to unlock it; until then ShowEffect reads
 * false and ignores writes, and the tip shows the unlock level.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// 更改相机状态。
/// </summary>
public class Model_ChangeCameraState : MonoBehaviour
{
    /// <summary>
    /// The GameObject Check. 相机对象检测
    /// </summary>
    [SerializeField]
    private GameObject m_Check;

    [SerializeField]
    private Text tip;

    public int unlockLevel;

    private bool m_IsCanCheck;
    private bool m_IsChecked;

    [SerializeField]
    private string m_CheckID = string.Empty;

    void Start()
    {
        // A missing key reads as 0, so the option starts unchecked; any stored value above 0
        // counts as checked.
        m_IsChecked = PlayerPrefs.GetInt(m_CheckID, 0) > 0;
        m_Check.gameObject.SetActive(m_IsChecked);
        tip.text = string.Format("Unlock upon passing {0} level ", unlockLevel);
    }

    public bool ShowEffect
    {
        get
        {
            if (canCheck)
            {
                return m_IsChecked;
            }
            return false;
        }
        set
        {
            // Prefs are written only when the option is unlocked and the value actually changes.
            if (canCheck && m_IsChecked != value)
            {
                m_IsChecked = value;
                m_Check.gameObject.SetActive(m_IsChecked);
                PlayerPrefs.SetInt(m_CheckID, m_IsChecked ? 1 : 0);
                PlayerPrefs.Save();
            }
        }

    }

    public bool canCheck
    {
        get
        {
            return m_IsCanCheck;
        }
    }

    public void CheckLevel(int level)
    {
        // With unlockLevel 5, level 4 keeps it locked and shows the tip; level 5 unlocks it.
        m_IsCanCheck = level >= unlockLevel;
        tip.gameObject.SetActive(!m_IsCanCheck);
    }
}
