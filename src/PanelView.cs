/*
 * Base class for sliding UI panels. OpenPanel runs the PrePareOpen hook and then slides the panel
 * in from the left edge. OnOpen fires once that slide lands. ClosePanel slides the panel out to
 * the right, runs OnClose and then deactivates it. Hide and Show toggle visibility at once, with
 * no animation and no hooks. Subclasses customise behaviour by overriding the empty virtual hooks.
 */
using UnityEngine;
using DG.Tweening;

///
/// 面板的基类
/// 是所有面板的父类
/// 
public abstract class PanelView : MonoBehaviour
{

    [HideInInspector]
    private AudioClip panelMoveAudio;

    /// <summary>
    /// 打开面板
    /// </summary>
    public virtual void OpenPanel()
    {
        // PrePareOpen runs before the panel is moved or activated, so subclasses can fill in
        // content before anything is visible.
        this.PrePareOpen();
        this.ActionIn();
    }

    /// <summary>
    /// 面板的进场 动画表现 就是面板如何出现.
    /// </summary>
    protected void ActionIn()
    {
        //设置初始值
        transform.DOLocalMoveX(-Screen.width, 0);
        // The panel is placed off-screen before activation, so it never flashes at its resting
        // position.
        if (!this.gameObject.activeInHierarchy)
        {
            this.gameObject.SetActive(true);
        }
        //表现动画
        transform.DOLocalMoveX(0, .5f).SetUpdate(true).SetEase(Ease.OutBack).OnComplete(() =>
        {
            //动画播放完成后调用函数
            this.OnOpen();
        });

        // Moving the panel to last sibling draws it above the other children of its parent while
        // it slides in.
        this.transform.SetAsLastSibling();
    }

    /// <summary>
    /// 面板的出场 动画表现
    /// </summary>
    protected void ActionOut()
    {
        transform.DOLocalMoveX(Screen.width, .5f).SetUpdate(true).SetEase(Ease.InBack).OnComplete(() =>
        {
            //动画播放完成后调用函数
            this.OnClose();
            // OnClose runs before deactivation, so overrides can still act on an active object.
            this.gameObject.SetActive(false);

        });
    }

    ///
    /// 这个方法是为了表现效果
    /// 
    public virtual void ClosePanel()
    {

        this.ActionOut();
    }

    /// <summary>
    /// 隐藏面板的方法 
    /// </summary>

    public virtual void Hide()
    {

        this.gameObject.SetActive(false);
    }

    /// <summary>
    /// 显示面板的方法
    /// </summary>
    public virtual void Show()
    {
        this.gameObject.SetActive(true);
    }
    /// <summary>
    /// 一旦开启面板  初始化面板的相关数据
    /// </summary>
    protected virtual void InitData()
    {
    }
    public virtual void OnAwake()
	{
		// Derived panels that override OnAwake must call the base method, or InitData will not
		// run.
		InitData();
    }
    public virtual void OnStart()
    {
    }
    /// <summary>
    /// 打开面板前的准备
    /// </summary>
    protected virtual void PrePareOpen()
    {
    }
    /// <summary>
    /// 当动画播放完毕的时候
    /// </summary>
    protected virtual void OnOpen()
    {
    }
    /// <summary>
    /// 当动画播放完毕的时候
    /// </summary>
    protected virtual void OnClose()
    {
       
    }

    public void ShowBg()
    {
        this.transform.SetAsLastSibling();
    }


}
