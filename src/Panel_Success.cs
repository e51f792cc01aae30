/*
 * Level-complete banner. On every enable, it scales in over 0.5 seconds, holds for 1.5 seconds and
 * scales out over 0.5 seconds. It then advances the game to the next level and hides itself, about
 * 2.5 seconds after appearing. An interstitial ad is requested as soon as the banner is enabled.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class Panel_Success : PanelView
{
    [SerializeField]
    private Text m_text;

    [SerializeField]
    private Transform m_Layer;
    
    public string Success
    {
        set
        {
            // Rich-text color and size tags tint the level value and the completion word, and show
            // the level label smaller.
            m_text.text = "<color=#00ffffff>" + value + "</color> <size=8>关卡 <color=#00ffffff>完成!</color></size>";
        }
    }

    private static Panel_Success m_Instance;

    /// <summary>
    /// Reuses a Panel_Success child under UICanvas if one exists; otherwise it instantiates the
    /// Resources prefab.
    /// </summary>
    public static Panel_Success GetInstance()
    {
        if (m_Instance == null)
        {
            var tryFind = GameObject.Find("UICanvas").transform.Find("Panel_Success");
            if (tryFind == null)
                m_Instance = GameObject.Instantiate(Resources.Load<Panel_Success>("Panel/Panel_Success"));
            else m_Instance = tryFind.GetComponent<Panel_Success>();
        }
        return m_Instance;
    }

    private void OnEnable()
    {
        m_Layer.localScale = Vector3.zero;
        // The scale-out is chained from the scale-in's completion, so GoNextLevel only runs after
        // both animations, and all of it ignores the time scale.
        m_Layer.DOScale(1, 0.5f).SetEase(Ease.OutBack).SetUpdate(true).OnComplete(delegate () {
			m_Layer.DOScale(0, 0.5f).SetEase(Ease.InBack).SetDelay(1.5f).SetUpdate(true).OnComplete(delegate () {
				GameManager.mainLogic.GoNextLevel();
                gameObject.SetActive(false);
            });
        });
        AndroidManager.GetInstance().ShowInsertAD();


    }
}
