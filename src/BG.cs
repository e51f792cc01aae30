/*
 * Initializes every configured cloud once at start. Each frame after that, it shows the clouds
 * only while the active scene is named "Main" and hides them in any other scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BG : MonoBehaviour
{
    [SerializeField]
    private Model_Cloud[] m_Clouds;

    void Start()
    {
        for (int i = 0, imax = m_Clouds.Length; i < imax; i++)
        {
            m_Clouds[i].Init();
        }
    }

    void Update()
    {
        // The scene name is checked every frame, so the clouds follow scene switches without
        // needing a scene-change callback.
        if(SceneManager.GetActiveScene().name == "Main")
        {
            for (int i = 0; i < m_Clouds.Length; i++)
            {
                m_Clouds[i].gameObject.SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < m_Clouds.Length; i++)
            {
                m_Clouds[i].gameObject.SetActive(false);
            }
        }
    }
}
