/*
 * Places the item at a position, facing a random or given Y angle, and marks it shown. While
 * shown, it spins its child m_Obj about Y at 20 degrees per second of unscaled time. Hide
 * deactivates it.
 */
using UnityEngine;

/// <summary>
/// 超速物体
/// </summary>
public class Model_SuperSpeedItem : MonoBehaviour
{
    [SerializeField]
    private Transform m_Obj;

    private float m_Speed = 20f;

    public Plat plat;

    public bool isShown;

    void Awake()
    {
        isShown = false;
    }

    public void Show(Vector3 position, bool randomDegree = true, float degree = 0f)
    {
        transform.localPosition = position;
        if (randomDegree)
        {
            // The int overload gives whole angles from 0 to 359.
            transform.localRotation = Quaternion.Euler(new Vector3(0f, Random.Range(0, 360), 0f));
        }
        else
        {
            transform.localRotation = Quaternion.Euler(new Vector3(0f, degree, 0f));
        }
        gameObject.SetActive(true);
        isShown = true;
    }


    public void Hide()
    {
        gameObject.SetActive(false);
        isShown = false;
    }

    //版块绕圆圈自旋，而不是自旋自己
    private void Rotate()
    {
        if (null == m_Obj)
        {
            return;
        }

        // Unscaled time keeps the spin rate the same when timeScale changes.
        m_Obj.localEulerAngles = new Vector3(0f, m_Obj.localEulerAngles.y + m_Speed * Time.unscaledDeltaTime, 0f);
    }

void Update()
    {
        if (!isShown)
        {
            return;
        }
        Rotate();
    }
}
