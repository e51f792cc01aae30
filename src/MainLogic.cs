/*
 * Runs one level of a game where the player drops down a stack of platforms. It sets the level up
 * from saved user data, builds each platform's colour, rotation and height, scores passed
 * platforms, and then ends the level, revives the player or restarts. StartGame runs Init, then
 * ChangeWorldColor, then creates the starting platforms, so levelColors, bornColor and
 * m_StartPlatY are all set before CreatePlat reads them. Platforms live in the plats array indexed
 * by depth, and arrivePlat, ChangePlatToNoDanger and the Restart coroutine read that array by the
 * depth the player has reached. Super-speed pickups come from the shared pool: three reusable ones
 * are made in Start for random placement, and extra ones are spawned for the fixed layouts on
 * levels 5, 10 and 15.
 */
using UnityEngine;
using System.Collections;

public class MainLogic : MonoBehaviour
{
    public bool gameOver
    {
        get { return m_GameOver; }
        set { m_GameOver = value; }
    }
    /// <summary>
    /// Revives left in this level; InitLevelData sets it to 1 and Revive spends it.
    /// </summary>
    public int ReviveTimes { get { return m_ReviveTimes; } }

    [SerializeField]
    private Player m_Player;
    [SerializeField]
    private Cylinder m_Cylinder;
    [SerializeField]
    private MeshRenderer m_LevelOver;
    [SerializeField]
    private Transform m_PlatLayer;
    [SerializeField]
    private float m_CyliderHeight = 30;
    [SerializeField]
    private float m_PlatDistance = 6;
    [SerializeField]
    private int m_PreparePlatNum = 6;
    public Transform World { get { return m_PlatLayer; } }
    public Player Player { get { return m_Player; } }
    /// <summary>
    /// Colour chosen by ChangeWorldColor for the player at level start; depth-0 platforms and
    /// tutorial platforms take the player's colour from it.
    /// </summary>
    public Color bornColor { get; private set; }
    public Color[] levelColors { get; private set; }
    private Vector3 m_PlayerCore;
    /// <summary>
    /// Default only; Init overwrites it for every level from the special properties, unlimited
    /// depth or difficulty table.
    /// </summary>
    private int m_PlatNum = 5;
    private int m_ReviveTimes;
    /// <summary>
    /// Counts down from 2 on each repeat or revive; once it is 0 or less, CreatePlat looks up
    /// difficulty five depths shallower.
    /// </summary>
    private int m_DeadTimes = 2;
    private bool m_GameOver;
    /// <summary>
    /// Depth of the last platform the player reached; -1 means none yet, and Init resets it to
    /// that.
    /// </summary>
    private int m_CurrentArrive = -1;

    public int arrivePlat
    {
        get
        {
            return m_CurrentArrive;
        }
        set
        {
            // Assigning the same depth again returns early, so CheckShowPlat runs once per newly
            // reached platform.
            if (m_CurrentArrive == value)
                return;
            m_CurrentArrive = value;
            CreateNormalPlat.CheckShowPlat(m_CurrentArrive, m_PreparePlatNum, m_PlatNum, m_CurrentLevel);
        }
    }
    private int m_CurrentLevel;
    private int m_CurrentScore;
    private int m_PassPlatWithOutStop;
    /// <summary>
    /// Run of consecutive platforms passed, used as the score multiplier in PassPlat; the getter
    /// reports 0 while super mode is on, but the field keeps counting.
    /// </summary>
    public int passPlatWithOutStop
    {
        get
        {
            if (PlatChange.GetInstance().isSuper)
            {
                return 0;
            }
            return m_PassPlatWithOutStop;
        }
        set { m_PassPlatWithOutStop = value; }
    }
    /// <summary>
    /// Reference height for the stack: the platform at depth d sits at m_StartPlatY - (d + 1) *
    /// m_PlatDistance.
    /// </summary>
    private float m_StartPlatY;
    #region 特殊关卡相关
    // 特殊关卡相关
    private LevelProperty m_SpecialLevelProperty;
    /// <summary>
    /// True when SpecialLevels returned layout properties for the current level in Init.
    /// </summary>
    public bool isSpecialLevel { get { return m_SpecialLevelProperty != null; } }
    public bool isWaitForPlay;
    #endregion

    /// <summary>
    /// Depth whose platform must get the safe layout when it is spawned later; -1 means none is
    /// pending.
    /// </summary>
    private int m_SpawnNoDangerPlat = -1;
    public int lastSpawnWhiteDeep;

