/*
 * Eases an Image's fill toward a target set through value. It is hidden in Awake; Init zeroes it
 * and shows or hides it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Model_ energy bar.
/// 最顶层能量条类
/// </summary>
public class Model_EnergyBar : MonoBehaviour
{

    public static Model_EnergyBar Instance;

    [SerializeField]
    private Image m_EnergyBar;

    private float m_Current;

    private float m_Target;

    /// <summary>
    /// Maps values 0 to 100 onto fillAmount 0 to 1; the setter's cap is 0.01 * 100 * 100 = 100.
    /// </summary>
    private float m_Max = 0.01f;

    public int value
    {
        set
        {
            m_Target = value;
            float maxValue = m_Max * 100 * 100;
            m_Target = m_Target >= maxValue ? maxValue : m_Target;
        }
    }

    void Awake()
    {
        Instance = this;
        gameObject.SetActive(false);
    }

    public void Init(bool show)
    {
        m_Target = 0f;
        m_Current = 0f;
        m_EnergyBar.fillAmount = m_Current * m_Max;
        gameObject.SetActive(show);
    }

    void Update()
    {
        if (m_Target == m_Current)
        {
            return;
        }

        m_Current = Mathf.SmoothStep(m_Current, m_Target, 10 * Time.deltaTime);
        // Snapping within 0.05 makes current equal target, so the early return at the top of
        // Update stops further work.
        if (Mathf.Abs(m_Target - m_Current) <= 0.05f)
        {
            m_Current = m_Target;
        }

        m_EnergyBar.fillAmount = m_Current * m_Max;
    }
}
