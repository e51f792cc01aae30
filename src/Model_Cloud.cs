/*
 * Moves a UI cloud rightward at a random speed using unscaled time, so timeScale changes don't
 * affect it. After it passes m_XMax, it restarts left of m_XMin with a new speed and height. Init
 * must run before the first Update, because m_Cloud is assigned only there.
 */
using UnityEngine;

/// <summary>
/// Model_ cloud.
/// 云朵动画
/// </summary>
public class Model_Cloud : MonoBehaviour
{
    [SerializeField]
    private float m_Speed = 15.0f;

    [SerializeField]
    private float m_ZMin;

    [SerializeField]
    private float m_ZMax;

    [SerializeField]
    private float m_XMax;

    [SerializeField]
    private float m_XMin;

    [SerializeField]
    private float m_YMax;

    [SerializeField]
    private float m_YMin;

    private RectTransform m_Cloud;



    public void Init()
    {
        // The int overload of Random.Range excludes the maximum, so the speed is 15 to 44.
        this.m_Speed = UnityEngine.Random.Range(15, 45);
        if (this.m_Cloud == null)
        {
            this.m_Cloud = (base.transform as RectTransform);
        }
        // The first start X is at least 200 short of the wrap point.
        this.UpdateStartPosition(UnityEngine.Random.Range(this.m_XMin, this.m_XMax - 200f));
    }

    private void UpdateStartPosition(float startX)
    {
        this.m_Cloud.localPosition = new Vector3(startX, UnityEngine.Random.Range(this.m_YMin, this.m_YMax), UnityEngine.Random.Range(this.m_ZMin, this.m_ZMax));
    }

    private void Update()
    {
        this.m_Cloud.anchoredPosition += new Vector2(this.m_Speed * Time.unscaledDeltaTime, 0f);
        if (this.m_Cloud.anchoredPosition.x >= this.m_XMax)
        {
            this.m_Speed = UnityEngine.Random.Range(15, 45);
            // Respawn X falls between m_XMin - 100 and m_XMin, so the cloud enters from off its
            // range.
            this.UpdateStartPosition(UnityEngine.Random.Range(this.m_XMin - 100f, this.m_XMin));
        }
    }
}
