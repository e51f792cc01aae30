/*
 * Bridges purchases to native iOS code linked into the player, reached through extern functions. A
 * purchase first refreshes the product list if the native side reports products available. It then
 * stores the caller's callback, maps the store product ID to a short numeric code and asks native
 * code to buy it. Native code answers through isBuyFinish, ShowProductList and ProvideContent.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using UnityEngine;



public class IOSIAP : MonoBehaviour
{

    private static IOSIAP instance = null;


    /// <summary>
    /// "__Internal" binds these functions statically into the iOS build, so they only resolve on
    /// iOS.
    /// </summary>
    [DllImport("__Internal")]
    private static extern void InitIAPManager();
    [DllImport("__Internal")]
    private static extern bool IsProductAvailable();

    //请求商品列表
    [DllImport("__Internal")]
    private static extern void RequstProductInfo(string s);

    //购买商品
    [DllImport("__Internal")]
    private static extern void BuyProduct(string s);
    //检验是否登录
    [DllImport("__Internal")]
    private static extern void IsLogin();


    #region 全局回调
    /// <summary>
    /// Single pending purchase callback shared by every instance. Each BuyProductClick replaces it.
    /// </summary>
    private static Action<bool> IsBuyCallBack;
    #endregion

    private static Dictionary<string, int> eg;

    public List<string> productInfo = new List<string>();


    /// <summary>
    /// On first use, instantiates the prefab at Resources "panel/Manager_IOS" and keeps it across
    /// scenes. It never looks for an existing scene object.
    /// </summary>
    public static IOSIAP GetInstance()
    {
        if (instance == null)
        {
            instance = Instantiate(Resources.Load<IOSIAP>("panel/Manager_IOS"));
            UnityEngine.Object.DontDestroyOnLoad(instance.gameObject);
        }

        return instance;
    }


    /// <summary>
    /// 显示商品列表
    /// </summary>
    /// <param name="s"></param>
    void ShowProductList(string s)
    {
        Debug.Log("获取product列表:" + s);
        // Appends each reply. The list is reset only in BuyProductClick.
        productInfo.Add(s);
    }



    /// <summary>
    /// 发放内容
    /// </summary>
    /// <param name="s"></param>
    void ProvideContent(string s)
    {
        Debug.Log("获取商品回执 : " + s);
    }

    public void init()
    {
    }



    void Start()
    {

    }

    /// <summary>
    /// 购买商品(商品id，回调)
    /// </summary>
    /// <param name="priductid"></param>
    /// <param name="callback"></param>
    public void BuyProductClick(string priductid, Action<bool> callback)
    {
        // When products are unavailable, only a log line is written; the purchase below still goes
        // ahead.
        if (!IsProductAvailable())
        {
            Debug.Log("无法购买此商品！请联系客服！");
        }
        else
        {
            productInfo = new List<string>();
            // 从AppStore拉取所有可购买商品信息
            RequstProductInfo("1\t2\t3\t4\t6\t7\t8\t9\t10\t11\t15\t14");
        }

        IsBuyCallBack = callback;
        // An unrecognised product ID matches no case, so nothing is bought, but the callback stays
        // stored.
        switch (priductid)
        {
            case "com.freegames.ballsmonster_0.99":
                BuyProduct("1");
                break;
            case "com.freegames.ballsmonster_1.99":
                BuyProduct("2");
                break;
            case "com.freegames.ballsmonster_2.99":
                BuyProduct("3");
                break;
            case "com.freegames.ballsmonster_5.99":
                BuyProduct("4");
                break;
            case "com.freegames.ballsmonster_pg_0.99":
                BuyProduct("6");
                break;
            case "com.freegames.ballsmonster_pg_1.99":
                BuyProduct("7");
                break;
            case "com.freegames.ballsmonster_pg_2.99":
                BuyProduct("8");
                break;
            case "com.freegames.ballsmonster_pg_4.99":
                BuyProduct("9");
                break;
            case "com.freegames.ballsmonster_pg_7.99":
                BuyProduct("10");
                break;
            case "com.freegames.ballsmonster_pg_8.99":
                BuyProduct("11");
                break;
            case "com.freegames.ballsmonster_pg_19.99":
                BuyProduct("14");
                break;
            case "com.freegames.ballsmonster_noads_2.99":
                BuyProduct("15");
                break;
        }
    }

    /// <summary>
    /// 提示购买成功界面
    /// </summary>
    public void isBuyFinish(string finish)
    {
        // Only the exact string "true" counts as success.
        if (IsBuyCallBack != null)
            IsBuyCallBack(finish == "true");
    }
}
