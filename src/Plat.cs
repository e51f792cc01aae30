/*
 * Represents one platform: a MonoBehaviour owning up to PartsNums pooled PlatPart children plus
 * any super-speed items placed on it. GetPart creates parts lazily into a 38-slot array indexed by
 * part index. RebuildParts then packs the array down to the existing parts and links each main
 * part to its related parts, after which array position no longer equals part index. The colouring
 * methods write platColor and changeColor on parts; cyan with changeColor marks the rainbow part.
 * ActiveDrop drops the parts and starts a tagged MEC coroutine that calls Remove after
 * m_RecycleTime seconds. OnInit resets flags, items and transform before the platform is used
 * again.
 */
using DG.Tweening;
using System;
using System.Collections.Generic;
using UnityEngine;
using MEC;
using Random = UnityEngine.Random;

public class Plat : MonoBehaviour
{
    /// <summary>
    /// Until RebuildParts runs, slot i holds the part whose index is i. Afterwards the array is
    /// packed with no null gaps.
    /// </summary>
    [SerializeField]
    private PlatPart[] m_Parts;
    [SerializeField]
    private int m_Level;

    /// <summary>
    /// Set by ChangeWhitePlat so the white-route recolour happens once. OnInit, ActiveDrop and
    /// setting platColor to white clear it.
    /// </summary>
    private bool m_HasChangeWhiteColor;
    /// <summary>
    /// Static, so the counter is shared by all platforms; ActiveDrop appends it to the recycle tag.
    /// </summary>
    private static int m_Count = 0;
    private bool m_IsFall;

    private int m_Index;
    public const int PartsNums = 38;
    private Collider m_TriggerCollider;
    private float m_RecycleTime = 2f;

    public List<Model_SuperSpeedItem> items = new List<Model_SuperSpeedItem>();

    /// <summary>
    /// OnInit kills coroutines under the current tag, so a platform reused before its timer ends is
    /// not removed by the old timer.
    /// </summary>
    private string m_RemoveTimingTag = "HideParts";

    public int index
    {
        get
        {
            return m_Index;
        }
        set
        {
            m_Index = value;
        }
    }

    public bool isFall
    {
        get
        {
            return m_IsFall;
        }
    }

    /// <summary>
    /// Searches by PlatPart.index rather than array position, so it works on a packed array. The
    /// part is marked rainbow only when the colour is cyan and rainbow is requested.
    /// </summary>
    public void changeMiniColor(int index, Color color, bool rainbow = false)
    {
        for (int i = m_Parts.Length - 1; i >= 0; i--)
        {
            if (m_Parts[i].index == index)
            {
                if (color == Color.cyan && rainbow)
                {
                    m_Parts[i].changeColor = true;
                }
                else
                {
                    m_Parts[i].changeColor = false;
                }
                m_Parts[i].platColor = color;
                break;
            }
        }
    }

    /// <summary>
    /// Unlike Remove, this returns only the parts to the pool and leaves the platform object itself
    /// in place.
    /// </summary>
    public void RemoveAllPlat()
    {
        if (m_Parts != null)
        {
            for (int i = m_Parts.Length - 1; i >= 0; i--)
            {
                if (m_Parts[i] != null)
                {
                    BraraNex.PoolManager.Pool.Remove(m_Parts[i].gameObject);
                }
            }
        }
        m_Parts = null;
    }

    /// <summary>
    /// index must be 0..37. An array shorter than 38, such as a packed one, is replaced by a fresh
    /// empty array, and the parts it held are no longer referenced from it.
    /// </summary>
    public PlatPart GetPart(int index)
    {
        if (m_Parts == null || m_Parts.Length < PartsNums)
        {
            m_Parts = new PlatPart[PartsNums];
        }
        if (m_Parts[index] == null)
        {
            string partPoolName = string.Empty;
            // Every index from 0 to 37 maps to one of five pool names.
            switch (index)
            {
                case 0:
                case 1:
                case 2:
                case 3:
                case 13:
                case 23:
                case 24:
                case 25:
                case 26:
                case 27:
                case 28:
                case 29:
                    partPoolName = "30";
                    break;
                case 4:
                case 5:
                case 6:
                case 14:
                case 15:
                    partPoolName = "60";
                    break;
                case 7:
                case 8:
                case 16:
                case 17:
                case 18:
                    partPoolName = "120";
                    break;
                case 9:
                case 10:
                case 11:
                case 12:
                case 30:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 36:
                case 37:
                    partPoolName = "t-30";
                    break;
                case 19:
                case 20:
                case 21:
                case 22:
                    partPoolName = "90";
                    break;
            }
            if (partPoolName != string.Empty)
            {
                m_Parts[index] = CreatePart(partPoolName);
            }
        }

        return m_Parts[index];
    }