    /// <summary>
    /// Platforms indexed by depth; entries can be null for depths not built yet, which
    /// ChangePlatToNoDanger checks for.
    /// </summary>
    public Plat[] plats;
    private Model_SuperSpeedItem[] m_SuperSpeedItems;
    private readonly int m_SuperSpeedItemsNum = 3;
    /// <summary>
    /// Five-platform interval in which the last random super-speed pickup was placed; -1 before
    /// any, and ActiveSuperSpeedItem uses the gap to raise its odds.
    /// </summary>
    private int m_LastCreatedSuperItemInterval = -1;

    public float runTimeNotif;
    /// <summary>
    /// Seconds between notification checks in CheckShowNotify.
    /// </summary>
    private readonly float ShowAdsNotify = 1.0f;

    public void StartGame()
    {
        StartedGame();
    }
    private void StartedGame()
    {
        Debug.Log("开始游戏!!");
        isWaitForPlay = true;
        PlatData.GetInstance();
        Init();
        // Must follow Init, which fills the levelColors array that ChangeWorldColor indexes.
        ChangeWorldColor();
        SpecialLevels.Instance.HideDropping();
        UI_PassedLevel.CheckedLevel();
        // Runs after colour and height are set, because CreatePlat reads the player's colour and
        // m_StartPlatY.
        CreateNormalPlat.CreateStartPlat(m_PlatNum, m_CurrentLevel, m_PreparePlatNum);
        GameController.instance.CamFollow = true;
        GameController.instance.ResetSceneData();
        ParamManager.instance.startGameState = true;
    }
    void Start()
    {
        m_Cylinder.color = new Color(0.003921569f * 57, 0.003921569f * 59, 0.003921569f * 66);
        PlatChange.GetInstance().cylinder = m_Cylinder;
        PlatChange.GetInstance().player = m_Player;
        // The jump force is tied to platform spacing, so changing m_PlatDistance in the inspector
        // changes both.
        m_Player.jumpForce = m_PlatDistance;
        // The reusable pickups are created once here and kept across levels;
        // HideAllSuperSpeedItems only hides them.
        CreateSuperSpeedItem();
        Init();
    }
    private void Init()
    {
        // Init runs from Start and again from each StartGame, so everything it sets is reset for
        // every level.
        Time.timeScale = GameManager.value.timeScale;
        m_CurrentLevel = GameManager.userData.level;
        m_SpecialLevelProperty = SpecialLevels.Instance.IsSpecial(m_CurrentLevel);

        // The banner is requested only while userData.loadedBanner is false; any exception from
        // the Android bridge is swallowed so level setup continues.
        if (!GameManager.userData.loadedBanner)
        {
            Debug.Log("  show banner ");
            GameManager.userData.loadedBanner = true;
            try
            {
                AndroidManager.GetInstance().ShowBannerAd();
            }
            catch (System.Exception)
            {
            }
        }

        m_GameOver = false;
        m_Player.sleep = true;
        m_CurrentArrive = -1;
        lastSpawnWhiteDeep = 0;
        m_LastCreatedSuperItemInterval = -1;
        if (m_SpecialLevelProperty != null)
        {
            levelColors = GameManager.value.GetColorsWithNum(m_SpecialLevelProperty.colorNums);
            m_PlatNum = m_SpecialLevelProperty.platNums;
        }
        else
        {
            levelColors = GameManager.value.CurrentLevelColors(m_CurrentLevel);
            // In unlimited mode the platform count comes from PlatChange.deep instead of the level
            // difficulty table.
            m_PlatNum = PlatChange.GetInstance().isUnlimited ? PlatChange.GetInstance().deep : Difficult.PlatNum(m_CurrentLevel);
        }
        // With m_PlatDistance 6, five platforms give player y = 30 + 6 + 0 = 36 and ten give 36 +
        // 5 * 6 = 66, so each extra platform lifts the start by one spacing.
        m_PlayerCore = new Vector3(0, m_PlatDistance * 5 + 6 + (m_PlatNum - 5) * m_PlatDistance, -3.5f);
        // With player y 36 and spacing 6 this is 37, which puts depth 0 at 37 - 6 = 31, five units
        // under the player; Restart keeps the same five-unit gap.
        m_StartPlatY = m_PlayerCore.y - 5 + m_PlatDistance;
        // Cylinder height scales with the start height: a start of 37 gives 37 * 0.2 + 2 = 9.4.
        float height = m_StartPlatY * 0.1f * 2 + 2;
        m_Cylinder.height = height;
        m_PassPlatWithOutStop = 0;
        m_Player.transform.localPosition = m_PlayerCore + Vector3.zero;
        GameController.instance.SetCameraHeight(m_PlayerCore.y + 8);

        m_Player.ActiveSuper(false);
        PlatChange.GetInstance().InitData(m_PlayerCore);
        GameManager.ui.Init();
        // 清空自己的Plat层
        CreateNormalPlat.ClearPlat();
    }
    /// <summary>
    /// Resets per-level score, revive count and pickup interval, then pushes level and score to the
    /// UI; m_DeadTimes is left for the callers to set.
    /// </summary>
    public void InitLevelData()
    {
        m_ReviveTimes = 1;
        m_CurrentScore = 0;
        m_LastCreatedSuperItemInterval = -1;

        m_CurrentLevel = GameManager.userData.level;
        GameManager.ui.level = m_CurrentLevel;
        GameManager.ui.progress = 0;
        GameManager.ui.UpdateBestScore();
        GameManager.ui.UpdateCurrentScore(m_CurrentScore);
    }

