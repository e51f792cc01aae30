/*
 * Static helpers that fill and maintain the column of platforms held in the shared MainLogic.plats
 * array. CreateStartPlat allocates the array and spawns the first preparePlatNum depths. As the
 * player advances, CheckShowPlat spawns the depth lying preparePlatNum beyond the current arrival.
 * ClearPlat calls Remove on every platform and nulls the array. In unlimited mode
 * (PlatChange.isUnlimited), spawning at or past PlatChange's current deep treats the array as a
 * sliding window: entries shift down one slot and the new platform is appended. ShowTutorialPlat
 * supplies fixed colours and layout data for the early depths of levels 0 and 1.
 */
using DG.Tweening;
using UnityEngine;
using System.Collections.Generic;

public class CreateNormalPlat
{
    /// <summary>
    /// Shared by every static method here and filled lazily from GameManager.mainLogic by whichever
    /// method runs first.
    /// </summary>
    private static MainLogic m_Logic;

    public class TutorialPlatProperty
    {
        /// <summary>
        /// true:变色，false:不变色
        /// </summary>
        public bool randomColor;
        public Color setColor = Color.white;
        /// <summary>
        /// 这个平台上是否显示白板的逻辑
        /// 如有，则显示白板
        /// </summary>
        public bool showWhitePlat;
    }

    /// <summary>
    /// Levels other than 0 and 1 get an untouched property: white, randomColor false, and no layout
    /// data applied to plat.
    /// </summary>
    public static TutorialPlatProperty ShowTutorialPlat(int level, int deep, Plat plat, float startPlatY, float platDistance, Transform layer)
    {
        if (m_Logic == null)
        {
            m_Logic = GameManager.mainLogic;
        }
        TutorialPlatProperty tutorial = new TutorialPlatProperty();
        tutorial.showWhitePlat = false;
        if (level == 0)
        {
            switch (deep)
            {
                case 0:
                    tutorial.setColor = m_Logic.bornColor;
                    // Only depth 0 takes its layout from Difficult by level; deeper tutorial
                    // depths use the fixed data (7, 2).
                    Difficult.GetPlat(plat, deep, level);
                    tutorial.randomColor = false;
                    break;
                case 1:
                case 2:
                case 3:
                case 4:
                case 5:
                    tutorial.setColor = m_Logic.bornColor;
                    PlatData.InitPlatData(7, 2, plat);
                    tutorial.randomColor = false;
                    break;
                default:
                    // Depths 6 and beyond keep setColor at its white default.
                    PlatData.InitPlatData(7, 2, plat);
                    tutorial.randomColor = false;
                    break;
            }
        }
        else if (level == 1)
        {
            switch (deep)
            {
                case 0:
                    tutorial.setColor = m_Logic.bornColor;
                    // Passing 0 instead of level gives level 1 the same starting platform as level
                    // 0.
                    Difficult.GetPlat(plat, deep, 0);
                    tutorial.randomColor = false;
                    break;
                case 2:
                    tutorial.setColor = m_Logic.bornColor;
                    PlatData.InitPlatData(7, 2, plat);
                    tutorial.randomColor = false;
                    break;
                case 1:
                case 4:
                    tutorial.setColor = Color.cyan;
                    PlatData.InitPlatData(7, 2, plat);
                    tutorial.randomColor = false;
                    break;
                default:
                    // Depth 3 and every depth from 5 upward use data (6, -1) and keep the white
                    // default colour.
                    PlatData.InitPlatData(6, -1, plat);
                    tutorial.randomColor = false;
                    break;
            }
        }
        return tutorial;
    }

    public static void SpawnPlat(int level, int deep, bool rebuild = false)
    {
        if (m_Logic == null)
        {
            m_Logic = GameManager.mainLogic;
        }

        Plat plat = null;

        int i = 0;
        int count = m_Logic.plats.Length - 1;
        // A platform is created only for an empty slot inside the array, or for a depth past the
        // array's end in unlimited mode; otherwise plat stays null.
        if ((deep <= count && m_Logic.plats[deep] == null) || (deep > count && PlatChange.GetInstance().isUnlimited))
        {
            plat = m_Logic.CreatePlat(level, deep);
        }

        if (PlatChange.GetInstance().isUnlimited == false)
        {
            // The slot is written unconditionally, so callers check first that it is empty, as
            // CheckShowPlat does.
            m_Logic.plats[deep] = plat;
        }
        else
        {
            int currentDeep = PlatChange.GetInstance().deep;
            if (deep < currentDeep)
            {
                m_Logic.plats[deep] = plat;
            }
            else
            {
                // Window shift, for example with length 5 (count 4): old entries 1..4 move to
                // 0..3, the new platform goes to index 4, and the old index 0 leaves the array.
                // The length stays count + 1.
                Plat[] tempPlats = m_Logic.plats;
                m_Logic.plats = new Plat[count + 1];
                for (i = 0; i < count; i++)
                {
                    m_Logic.plats[i] = tempPlats[i + 1];
                }
                m_Logic.plats[count] = plat;
            }
        }
    }

    public static void CheckShowPlat(int currentArrival, int preparePlatNum, int platNum, int level)
    {
        if (m_Logic == null)
        {
            m_Logic = GameManager.mainLogic;
        }

        // Example: arrival 3 with preparePlatNum 5 targets depth 8.
        int deep = currentArrival + preparePlatNum;
        if (PlatChange.GetInstance().isUnlimited == false)
        {
            // In limited mode, depths past platNum and slots already built are skipped. Unlimited
            // mode always spawns and relies on SpawnPlat's window shift.
            if (deep >= platNum)
            {
                return;
            }
            if (m_Logic.plats[deep] != null)
            {
                return;
            }
        }

        SpawnPlat(level, deep);
    }

    public static void ClearPlat()
    {
        if (m_Logic == null)
        {
            m_Logic = GameManager.mainLogic;
        }
        if (m_Logic.plats != null)
        {
            for (int i = 0; i < m_Logic.plats.Length; i++)
            {
                if (m_Logic.plats[i] != null)
                {
                    m_Logic.plats[i].Remove();
                }
            }
            // After this, CreateStartPlat must run again before SpawnPlat or CheckShowPlat, since
            // both index the array.
            m_Logic.plats = null;
        }
    }

    public static void CreateStartPlat(int platNum, int currentLevel, int preparePlatNum)
    {
        if (m_Logic == null)
        {
            m_Logic = GameManager.mainLogic;
        }
        m_Logic.plats = new Plat[platNum];
        bool isUnlimited = PlatChange.GetInstance().isUnlimited;
        // Unlimited mode always starts from level 0 layouts. Only the first preparePlatNum slots
        // are filled here; CheckShowPlat fills the rest later.
        int tempLevel = isUnlimited ? 0 : currentLevel;
        for (int i = 0; i < preparePlatNum; i++)
        {
            SpawnPlat(tempLevel, i);
        }
    }
}