    public void RebuildParts()
    {
        // Collecting from the end reverses slot order: filled slots 0, 4 and 9 become m_Parts =
        // {part9, part4, part0}. Requires a non-null m_Parts.
        List<PlatPart> parts = new List<PlatPart>();
        for (int i = m_Parts.Length - 1; i >= 0; i--)
        {
            if (m_Parts[i] != null)
            {
                m_Parts[i].transform.localPosition = Vector3.zero;
                parts.Add(m_Parts[i]);
            }
        }

        int count = parts.Count;
        m_Parts = new PlatPart[count];
        for (int i = count - 1; i >= 0; i--)
        {
            m_Parts[i] = parts[i];
            // A relate ID with no matching part leaves that entry null; recolouring skips it.
            if (m_Parts[i].isMain)
            {
                // relateIDs hold PlatPart.index values, so they are matched against each part's
                // index, not its new position.
                if (m_Parts[i].relateIDs != null && m_Parts[i].relateIDs.Length > 0)
                {
                    m_Parts[i].relates = new PlatPart[m_Parts[i].relateIDs.Length];
                    for (int j = m_Parts[i].relateIDs.Length - 1; j >= 0; j--)
                    {
                        for (int k = 0; k < count; k++)
                        {
                            if (parts[k].index == m_Parts[i].relateIDs[j])
                            {
                                m_Parts[i].relates[j] = parts[k];
                                break;
                            }
                        }
                    }
                }
            }
        }

        parts = null;
    }

    public Color platColor
    {
        set
        {
            // Clearing the flag on white lets ChangeWhitePlat run again on this platform.
            if (value == Color.white)
            {
                if (m_HasChangeWhiteColor)
                {
                    m_HasChangeWhiteColor = false;
                }
            }
            for (int i = 0; i < m_Parts.Length; i++)
            {
                // Inactive and trigger parts keep their colours, and every recoloured part loses
                // its rainbow flag.
                if (m_Parts[i] != null && m_Parts[i].gameObject.activeSelf && !m_Parts[i].isTrigger)
                {
                    m_Parts[i].changeColor = false;
                    m_Parts[i].platColor = value;
                }
            }
        }
    }

    public Color triggerColor
    {
        set
        {
            if (m_Parts != null)
            {
                for (int i = 0; i < m_Parts.Length; i++)
                {
                    // The counterpart of platColor: only active trigger parts are coloured.
                    if (m_Parts[i] != null && m_Parts[i].gameObject.activeSelf && m_Parts[i].isTrigger)
                    {
                        m_Parts[i].platColor = value;
                    }
                }
            }
        }
    }