    public void ChangeWorldColor()
    {
        // Tutorial levels 0 and 1 always start with the first level colour.
        if (m_CurrentLevel == 0 || m_CurrentLevel == 1)
        {
            bornColor = levelColors[0];
        }
        else if (m_SpecialLevelProperty == null)
        {
            bornColor = levelColors[Random.Range(0, levelColors.Length)];
        }
        else
        {
            // A special level takes the player's colour index from the first part of its first
            // platform; -1 there means a random pick.
            int bornColorIndex = m_SpecialLevelProperty.plats[0].parts[0];
            if (bornColorIndex == -1)
            {
                bornColor = levelColors[Random.Range(0, levelColors.Length)];
            }
            else
            {
                bornColor = levelColors[bornColorIndex];
            }
        }
        m_Player.color = bornColor;

        float t = 0.004f;
        m_LevelOver.material.color = new Color(t * 57, t * 59, t * 66);
    }
    /// <summary>
    /// Spawns a pooled platform for one depth and sets its layout, colour, rotation and height.
    /// With rebuild true it makes a platform in the player's colour with zero rotation, which
    /// Restart uses at the revive depth. Otherwise tutorial levels 0 and 1 use scripted platforms,
    /// a pending no-danger depth gets a safe layout, special levels use one fixed layout, and other
    /// levels take Difficult's layout for the depth.
    /// </summary>
    public Plat CreatePlat(int level, int deep, bool rebuild = false)
    {
        Plat plat = BraraNex.PoolManager.Pool.Spawn("Plat").GetComponent<Plat>();
        plat.OnInit();

        Color platColor = Color.white;
        bool isRandomColor = false;
        bool need = false;
        if (rebuild)
        {
            PlatData.InitPlatData(0, 0, plat);
            platColor = m_Player.color;
            isRandomColor = false;
        }
        else
        {
            // 根据概率生成白色平台
            need = CreateWhitePlat.ShowWhitePlat(level, deep);
            if (level == 0 || level == 1)
            {
                // 创建教程关卡白色平台
                var tutorialWhitePlat = CreateWhitePlat.ShowTutorialWhitePlat(deep, plat, m_StartPlatY, m_PlatDistance, m_PlatLayer);
                // The tutorial helpers overwrite need, colour and randomColor, so the
                // white-platform roll above has no effect on levels 0 and 1.
                if (tutorialWhitePlat != null)
                {
                    platColor = tutorialWhitePlat.setColor;
                    isRandomColor = tutorialWhitePlat.randomColor;
                    need = tutorialWhitePlat.showWhitePlat;
                }
                else
                {
                    var tutorialPlat = CreateNormalPlat.ShowTutorialPlat(level, deep, plat, m_StartPlatY, m_PlatDistance,
                        m_PlatLayer);
                    need = tutorialPlat.showWhitePlat;
                    platColor = tutorialPlat.setColor;
                    isRandomColor = tutorialPlat.randomColor;
                }
            }
            else if (!need)
            {
                // The pending no-danger depth is used up here: the platform gets the safe layout
                // and the player's colour, and the marker returns to -1. The > 0 check means depth
                // 0 never acts as a marker.
                if (m_SpawnNoDangerPlat > 0 && m_SpawnNoDangerPlat == deep)
                {
                    Difficult.GetPlat(plat, 0, 0);
                    platColor = m_Player.color;
                    m_SpawnNoDangerPlat = -1;
                    isRandomColor = false;
                }
                else if (m_SpecialLevelProperty != null)
                {
                    PlatData.InitPlatData(19, 0, plat);
                    isRandomColor = true;
                }
                else
                {
                    // Once m_DeadTimes is 0 or below, the difficulty lookup uses a depth five
                    // lower; for example, depth 12 reads the entry for 7.
                    int difficultLevel = m_DeadTimes <= 0 ? deep - 5 : deep;
                    Difficult.GetPlat(plat, level, difficultLevel);
                    isRandomColor = true;
                }
            }
            else
            {
                // 生成白色平台
                PlatData.InitPlatData(1, 2, plat);
                isRandomColor = true;
            }
            // A platform at depth 0 or below always takes the player's colour with no random
            // colouring, whichever branch ran above.
            if (deep <= 0)
            {
                isRandomColor = false;
                platColor = m_Player.color;
            }
        }

        plat.name += " - " + deep;
        plat.transform.SetParent(m_PlatLayer);
        plat.ResetPartPosition();
        // Depth 0 and rebuilt platforms get zero rotation. Level 0 depth 1 skips the random turn,
        // and the switch below sets its rotation instead.
        if (deep == 0 || rebuild)
        {
            plat.transform.localRotation = Quaternion.Euler(Vector3.zero);
        }
        else if (!(level == 0 && deep == 1))
        {
            if (m_SpecialLevelProperty != null)
            {
                int index = m_SpecialLevelProperty.plats[deep].startIndex;
                // Each start index turns the platform 30 degrees back from 60: index 0 gives 60,
                // index 2 gives 0 and index 4 gives -60.
                int eulerY = 60 - 30 * index;
                plat.transform.localRotation = Quaternion.Euler(new Vector3(0, eulerY, 0));
            }
            else
            {
                plat.transform.localRotation = Quaternion.Euler(new Vector3(0, Random.Range(0, 360), 0));
            }
        }
        plat.index = deep;
        // With m_StartPlatY 37 and spacing 6, depth 0 sits at 31 and depth 3 at 13.
        plat.transform.localPosition = new Vector3(0, m_StartPlatY - (deep + 1) * m_PlatDistance, 0);
        plat.triggerColor = GameManager.value.triggerColor;

        if (!rebuild)
        {
            if (level == 0)
            {
                // Tutorial rotations alternate between -30 and 120 degrees and override any
                // rotation set above.
                switch (deep)
                {
                    case 1:
                        {
                            plat.transform.localRotation = Quaternion.Euler(0, -30, 0);
                            break;
                        }
                    case 2:
                        {
                            plat.transform.localRotation = Quaternion.Euler(0, 120, 0);
                            break;
                        }
                    case 3:
                        {
                            plat.transform.localRotation = Quaternion.Euler(0, -30, 0);
                            break;
                        }
                    case 4:
                        {
                            plat.transform.localRotation = Quaternion.Euler(0, 120, 0);
                            break;
                        }
                    case 5:
                        {
                            plat.transform.localRotation = Quaternion.Euler(0, -30, 0);
                            break;
                        }
                    default:
                        break;
                }
            }
            else if (level == 1)
            {
                switch (deep)
                {
                    case 1:
                        {
                            plat.transform.localRotation = Quaternion.Euler(0, -30, 0);
                            break;
                        }
                    case 2:
                        {
                            plat.transform.localRotation = Quaternion.Euler(0, 120, 0);
                            break;
                        }
                    default:
                        break;
                }
            }

            if (!isRandomColor)
            {
                // Color.cyan from the tutorial helpers marks a platform whose parts change the
                // player's colour; any other colour is applied to the platform directly.
                if (platColor != Color.cyan)
                {
                    plat.platColor = platColor;
                    if (level == 0)
                    {
                        if (deep != 0)
                        {
                            // The loop walks levelColors from the end and uses the first entry
                            // that differs from bornColor; if every entry equals bornColor, no
                            // part is recoloured.
                            for (int i = levelColors.Length - 1; i >= 0; i--)
                            {
                                if (levelColors[i] != this.bornColor)
                                {
                                    plat.changeMiniColor(8, levelColors[i]);
                                    break;
                                }
                            }
                        }
                    }
                    else if (level == 1)
                    {
                        if (deep == 2)
                        {
                            for (int i = levelColors.Length - 1; i >= 0; i--)
                            {
                                if (levelColors[i] != this.bornColor)
                                {
                                    plat.changeMiniColor(4, levelColors[i]);
                                    plat.changeMiniColor(5, levelColors[i]);
                                    break;
                                }
                            }
                        }
                        else if (deep != 0)
                        {
                            plat.RandomPlatColor(this.levelColors);
                        }
                    }

                    // Levels 5, 10 and 15 get their fixed super-speed layouts here even when the
                    // colour is not random.
                    if (level == 5 || level == 10 || level == 15)
                    {
                        ActiveSuperSpeedItem(level, deep, plat, plat.transform.localPosition);
                    }
                }
                else
                {
                    if (level == 1)
                    {
                        // On level 1, depths 1 and 4 colour part 8 and mark parts 4 and 5 with
                        // cyan; other depths mark every part through SetAllPlatChangeColor.
                        if (deep == 1 || deep == 4)
                        {
                            for (int i = levelColors.Length - 1; i >= 0; i--)
                            {
                                if (levelColors[i] != this.bornColor)
                                {
                                    if (deep == 1)
                                    {
                                        plat.changeMiniColor(8, levelColors[i]);
                                    }
                                    else
                                    {
                                        plat.changeMiniColor(8, bornColor);
                                    }
                                    break;
                                }
                            }
                            plat.changeMiniColor(4, Color.cyan, true);
                            plat.changeMiniColor(5, Color.cyan, true);
                        }
                        else
                        {
                            plat.SetAllPlatChangeColor();
                        }
                    }
                    else
                    {
                        plat.SetAllPlatChangeColor();
                    }
                }
            }
            else
            {
                if (need)
                {
                    plat.platColor = Color.white;
                }
                else if (m_SpecialLevelProperty == null)
                {
                    plat.RandomColor(m_CurrentLevel, this.levelColors, deep);
                }
                else
                {
                    plat.ChangePartsColor(m_SpecialLevelProperty.plats[deep].parts);
                }

                // Random pickups are only tried on normal levels above 0; ActiveSuperSpeedItem
                // itself also rejects levels 0 and 1.
                if (m_SpecialLevelProperty == null && level != 0)
                {
                    ActiveSuperSpeedItem(level, deep, plat, plat.transform.localPosition);
                }
            }
        }
        else
        {
            // A rebuilt platform takes the player's colour chosen in the rebuild branch.
            plat.platColor = platColor;
        }
        return plat;
    }
    // 将指定平台无危险平台标记
    public void ChangePlatToNoDanger(bool revive = false)
    {
        // Targets the platform five depths ahead after a revive, otherwise seven ahead, and gives
        // it the safe layout and the player's colour. Past the end of plats nothing happens; if
        // the platform is not built yet, its depth is stored for CreatePlat. For example, reached
        // depth 3 with revive true targets depth 8.
        m_SpawnNoDangerPlat = -1;
        int index = m_CurrentArrive + (revive ? 5 : 7);
        if (index >= plats.Length)
        {
            return;
        }
        Plat plat = plats[index];
        if (plat == null)
        {
            Debug.Log("指定需要生成的无危险平台的位置");
            m_SpawnNoDangerPlat = index;
        }
        else
        {
            Debug.Log("将原有的平台改变");
            Difficult.ChangePlatToTarget(plat, 0, 0);
            plat.platColor = global::Player.instance.color;
        }
        Debug.Log("需要变色的深度为" + index + " 已经指定深度 " + m_SpawnNoDangerPlat);
    }

