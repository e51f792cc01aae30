/*
 * Keeps the player's saved progress. Awake loads level and score from PlayerPrefs, and gold, mute,
 * no-ads and the new-day flag from ObscuredPrefs; dropping loads on first read. Every setter
 * writes through and saves at once. Level, score and dropping only ever increase, while gold, mute
 * and NoAds save on any change. IsNewDay compares today's date with the stored last play day.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using System;
using System.Text;
using UnityEngine;

public class UserDataManager : MonoBehaviour
{
    private int m_Level;

    private int m_Score;

    /// <summary>
    /// Gold, mute, no-ads and new-day use ObscuredPrefs, unlike level, score and dropping.
    /// </summary>
    private ObscuredInt m_Gold;

    /// <summary>
    /// 记录当前声音状态,寄希望在其他类切换界面时候使用
    /// </summary>
    private ObscuredBool m_isMute;

    private ObscuredBool m_NoAds;

    private ObscuredBool m_NewDay;

    // 两种失败分开处理，记录是否死亡
    public bool failOnSameColor;//记录相同颜色跳转失败
    public bool failOnChangeColor;//记录不同颜色跳转失败
    public bool loadedBanner;

    #region identify KEY

    private readonly string m_ID_Level = "save - level";

    private readonly string m_ID_Score = "save - score";

    private readonly string m_ID_Gold = "save - gold";

    private readonly string m_ID_Music = "save - music";

    private readonly string m_ID_NoAds = "save - noAds";

    private readonly string m_ID_LastPlayDay = "save - lastDay";

    private readonly string m_ID_IsNewDay = "save - newDay";

    private readonly string m_ID_Dropping = "save - dropping";

    #endregion
    /// <summary>
    /// -1 means not yet loaded. The field is public, so writing it directly skips the save.
    /// </summary>
    public int m_Dropping = -1;
    #region Property

    public int dropping
    {
        get
        {
            // If nothing is saved, the value stays -1 and the prefs are read again on each access.
            if (m_Dropping < 0)
            {
                m_Dropping = PlayerPrefs.GetInt(m_ID_Dropping, -1);
            }
            return m_Dropping;
        }
        set
        {
            // Only a higher value is stored; lower or equal assignments are ignored, so this value
            // never goes down. It is compared with the saved value, loaded through the getter.
            if (dropping >= value)
            {
                return;
            }
            m_Dropping = value;
            PlayerPrefs.SetInt(m_ID_Dropping, m_Dropping);
            PlayerPrefs.Save();
        }
    }

    public int level
    {
        get
        {
            return m_Level;
        }
        set
        {
            // With level 7, assigning 5 or 7 does nothing; assigning 8 stores and saves.
            if (m_Level >= value)
                return;
            m_Level = value;
            PlayerPrefs.SetInt(m_ID_Level, m_Level);
            PlayerPrefs.Save();
        }
    }

    public int score
    {
        get
        {
            return m_Score;
        }
        set
        {
            if (m_Score >= value)
                return;
            m_Score = value;
            // A strictly higher score marks the fail screen's best flag, so GameManager.ui must be
            // set up before a score is assigned.
            GameManager.ui.m_fail.IsBest = true;
            PlayerPrefs.SetInt(m_ID_Score, m_Score);
            PlayerPrefs.Save();
        }
    }

    public int gold
    {
        get
        {
            return m_Gold;
        }
        set
        {
            // Unlike level, gold may go down.
            if (m_Gold == value)
                return;
            m_Gold = value;
            ObscuredPrefs.SetInt(m_ID_Gold, m_Gold);
            ObscuredPrefs.Save();
        }
    }

    public bool isMute
    {
        get
        {
            return m_isMute;
        }
        set
        {
            if (m_isMute == value)
                return;
            m_isMute = value;
            ObscuredPrefs.SetBool(m_ID_Music, m_isMute);
            ObscuredPrefs.Save();
        }
    }

    public bool NoAds
    {
        get
        {
            return m_NoAds;
        }
        set
        {
            if (m_NoAds == value)
                return;
            m_NoAds = value;
            ObscuredPrefs.SetBool(m_ID_NoAds, m_NoAds);
            ObscuredPrefs.Save();
        }
    }

    #endregion

    void Awake()
    {
        // Missing keys give 0 or false.
        m_Level = PlayerPrefs.GetInt(m_ID_Level, 0);
        m_Score = PlayerPrefs.GetInt(m_ID_Score, 0);

        m_Gold = ObscuredPrefs.GetInt(m_ID_Gold, 0);
        m_isMute = ObscuredPrefs.GetBool(m_ID_Music, false);
        m_NoAds = ObscuredPrefs.GetBool(m_ID_NoAds, false);
        m_NewDay = ObscuredPrefs.GetBool(m_ID_IsNewDay, false);
    }

    #region NEARLY
    public bool NewDay
    {
        get
        {
            // Reads the saved flag each time rather than m_NewDay.
            return ObscuredPrefs.GetBool(m_ID_IsNewDay, false);
        }
    }

    public bool IsNewDay()
    {
        string lastDay = ObscuredPrefs.GetString(m_ID_LastPlayDay, string.Empty);//拿到保存的最后一天
        // With no saved day, this falls through, records today and returns false.
        if (lastDay != string.Empty)
        {
            Debug.Log("现在：" + DateTime.Now.Date + "----过去：" + lastDay);

            TimeSpan ts = DateTime.Now.Date - Convert.ToDateTime(lastDay);
            // Saved yesterday gives Days 1 and true. The date is saved as today, so a second call
            // the same day writes the flag false again.
            if (ts.Days >= 1)
            {
                m_NewDay = true;
                lastDay= DateTime.Now.ToShortDateString();
                ObscuredPrefs.SetBool(m_ID_IsNewDay, m_NewDay);
                ObscuredPrefs.SetString(m_ID_LastPlayDay, lastDay);
                Debug.Log("新的一天===="+m_NewDay);
                ObscuredPrefs.Save();
                return true;
            }
        }       

        // Reached on the first run and whenever less than a full day has passed.
        lastDay = DateTime.Now.ToShortDateString();
        ObscuredPrefs.SetString(m_ID_LastPlayDay, lastDay);
        m_NewDay = false;
        ObscuredPrefs.SetBool(m_ID_IsNewDay, m_NewDay);
        Debug.Log("并不是新的一天"+m_NewDay);
        ObscuredPrefs.Save();
        return false;
    }
    #endregion
}
