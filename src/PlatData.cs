using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using MEC;

/// <summary>
/// Holds the stage layouts, keyed as "Plat_&lt;level&gt;_&lt;index&gt;". Each layout is an array of
/// 38 slot settings, and the slot position in that array is the slot number passed to Plat.GetPart.
/// </summary>
public class PlatData
{
    /// <summary>
    /// Settings for one slot of a layout. The same instance is cached in m_Dict and reused every
    /// time that layout is built, so Create must only read from it.
    /// </summary>
    public class PlatPartDetail
    {
        public bool isShow;
        public Vector2 rotation;
        public float coreRotation;
        public float coreScale;
        /// <summary>
        /// True for a slot that turns on its own or leads a linked group. A follower in a group
        /// (set through RelatedShow with no list) keeps this false.
        /// </summary>
        public bool isMain; // 是不是联动中的主块
        /// <summary>
        /// Slot numbers of the followers that a main slot drives. These are indices into the same
        /// 38-slot array, so each one must be below 38. This is null for followers and for slots
        /// set with Show.
        /// </summary>
        public int[] relates; // 平台块的联动块编号

        /// <summary>
        /// A new slot starts hidden. CreatePlat leaves every slot in this state unless the layout
        /// method calls Show or RelatedShow on it.
        /// </summary>
        public PlatPartDetail()
        {
            isShow = false;
            rotation = Vector2.zero;
            coreRotation = 0f;
            coreScale = 1f;
        }

        /// <summary>
        /// Marks a slot as part of a linked group. Pass the follower list on the leader; followers
        /// are called without it. The leader/follower role comes only from whether relates is null,
        /// so an empty array still makes a leader with no followers. Both min and max rotation are
        /// reset to 0, and core scale is reset to 1.
        /// </summary>
        public void RelatedShow(float coreRotation = 0, int[] relates = null)
        {
            isShow = true;
            rotation = new Vector2(0f, 0f);
            coreScale = 1f;
            this.coreRotation = coreRotation;
            // Only the slot that carries the follower list leads the group.
            isMain = relates != null; // 是主块则有改写联动块编号
            this.relates = relates;
        }

        /// <summary>
        /// Shows a slot that is not linked to others. It always becomes its own main with no
        /// followers. minRotateValue and maxRotateValue are stored in rotation.x and rotation.y.
        /// </summary>
        public void Show(
            float coreRotation = 0, 
            float coreScale = 1f, 
            float minRotateValue = 0,
            float maxRotateValue = 0)
        {
            isMain = true;
            isShow = true;
            // Clears any follower list left over from an earlier RelatedShow on this slot.
            this.relates = null; 
            this.rotation = new Vector2(minRotateValue, maxRotateValue);
            this.coreRotation = coreRotation;
            this.coreScale = coreScale;
        }

        /// <summary>
        /// Copies this slot's settings onto a scene part and initialises it. Hidden slots only
        /// deactivate the part and return before Init, so their stored values never reach the part.
        /// </summary>
        public void Create(PlatPart part, int index)
        {
            // The active state is set first, so that the early return below still leaves a hidden
            // slot turned off.
            part.gameObject.SetActive(this.isShow);

            if (!this.isShow)
            {
                return;
            }

            // rotation holds the (min, max) pair from Show, not an angle.
            part.rotation = this.rotation + Vector2.zero;
            // The stored float is a yaw: it becomes the Y component, and X and Z stay at 0.
            part.coreRotation = new Vector3(0f, this.coreRotation, 0f);
            // The scale is uniform on all three axes. For example, coreScale 1 gives Vector3(1, 1,
            // 1).
            part.coreScale = Vector3.one * this.coreScale;
            part.index = index;

            part.isMain = this.isMain;
            // The part receives the same array reference that is held in the cache. Every plat
            // built from this layout shares it, so changing it on the part changes the cached
            // layout too.
            part.relateIDs = this.relates;
            // Clears the part's resolved links so that Init starts from the IDs just set, not from
            // a previous layout.
            part.relates = null;

            part.Init();
        }
    }

    #region 实例代码
    /// <summary>
    /// Runs once, through GetInstance. It only starts the preload; layouts requested before the
    /// coroutine reaches them are built on demand by CreatePlat.
    /// </summary>
    public PlatData()
    {
        // 读取关卡数据
        m_Dict = new Dictionary<string, PlatPartDetail[]>();

        // MEC runs this coroutine over later frames, so the constructor returns before any layout
        // exists.
        Timing.RunCoroutine(LoadPlat());
    }

