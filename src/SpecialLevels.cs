/*
 * Parses special-level definitions from serialized JSON assets into two maps keyed by level number
 * and exposes them through a singleton that survives scene loads. Awake publishes the instance and
 * Start fills both maps, so lookups made before Start has run find nothing.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class SpecialLevels : MonoBehaviour
{
    [SerializeField]
    private TextAsset[] m_Json;

    [SerializeField]
    private ParticleSystem[] m_Particles;

    public static SpecialLevels Instance;

    Dictionary<int, int> dicSign = new Dictionary<int, int>();
    Dictionary<int, LevelProperty> dic = new Dictionary<int, LevelProperty>();

    void Awake()
    {
        Instance = this;

        // Keeps this object, and the static Instance, alive across scene loads.
        DontDestroyOnLoad(this);
    }

    public void HideDropping(bool hide = true)
    {
        hide = true;
        Material[] mats = null;
        if (!hide)
        {
            int droping = GameManager.userData.dropping;
            if (droping >= 0)
            {
                mats = GameManager.value.DroppingMats(droping);
            }
            else
                hide = true;
        }

        for (int i = m_Particles.Length - 1; i >= 0; i--)
        {
            if (!hide && !m_Particles[i].gameObject.activeSelf)
            {
                m_Particles[i].Clear(true);
            }

            m_Particles[i].gameObject.SetActive(!hide);
            if (!hide && !m_Particles[i].isPlaying)
            {
                m_Particles[i].Play();
            }

            if (!hide && mats != null)
            {
                m_Particles[i].GetComponent<Renderer>().material = mats[i];
            }
        }
    }

    void Start()
    {
        HideDropping(true);

        // Each level maps to its position in m_Json; a repeated level number makes Add throw and
        // stops loading the remaining assets.
        for (int i = m_Json.Length - 1; i >= 0; i--)
        {
            LevelProperty prop = JsonUtility.FromJson<LevelProperty>(m_Json[i].text);
            dicSign.Add(prop.level, i);
            dic.Add(prop.level, prop);
        }
    }

    public int LevelIndex(int level)
    {
        if (!dicSign.ContainsKey(level))
        {
            // -1 marks a level with no JSON asset.
            return -1;
        }
        return dicSign[level];
    }

    public LevelProperty IsSpecial(int level)
    {
        if (!dic.ContainsKey(level))
        {
            // null means the level is not special; otherwise the stored parsed object itself is
            // returned.
            return null;
        }

        return dic[level];
    }
}
