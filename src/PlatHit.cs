/*
 * Links a platform's collision piece back to its Plat. It reports that platform's fall state and
 * compares a colour with its renderer's material colour.
 */
using UnityEngine;
using DG.Tweening;

public class PlatHit : MonoBehaviour
{
    public Plat plat;

    private Material m_Mat;

    public bool isFall
    {
        get
        {
            return plat.isFall;
        }
    }

    /// <summary>
    /// Each time the piece is enabled, all of its child objects are hidden.
    /// </summary>
    private void OnEnable()
    {
        if (transform.childCount > 0)
        {
            for (int i = 0; i < transform.childCount; i++)
            {
                transform.GetChild(i).gameObject.SetActive(false);
            }
        }
    }

    public bool CheckColorIsSame(Color color)
    {
        if (currentColor == color)
        {
            return true;
        }
        return false;
    }

    public Color currentColor
    {
        get
        {
            if (m_Mat == null)
            {
                // Cached from the first MeshRenderer found on this object or its children.
                m_Mat = transform.GetComponentInChildren<MeshRenderer>().material;
            }
            return m_Mat.color;
        }
    }

    public bool showRainbow
    {
        set 
        {
        }
    }
}
