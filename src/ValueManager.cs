using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 负责关卡的相关数据的配置
/// </summary>
[Serializable]
public class ValueManager : MonoBehaviour
{
    [SerializeField]
    private ValueManager.PlatColor[] m_Colors;

    /// <summary>
    /// The plats.
    /// </summary>
    [SerializeField]
    private int[] m_Plats;

    /// <summary>
    /// 随机颜色
    /// </summary>
    [SerializeField]
    private Color[] m_RandomColors;

    /// <summary>
    /// The m_ active jump plat.
    /// 激活跳板的平台
    /// </summary>
    [SerializeField]
    private bool m_ActiveJumpPlat;

    /// <summary>
    /// 超级加速模式是否可以旋转平台
    /// </summary>
    [SerializeField]
    private bool m_SuperSpeedCanRotate;

    /// <summary>
    /// 相遇相同颜色时变化的颜色：默认黄色
    /// </summary>
    [SerializeField]
    private Color m_TriggerColor;

    /// <summary>
    /// 材质球，用于改变变色
    /// </summary>
    [SerializeField]
    private Material m_MatChangeColor;
    /// <summary>
    /// 材质球
    /// </summary>
    [SerializeField]
    private Material m_MatColor;
    /// <summary>
    /// 材质球
    /// </summary>
    [SerializeField]
    private Material m_MatBadTrigger;
    /// <summary>
    /// 材质球
    /// </summary>
    [SerializeField]
    private Material m_MatCommon;
    /// <summary>
    /// The m_ ball fall max speed.
    /// </summary>
    [SerializeField]
    private float m_BallFallMaxSpeed = 20.0f;

    public float ballFallMaxSpeed
    {
        get
        {
            return this.m_BallFallMaxSpeed;
        }
    }

    /// <summary>
    /// The m_ time scale.
    /// 游戏速度
    /// </summary>
    [SerializeField]
    private float m_TimeScale = 1.5f;

    /// <summary>
    /// The m_ rotate speed.
    /// 游戏旋转速度
    /// </summary>
    [SerializeField]
    private float m_RotateSpeed = 1.65f;

    public Material matColor
    {
        get
        {
            return this.m_MatColor;
        }
    }
    public Material matChangeColor
    {
        get
        {
            return this.m_MatChangeColor;
        }
    }
    public ValueManager.PlatColor GetLevelColors(int level)
    {
        if (level == 0)
        {
            return this.m_Colors[0];
        }
        // Wraps the level round the colour table: with 5 entries, level 12 gives round 2 and index
        // 12 minus 10, which is 2.
        int round = Mathf.FloorToInt(level * 1f / this.m_Colors.Length);
        int index = level - this.m_Colors.Length * round;
        return this.m_Colors[index];
    }

    public int[] plats
    {
        get
        {
            return this.m_Plats;
        }
    }

    public Color triggerColor
    {
        get
        {
            return this.m_TriggerColor;
        }
    }

    /// <summary>
    /// Returns 0 when no colour matches, the same as a match at index 0.
    /// </summary>
    public int ColorIndex(Color color)
    {
        int i = 0; int count = this.m_RandomColors.Length;
        while (i < count)
        {
            if (this.m_RandomColors[i] == color)
            {
                return i;
            }
            i++;
        }
        return 0;
    }

    /// <summary>
    /// Picks nums different colours at random. nums must not be above m_RandomColors.Length, or the
    /// loop never ends.
    /// </summary>
    public Color[] GetColorsWithNum(int nums)
    {
        Color[] colors = new Color[nums];
        Dictionary<int, bool> picked = new Dictionary<int, bool>();
        int j = 0;
        while (j < nums)
        {
            int index = UnityEngine.Random.Range(0, this.m_RandomColors.Length);
            if (!picked.ContainsKey(index))
            {
                picked.Add(index, true);
                colors[j] = this.m_RandomColors[index];
                j++;
            }
        }
        return colors;
    }

    public Color[] CurrentLevelColors(int level)
    {
        if (level == 0)
        {
            // The first two levels always use the same two colours, at indices 2 and 0, so
            // m_RandomColors needs at least three entries.
            return new Color[]
            {
                this.m_RandomColors[2],
                this.m_RandomColors[0]
            };
        }
        if (level == 1)
        {
            return new Color[]
            {
                this.m_RandomColors[2],
                this.m_RandomColors[0]
            };
        }

        // The colour count goes 2, 3, 2, 3, 4, 5 across the level bands, so levels 11 to 14 are
        // easier again than levels 6 to 10.
        int nums = 0;
        if (level <= 5)
        {
            nums = 2;
        }
        else if (level <= 10)
        {
            nums = 3;
        }
        else if (level <= 14)
        {
            nums = 2;
        }
        else if (level <= 29)
        {
            nums = 3;
        }
        else if (level <= 54)
        {
            nums = 4;
        }
        else
        {
            nums = 5;
        }
        nums = Mathf.Clamp(nums, 2, 5);

        return GetColorsWithNum(nums);
    }

    public bool superSpeedCanRotate
    {
        get
        {
            return m_SuperSpeedCanRotate;
        }
    }

    public float timeScale
    {
        get
        {
            // Speed is 1.5 up to level 20, then rises by 0.025 a level, capped between 1.5 and
            // 2.5. Above level 70 it counts again from 70 and is capped between 2.5 and 3.5. With
            // the default of 1.5, level 40 gives 2.0 and level 71 gives 2.5.
            if (GameManager.userData.level <= 20)
            {
                return 1.5f;
            }
            float tS = m_TimeScale + (GameManager.userData.level - 20) * 0.025f;
            tS = Mathf.Clamp(tS, 1.5f, 2.5f);

            if (GameManager.userData.level > 70)
            {
                tS = m_TimeScale + (GameManager.userData.level - 70) * 0.025f;
                tS = Mathf.Clamp(tS, 2.5f, 3.5f);
            }
            return tS;
        }
    }

    /// <summary>
    /// Gets the rotate speed.
    /// </summary>
    /// <value>The rotate speed.</value>
    public float rotateSpeed
    {
        get { return m_RotateSpeed; }
    }

    public bool activeJumpPlat
    {
        get
        {
            return this.m_ActiveJumpPlat;
        }
    }

    /// <summary>
    /// 根据下砸材料显示不同材料
    /// </summary>
    /// <returns></returns>
    public Material[] DroppingMats(int droppingIndex)
    {
        // Indices past the end wrap round, so any dropping value picks a set; a negative index is
        // not handled.
        if (droppingIndex >= droppingMat.Length)
        {
            droppingIndex %= droppingMat.Length;
        }
        return droppingMat[droppingIndex].parts;
    }

    public DroppingPart[] droppingMat;

    [Serializable]
    public class DroppingPart
    {
        public Material[] parts;
    }

    [Serializable]
    public class PlatColor
    {
        /// <summary>
        /// The index.
        /// 颜色索引
        /// </summary>
        public int index;

        /// <summary>
        /// The plat.
        /// 平台颜色
        /// </summary> 
        public Color plat;

        /// <summary>
        /// The ball.
        /// 球体颜色
        /// </summary>
        public Color ball;

        /// <summary>
        /// The trigger.
        /// </summary>
        public Color trigger;

        /// <summary>
        /// The cylinder.
        /// 中间圆锥体颜色
        /// </summary>
        public Color cylinder;

        /// <summary>
        /// The background.
        /// 背景颜色
        /// </summary>
        public Color background;

        /// <summary>
        /// The background to.
        /// 背景目标颜色
        /// </summary>
        public Color backgroundTo;
    }
}
