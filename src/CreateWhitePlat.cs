/*
 * Decides where white jump-platforms appear and scripts the platforms of the white-platform
 * tutorial. Both public methods bail out, returning null or false, when
 * GameManager.value.activeJumpPlat is off. ShowTutorialWhitePlat gives each tutorial depth a
 * colour and layout, and at depth 8 it lines the platform with super-speed items. ShowWhitePlat
 * decides per depth whether a white platform appears. Levels 1 to 10 use a fixed spacing. Other
 * levels use a random roll, gated by the distance from MainLogic.lastSpawnWhiteDeep, which this
 * class updates.
 */
using DG.Tweening;
using UnityEngine;

public class CreateWhitePlat
{
    private static MainLogic m_Logic;

    public class TutorialWhitePlat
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
    /// Returns null rather than a default object when jump platforms are inactive, so callers must
    /// handle null.
    /// </summary>
    public static TutorialWhitePlat ShowTutorialWhitePlat(int deep, Plat plat, float startPlatY, float platDistance, Transform layer)
    {
        if (m_Logic == null)
        {
            m_Logic = GameManager.mainLogic;
        }
        if (!GameManager.value.activeJumpPlat)
        {
            return null;
        }

        TutorialWhitePlat white = new TutorialWhitePlat();
        switch (deep)
        {
            // common
            case 0:
            case 1:
            case 2:
            case 7:
            case 15:
                white.setColor = m_Logic.bornColor;
                Difficult.GetPlat(plat, 0, 0);
                white.randomColor = false;
                break;
            case 3:
            case 6:
                white.setColor = Color.grey;
                Difficult.GetPlat(plat, 0, 0);
                white.randomColor = false;
                break;
            case 4:
            case 5:
                // Depths 4 and 5 take the last level colour that differs from bornColor. If every
                // level colour equals bornColor, setColor stays white.
                for (int i = m_Logic.levelColors.Length - 1; i >= 0; i--)
                {
                    if (m_Logic.levelColors[i] != m_Logic.bornColor)
                    {
                        white.setColor = m_Logic.levelColors[i];
                        break;
                    }
                }
                Difficult.GetPlat(plat, 0, 0);
                white.randomColor = false;
                break;
            // super speed plat
            case 8:
                // Places the items one platDistance below each depth: at deep 8, y = startPlatY -
                // 9 * platDistance.
                Vector3 pos = new Vector3(0, startPlatY - (deep + 1) * platDistance, 0);
                int offsetZ = 0;
                GameObject superSpeed;
                // Twelve items are offset 30 apart on z, from 0 to 330. Each is added to
                // plat.items so that Plat.ActiveDrop hides it when the platform falls.
                for (int j = 0; j < 12; j++)
                {
                    superSpeed = BraraNex.PoolManager.Pool.Spawn("SuperSpeed");
                    superSpeed.transform.SetParent(layer);
                    Model_SuperSpeedItem superSpeedItem = superSpeed.GetComponent<Model_SuperSpeedItem>();
                    superSpeedItem.Show(pos, false, offsetZ);
                    offsetZ += 30;
                    superSpeedItem.plat = plat;
                    plat.items.Add(superSpeedItem);
                }

                white.setColor = m_Logic.bornColor;
                Difficult.GetPlat(plat, 0, 0);
                white.randomColor = false;
                break;
            // tutorial
            case 14:
            case 16:
                if (GameManager.value.activeJumpPlat)
                {
                    // Depths 14 and 16 are the tutorial platforms that show the white board, with
                    // layout data (1, 2).
                    white.showWhitePlat = true;
                    PlatData.InitPlatData(1, 2, plat);
                    white.randomColor = false;
                }
                else
                {
                    PlatData.InitPlatData(1, 2, plat);
                    white.randomColor = true;
                }
                break;
            default:
                // Any other depth gets the start layout and a random colour.
                Difficult.GetPlat(plat, 0, 0);
                white.randomColor = true;
                break;
        }

        return white;
    }

    public static bool ShowWhitePlat(int level, int deep)
    {
        if (m_Logic == null)
        {
            m_Logic = GameManager.mainLogic;
        }
        if (!GameManager.value.activeJumpPlat)
        {
            return false;
        }

        bool result = false;
        // Levels 1 to 10 place white platforms by spacing alone; level 0 and levels of 30 or more
        // fall through to the last branch.
        if (level >= 1 && level <= 10)
        {
            int spacing = 100;
            switch (level)
            {
                case 1:
                    spacing = 2;
                    break;
                case 2:
                case 3:
                    spacing = 3;
                    break;
                case 4:
                case 5:
                case 6:
                case 7:
                    spacing = 4;
                    break;
                case 8:
                case 9:
                case 10:
                    spacing = 5;
                    break;
            }
            // Every spacing-th depth, e.g. level 4 gives depths 0, 4, 8.
            result = deep % spacing == 0;
        }
        else if (level > 10 && level < 30)
        {
            // Levels 11 to 29 need at least 5 depths since the last white platform. The range is
            // level - 8 with 30% chance, otherwise round((level - 5) * 0.75), clamped to 0..100.
            // At level 20 this gives 12 or 11, so the roll succeeds with chance 3/12 or 3/11. At
            // level 11 the first choice gives range 3, so the roll always succeeds.
            if (deep - m_Logic.lastSpawnWhiteDeep >= 5)
            {
                int range = Mathf.Clamp(Random.Range(0, 10) < 3 ?
                    level - 8 : Mathf.RoundToInt((level - 5) * 0.75f), 0, 100);

                result = Random.Range(0, range) < 3;
                if (result)
                {
                    // Recording the depth sets the minimum gap before the next white platform.
                    m_Logic.lastSpawnWhiteDeep = deep;
                }
            }
        }
        else if (deep - m_Logic.lastSpawnWhiteDeep >= 10)
        {
            // Remaining levels need a 10-depth gap and then a flat 3% chance.
            result = Random.Range(0, 100) < 3;
            if (result)
            {
                m_Logic.lastSpawnWhiteDeep = deep;
            }
        }

        return result;
    }
}