    /// <summary>
    /// Creates the instance on first use. That first call is also what starts the frame-by-frame
    /// preload.
    /// </summary>
    public static PlatData GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new PlatData();
        }

        return m_instance;
    }

    /// <summary>
    /// Builds one layout per frame for every level, following the counts in
    /// GameManager.value.plats. Moving on to the next level also costs one frame. For example,
    /// counts {3, 7} take 3 + 1 + 7 + 1 = 12 frames. A level with a count of 0 is skipped, at the
    /// cost of one frame.
    /// </summary>
    private IEnumerator<float> LoadPlat()
    {
        var _level = 0;
        var _index = 0;

        var _plats = GameManager.value.plats;

        while (_level < _plats.Length)
        {
            // Waiting before each step spreads the work across frames, so that no single frame
            // builds every layout.
            yield return Timing.WaitForOneFrame;

            // _index has reached this level's count, so move to index 0 of the next level without
            // building anything this frame.
            if (_index >= _plats[_level])
            {
                _level++;
                _index = 0;
            }
            else
            {
                var _key = "Plat_" + _level + "_" + _index;

                // Skips keys that are already cached, for example a layout already fetched on
                // demand by GetPlat.
                CreatePlat(_key);

                _index++;
            }
        }
    }
    
    /// <summary>
    /// Builds the layout for key and caches it. Nothing is added if the key is already cached or if
    /// no case matches the key. In that case the indexer used by the getters afterwards throws
    /// KeyNotFoundException.
    /// </summary>
    private void CreatePlat(string key)
    {
        if (m_Dict == null)
        {
            // Guards against calls that arrive before the field is set.
            m_Dict = new Dictionary<string, PlatPartDetail[]>();
        }

        if (m_Dict.ContainsKey(key))
        {
            return;
        }

        // Every layout has 38 slots. All the layout methods below use slot numbers lower than
        // this, the highest being 29. Plat.GetPart is called with any index up to this size that
        // is shown.
        // A fresh array is made per key, so each cached layout owns its own slot objects.
        var _parts = new PlatPartDetail[Plat.PartsNums];

        for (int _i = 0; _i < _parts.Length; _i++)
        {
            _parts[_i] = new PlatPartDetail();
        }

        // The case labels must match the keys that LoadPlat and the getters build, character for
        // character. A level count in GameManager.value.plats that is larger than the cases listed
        // here leads to uncached keys.
        switch (key)
        {
            case "Plat_0_0":
                {
                    m_Dict.Add(key, Plat_0_0(_parts));
                    break;
                }
            case "Plat_0_1":
                {
                    m_Dict.Add(key, Plat_0_1(_parts));
                    break;
                }
            case "Plat_0_2":
                {
                    m_Dict.Add(key, Plat_0_2(_parts));
                    break;
                }
            case "Plat_1_0":
                {
                    m_Dict.Add(key, Plat_1_0(_parts));
                    break;
                }
            case "Plat_1_1":
                {
                    m_Dict.Add(key, Plat_1_1(_parts));
                    break;
                }
            case "Plat_1_2":
                {
                    m_Dict.Add(key, Plat_1_2(_parts));
                    break;
                }
            case "Plat_1_3":
                {
                    m_Dict.Add(key, Plat_1_3(_parts));
                    break;
                }
            case "Plat_1_4":
                {
                    m_Dict.Add(key, Plat_1_4(_parts));
                    break;
                }
            case "Plat_1_5":
                {
                    m_Dict.Add(key, Plat_1_5(_parts));
                    break;
                }
            case "Plat_1_6":
                {
                    m_Dict.Add(key, Plat_1_6(_parts));
                    break;
                }
            case "Plat_2_0":
                {
                    m_Dict.Add(key, Plat_2_0(_parts));
                    break;
                }
            case "Plat_2_1":
                {
                    m_Dict.Add(key, Plat_2_1(_parts));
                    break;
                }
            case "Plat_2_2":
                {
                    m_Dict.Add(key, Plat_2_2(_parts));
                    break;
                }
            case "Plat_2_3":
                {
                    m_Dict.Add(key, Plat_2_3(_parts));
                    break;
                }
            case "Plat_2_4":
                {
                    m_Dict.Add(key, Plat_2_4(_parts));
                    break;
                }
            case "Plat_2_5":
                {
                    m_Dict.Add(key, Plat_2_5(_parts));
                    break;
                }
            case "Plat_2_6":
                {
                    m_Dict.Add(key, Plat_2_6(_parts));
                    break;
                }
            case "Plat_3_0":
                {
                    m_Dict.Add(key, Plat_3_0(_parts));
                    break;
                }
            case "Plat_3_1":
                {
                    m_Dict.Add(key, Plat_3_1(_parts));
                    break;
                }
            case "Plat_3_2":
                {
                    m_Dict.Add(key, Plat_3_2(_parts));
                    break;
                }
            case "Plat_3_3":
                {
                    m_Dict.Add(key, Plat_3_3(_parts));
                    break;
                }
            case "Plat_3_4":
                {
                    m_Dict.Add(key, Plat_3_4(_parts));
                    break;
                }
            case "Plat_3_5":
                {
                    m_Dict.Add(key, Plat_3_5(_parts));
                    break;
                }
            case "Plat_3_6":
                {
                    m_Dict.Add(key, Plat_3_6(_parts));
                    break;
                }
            case "Plat_4_0":
                {
                    m_Dict.Add(key, Plat_4_0(_parts));
                    break;
                }
            case "Plat_4_1":
                {
                    m_Dict.Add(key, Plat_4_1(_parts));
                    break;
                }
            case "Plat_4_2":
                {
                    m_Dict.Add(key, Plat_4_2(_parts));
                    break;
                }
            case "Plat_4_3":
                {
                    m_Dict.Add(key, Plat_4_3(_parts));
                    break;
                }
            case "Plat_4_4":
                {
                    m_Dict.Add(key, Plat_4_4(_parts));
                    break;
                }
            case "Plat_5_0":
                {
                    m_Dict.Add(key, Plat_5_0(_parts));
                    break;
                }
            case "Plat_6_0":
                {
                    m_Dict.Add(key, Plat_6_0(_parts));
                    break;
                }
            case "Plat_6_1":
                {
                    m_Dict.Add(key, Plat_6_1(_parts));
                    break;
                }
            case "Plat_6_2":
                {
                    m_Dict.Add(key, Plat_6_2(_parts));
                    break;
                }
            case "Plat_6_3":
                {
                    m_Dict.Add(key, Plat_6_3(_parts));
                    break;
                }
            case "Plat_7_0":
                {
                    m_Dict.Add(key, Plat_7_0(_parts));
                    break;
                }
            case "Plat_7_1":
                {
                    m_Dict.Add(key, Plat_7_1(_parts));
                    break;
                }
            case "Plat_7_2":
                {
                    m_Dict.Add(key, Plat_7_2(_parts));
                    break;
                }
            case "Plat_8_0":
                {
                    m_Dict.Add(key, Plat_8_0(_parts));
                    break;
                }
            case "Plat_8_1":
                {
                    m_Dict.Add(key, Plat_8_1(_parts));
                    break;
                }
            case "Plat_9_0":
                {
                    m_Dict.Add(key, Plat_9_0(_parts));
                    break;
                }
            case "Plat_9_1":
                {
                    m_Dict.Add(key, Plat_9_1(_parts));
                    break;
                }
            case "Plat_9_2":
                {
                    m_Dict.Add(key, Plat_9_2(_parts));
                    break;
                }
            case "Plat_9_3":
                {
                    m_Dict.Add(key, Plat_9_3(_parts));
                    break;
                }
            case "Plat_9_4":
                {
                    m_Dict.Add(key, Plat_9_4(_parts));
                    break;
                }
            case "Plat_9_5":
                {
                    m_Dict.Add(key, Plat_9_5(_parts));
                    break;
                }
            case "Plat_9_6":
                {
                    m_Dict.Add(key, Plat_9_6(_parts));
                    break;
                }
            case "Plat_10_0":
                {
                    m_Dict.Add(key, Plat_10_0(_parts));
                    break;
                }
            case "Plat_10_1":
                {
                    m_Dict.Add(key, Plat_10_1(_parts));
                    break;
                }
            case "Plat_10_2":
                {
                    m_Dict.Add(key, Plat_10_2(_parts));
                    break;
                }
            case "Plat_10_3":
                {
                    m_Dict.Add(key, Plat_10_3(_parts));
                    break;
                }
            case "Plat_10_4":
                {
                    m_Dict.Add(key, Plat_10_4(_parts));
                    break;
                }
            case "Plat_10_5":
                {
                    m_Dict.Add(key, Plat_10_5(_parts));
                    break;
                }
            case "Plat_11_0":
                {
                    m_Dict.Add(key, Plat_11_0(_parts));
                    break;
                }
            case "Plat_11_1":
                {
                    m_Dict.Add(key, Plat_11_1(_parts));
                    break;
                }
            case "Plat_11_2":
                {
                    m_Dict.Add(key, Plat_11_2(_parts));
                    break;
                }
            case "Plat_11_3":
                {
                    m_Dict.Add(key, Plat_11_3(_parts));
                    break;
                }
            case "Plat_11_4":
                {
                    m_Dict.Add(key, Plat_11_4(_parts));
                    break;
                }
            case "Plat_11_5":
                {
                    m_Dict.Add(key, Plat_11_5(_parts));
                    break;
                }
            case "Plat_11_6":
                {
                    m_Dict.Add(key, Plat_11_6(_parts));
                    break;
                }
            case "Plat_12_0":
                {
                    m_Dict.Add(key, Plat_12_0(_parts));
                    break;
                }
            case "Plat_12_1":
                {
                    m_Dict.Add(key, Plat_12_1(_parts));
                    break;
                }
            case "Plat_12_2":
                {
                    m_Dict.Add(key, Plat_12_2(_parts));
                    break;
                }
            case "Plat_12_3":
                {
                    m_Dict.Add(key, Plat_12_3(_parts));
                    break;
                }
            case "Plat_12_4":
                {
                    m_Dict.Add(key, Plat_12_4(_parts));
                    break;
                }
            case "Plat_13_0":
                {
                    m_Dict.Add(key, Plat_13_0(_parts));
                    break;
                }
            case "Plat_13_1":
                {
                    m_Dict.Add(key, Plat_13_1(_parts));
                    break;
                }
            case "Plat_13_2":
                {
                    m_Dict.Add(key, Plat_13_2(_parts));
                    break;
                }
            case "Plat_13_3":
                {
                    m_Dict.Add(key, Plat_13_3(_parts));
                    break;
                }
            case "Plat_13_4":
                {
                    m_Dict.Add(key, Plat_13_4(_parts));
                    break;
                }
            case "Plat_13_5":
                {
                    m_Dict.Add(key, Plat_13_5(_parts));
                    break;
                }
            case "Plat_14_0":
                {
                    m_Dict.Add(key, Plat_14_0(_parts));
                    break;
                }
            case "Plat_14_1":
                {
                    m_Dict.Add(key, Plat_14_1(_parts));
                    break;
                }
            case "Plat_15_0":
                {
                    m_Dict.Add(key, Plat_15_0(_parts));
                    break;
                }
            case "Plat_15_1":
                {
                    m_Dict.Add(key, Plat_15_1(_parts));
                    break;
                }
            case "Plat_15_2":
                {
                    m_Dict.Add(key, Plat_15_2(_parts));
                    break;
                }
            case "Plat_15_3":
                {
                    m_Dict.Add(key, Plat_15_3(_parts));
                    break;
                }
            case "Plat_15_4":
                {
                    m_Dict.Add(key, Plat_15_4(_parts));
                    break;
                }
            case "Plat_16_0":
                {
                    m_Dict.Add(key, Plat_16_0(_parts));
                    break;
                }
            case "Plat_16_1":
                {
                    m_Dict.Add(key, Plat_16_1(_parts));
                    break;
                }
            case "Plat_16_2":
                {
                    m_Dict.Add(key, Plat_16_2(_parts));
                    break;
                }
            case "Plat_16_3":
                {
                    m_Dict.Add(key, Plat_16_3(_parts));
                    break;
                }
            case "Plat_17_0":
                {
                    m_Dict.Add(key, Plat_17_0(_parts));
                    break;
                }
            case "Plat_17_1":
                {
                    m_Dict.Add(key, Plat_17_1(_parts));
                    break;
                }
            case "Plat_17_2":
                {
                    m_Dict.Add(key, Plat_17_2(_parts));
                    break;
                }
            case "Plat_17_3":
                {
                    m_Dict.Add(key, Plat_17_3(_parts));
                    break;
                }
            case "Plat_18_0":
                {
                    m_Dict.Add(key, Plat_18_0(_parts));
                    break;
                }
            case "Plat_19_0":
                {
                    m_Dict.Add(key, Plat_19_0(_parts));
                    break;
                }
        }
    }
     
    // 随机获取平台信息
    public PlatPartDetail[] GetRandomPlat(int level)
    {
        // Random.Range with int arguments excludes the upper bound, so a count of 3 gives an index
        // of 0, 1 or 2. A count of 0 makes Range return 0, which asks for index 0 of that level.
        var _platLength = GameManager.value.plats[level];

        // The key format must match CreatePlat's cases: "Plat_" + level + "_" + index.
        string _key = "Plat_" + level + "_" + Random.Range(0, _platLength);

        if (!m_Dict.ContainsKey(_key))
        {
            CreatePlat(_key);
        }

        // Returns the cached array itself. Callers that change it change the layout for every
        // later use.
        return m_Dict[_key];
    }

    // 通过id获取平台信息
    public PlatPartDetail[] GetPlat(int level, int index)
    {
        // Builds the same key format as LoadPlat, so a preloaded layout is found without
        // rebuilding it.
        string _key = "Plat_" + level + "_" + index;

        if (!m_Dict.ContainsKey(_key))
        {
            CreatePlat(_key);
        }

        return m_Dict[_key];
    }

    // 初始化创建
    public static Plat InitPlatData(int level, int index, Plat plat)
    {
        var _key = string.Empty;
        PlatPartDetail[] _partDetails = null;

        // 生成随机平台 index = -1
        // 指定平台生成 index = n
        if (index < 0)
        {
            // 随机平台
            var _platLength = GameManager.value.plats[level];
            _key = "Plat_" + level + "_" + Random.Range(0, _platLength);

            // Builds on demand if the preload coroutine has not reached this key yet.
            if (!GetInstance().m_Dict.ContainsKey(_key))
            {
                GetInstance().CreatePlat(_key);
            }

            _partDetails = GetInstance().m_Dict[_key];
        }
        else
        {
            // 指定平台
            _key = "Plat_" + level + "_" + index;
    
            if (!GetInstance().m_Dict.ContainsKey(_key))
            {
                GetInstance().CreatePlat(_key);
            }

            _partDetails = GetInstance().m_Dict[_key];
        }

        // The cache never stores null, so this check only matters if a layout method were to
        // return null.
        if (_partDetails != null)
        {
            // Only shown slots are passed to Create. Parts of plat for hidden slots are left in
            // whatever state plat already has them.
            for (int _i = 0; _i < _partDetails.Length; _i++)
            {
                if (_partDetails[_i].isShow)
                {
                    _partDetails[_i].Create(plat.GetPart(_i), _i);
                }
            }

            // The object name records which layout was used, for example "Plat_3_2".
            plat.name = _key;
        }

        // Runs whether or not any slot was applied, after all parts have been set up.
        plat.RebuildParts();

        return plat;

    }
    #endregion

    /// <summary>
    /// Set by GetInstance on first call and never cleared.
    /// </summary>
    private static PlatData m_instance;

    /// <summary>
    /// Layout cache. Entries are only added, never removed or replaced.
    /// </summary>
    private Dictionary<string, PlatPartDetail[]> m_Dict;


    #region 关卡数据
    
    /// <summary>
    /// Layout methods fill the given 38-slot array in place and return it. Every slot they do not
    /// touch stays hidden. A linked leader lists its followers by slot number, and each follower
    /// must also be shown with RelatedShow, or it stays hidden. In the notes above each call, the
    /// column after the part name is the core rotation passed first.
    /// </summary>
    PlatPartDetail[] Plat_0_0(PlatPartDetail[] parts)
    {


        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 2 circle - 30 1f 0f 0f - 珠核半径分量 圆环转动初始y - - -
        parts[2].Show(30, 1f, 0f, 0f);
        // 3 sapphire - 0 1f 0f 0f - - - - - -
        parts[3].Show(0, 1f, 0f, 0f);
        // 6 circle - -90 1f 0f 0f - - - - - -
        parts[6].Show(-90, 1f, 0f, 0f);
        // 7 sapphire - 0 1f 0f 0f - - - - - -
        parts[7].Show(0, 1f, 0f, 0f);
        // 8 circle - 180 1f 0f 0f - - - - - -
        parts[8].Show(180, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_0_1(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 2 circle - 90 1f 0f 0f - 珠核半径分量 圆环转动初始y - - -
        parts[2].Show(90, 1f, 0f, 0f);
        // 3 sapphire - 0 1f 0f 0f - - - - - -
        parts[3].Show(0, 1f, 0f, 0f);
        // 6 circle - -240 1f 0f 0f - - - - - -
        parts[6].Show(-240, 1f, 0f, 0f);
        // 7 sapphire - 0 1f 0f 0f - - - - - -
        parts[7].Show(0, 1f, 0f, 0f);
        // 8 circle - 240 1f 0f 0f - - - - - -
        parts[8].Show(240, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_0_2(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 2 circle - 30 1f 0f 0f - 珠核半径分量 圆环转动初始y - - -
        parts[2].Show(30, 1f, 0f, 0f);
        // 3 sapphire - -120 1f 0f 0f - - - - - -
        parts[3].Show(-120, 1f, 0f, 0f);
        // 6 circle - -90 1f 0f 0f - - - - - -
        parts[6].Show(-90, 1f, 0f, 0f);
        // 7 sapphire - 30 1f 0f 0f - - - - - -
        parts[7].Show(30, 1f, 0f, 0f);
        // 8 circle - 180 1f 0f 0f - - - - - -
        parts[8].Show(180, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_1_0(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 0 1f 0f 0f - - - - - -
        parts[0].Show(0, 1f, 0f, 0f);
        // 1 circle - -150 1f 0f 0f - - - - - -
        parts[1].Show(-150, 1f, 0f, 0f);
        // 4 circle - -180 1f 0f 0f - - - - - -
        parts[4].Show(-180, 1f, 0f, 0f);
        // 5 sapphire - -120 1f 0f 0f - - - - - -
        parts[5].Show(-120, 1f, 0f, 0f);
        // 6 circle - -240 1f 0f 0f - - - - - -
        parts[6].Show(-240, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_1_1(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 0 1f 0f 0f - - - - - -
        parts[0].Show(0, 1f, 0f, 0f);
        // 1 circle - -210 1f 0f 0f - - - - - -
        parts[1].Show(-210, 1f, 0f, 0f);
        // 4 circle - -180 1f 0f 0f - - - - - -
        parts[4].Show(-180, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - -240 1f 0f 0f - - - - - -
        parts[6].Show(-240, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_1_2(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 60 1f 0f 0f - - - - - -
        parts[0].Show(60, 1f, 0f, 0f);
        // 1 circle - -210 1f 0f 0f - - - - - -
        parts[1].Show(-210, 1f, 0f, 0f);
        // 4 circle - -180 1f 0f 0f - - - - - -
        parts[4].Show(-180, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - -270 1f 0f 0f - - - - - -
        parts[6].Show(-270, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_1_3(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 120 1f 0f 0f - - - - - -
        parts[0].Show(120, 1f, 0f, 0f);
        // 1 circle - -210 1f 0f 0f - - - - - -
        parts[1].Show(-210, 1f, 0f, 0f);
        // 4 circle - -210 1f 0f 0f - - - - - -
        parts[4].Show(-210, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - -270 1f 0f 0f - - - - - -
        parts[6].Show(-270, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_1_4(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 1 circle - -150 1f 0f 0f - - - - - -
        parts[1].Show(-150, 1f, 0f, 0f);
        // 4 circle - -180 1f 0f 0f - - - - - -
        parts[4].Show(-180, 1f, 0f, 0f);
        // 5 sapphire - -120 1f 0f 0f - - - - - -
        parts[5].Show(-120, 1f, 0f, 0f);
        // 6 circle - -240 1f 0f 0f - - - - - -
        parts[6].Show(-240, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);
        // 9 sapphire - 75 1f 0f 0f - - - - - -
        parts[9].Show(75, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_1_5(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 1 circle - -210 1f 0f 0f - - - - - -
        parts[1].Show(-210, 1f, 0f, 0f);
        // 4 circle - -180 1f 0f 0f - - - - - -
        parts[4].Show(-180, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - -240 1f 0f 0f - - - - - -
        parts[6].Show(-240, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);
        // 9 sapphire - 75 1f 0f 0f - - - - - -
        parts[9].Show(75, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_1_6(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 1 circle - -210 1f 0f 0f - - - - - -
        parts[1].Show(-210, 1f, 0f, 0f);
        // 4 circle - -180 1f 0f 0f - - - - - -
        parts[4].Show(-180, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - -270 1f 0f 0f - - - - - -
        parts[6].Show(-270, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);
        // 9 sapphire - 135 1f 0f 0f - - - - - -
        parts[9].Show(135, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_2_0(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - -180 1f 0f 0f - - - - - -
        parts[4].Show(-180, 1f, 0f, 0f);
        // 5 sapphire - -120 1f 0f 0f - - - - - -
        parts[5].Show(-120, 1f, 0f, 0f);
        // 6 circle - -240 1f 0f 0f - - - - - -
        parts[6].Show(-240, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);
        // 9 sapphire - 75 1f 0f 0f - - - - - -
        parts[9].Show(75, 1f, 0f, 0f);
        // 10 sapphire - -75 1f 0f 0f - - - - - -
        parts[10].Show(-75, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_2_1(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - -180 1f 0f 0f - - - - - -
        parts[4].Show(-180, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - -270 1f 0f 0f - - - - - -
        parts[6].Show(-270, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);
        // 9 sapphire - 135 1f 0f 0f - - - - - -
        parts[9].Show(135, 1f, 0f, 0f);
        // 10 sapphire - -135 1f 0f 0f - - - - - -
        parts[10].Show(-135, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_2_2(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - -150 1f 0f 0f - - - - - -
        parts[4].Show(-150, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - -210 1f 0f 0f - - - - - -
        parts[6].Show(-210, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);
        // 9 sapphire - 75 1f 0f 0f - - - - - -
        parts[9].Show(75, 1f, 0f, 0f);
        // 10 sapphire - -255 1f 0f 0f - - - - - -
        parts[10].Show(-255, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_2_3(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 0 1f 0f 0f - - - - - -
        parts[0].Show(0, 1f, 0f, 0f);
        // 1 circle - -150 1f 0f 0f - - - - - -
        parts[1].Show(-150, 1f, 0f, 0f);
        // 2 circle - 90 1f 0f 0f - - - - - -
        parts[2].Show(90, 1f, 0f, 0f);
        // 3 sapphire - -180 1f 0f 0f - - - - - -
        parts[3].Show(-180, 1f, 0f, 0f);
        // 4 circle - -240 1f 0f 0f - - - - - -
        parts[4].Show(-240, 1f, 0f, 0f);
        // 5 sapphire - -150 1f 0f 0f - - - - - -
        parts[5].Show(-150, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_2_4(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 0 1f 0f 0f - - - - - -
        parts[0].Show(0, 1f, 0f, 0f);
        // 1 circle - -150 1f 0f 0f - - - - - -
        parts[1].Show(-150, 1f, 0f, 0f);
        // 2 circle - 90 1f 0f 0f - - - - - -
        parts[2].Show(90, 1f, 0f, 0f);
        // 4 circle - -240 1f 0f 0f - - - - - -
        parts[4].Show(-240, 1f, 0f, 0f);
        // 5 sapphire - -150 1f 0f 0f - - - - - -
        parts[5].Show(-150, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);
        // 9 sapphire - -105 1f 0f 0f - - - - - -
        parts[9].Show(-105, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_2_5(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 60 1f 0f 0f - - - - - -
        parts[0].Show(60, 1f, 0f, 0f);
        // 1 circle - -150 1f 0f 0f - - - - - -
        parts[1].Show(-150, 1f, 0f, 0f);
        // 2 circle - 90 1f 0f 0f - - - - - -
        parts[2].Show(90, 1f, 0f, 0f);
        // 4 circle - -270 1f 0f 0f - - - - - -
        parts[4].Show(-270, 1f, 0f, 0f);
        // 5 sapphire - -150 1f 0f 0f - - - - - -
        parts[5].Show(-150, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);
        // 9 sapphire - -105 1f 0f 0f - - - - - -
        parts[9].Show(-105, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_2_6(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 1 circle - -150 1f 0f 0f - - - - - -
        parts[1].Show(-150, 1f, 0f, 0f);
        // 2 circle - 90 1f 0f 0f - - - - - -
        parts[2].Show(90, 1f, 0f, 0f);
        // 4 circle - -270 1f 0f 0f - - - - - -
        parts[4].Show(-270, 1f, 0f, 0f);
        // 5 sapphire - -150 1f 0f 0f - - - - - -
        parts[5].Show(-150, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);
        // 9 sapphire - -105 1f 0f 0f - - - - - -
        parts[9].Show(-105, 1f, 0f, 0f);
        // 10 sapphire - -225 1f 0f 0f - - - - - -
        parts[10].Show(-225, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_3_0(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - -60 1f 0f 0f - - - - - -
        parts[0].Show(-60, 1f, 0f, 0f);
        // 1 circle - -150 1f 0f 0f - - - - - -
        parts[1].Show(-150, 1f, 0f, 0f);
        // 2 circle - 90 1f 0f 0f - - - - - -
        parts[2].Show(90, 1f, 0f, 0f);
        // 3 sapphire - -30 1f 0f 0f - - - - - -
        parts[3].Show(-30, 1f, 0f, 0f);
        // 4 circle - -270 1f 0f 0f - - - - - -
        parts[4].Show(-270, 1f, 0f, 0f);
        // 5 sapphire - -150 1f 0f 0f - - - - - -
        parts[5].Show(-150, 1f, 0f, 0f);
        // 6 circle - -30 1f 0f 0f - - - - - -
        parts[6].Show(-30, 1f, 0f, 0f);
        // 9 sapphire - -105 1f 0f 0f - - - - - -
        parts[9].Show(-105, 1f, 0f, 0f);
        // 10 sapphire - -225 1f 0f 0f - - - - - -
        parts[10].Show(-225, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_3_1(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 1 circle - -210 1f 0f 0f - - - - - -
        parts[1].Show(-210, 1f, 0f, 0f);
        // 2 circle - 90 1f 0f 0f - - - - - -
        parts[2].Show(90, 1f, 0f, 0f);
        // 3 sapphire - -30 1f 0f 0f - - - - - -
        parts[3].Show(-30, 1f, 0f, 0f);
        // 4 circle - -270 1f 0f 0f - - - - - -
        parts[4].Show(-270, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - -30 1f 0f 0f - - - - - -
        parts[6].Show(-30, 1f, 0f, 0f);
        // 9 sapphire - -165 1f 0f 0f - - - - - -
        parts[9].Show(-165, 1f, 0f, 0f);
        // 10 sapphire - -225 1f 0f 0f - - - - - -
        parts[10].Show(-225, 1f, 0f, 0f);
        // 11 sapphire - 15 1f 0f 0f - - - - - -
        parts[11].Show(15, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_3_2(PlatPartDetail[] parts)
    {
       

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 1 circle - -150 1f 0f 0f - - - - - -
        parts[1].Show(-150, 1f, 0f, 0f);
        // 2 circle - 90 1f 0f 0f - - - - - -
        parts[2].Show(90, 1f, 0f, 0f);
        // 3 sapphire - -30 1f 0f 0f - - - - - -
        parts[3].Show(-30, 1f, 0f, 0f);
        // 4 circle - -270 1f 0f 0f - - - - - -
        parts[4].Show(-270, 1f, 0f, 0f);
        // 5 sapphire - -150 1f 0f 0f - - - - - -
        parts[5].Show(-150, 1f, 0f, 0f);
        // 6 circle - -30 1f 0f 0f - - - - - -
        parts[6].Show(-30, 1f, 0f, 0f);
        // 9 sapphire - -105 1f 0f 0f - - - - - -
        parts[9].Show(-105, 1f, 0f, 0f);
        // 10 sapphire - -225 1f 0f 0f - - - - - -
        parts[10].Show(-225, 1f, 0f, 0f);
        // 11 sapphire - 15 1f 0f 0f - - - - - -
        parts[11].Show(15, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_3_3(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 1 circle - -270 1f 0f 0f - - - - - -
        parts[1].Show(-270, 1f, 0f, 0f);
        // 4 circle - -240 1f 0f 0f - - - - - -
        parts[4].Show(-240, 1f, 0f, 0f);
        // 5 sapphire - -120 1f 0f 0f - - - - - -
        parts[5].Show(-120, 1f, 0f, 0f);
        // 7 sapphire - 0 1f 0f 0f - - - - - -
        parts[7].Show(0, 1f, 0f, 0f);
        // 9 sapphire - -75 1f 0f 0f - - - - - -
        parts[9].Show(-75, 1f, 0f, 0f);
        // 10 sapphire - -285 1f 0f 0f - - - - - -
        parts[10].Show(-285, 1f, 0f, 0f);
        // 11 sapphire - -165 1f 0f 0f - - - - - -
        parts[11].Show(-165, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_3_4(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 1 circle - -150 1f 0f 0f - - - - - -
        parts[1].Show(-150, 1f, 0f, 0f);
        // 4 circle - -120 1f 0f 0f - - - - - -
        parts[4].Show(-120, 1f, 0f, 0f);
        // 5 sapphire - -180 1f 0f 0f - - - - - -
        parts[5].Show(-180, 1f, 0f, 0f);
        // 7 sapphire - 0 1f 0f 0f - - - - - -
        parts[7].Show(0, 1f, 0f, 0f);
        // 9 sapphire - -255 1f 0f 0f - - - - - -
        parts[9].Show(-255, 1f, 0f, 0f);
        // 10 sapphire - -285 1f 0f 0f - - - - - -
        parts[10].Show(-285, 1f, 0f, 0f);
        // 11 sapphire - -225 1f 0f 0f - - - - - -
        parts[11].Show(-225, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_3_5(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 1 circle - -210 1f 0f 0f - - - - - -
        parts[1].Show(-210, 1f, 0f, 0f);
        // 4 circle - -90 1f 0f 0f - - - - - -
        parts[4].Show(-90, 1f, 0f, 0f);
        // 5 sapphire - -180 1f 0f 0f - - - - - -
        parts[5].Show(-180, 1f, 0f, 0f);
        // 7 sapphire - 0 1f 0f 0f - - - - - -
        parts[7].Show(0, 1f, 0f, 0f);
        // 9 sapphire - -255 1f 0f 0f - - - - - -
        parts[9].Show(-255, 1f, 0f, 0f);
        // 10 sapphire - -285 1f 0f 0f - - - - - -
        parts[10].Show(-285, 1f, 0f, 0f);
        // 11 sapphire - -225 1f 0f 0f - - - - - -
        parts[11].Show(-225, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_3_6(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 1 circle - -300 1f 0f 0f - - - - - -
        parts[1].Show(-300, 1f, 0f, 0f);
        // 4 circle - -90 1f 0f 0f - - - - - -
        parts[4].Show(-90, 1f, 0f, 0f);
        // 5 sapphire - -150 1f 0f 0f - - - - - -
        parts[5].Show(-150, 1f, 0f, 0f);
        // 7 sapphire - 0 1f 0f 0f - - - - - -
        parts[7].Show(0, 1f, 0f, 0f);
        // 9 sapphire - -255 1f 0f 0f - - - - - -
        parts[9].Show(-255, 1f, 0f, 0f);
        // 10 sapphire - -285 1f 0f 0f - - - - - -
        parts[10].Show(-285, 1f, 0f, 0f);
        // 11 sapphire - -195 1f 0f 0f - - - - - -
        parts[11].Show(-195, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_4_0(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 30 1f 0f 0f - - - - - -
        parts[0].Show(30, 1f, 0f, 0f);
        // 1 circle - 180 1f 0f 0f - - - - - -
        parts[1].Show(180, 1f, 0f, 0f);
        // 4 circle - 0 1f 0f 0f - - - - - -
        parts[4].Show(0, 1f, 0f, 0f);
        // 5 sapphire - -60 1f 0f 0f - - - - - -
        parts[5].Show(-60, 1f, 0f, 0f);
        // 6 circle - 60 1f 0f 0f - - - - - -
        parts[6].Show(60, 1f, 0f, 0f);
        // 9 sapphire - -135 1f 0f 0f - - - - - -
        parts[9].Show(-135, 1f, 0f, 0f);
        // 10 sapphire - 195 1f 0f 0f - - - - - -
        parts[10].Show(195, 1f, 0f, 0f);
        // 11 sapphire - 165 1f 0f 0f - - - - - -
        parts[11].Show(165, 1f, 0f, 0f);
        // 12 sapphire - 135 1f 0f 0f - - - - - -
        parts[12].Show(135, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_4_1(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 60 1f 0f 0f - - - - - -
        parts[0].Show(60, 1f, 0f, 0f);
        // 1 circle - 180 1f 0f 0f - - - - - -
        parts[1].Show(180, 1f, 0f, 0f);
        // 4 circle - 0 1f 0f 0f - - - - - -
        parts[4].Show(0, 1f, 0f, 0f);
        // 5 sapphire - -60 1f 0f 0f - - - - - -
        parts[5].Show(-60, 1f, 0f, 0f);
        // 6 circle - 90 1f 0f 0f - - - - - -
        parts[6].Show(90, 1f, 0f, 0f);
        // 9 sapphire - -135 1f 0f 0f - - - - - -
        parts[9].Show(-135, 1f, 0f, 0f);
        // 10 sapphire - 195 1f 0f 0f - - - - - -
        parts[10].Show(195, 1f, 0f, 0f);
        // 11 sapphire - 165 1f 0f 0f - - - - - -
        parts[11].Show(165, 1f, 0f, 0f);
        // 12 sapphire - 45 1f 0f 0f - - - - - -
        parts[12].Show(45, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_4_2(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 60 1f 0f 0f - - - - - -
        parts[0].Show(60, 1f, 0f, 0f);
        // 1 circle - 150 1f 0f 0f - - - - - -
        parts[1].Show(150, 1f, 0f, 0f);
        // 4 circle - 0 1f 0f 0f - - - - - -
        parts[4].Show(0, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - 90 1f 0f 0f - - - - - -
        parts[6].Show(90, 1f, 0f, 0f);
        // 9 sapphire - -45 1f 0f 0f - - - - - -
        parts[9].Show(-45, 1f, 0f, 0f);
        // 10 sapphire - 195 1f 0f 0f - - - - - -
        parts[10].Show(195, 1f, 0f, 0f);
        // 11 sapphire - 165 1f 0f 0f - - - - - -
        parts[11].Show(165, 1f, 0f, 0f);
        // 12 sapphire - 45 1f 0f 0f - - - - - -
        parts[12].Show(45, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_4_3(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 60 1f 0f 0f - - - - - -
        parts[0].Show(60, 1f, 0f, 0f);
        // 1 circle - 120 1f 0f 0f - - - - - -
        parts[1].Show(120, 1f, 0f, 0f);
        // 4 circle - 0 1f 0f 0f - - - - - -
        parts[4].Show(0, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - 90 1f 0f 0f - - - - - -
        parts[6].Show(90, 1f, 0f, 0f);
        // 9 sapphire - -45 1f 0f 0f - - - - - -
        parts[9].Show(-45, 1f, 0f, 0f);
        // 10 sapphire - 225 1f 0f 0f - - - - - -
        parts[10].Show(225, 1f, 0f, 0f);
        // 11 sapphire - 165 1f 0f 0f - - - - - -
        parts[11].Show(165, 1f, 0f, 0f);
        // 12 sapphire - 45 1f 0f 0f - - - - - -
        parts[12].Show(45, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_4_4(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 30 1f 0f 0f - - - - - -
        parts[0].Show(30, 1f, 0f, 0f);
        // 1 circle - 0 1f 0f 0f - - - - - -
        parts[1].Show(0, 1f, 0f, 0f);
        // 4 circle - -30 1f 0f 0f - - - - - -
        parts[4].Show(-30, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - 30 1f 0f 0f - - - - - -
        parts[6].Show(30, 1f, 0f, 0f);
        // 9 sapphire - -135 1f 0f 0f - - - - - -
        parts[9].Show(-135, 1f, 0f, 0f);
        // 10 sapphire - 195 1f 0f 0f - - - - - -
        parts[10].Show(195, 1f, 0f, 0f);
        // 11 sapphire - 165 1f 0f 0f - - - - - -
        parts[11].Show(165, 1f, 0f, 0f);
        // 12 sapphire - 135 1f 0f 0f - - - - - -
        parts[12].Show(135, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_5_0(PlatPartDetail[] parts)
    {
        

        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 150 1f 0f 0f - - - - - -
        parts[0].Show(150, 1f, 0f, 0f);
        // 1 circle - -180 1f 0f 0f - - - - - -
        parts[1].Show(-180, 1f, 0f, 0f);
        // 2 circle - 60 1f 0f 0f - - - - - -
        parts[2].Show(60, 1f, 0f, 0f);
        // 3 sapphire - 90 1f 0f 0f - - - - - -
        parts[3].Show(90, 1f, 0f, 0f);
        // 4 circle - 60 1f 0f 0f - - - - - -
        parts[4].Show(60, 1f, 0f, 0f);
        // 5 sapphire - -30 1f 0f 0f - - - - - -
        parts[5].Show(-30, 1f, 0f, 0f);
        // 9 sapphire - 195 1f 0f 0f - - - - - -
        parts[9].Show(195, 1f, 0f, 0f);
        // 10 sapphire - 15 1f 0f 0f - - - - - -
        parts[10].Show(15, 1f, 0f, 0f);
        // 11 sapphire - 105 1f 0f 0f - - - - - -
        parts[11].Show(105, 1f, 0f, 0f);
        // 12 sapphire - 285 1f 0f 0f - - - - - -
        parts[12].Show(285, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_6_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - -90 1f 0f 0f - - - - - -
        parts[19].Show(-90, 1f, 0f, 0f);
        // 20 circle - 0 1f 0f 0f - - - 21.22 - -
        parts[20].RelatedShow(0, new int[] { 21, 22 });
        // 21 circle - 90 1f 0f 0f - - - - - -
        parts[21].RelatedShow(90);
        // 22 circle - 180 1f 0f 0f - - - - - -
        parts[22].RelatedShow(180);

        return parts;
    }

    PlatPartDetail[] Plat_6_1(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - -90 1f 0f 0f - - - 20 - -
        parts[19].RelatedShow(-90, new int[] { 20 });
        // 20 circle - 0 1f 0f 0f - - - - - -
        parts[20].RelatedShow(0);
        // 21 circle - 90 1f 0f 0f - - - 22 - -
        parts[21].RelatedShow(90, new int[] { 22 });
        // 22 circle - 180 1f 0f 0f - - - - - -
        parts[22].RelatedShow(180);

        return parts;
    }

    PlatPartDetail[] Plat_6_2(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - 0 1f 0f 0f - - - 19 - -
        parts[4].RelatedShow(0, new int[] { 19 });
        // 19 circle - 150 1f 0f 0f - - - - - -
        parts[19].RelatedShow(150);
        // 20 circle - 60 1f 0f 0f - - - 7 - -
        parts[20].RelatedShow(60, new int[] { 7 });
        // 7 sapphire - 90 1f 0f 0f - - - - - -
        parts[7].RelatedShow(90);

        return parts;
    }

    PlatPartDetail[] Plat_6_3(PlatPartDetail[] parts)
    {
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 7 sapphire - 30 1f 0f 0f - - - - - -
        parts[7].Show(30, 1f, 0f, 0f);
        // 8 circle - -210 1f 0f 0f - - - 16 - -
        parts[8].RelatedShow(-210, new int[] { 16 });
        // 16 circle - -90 1f 0f 0f - - - - - -
        parts[16].RelatedShow(-90);

        return parts;
    }


    PlatPartDetail[] Plat_7_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 4 circle - -150 1f 0f 0f - - - - - -
        parts[4].Show(-150, 1f, 0f, 0f);
        // 20 circle - -90 1f 0f 0f - - - 7 - -
        parts[20].RelatedShow(-90, new int[] { 7 });
        // 7 sapphire - -60 1f 0f 0f - - - - - -
        parts[7].RelatedShow(-60);

        return parts;

    }

    PlatPartDetail[] Plat_7_1(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - -90 1f 0f 0f - - - - - -
        parts[19].Show(-90, 1f, 0f, 0f);
        // 20 circle - -180 1f 0f 0f - - - - - -
        parts[20].Show(-180, 1f, 0f, 0f);
        // 22 circle - 0 1f 0f 0f - - - 21 - -
        parts[22].RelatedShow(0, new int[] { 21 });
        // 21 circle - 90 1f 0f 0f - - - - - -
        parts[21].RelatedShow(90);

        return parts;
    }

    PlatPartDetail[] Plat_7_2(PlatPartDetail[] parts)
    {
       
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - 60 1f 0f 0f - - - - - -
        parts[4].Show(60, 1f, 0f, 0f);
        // 5 sapphire - 0 1f 0f 0f - - - - - -
        parts[5].Show(0, 1f, 0f, 0f);
        // 8 circle - -210 1f 0f 0f - - - 7 - -
        parts[8].RelatedShow(-210, new int[] { 7 });
        // 7 sapphire - -90 1f 0f 0f - - - - - -
        parts[7].RelatedShow(-90);

        return parts;
    }


    PlatPartDetail[] Plat_8_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - -120 1f 0f 0f - - - - - -
        parts[19].Show(-120, 1f, 0f, 0f);
        // 0 sapphire - 0 1f 0f 0f - - - - - -
        parts[0].Show(0, 1f, 0f, 0f);
        // 8 circle - -210 1f 0f 0f - - - 7 - -
        parts[8].RelatedShow(-210, new int[] { 7 });
        // 7 sapphire - -90 1f 0f 0f - - - - - -
        parts[7].RelatedShow(-90);

        return parts;
    }

    PlatPartDetail[] Plat_8_1(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - 30 1f 0f 0f - - - - - -
        parts[4].Show(30, 1f, 0f, 0f);
        // 0 sapphire - 0 1f 0f 0f - - - - - -
        parts[0].Show(0, 1f, 0f, 0f);
        // 8 circle - -210 1f 0f 0f - - - 7.1 - -
        parts[8].RelatedShow(-210, new int[] { 7, 1 });
        // 7 sapphire - -90 1f 0f 0f - - - - - -
        parts[7].RelatedShow(-90);
        // 1 circle - -90 1f 0f 0f - - - - - -
        parts[1].RelatedShow(-90);

        return parts;
    }

    
    PlatPartDetail[] Plat_9_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 20 circle - 90 1f 0f 0f - - - - - -
        parts[20].Show(90, 1f, 0f, 0f);
        // 21 circle - 180 1f 0f 0f - - - - - -
        parts[21].Show(180, 1f, 0f, 0f);
        // 22 circle - 270 1f 0f 0f - - - - - -
        parts[22].Show(270, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_9_1(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - -60 1f 0f 0f - - - - - -
        parts[4].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - 0 1f 0f 0f - - - - - -
        parts[5].Show(0, 1f, 0f, 0f);
        // 6 circle - 60 1f 0f 0f - - - - - -
        parts[6].Show(60, 1f, 0f, 0f);
        // 15 circle - -120 1f 0f 0f - - - 16 - -
        parts[15].RelatedShow(-120, new int[] { 16 });
        // 16 circle - -210 1f 0f 0f - - - - - -
        parts[16].RelatedShow(-210);

        return parts;
    }

    PlatPartDetail[] Plat_9_2(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 90 1f 0f 0f - - - - - -
        parts[19].Show(90, 1f, 0f, 0f);
        // 20 circle - 180 1f 0f 0f - - - - - -
        parts[20].Show(180, 1f, 0f, 0f);
        // 4 circle - 30 1f 0f 0f - - - - - -
        parts[4].Show(30, 1f, 0f, 0f);
        // 7 sapphire - 120 1f 0f 0f - - - - - -
        parts[7].Show(120, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_9_3(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 180 1f 0f 0f - - - - - -
        parts[19].Show(180, 1f, 0f, 0f);
        // 4 circle - 30 1f 0f 0f - - - - - -
        parts[4].Show(30, 1f, 0f, 0f);
        // 5 sapphire - 90 1f 0f 0f - - - - - -
        parts[5].Show(90, 1f, 0f, 0f);
        // 20 circle - 30 1f 0f 0f - - - 6 - -
        parts[20].RelatedShow(30, new int[] { 6 });
        // 6 circle - -120 1f 0f 0f - - - - - -
        parts[6].RelatedShow(-120);

        return parts;
    }

    PlatPartDetail[] Plat_9_4(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - 90 1f 0f 0f - - - - - -
        parts[4].Show(90, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 7 sapphire - 0 1f 0f 0f - - - - - -
        parts[7].Show(0, 1f, 0f, 0f);
        // 8 circle - 180 1f 0f 0f - - - - - -
        parts[8].Show(180, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_9_5(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - 150 1f 0f 0f - - - 7 - -
        parts[4].RelatedShow(150, new int[] { 7 });
        // 7 sapphire - 60 1f 0f 0f - - - - - -
        parts[7].RelatedShow(60);
        // 5 sapphire - -30 1f 0f 0f - - - - - -
        parts[5].Show(-30, 1f, 0f, 0f);
        // 0 sapphire - 120 1f 0f 0f - - - - - -
        parts[0].Show(120, 1f, 0f, 0f);
        // 19 circle - 120 1f 0f 0f - - - - - -
        parts[19].Show(120, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_9_6(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - 150 1f 0f 0f - - - 7 - -
        parts[4].RelatedShow(150, new int[] { 7 });
        // 7 sapphire - 60 1f 0f 0f - - - - - -
        parts[7].RelatedShow(60);
        // 5 sapphire - -30 1f 0f 0f - - - - - -
        parts[5].Show(-30, 1f, 0f, 0f);
        // 9 sapphire - -165 1f 0f 0f - - - - - -
        parts[9].Show(-165, 1f, 0f, 0f);
        // 19 circle - 120 1f 0f 0f - - - - - -
        parts[19].Show(120, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_10_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 7 sapphire - 120 1f 0f 0f - - - - - -
        parts[7].Show(120, 1f, 0f, 0f);
        // 4 circle - 30 1f 0f 0f - - - - - -
        parts[4].Show(30, 1f, 0f, 0f);
        // 19 circle - -180 1f 0f 0f - - - - - -
        parts[19].Show(-180, 1f, 0f, 0f);
        // 0 sapphire - -180 1f 0f 0f - - - - - -
        parts[0].Show(-180, 1f, 0f, 0f);
        // 5 sapphire - -150 1f 0f 0f - - - - - -
        parts[5].Show(-150, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_10_1(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - -60 1f 0f 0f - - - - - -
        parts[4].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - 0 1f 0f 0f - - - - - -
        parts[5].Show(0, 1f, 0f, 0f);
        // 6 circle - 60 1f 0f 0f - - - - - -
        parts[6].Show(60, 1f, 0f, 0f);
        // 15 circle - -120 1f 0f 0f - - - - - -
        parts[15].Show(-120, 1f, 0f, 0f);
        // 16 circle - -210 1f 0f 0f - - - - - -
        parts[16].Show(-210, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_10_2(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 90 1f 0f 0f - - - - - -
        parts[19].Show(90, 1f, 0f, 0f);
        // 20 circle - 0 1f 0f 0f - - - - - -
        parts[20].Show(0, 1f, 0f, 0f);
        // 4 circle - 60 1f 0f 0f - - - - - -
        parts[4].Show(60, 1f, 0f, 0f);
        // 5 sapphire - 0 1f 0f 0f - - - - - -
        parts[5].Show(0, 1f, 0f, 0f);
        // 6 circle - -60 1f 0f 0f - - - - - -
        parts[6].Show(-60, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_10_3(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 21 circle - -90 1f 0f 0f - - - - - -
        parts[21].Show(-90, 1f, 0f, 0f);
        // 20 circle - 180 1f 0f 0f - - - - - -
        parts[20].Show(180, 1f, 0f, 0f);
        // 0 sapphire - 180 1f 0f 0f - - - - - -
        parts[0].Show(180, 1f, 0f, 0f);
        // 4 circle - -150 1f 0f 0f - - - - - -
        parts[4].Show(-150, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_10_4(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 4 circle - 60 1f 0f 0f - - - - - -
        parts[4].Show(60, 1f, 0f, 0f);
        // 0 sapphire - -60 1f 0f 0f - - - - - -
        parts[0].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - -30 1f 0f 0f - - - - - -
        parts[5].Show(-30, 1f, 0f, 0f);
        // 7 sapphire - 240 1f 0f 0f - - - - - -
        parts[7].Show(240, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_10_5(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 4 circle - 60 1f 0f 0f - - - - - -
        parts[4].Show(60, 1f, 0f, 0f);
        // 9 sapphire - 15 1f 0f 0f - - - - - -
        parts[9].Show(15, 1f, 0f, 0f);
        // 5 sapphire - -30 1f 0f 0f - - - - - -
        parts[5].Show(-30, 1f, 0f, 0f);
        // 7 sapphire - 240 1f 0f 0f - - - - - -
        parts[7].Show(240, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_11_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 20 circle - -240 1f 0f 0f - - - - - -
        parts[20].Show(-240, 1f, 0f, 0f);
        // 5 sapphire - -30 1f 0f 0f - - - - - -
        parts[5].Show(-30, 1f, 0f, 0f);
        // 4 circle - 60 1f 0f 0f - - - - - -
        parts[4].Show(60, 1f, 0f, 0f);
        // 0 sapphire - 120 1f 0f 0f - - - - - -
        parts[0].Show(120, 1f, 0f, 0f);
        // 1 circle - -60 1f 0f 0f - - - - - -
        parts[1].Show(-60, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_11_1(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 20 circle - 90 1f 0f 0f - - - - - -
        parts[20].Show(90, 1f, 0f, 0f);
        // 4 circle - -60 1f 0f 0f - - - - - -
        parts[4].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - 60 1f 0f 0f - - - - - -
        parts[5].Show(60, 1f, 0f, 0f);
        // 0 sapphire - -60 1f 0f 0f - - - - - -
        parts[0].Show(-60, 1f, 0f, 0f);
        // 1 circle - -90 1f 0f 0f - - - - - -
        parts[1].Show(-90, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_11_2(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 7 sapphire - 120 1f 0f 0f - - - 0 - -
        parts[7].RelatedShow(120, new int[] { 0 });
        // 0 sapphire - -30 1f 0f 0f - - - - - -
        parts[0].RelatedShow(-30);
        // 1 circle - -60 1f 0f 0f - - - - - -
        parts[1].Show(-60, 1f, 0f, 0f);
        // 2 circle - -90 1f 0f 0f - - - - - -
        parts[2].Show(-90, 1f, 0f, 0f);
        // 4 circle - -60 1f 0f 0f - - - - - -
        parts[4].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - -120 1f 0f 0f - - - - - -
        parts[5].Show(-120, 1f, 0f, 0f);
        // 3 sapphire - 120 1f 0f 0f - - - - - -
        parts[3].Show(120, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_11_3(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 21 circle - 90 1f 0f 0f - - - - - -
        parts[21].Show(90, 1f, 0f, 0f);
        // 4 circle - -60 1f 0f 0f - - - - - -
        parts[4].Show(-60, 1f, 0f, 0f);
        // 0 sapphire - -90 1f 0f 0f - - - - - -
        parts[0].Show(-90, 1f, 0f, 0f);
        // 1 circle - -60 1f 0f 0f - - - - - -
        parts[1].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - 60 1f 0f 0f - - - - - -
        parts[5].Show(60, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_11_4(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 5 sapphire - 60 1f 0f 0f - - - - - -
        parts[5].Show(60, 1f, 0f, 0f);
        // 9 sapphire - 15 1f 0f 0f - - - - - -
        parts[9].Show(15, 1f, 0f, 0f);
        // 4 circle - -30 1f 0f 0f - - - - - -
        parts[4].Show(-30, 1f, 0f, 0f);
        // 21 circle - 120 1f 0f 0f - - - - - -
        parts[21].Show(120, 1f, 0f, 0f);
        // 0 sapphire - -240 1f 0f 0f - - - - - -
        parts[0].Show(-240, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_11_5(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 4 circle - 60 1f 0f 0f - - - - - -
        parts[4].Show(60, 1f, 0f, 0f);
        // 9 sapphire - 15 1f 0f 0f - - - - - -
        parts[9].Show(15, 1f, 0f, 0f);
        // 21 circle - 90 1f 0f 0f - - - - - -
        parts[21].Show(90, 1f, 0f, 0f);
        // 5 sapphire - -60 1f 0f 0f - - - - - -
        parts[5].Show(-60, 1f, 0f, 0f);
        // 0 sapphire - -90 1f 0f 0f - - - - - -
        parts[0].Show(-90, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_11_6(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 7 sapphire - 120 1f 0f 0f - - - 0 - -
        parts[7].RelatedShow(120, new int[] { 0 });
        // 0 sapphire - -30 1f 0f 0f - - - - - -
        parts[0].RelatedShow(-30);
        // 1 circle - -60 1f 0f 0f - - - - - -
        parts[1].Show(-60, 1f, 0f, 0f);
        // 2 circle - -90 1f 0f 0f - - - - - -
        parts[2].Show(-90, 1f, 0f, 0f);
        // 5 sapphire - -60 1f 0f 0f - - - - - -
        parts[5].Show(-60, 1f, 0f, 0f);
        // 4 circle - -120 1f 0f 0f - - - - - -
        parts[4].Show(-120, 1f, 0f, 0f);
        // 9 sapphire - 195 1f 0f 0f - - - - - -
        parts[9].Show(195, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_12_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 20 circle - 90 1f 0f 0f - - - - - -
        parts[20].Show(90, 1f, 0f, 0f);
        // 21 circle - 180 1f 0f 0f - - - - - -
        parts[21].Show(180, 1f, 0f, 0f);
        // 22 circle - 270 1f 0f 0f - - - - - -
        parts[22].Show(270, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_12_1(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - -60 1f 0f 0f - - - - - -
        parts[4].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - 0 1f 0f 0f - - - - - -
        parts[5].Show(0, 1f, 0f, 0f);
        // 6 circle - 60 1f 0f 0f - - - - - -
        parts[6].Show(60, 1f, 0f, 0f);
        // 15 circle - -120 1f 0f 0f - - - 16 - -
        parts[15].RelatedShow(-120, new int[] { 16 });
        // 16 circle - -210 1f 0f 0f - - - - - -
        parts[16].RelatedShow(-210);

        return parts;
    }

    PlatPartDetail[] Plat_12_2(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 90 1f 0f 0f - - - - - -
        parts[19].Show(90, 1f, 0f, 0f);
        // 20 circle - 180 1f 0f 0f - - - - - -
        parts[20].Show(180, 1f, 0f, 0f);
        // 4 circle - 30 1f 0f 0f - - - - - -
        parts[4].Show(30, 1f, 0f, 0f);
        // 7 sapphire - 120 1f 0f 0f - - - - - -
        parts[7].Show(120, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_12_3(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 180 1f 0f 0f - - - - - -
        parts[19].Show(180, 1f, 0f, 0f);
        // 4 circle - 30 1f 0f 0f - - - - - -
        parts[4].Show(30, 1f, 0f, 0f);
        // 5 sapphire - 90 1f 0f 0f - - - - - -
        parts[5].Show(90, 1f, 0f, 0f);
        // 20 circle - 30 1f 0f 0f - - - 6 - -
        parts[20].RelatedShow(30, new int[] { 6 });
        // 6 circle - -120 1f 0f 0f - - - - - -
        parts[6].RelatedShow(-120);

        return parts;
    }

    PlatPartDetail[] Plat_12_4(PlatPartDetail[] parts)
    {
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - 90 1f 0f 0f - - - - - -
        parts[4].Show(90, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 7 sapphire - 0 1f 0f 0f - - - - - -
        parts[7].Show(0, 1f, 0f, 0f);
        // 8 circle - 180 1f 0f 0f - - - - - -
        parts[8].Show(180, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_13_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 20 circle - 90 1f 0f 0f - - - - - -
        parts[20].Show(90, 1f, 0f, 0f);
        // 21 circle - 180 1f 0f 0f - - - - - -
        parts[21].Show(180, 1f, 0f, 0f);
        // 22 circle - 270 1f 0f 0f - - - - - -
        parts[22].Show(270, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_13_1(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - -60 1f 0f 0f - - - - - -
        parts[4].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - 0 1f 0f 0f - - - - - -
        parts[5].Show(0, 1f, 0f, 0f);
        // 6 circle - 60 1f 0f 0f - - - - - -
        parts[6].Show(60, 1f, 0f, 0f);
        // 15 circle - -120 1f 0f 0f - - - 16 - -
        parts[15].RelatedShow(-120, new int[] { 16 });
        // 16 circle - -210 1f 0f 0f - - - - - -
        parts[16].RelatedShow(-210);

        return parts;
    }

    PlatPartDetail[] Plat_13_2(PlatPartDetail[] parts)
    {
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 90 1f 0f 0f - - - - - -
        parts[19].Show(90, 1f, 0f, 0f);
        // 20 circle - 180 1f 0f 0f - - - - - -
        parts[20].Show(180, 1f, 0f, 0f);
        // 4 circle - 30 1f 0f 0f - - - - - -
        parts[4].Show(30, 1f, 0f, 0f);
        // 7 sapphire - 120 1f 0f 0f - - - - - -
        parts[7].Show(120, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_13_3(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 180 1f 0f 0f - - - - - -
        parts[19].Show(180, 1f, 0f, 0f);
        // 4 circle - 30 1f 0f 0f - - - - - -
        parts[4].Show(30, 1f, 0f, 0f);
        // 5 sapphire - 90 1f 0f 0f - - - - - -
        parts[5].Show(90, 1f, 0f, 0f);
        // 20 circle - 30 1f 0f 0f - - - 6 - -
        parts[20].RelatedShow(30, new int[] { 6 });
        // 6 circle - -120 1f 0f 0f - - - - - -
        parts[6].RelatedShow(-120);

        return parts;
    }

    PlatPartDetail[] Plat_13_4(PlatPartDetail[] parts)
    {
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - 90 1f 0f 0f - - - - - -
        parts[4].Show(90, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 7 sapphire - 0 1f 0f 0f - - - - - -
        parts[7].Show(0, 1f, 0f, 0f);
        // 8 circle - 180 1f 0f 0f - - - - - -
        parts[8].Show(180, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_13_5(PlatPartDetail[] parts)
    {
       
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - 150 1f 0f 0f - - - 7 - -
        parts[4].RelatedShow(150, new int[] { 7 });
        // 7 sapphire - 60 1f 0f 0f - - - - - -
        parts[7].RelatedShow(60);
        // 5 sapphire - -30 1f 0f 0f - - - - - -
        parts[5].Show(-30, 1f, 0f, 0f);
        // 0 sapphire - 120 1f 0f 0f - - - - - -
        parts[0].Show(120, 1f, 0f, 0f);
        // 19 circle - 120 1f 0f 0f - - - - - -
        parts[19].Show(120, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_14_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - -60 1f 0f 0f - - - - - -
        parts[4].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - 0 1f 0f 0f - - - - - -
        parts[5].Show(0, 1f, 0f, 0f);
        // 6 circle - 60 1f 0f 0f - - - - - -
        parts[6].Show(60, 1f, 0f, 0f);
        // 15 circle - -120 1f 0f 0f - - - - - -
        parts[15].Show(-120, 1f, 0f, 0f);
        // 16 circle - -210 1f 0f 0f - - - - - -
        parts[16].Show(-210, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_14_1(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 90 1f 0f 0f - - - - - -
        parts[19].Show(90, 1f, 0f, 0f);
        // 20 circle - 0 1f 0f 0f - - - - - -
        parts[20].Show(0, 1f, 0f, 0f);
        // 4 circle - 60 1f 0f 0f - - - - - -
        parts[4].Show(60, 1f, 0f, 0f);
        // 5 sapphire - 0 1f 0f 0f - - - - - -
        parts[5].Show(0, 1f, 0f, 0f);
        // 6 circle - -60 1f 0f 0f - - - - - -
        parts[6].Show(-60, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_15_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 7 sapphire - 120 1f 0f 0f - - - - - -
        parts[7].Show(120, 1f, 0f, 0f);
        // 4 circle - 30 1f 0f 0f - - - - - -
        parts[4].Show(30, 1f, 0f, 0f);
        // 19 circle - -180 1f 0f 0f - - - - - -
        parts[19].Show(-180, 1f, 0f, 0f);
        // 0 sapphire - -180 1f 0f 0f - - - - - -
        parts[0].Show(-180, 1f, 0f, 0f);
        // 5 sapphire - -150 1f 0f 0f - - - - - -
        parts[5].Show(-150, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_15_1(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 4 circle - -60 1f 0f 0f - - - - - -
        parts[4].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - 0 1f 0f 0f - - - - - -
        parts[5].Show(0, 1f, 0f, 0f);
        // 6 circle - 60 1f 0f 0f - - - - - -
        parts[6].Show(60, 1f, 0f, 0f);
        // 15 circle - -120 1f 0f 0f - - - - - -
        parts[15].Show(-120, 1f, 0f, 0f);
        // 16 circle - -210 1f 0f 0f - - - - - -
        parts[16].Show(-210, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_15_2(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 90 1f 0f 0f - - - - - -
        parts[19].Show(90, 1f, 0f, 0f);
        // 20 circle - 0 1f 0f 0f - - - - - -
        parts[20].Show(0, 1f, 0f, 0f);
        // 4 circle - 60 1f 0f 0f - - - - - -
        parts[4].Show(60, 1f, 0f, 0f);
        // 5 sapphire - 0 1f 0f 0f - - - - - -
        parts[5].Show(0, 1f, 0f, 0f);
        // 6 circle - -60 1f 0f 0f - - - - - -
        parts[6].Show(-60, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_15_3(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 21 circle - -90 1f 0f 0f - - - - - -
        parts[21].Show(-90, 1f, 0f, 0f);
        // 20 circle - 180 1f 0f 0f - - - - - -
        parts[20].Show(180, 1f, 0f, 0f);
        // 0 sapphire - 180 1f 0f 0f - - - - - -
        parts[0].Show(180, 1f, 0f, 0f);
        // 4 circle - -150 1f 0f 0f - - - - - -
        parts[4].Show(-150, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_15_4(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 4 circle - 60 1f 0f 0f - - - - - -
        parts[4].Show(60, 1f, 0f, 0f);
        // 0 sapphire - -60 1f 0f 0f - - - - - -
        parts[0].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - -30 1f 0f 0f - - - - - -
        parts[5].Show(-30, 1f, 0f, 0f);
        // 7 sapphire - 240 1f 0f 0f - - - - - -
        parts[7].Show(240, 1f, 0f, 0f);

        return parts;
    }

    
    PlatPartDetail[] Plat_16_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 20 circle - -240 1f 0f 0f - - - - - -
        parts[20].Show(-240, 1f, 0f, 0f);
        // 5 sapphire - -30 1f 0f 0f - - - - - -
        parts[5].Show(-30, 1f, 0f, 0f);
        // 4 circle - 60 1f 0f 0f - - - - - -
        parts[4].Show(60, 1f, 0f, 0f);
        // 0 sapphire - 120 1f 0f 0f - - - - - -
        parts[0].Show(120, 1f, 0f, 0f);
        // 1 circle - -60 1f 0f 0f - - - - - -
        parts[1].Show(-60, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_16_1(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 20 circle - 90 1f 0f 0f - - - - - -
        parts[20].Show(90, 1f, 0f, 0f);
        // 4 circle - -60 1f 0f 0f - - - - - -
        parts[4].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - 60 1f 0f 0f - - - - - -
        parts[5].Show(60, 1f, 0f, 0f);
        // 0 sapphire - -60 1f 0f 0f - - - - - -
        parts[0].Show(-60, 1f, 0f, 0f);
        // 1 circle - -90 1f 0f 0f - - - - - -
        parts[1].Show(-90, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_16_2(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 7 sapphire - 120 1f 0f 0f - - - 0 - -
        parts[7].RelatedShow(120, new int[] { 0 });
        // 0 sapphire - -30 1f 0f 0f - - - - - -
        parts[0].RelatedShow(-30);
        // 1 circle - -60 1f 0f 0f - - - - - -
        parts[1].Show(-60, 1f, 0f, 0f);
        // 2 circle - -90 1f 0f 0f - - - - - -
        parts[2].Show(-90, 1f, 0f, 0f);
        // 4 circle - -60 1f 0f 0f - - - - - -
        parts[4].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - -120 1f 0f 0f - - - - - -
        parts[5].Show(-120, 1f, 0f, 0f);
        // 3 sapphire - 120 1f 0f 0f - - - - - -
        parts[3].Show(120, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_16_3(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 19 circle - 0 1f 0f 0f - - - - - -
        parts[19].Show(0, 1f, 0f, 0f);
        // 21 circle - 90 1f 0f 0f - - - - - -
        parts[21].Show(90, 1f, 0f, 0f);
        // 4 circle - -60 1f 0f 0f - - - - - -
        parts[4].Show(-60, 1f, 0f, 0f);
        // 0 sapphire - -90 1f 0f 0f - - - - - -
        parts[0].Show(-90, 1f, 0f, 0f);
        // 1 circle - -60 1f 0f 0f - - - - - -
        parts[1].Show(-60, 1f, 0f, 0f);
        // 5 sapphire - 60 1f 0f 0f - - - - - -
        parts[5].Show(60, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_17_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 0 1f 0f 0f - - - - - -
        parts[0].Show(0, 1f, 0f, 0f);
        // 1 circle - -150 1f 0f 0f - - - - - -
        parts[1].Show(-150, 1f, 0f, 0f);
        // 4 circle - -180 1f 0f 0f - - - - - -
        parts[4].Show(-180, 1f, 0f, 0f);
        // 5 sapphire - -120 1f 0f 0f - - - - - -
        parts[5].Show(-120, 1f, 0f, 0f);
        // 6 circle - -240 1f 0f 0f - - - - - -
        parts[6].Show(-240, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_17_1(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 0 1f 0f 0f - - - - - -
        parts[0].Show(0, 1f, 0f, 0f);
        // 1 circle - -210 1f 0f 0f - - - - - -
        parts[1].Show(-210, 1f, 0f, 0f);
        // 4 circle - -180 1f 0f 0f - - - - - -
        parts[4].Show(-180, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - -240 1f 0f 0f - - - - - -
        parts[6].Show(-240, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_17_2(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 60 1f 0f 0f - - - - - -
        parts[0].Show(60, 1f, 0f, 0f);
        // 1 circle - -210 1f 0f 0f - - - - - -
        parts[1].Show(-210, 1f, 0f, 0f);
        // 4 circle - -180 1f 0f 0f - - - - - -
        parts[4].Show(-180, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - -270 1f 0f 0f - - - - - -
        parts[6].Show(-270, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);

        return parts;
    }

    PlatPartDetail[] Plat_17_3(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 120 1f 0f 0f - - - - - -
        parts[0].Show(120, 1f, 0f, 0f);
        // 1 circle - -210 1f 0f 0f - - - - - -
        parts[1].Show(-210, 1f, 0f, 0f);
        // 4 circle - -210 1f 0f 0f - - - - - -
        parts[4].Show(-210, 1f, 0f, 0f);
        // 5 sapphire - -90 1f 0f 0f - - - - - -
        parts[5].Show(-90, 1f, 0f, 0f);
        // 6 circle - -270 1f 0f 0f - - - - - -
        parts[6].Show(-270, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);

        return parts;
    }


    PlatPartDetail[] Plat_18_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 0 1f 0f 0f - - - - - -
        parts[0].Show(0, 1f, 0f, 0f);
        // 1 circle - -150 1f 0f 0f - - - - - -
        parts[1].Show(-150, 1f, 0f, 0f);
        // 2 circle - 90 1f 0f 0f - - - - - -
        parts[2].Show(90, 1f, 0f, 0f);
        // 3 sapphire - -180 1f 0f 0f - - - - - -
        parts[3].Show(-180, 1f, 0f, 0f);
        // 4 circle - -240 1f 0f 0f - - - - - -
        parts[4].Show(-240, 1f, 0f, 0f);
        // 5 sapphire - -150 1f 0f 0f - - - - - -
        parts[5].Show(-150, 1f, 0f, 0f);
        // 8 circle - 0 1f 0f 0f - - - - - -
        parts[8].Show(0, 1f, 0f, 0f);

        return parts;
    }


    /// <summary>
    /// Twelve shown slots with core rotations stepping by 30, from 0 to 330. Slot numbers reach 29,
    /// which is still under the 38-slot size.
    /// </summary>
    PlatPartDetail[] Plat_19_0(PlatPartDetail[] parts)
    {
        
        // =============== Comp, rotation-x-y, corescale, related-locationindex ================

        // 0 sapphire - 0 1f 0f 0f - - - - - -
        parts[0].Show(0, 1f, 0f, 0f);
        // 1 circle - 30 1f 0f 0f - - - - - -
        parts[1].Show(30, 1f, 0f, 0f);
        // 2 circle - 60 1f 0f 0f - - - - - -
        parts[2].Show(60, 1f, 0f, 0f);
        // 3 sapphire - 90 1f 0f 0f - - - - - -
        parts[3].Show(90, 1f, 0f, 0f);
        // 13 circle - 120 1f 0f 0f - - - - - -
        parts[13].Show(120, 1f, 0f, 0f);
        // 23 circle - 150 1f 0f 0f - - - - - -
        parts[23].Show(150, 1f, 0f, 0f);
        // 24 circle - 180 1f 0f 0f - - - - - -
        parts[24].Show(180, 1f, 0f, 0f);
        // 25 circle - 210 1f 0f 0f - - - - - -
        parts[25].Show(210, 1f, 0f, 0f);
        // 26 circle - 240 1f 0f 0f - - - - - -
        parts[26].Show(240, 1f, 0f, 0f);
        // 27 circle - 270 1f 0f 0f - - - - - -
        parts[27].Show(270, 1f, 0f, 0f);
        // 28 circle - 300 1f 0f 0f - - - - - -
        parts[28].Show(300, 1f, 0f, 0f);
        // 29 circle - 330 1f 0f 0f - - - - - -
        parts[29].Show(330, 1f, 0f, 0f);

        return parts;
    }

    #endregion
}
