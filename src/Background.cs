/*
 * Runs an endless back-and-forth color tween on a UI Image between two colors, both forced to 0.7
 * alpha, and kills the tween when the object is disabled.
 */
using DG.Tweening;
using UnityEngine;

public class Background : MonoBehaviour
{
    [SerializeField]
    private ParticleSystem m_Particle;

    private UnityEngine.UI.Image m_Image;
    private Tween m_Tween;

    void OnEnable()
    {
        if(m_Image == null)
        {
            m_Image = GetComponent<UnityEngine.UI.Image>();
        }
    }

    void OnDisable()
    {
        if(m_Tween != null)
        {
            m_Tween.Kill();
        }
    }

    public void ChangeColor(Color first, Color next)
    {
        // Killing the previous tween first keeps two color loops from fighting over the same
        // image.
        if(m_Tween != null)
        {
            m_Tween.Kill();
        }
        first.a = 0.7f;
        next.a = 0.7f;
        m_Image.color = first;
        m_Tween = m_Image.DOColor(next, 10).SetLoops(-1, LoopType.Yoyo);
    }
}
