using UnityEngine;

/// <summary>
/// The tower's core: MainLogic tints it and sets its height for each level.
/// </summary>
public class Cylinder : MonoBehaviour
{
    private Renderer m_Renderer;

    void Awake()
    {
        m_Renderer = GetComponent<Renderer>();
    }

    public Color color
    {
        set
        {
            m_Renderer.material.color = value;
        }
    }

    public float height
    {
        set
        {
            Vector3 scale = transform.localScale;
            scale.y = value;
            transform.localScale = scale;
        }
    }
}
