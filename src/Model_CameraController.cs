/*
 * Holds four Colorful image effects from the camera behind a static Instance. Awake disables
 * radial blur, and showRadialBlur turns it on or off. The other three properties only report
 * whether their effect is enabled.
 */
using UnityEngine;
using Colorful;

/// <summary>
/// Model_ camera controller.
/// BraraNex - 2015年12月16日项目对摄像机的控制类
/// </summary>
public class Model_CameraController : MonoBehaviour
{
    [SerializeField]
    Pixelate m_Pixelate;

    [SerializeField]
    RadialBlur m_RadialBlur;

    [SerializeField]
    Vibrance m_Vibrance;

    [SerializeField]
    FastMobileBloom m_FastMobileBloom;

    public static Model_CameraController Instance;

    void Awake()
    {
        Instance = this;
        m_RadialBlur.enabled = false;
        Load();
    }

    public bool showRadialBlur
    {
        set { m_RadialBlur.enabled = value; }
    }

    public bool showPixelate
    {
        get { return m_Pixelate.enabled; }
        set { }
    }

    public bool showVibrance
    {
        get { return m_Vibrance.enabled; }
        set { }
    }

    public bool showBloom
    {
        get { return m_FastMobileBloom.enabled; }
        set { }
    }

    void Load()
    {
    }
}