    /// <summary>
    /// Builds the fixed set of reusable pickups, parented to the platform layer and hidden until
    /// ActiveSuperSpeedItem shows them.
    /// </summary>
    private void CreateSuperSpeedItem()
    {
        m_SuperSpeedItems = new Model_SuperSpeedItem[m_SuperSpeedItemsNum];
        for (int i = 0; i < m_SuperSpeedItemsNum; i++)
        {
            GameObject obj = BraraNex.PoolManager.Pool.Spawn("SuperSpeed");
            obj.transform.SetParent(m_PlatLayer);
            obj.SetActive(false);
            m_SuperSpeedItems[i] = obj.GetComponent<Model_SuperSpeedItem>();
        }
    }
    private void HideAllSuperSpeedItems()
    {
        Debug.Log("重新开始游戏");
        for (int i = 0; i < m_SuperSpeedItemsNum; i++)
        {
            m_SuperSpeedItems[i].Hide();
        }
    }
    /// <summary>
    /// Places super-speed pickups on a platform. Levels 0 and 1 get none. Levels 5, 10 and 15 get a
    /// fixed fan of newly spawned pickups at depths 1 and 7, plus 14 on level 15, and never random
    /// ones. Other levels roll for one of the reusable pickups and return it, or return null when
    /// the roll fails or all of them are shown.
    /// </summary>
    private Model_SuperSpeedItem ActiveSuperSpeedItem(int level, int deep, Plat plat, Vector3 position)
    {
        if (level <= 1)
        {
            return null;
        }

        if (level == 5 || level == 10 || level == 15)
        {
            if (deep == 1 || deep == 7 || (level == 15 && deep == 14))
            {
                Vector3 pos = new Vector3(0, m_StartPlatY - (deep + 1) * m_PlatDistance, 0);
                int eulerY = 0;
                int itemNum = 7;
                if (level == 5)
                {
                    itemNum = 7;
                }
                else if (level == 10)
                {
                    itemNum = 4;
                }
                else
                {
                    itemNum = 2;
                }
                // Pickups fan around the platform 30 degrees apart: level 5 places 7 from 0 to
                // -180 degrees, level 10 places 4 and level 15 places 2.
                for (int i = 0; i < itemNum; i++)
                {
                    GameObject obj = BraraNex.PoolManager.Pool.Spawn("SuperSpeed");
                    obj.transform.SetParent(m_PlatLayer);
                    Model_SuperSpeedItem item = obj.GetComponent<Model_SuperSpeedItem>();
                    item.Show(pos, false, eulerY);
                    eulerY -= 30;
                    item.plat = plat;
                    plat.items.Add(item);
                }
            }
            return null;
        }

        // Random pickups appear only from depth 5 up to 9 on levels up to 10, up to 14 on levels
        // 11 to 30, and up to 20 above that.
        if (deep < 5)
        {
            return null;
        }
        if (deep >= 21)
        {
            return null;
        }
        if (level <= 10 && deep >= 10)
        {
            return null;
        }
        else if (level > 10 && level <= 30 && deep >= 15)
        {
            return null;
        }
        // Depths are grouped in fives by depth + 1, so depths 5 to 8 form interval 1 and 9 to 13
        // form interval 2; the division is already integer division.
        int interval = Mathf.FloorToInt((deep + 1) / 5);
        int probability = 0;
        if (m_LastCreatedSuperItemInterval < interval)
        {
            int suff = (deep + 1 - interval * 5);
            // Odds rise by 2 for each platform into the interval, plus 5 for each interval skipped
            // since the last pickup. With no pickup yet (-1), depth 8 gives interval 1, suff 4 and
            // probability 8 + 5 = 13; after a pickup in interval 1, depth 9 gives 0 and depth 10
            // gives 2.
            probability += (suff) * 2 + Mathf.Clamp((interval - m_LastCreatedSuperItemInterval - 1) * 5, 0, 100);
        }
        else
        {
            // Once an interval has a pickup, its later depths get no chance.
            probability = 0;
        }
        // Random.Range(0,100) gives 0..99, so a roll below probability passes and a probability of
        // 0 never does.
        if (Random.Range(0, 100) >= probability)
        {
            return null;
        }
        // The interval is recorded before a free pickup is found, so a passed roll still closes
        // this interval when all three are shown.
        m_LastCreatedSuperItemInterval = interval;

        for (int i = 0; i < m_SuperSpeedItemsNum; i++)
        {
            if (!m_SuperSpeedItems[i].isShown)
            {
                plat.items.Add(m_SuperSpeedItems[i]);
                m_SuperSpeedItems[i].Show(position, true);
                m_SuperSpeedItems[i].plat = plat;
                return m_SuperSpeedItems[i];
            }
        }
        return null;
    }
    /// <summary>
    /// Scores one passed platform at (level + 1) times the current streak; for example, level 2
    /// with a streak of 3 adds 9. In unlimited mode the score goes to PlatChange. Otherwise it is
    /// saved to user data and progress becomes the reached depth over the platform count.
    /// </summary>
    public void PassPlat()
    {
        m_PassPlatWithOutStop++;
        int stepScore = ((m_CurrentLevel + 1) * m_PassPlatWithOutStop);
        m_CurrentScore += stepScore;
        PlatChange tempChange = PlatChange.GetInstance();
        if (tempChange.isSuper)
        {
            tempChange.SubSuperEnergy();
        }

        if (tempChange.isUnlimited)
        {
            tempChange.passNum++;
            tempChange.score = m_CurrentScore;
            tempChange.bestScore = m_CurrentScore;
            GameManager.ui.UpdateCurrentScore(m_CurrentScore);
            GameManager.ui.JumpScore(stepScore, m_Player.transform);
        }
        else
        {
            GameManager.userData.score = m_CurrentScore;
            // Reached depth 4 of 10 platforms gives (4 + 1) / 10 = 0.5.
            float progress = (m_CurrentArrive + 1) * 1f / m_PlatNum;
            GameManager.ui.progress = progress;
            GameManager.ui.UpdateCurrentScore(m_CurrentScore);
            GameManager.ui.JumpScore(stepScore, m_Player.transform);
        }
    }

