/*
 * Looks up a scene object named "SDKManager" and caches its component. There is no fallback, so
 * GetInstance returns null when no such object exists; SetQuit does nothing.
 */
using UnityEngine;

public class SDKManager :MonoBehaviour
{
    private static SDKManager m_Instance = null;

    //============ both =============//
    private AndroidJavaObject m_JavaObject;
    //============ both =============//


    #region 初始化操作
    public static SDKManager GetInstance()
    {
        if (m_Instance == null)
        {
            GameObject go = GameObject.Find("SDKManager");
            if (go != null)
            {
                m_Instance = go.GetComponent<SDKManager>();
            }
        }

        if (m_Instance == null)
        { 
        }
        
        return m_Instance;
    }
    #endregion

    #region 退出游戏
    public void SetQuit()
    {
    }
    #endregion

}
