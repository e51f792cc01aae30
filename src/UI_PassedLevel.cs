/*
 * Draws the column of level markers for the current block of five levels. It colours each marker
 * as passed, current or upcoming, and points at the current one. When the level's block differs
 * from the last one drawn, CheckLevel rebuilds every marker. That rebuild covers special or common
 * size, colour and vertical position. When the block is unchanged but the level differs,
 * CheckLevel only advances the highlight one marker. The static Instance, set in Awake, lets other
 * code trigger the check through CheckedLevel.
 */
using UnityEngine;

public class UI_PassedLevel : MonoBehaviour
{
    [SerializeField]
    private RectTransform m_Pointer;

    [SerializeField]
    private UI_LevelSign[] m_LevelImages;

    [SerializeField]
    private float m_Distance;

    [SerializeField]
    private float m_CommonSize;

    [SerializeField]
    private float m_SpecailSize;

    [SerializeField]
    private Color m_UnPassedColor;

    [SerializeField]
    private Color m_CommonColor;

    [SerializeField]
    private Color m_SpecailColor;

    /// <summary>
    /// Awake overwrites this, so the most recently awakened instance is the one that CheckedLevel
    /// uses.
    /// </summary>
    public static UI_PassedLevel Instance;
    
    private int m_LastLevelIndex = -1;

    private int m_LastLevel = -1;

    /// <summary>
    /// Starting at -1 makes the first CheckLevel rebuild the column, because no real block start is
    /// negative.
    /// </summary>
    private int m_LastStartLevel = -1;

    public static void CheckedLevel()
    {
        // Calling this with no instance in the scene does nothing.
        if (Instance == null) return;
        Instance.CheckLevel();
    }

    private void Awake()
    {
        Instance = this;
    }

    public void CheckLevel()
    {
        int level = GameManager.userData.level;
        // Integer division groups levels in fives. For example, level 12 gives group 2 and a block
        // start of 10, while levels 0 to 4 give start 0.
        int levelGroup = Mathf.FloorToInt(level / 5);
        int levelStartIndex = levelGroup > 0 ? levelGroup * 5:0;

        if (m_LastStartLevel == levelStartIndex)
        {
            if (m_LastLevel != level)
            {
                // The previously highlighted marker turns white and is marked passed. The
                // highlight then moves to the next index, one step forward, whatever the
                // difference between the old and new levels.
                this.m_LevelImages[this.m_LastLevelIndex].color = Color.white;
                this.m_LevelImages[m_LastLevelIndex].hasPassed = true;


                this.m_LastLevel = level;
                m_LastLevelIndex++;
                // A level counts as special when IsSpecial returns any non-null result.
                var special = SpecialLevels.Instance.IsSpecial(m_LastLevel) != null;
                if (special)
                {
                    this.m_LevelImages[m_LastLevelIndex].color = m_SpecailColor;
                }
                else
                {
                    this.m_LevelImages[m_LastLevelIndex].color = m_CommonColor;
                }
                m_Pointer.localPosition = new Vector3(0, m_LevelImages[m_LastLevelIndex].transform.localPosition.y, 0);
            }
        }
        else
        {
            // Marker i stands for level levelStartIndex + i. Markers are stacked upward starting
            // from a local y of -150.
            float localYPosition = -150;
            this.m_LastLevel = level;
            this.m_LastStartLevel = levelStartIndex;
            for (int i = 0, length = m_LevelImages.Length; i < length; i++)
            {
                int currentLevelIndex = levelStartIndex;

                var special = SpecialLevels.Instance.IsSpecial(currentLevelIndex) != null;
                if (special)
                {
                    m_LevelImages[i].SetSpecial(this.m_SpecailSize);
                }
                else
                {
                    m_LevelImages[i].SetCommon(this.m_CommonSize);
                }
                // Markers below the current level are passed, the current level's marker gets its
                // special or common colour, and later markers get the unpassed colour.
                if (level > currentLevelIndex)
                {
                    this.m_LevelImages[i].color = Color.white;
                    this.m_LevelImages[i].hasPassed = true;
                }
                else if(level == currentLevelIndex)
                {
                    m_LastLevelIndex = i;

                    if (special)
                    {
                        this.m_LevelImages[i].color = m_SpecailColor;
                    }
                    else
                    {
                        this.m_LevelImages[i].color = m_CommonColor;
                    }
                }
                else
                {
                    this.m_LevelImages[i].color = m_UnPassedColor;
                }

                if (i == 0)
                {
                    m_LevelImages[i].transform.localPosition = new Vector3(0, localYPosition, 0);
                    // The running y now holds the top edge of marker 0. Each later marker is
                    // centred half its own size plus m_Distance above that edge. For example, with
                    // common size 40, special size 60 and distance 10, marker 0 sits at -150. The
                    // edge becomes -130. A special marker 1 then sits at -90, and the edge moves
                    // to -60.
                    localYPosition += (special ? this.m_SpecailSize : this.m_CommonSize) * 0.5f;
                }
                else
                {
                    localYPosition += (special ? this.m_SpecailSize : this.m_CommonSize) * 0.5f + this.m_Distance;
                    m_LevelImages[i].transform.localPosition = new Vector3(0, localYPosition, 0);
                    localYPosition += (special ? this.m_SpecailSize : this.m_CommonSize) * 0.5f;
                    
                }

                // Only the marker for the current level receives the pointer.
                if(level == currentLevelIndex)
                {
                    m_Pointer.localPosition = new Vector3(0, m_LevelImages[i].transform.localPosition.y, 0);
                }


                // The level being laid out advances in step with the marker index.
                levelStartIndex++;
            }
        }

    }
}