    /// <summary>
    /// Adds the same streak score as PassPlat but skips super energy, UI and saved-score updates.
    /// </summary>
    public void JumpSocre()
    {
        m_PassPlatWithOutStop++;
        int stepScore = ((m_CurrentLevel + 1) * m_PassPlatWithOutStop);
        m_CurrentScore += stepScore;
    }

    /// <summary>
    /// Stops the run and puts the player to sleep, records analytics, and after 0.4 seconds shows
    /// the success or fail panel.
    /// </summary>
    public void GameOver(bool success)
    {
        m_GameOver = true;
        m_Player.sleep = true;
        int level = GameManager.userData.level;
        if (success)
        {
            // 如果关卡是特殊关卡则给玩家一个扭蛋
            if (m_SpecialLevelProperty != null)
            {
                // 存在当前关卡属性 获得当前关卡属性索引
                int index = SpecialLevels.Instance.LevelIndex(m_SpecialLevelProperty.level);
                // 记录当前扭蛋索引
                GameManager.userData.dropping = index;
                SpecialLevels.Instance.HideDropping();
            }
            if (level <= 4)
            {
                UmengSDK.Instance.CountEvent("pass_" + level, "level", level.ToString(), 2005);
            }
            UmengSDK.Instance.FinishLevelEvent(level, UmengSDK.FinishLevelState.win, 0);
            UmengSDK.Instance.CountEvent("level_x", "level", level.ToString(), 2003);
            UmengSDK.Instance.FinishLevel(m_CurrentLevel);
            AudioController.Play("nextLevel");
            GameController.instance.ShakeCamera(false, 2);
            Invoke("ActiveSuccessPanel", 0.4f);
            // Incremented after the panel is scheduled, so ActiveSuccessPanel, running 0.4 seconds
            // later, shows the new level number.
            GameManager.userData.level++;
        }
        else
        {
            UmengSDK.Instance.CountEvent("level_x_dead_n", "level_x_dead", level.ToString(), 2004);
            float progress = (m_CurrentArrive + 1) * 1f / m_PlatNum;
            UmengSDK.Instance.FinishLevelEvent(level, UmengSDK.FinishLevelState.fail, (int)(progress * 100));
            UmengSDK.Instance.FailLevel(m_CurrentLevel);
            AudioController.Play("gameOver");
            GameController.instance.ShakeCamera(false, 1);

            // Tutorial failures record which rule failed: level 0 always counts as a same-colour
            // failure, and level 1 counts as a change-colour failure only when the last reached
            // depth was 0 or 3.
            if (m_CurrentLevel == 0 || m_CurrentLevel == 1)
            {
                if (m_CurrentLevel == 0)
                {
                    GameManager.userData.failOnSameColor = true;
                    GameManager.userData.failOnChangeColor = false;
                }
                else
                {
                    GameManager.userData.failOnChangeColor = (m_CurrentArrive == 0 || m_CurrentArrive == 3);
                    GameManager.userData.failOnSameColor = !GameManager.userData.failOnChangeColor;
                }
            }
            Invoke("ActiveFailPanel", 0.4f);
        }
    }
    private void ActiveSuccessPanel()
    {
        GameManager.ui.m_success.gameObject.SetActive(true);
        GameManager.ui.m_success.Success = GameManager.userData.level.ToString();
    }
    private void ActiveFailPanel()
    {
        GameManager.ui.m_fail.gameObject.SetActive(true);
        float progress = (m_CurrentArrive + 1) * 1f / m_PlatNum;
        GameManager.ui.m_fail.Process = (int)(progress * 100);
    }
    /// <summary>
    /// 重新开始一关
    /// </summary>
    public void GoNextLevel()
    {
        HideAllSuperSpeedItems();
        InitLevelData();

        // m_DeadTimes goes back to 2, so CreatePlat looks up difficulty by the real depth again.
        m_DeadTimes = 2;
        StartCoroutine("NextLevel");
    }
    public void RepeatCurrentLevel()
    {
        // Each repeat lowers m_DeadTimes; after two repeats or revives it reaches 0, and
        // CreatePlat starts using depth minus five.
        m_DeadTimes--;
        HideAllSuperSpeedItems();
        InitLevelData();
        StartCoroutine("NextLevel");
    }