    public bool hasColorfulPart
    {
        get
        {
            if (m_Parts != null)
            {
                for (int i = m_Parts.Length - 1; i >= 0; i--)
                {
                    if (m_Parts[i] != null && m_Parts[i].changeColor)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    public void UpdateColorPlat()
    {
        if (m_Parts != null)
        {
            for (int i = m_Parts.Length - 1; i >= 0; i--)
            {
                // Writes true again only to parts already flagged; unflagged parts are left as
                // they are.
                if (m_Parts[i] != null && m_Parts[i].changeColor)
                {
                    m_Parts[i].changeColor = true;
                }
            }
        }
    }

    public void SetAllPlatChangeColor()
    {
        if (m_Parts != null)
        {
            // Unlike platColor, this also reaches inactive and trigger parts.
            for (int i = m_Parts.Length - 1; i >= 0; i--)
            {
                if (m_Parts[i] != null)
                {
                    m_Parts[i].platColor = Color.cyan;
                    m_Parts[i].changeColor = true;
                }
            }
        }
    }

    /// <summary>
    /// 预设点白板时白板路线上相关的平台变色
    /// </summary>
    /// <param name="color">目标颜色</param>
    /// <param name="hit">即将踩到的平台零件</param>
    public void ChangeWhitePlat(Color color, Transform hit)
    {
        if (m_HasChangeWhiteColor)
        {
            return;
        }
        int changeValue = -1;
        int changeColorBox = -1;
        PlatPart[] parts = new PlatPart[PartsNums];
        Array.ForEach(m_Parts, part => parts[part.index] = part);
        if (parts[0].transform == hit)
        {
            changeColorBox = 8;
            changeValue = 1;
        }
        else if (parts[1].transform == hit)
        {
            changeColorBox = 8;
            changeValue = 0;
        }
        else if (parts[4].transform == hit)
        {
            changeColorBox = 8;
            changeValue = 5;
        }
        else if (parts[5].transform == hit)
        {
            changeColorBox = 8;
            changeValue = 4;
        }
        else if (parts[6].transform == hit)
        {
            changeColorBox = 5;
            changeValue = 4;
        }
        else if (parts[8].transform == hit)
        {
            changeColorBox = 0;
            changeValue = 1;
        }
        if (changeValue < 0)
        {
            return;
        }
        
        parts[changeValue].platColor = Color.cyan;
        parts[changeValue].changeColor = true;
        parts[changeColorBox].platColor = color;

        m_HasChangeWhiteColor = true;
    }

    /// <summary>
    /// With isChangeColor true, the part itself also turns cyan; the related parts only get their
    /// changeColor flag.
    /// </summary>
    private void ChangePartRelateChangeColor(PlatPart part, bool isChangeColor)
    {
        if (part.relates != null && part.relates.Length > 0)
        {
            for (int i = part.relates.Length - 1; i >= 0; i--)
            {
                if (isChangeColor)
                {
                    part.platColor = Color.cyan;
                }
                if (part.relates[i] != null)
                {
                    part.relates[i].changeColor = isChangeColor;
                }
            }
        }
    }

    /// <summary>
    /// colors is read by array position and must be at least as long as m_Parts. -1 marks a rainbow
    /// part, 99 a grey part tagged "Trigger", and any other value indexes levelColors. Example: {2,
    /// -1, 99} gives levelColors[2], rainbow, trigger.
    /// </summary>
    public void ChangePartsColor(int[] colors)
    {
        Color[] clrs = GameManager.mainLogic.levelColors;
        int partCount = m_Parts.Length;
        for (int i = 0; i < partCount; i++)
        {
            int c = colors[i];
            if (c == -1)
            {
                m_Parts[i].tag = "Untagged";
                m_Parts[i].platColor = Color.cyan;
                m_Parts[i].changeColor = true;
                continue;
            }
            if (c == 99)
            {
                m_Parts[i].tag = "Trigger";
                m_Parts[i].platColor = new Color(95.0f / 255, 96.0f / 255, 99.0f / 255);
                m_Parts[i].changeColor = false;
            }
            else
            {
                m_Parts[i].tag = "Untagged";
                m_Parts[i].platColor = clrs[c];
                m_Parts[i].changeColor = false;
            }
        }
    }

    public void RandomColor(int level, Color[] colors, int deep)
    {
        List<Color> clrs = new List<Color>();
        int i, j;
        int partLen = m_Parts.Length;
        int tempLen;
        int clrsLen = colors.Length;
        int colorfulIndex;
        bool isColor = false;
        // Table of level and depth pairs that get one rainbow part. Levels 0, 1, 6, 11, 12 and 15
        // to 17 never match, and level 5 at depth 7 does.
        if (level == 2 && deep == 11)
        {
            isColor = true;
        }
        else if (level == 3 && deep == 7)
        {
            isColor = true;
        }
        else if (level >= 4 && level <= 5)
        {
            if ((deep == 7) || (deep == 11))
            {
                isColor = true;
            }
        }
        else if (level >= 7 && level <= 10)
        {
            if (deep == 11)
            {
                isColor = true;
            }
        }
        else if (level >= 13 && level <= 14)
        {
            if ((deep == 4) || (deep == 7))
            {
                isColor = true;
            }
        }
        else if (level >= 18 && level <= 19)
        {
            if ((deep == 4) || (deep == 7) || (deep == 13))
            {
                isColor = true;
            }
        }
        else if (level >= 20 && level <= 29)
        {
            if ((deep == 11) || (deep == 7) || (deep == 14) || (deep == 17))
            {
                isColor = true;
            }
        }
        else if (level >= 30 && level <= 59)
        {
            if ((deep == 11) || (deep == 7) || (deep == 14) || (deep == 17) || (deep == 21))
            {
                isColor = true;
            }
        }
        else if (level >= 60)
        {
            if ((deep == 4) || (deep == 11) || (deep == 7) || (deep == 13) || (deep == 15) || (deep == 17) || (deep == 19) || (deep == 21) || (deep == 23))
            {
                isColor = true;
            }
        }
        if (isColor)
        {
            Color playerColor = Player.instance.color;
            // The palette leaves out the player's current colour, so no non-rainbow main part gets
            // it.
            for (i = 0; i < clrsLen; i++)
            {
                if (playerColor != colors[i])
                {
                    clrs.Add(colors[i]);
                }
            }
            tempLen = clrs.Count;
            colorfulIndex = Random.Range(0, partLen);
            // Keeps drawing until it finds an active, non-trigger main part, so at least one such
            // part must exist.
            while (!m_Parts[colorfulIndex].gameObject.activeSelf || m_Parts[colorfulIndex].isTrigger || !m_Parts[colorfulIndex].isMain)
            {
                colorfulIndex = Random.Range(0, partLen);
            }    
            
            for (i = 0; i < partLen; i++)
            {
                if (m_Parts[i].gameObject.activeSelf && !m_Parts[i].isTrigger && m_Parts[i].isMain)
                {
                    if (i != colorfulIndex)
                    {
                        m_Parts[i].changeColor = false;
                        ChangePartRelateChangeColor(m_Parts[i], false);
                        // Colours are drawn with replacement here, so parts may repeat a colour.
                        j = Random.Range(0, tempLen);
                        m_Parts[i].platColor = clrs[j];
                    }
                    else if (i == colorfulIndex)
                    {
                        m_Parts[i].platColor = Color.cyan;
                        m_Parts[i].changeColor = true;
                        ChangePartRelateChangeColor(m_Parts[i], true);
                    }
                }
            }
        }
        else 
        {
            for (i = 0; i < clrsLen; i++)
            {
                clrs.Add(colors[i]);
            }
            for (i = 0; i < partLen; i++)
            {
                if (m_Parts[i].gameObject.activeSelf && !m_Parts[i].isTrigger && m_Parts[i].isMain)
                {
                    m_Parts[i].changeColor = false;
                    ChangePartRelateChangeColor(m_Parts[i], false);
                    tempLen = clrs.Count;
                    if (tempLen > 0)
                    {
                        // Colours are dealt without replacement, then drawn from the full palette
                        // once used up. With 3 colours and 5 main parts, the first 3 parts get a
                        // permutation and the last 2 get random picks. With fewer parts than
                        // colours, the leftover is logged.
                        j = Random.Range(0, tempLen);
                        m_Parts[i].platColor = clrs[j];
                        clrs.RemoveAt(j);
                    }
                    else 
                    {
                        j = Random.Range(0, clrsLen);
                        m_Parts[i].platColor = colors[j];
                    }
                }
            }

            tempLen = clrs.Count;
            if (tempLen > 0)
            {
                Debug.Log("有颜色没有涂上去");
            }
        }
    }

    /// <summary>
    /// Same dealing as RandomColor's non-rainbow branch, with no level table and no rainbow part.
    /// </summary>
    public void RandomPlatColor(Color[] colors)
    {
        List<Color> clrs = new List<Color>();
        int i, j;
        int partLen = m_Parts.Length;
        int tempLen;
        int clrsLen = colors.Length;
        for (i = 0; i < clrsLen; i++)
        {
            clrs.Add(colors[i]);
        }
        for (i = 0; i < partLen; i++)
        {
            if (m_Parts[i].gameObject.activeSelf && !m_Parts[i].isTrigger && m_Parts[i].isMain)
            {
                m_Parts[i].changeColor = false;
                ChangePartRelateChangeColor(m_Parts[i], false);
                tempLen = clrs.Count;
                if (tempLen > 0)
                {
                    j = Random.Range(0, tempLen);
                    m_Parts[i].platColor = clrs[j];
                    clrs.RemoveAt(j);
                }
                else
                {
                    j = Random.Range(0, clrsLen);
                    m_Parts[i].platColor = colors[j];
                }
            }
        }

        tempLen = clrs.Count;
        if (tempLen > 0)
        {
            Debug.Log("有颜色没有涂上去");
        }
    }

    private void Awake()
    {
        if (m_TriggerCollider == null)
        {
            // The cached trigger collider is toggled by OnInit and ActiveDrop.
            m_TriggerCollider = GetComponent<Collider>();
        }
    }

    public void ResetPartPosition()
    {
        Timing.RunCoroutine(ToResetPartPosition());
    }

    private IEnumerator<float> ToResetPartPosition()
    {
        // Waits a frame before zeroing positions. Assumes a packed array with no null entries.
        yield return Timing.WaitForOneFrame;
        if (m_Parts != null)
        {
            for (int i = m_Parts.Length - 1; i >= 0; i--)
            {
                m_Parts[i].transform.localPosition = Vector3.zero;
            }
        }
    }

    private PlatPart CreatePart(string partPoolName)
    {
        GameObject go = BraraNex.PoolManager.Pool.Spawn(partPoolName);
        go.transform.SetParent(transform);
        go.transform.localPosition = Vector3.zero;
        PlatPart part = go.GetComponent<PlatPart>();
        part.Init();
        // The back-reference lets the part reach its platform.
        part.plat = this;

        return part;
    }

    public void OnInit()
    {
        if (items != null)
        {
            items.Clear();
        }
        // A new list is needed because ActiveDrop sets items to null.
        items = new List<Model_SuperSpeedItem>();
        m_IsFall = false;
        m_HasChangeWhiteColor = false;
        Timing.KillCoroutines(m_RemoveTimingTag);
        m_TriggerCollider.enabled = true;
        name = string.Empty;
        transform.position = Vector3.zero;
    }

    public void ActiveDrop()
    {
        m_IsFall = true;
        m_HasChangeWhiteColor = false;
        // Moves the platform to its grandparent before dropping; it must have a parent and a
        // grandparent.
        transform.SetParent(transform.parent.parent);

        if (items != null)
        {
            for (int i = items.Count -1; i >=0; i--)
            {
                items[i].Hide();
            }
            items.Clear();
            items = null;
        }

        // Records the dropped platform's index as the arrival point in MainLogic.
        GameManager.mainLogic.arrivePlat = m_Index;
        m_TriggerCollider.enabled = false;
        for (int i = 0; i < m_Parts.Length; i++)
        {
            if (m_Parts[i] != null)
            {
                m_Parts[i].ActiveDrop();
            }
        }

        // The suffix accumulates: the first drop with counter 3 gives "HideParts3", and a later
        // drop of the same object with counter 7 gives "HideParts37".
        m_RemoveTimingTag += m_Count;
        Timing.RunCoroutine(Recycle(), m_RemoveTimingTag);
        m_Count ++;
    }

    private IEnumerator<float> Recycle()
    {
        yield return Timing.WaitForSeconds(m_RecycleTime);
        Remove();
    }

    /// <summary>
    /// Returns both the parts and the platform to the pool. Because m_Parts is nulled, GetPart
    /// afterwards starts from an empty array.
    /// </summary>
    public void Remove()
    {
        if (m_Parts != null)
        {
            for (int i = m_Parts.Length - 1; i >= 0; i--)
            {
                if (m_Parts[i] != null)
                {
                    BraraNex.PoolManager.Pool.Remove(m_Parts[i].gameObject);
                }
            }
        }
        m_Parts = null;
        BraraNex.PoolManager.Pool.Remove(gameObject);
    }
}