    /// <summary>
    /// Without force, one revive per level is allowed through m_ReviveTimes; once it is spent, the
    /// level is repeated instead. With force, Restart runs without spending a revive.
    /// </summary>
    public void Revive(bool force = false)
    {
        if (!force)
        {
            if (m_ReviveTimes > 0)
            {
                Debug.Log("当前通过的平台序列号" + m_CurrentArrive + "复活");
                StartCoroutine("Restart");
                m_ReviveTimes--;
            }
            else
            {
                RepeatCurrentLevel();
            }
        }
        else
        {
            Debug.Log("当前通过的平台序列号" + m_CurrentArrive + "复活");
            StartCoroutine("Restart");
        }
    }
    /// <summary>
    /// Waits 0.1 seconds of real time, which Time.timeScale does not affect, before starting the
    /// level again.
    /// </summary>
    IEnumerator NextLevel()
    {
        yield return new WaitForSecondsRealtime(0.1f);
        this.StartGame();
        PlatChange.GetInstance().StartGameInitData();
    }

    /// <summary>
    /// Puts the player back at the last reached depth. In level mode the platform at that depth is
    /// replaced by a rebuilt one. In unlimited mode the last platform is removed, every other one
    /// moves one depth deeper and one spacing lower, and a rebuilt platform fills depth 0, where
    /// the player resumes.
    /// </summary>
    IEnumerator Restart()
    {
        yield return new WaitForSecondsRealtime(0.1f);
        HideAllSuperSpeedItems();
        m_GameOver = false;
        GameController.instance.ResetSceneData();
        GameManager.ui.Init();
        int _currentArrive = m_CurrentArrive;
        Vector3 _currentPosition;
        if (!PlatChange.GetInstance().isUnlimited)
        {
            _currentPosition = plats[_currentArrive + 1].transform.position;
            // The rebuild flag gives a platform in the player's colour with zero rotation,
            // replacing the stored one at that depth.
            plats[_currentArrive] = CreatePlat(0, _currentArrive, true);
            plats[_currentArrive].transform.localRotation = Quaternion.Euler(Vector3.zero);
        }
        else
        {
            m_CurrentArrive = 0;
            _currentArrive = m_CurrentArrive;
            int len = plats.Length - 1;
            plats[len].Remove();
            Plat[] _oldPlats = plats;
            plats = new Plat[len + 1];
            for (int i = 0; i < len; i++)
            {
                Plat plat = _oldPlats[i];
                plat.index = i + 1;
                plat.transform.position = new Vector3(0, m_StartPlatY - (i + 2) * m_PlatDistance, 0);
                plats[i + 1] = plat;
            }
            plats[0] = CreatePlat(0, _currentArrive, true);
            plats[0].transform.localRotation = Quaternion.Euler(Vector3.zero);
            _currentPosition = new Vector3(0, plats[0].transform.position.y - 5, 0);
        }
        // The player goes five units above the platform, the same gap Init sets between the player
        // and depth 0.
        m_Player.transform.position = new Vector3(m_Player.transform.position.x, plats[_currentArrive].transform.position.y + 5, m_Player.transform.position.z);
        GameController.instance.SetCameraHeight(m_PlayerCore.y + 8);
        GameController.instance.CamFollow = true;
        PlatChange.GetInstance().StartGameInitData();
        // A revive also counts toward the m_DeadTimes limit that CreatePlat checks.
        m_DeadTimes--;
    }

    private void Update()
    {
        // On Android, Unity reports the back button as Escape; here it asks the Android bridge to
        // quit.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Debug.Log(" quit ");
            AndroidManager.GetInstance().SetQuit();
        }
    }

    /// <summary>
    /// Adds up real elapsed time and checks for a notification at most once per ShowAdsNotify
    /// seconds, resetting the timer after each check.
    /// </summary>
    private void CheckShowNotify()
    {
        runTimeNotif += Time.unscaledDeltaTime;
        if (runTimeNotif < ShowAdsNotify)
        {
            return;
        }
        if (AndroidManager.CheckNotify())
        {

        }
        runTimeNotif = 0;
    }
}
