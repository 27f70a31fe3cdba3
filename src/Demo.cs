/*
 * Sample screen that wires buttons to ADManager and PayManager. A goods count lives in the
 * PlayerPrefs key gooditme and is shown in goodnum; a finished video and a completed payment each
 * add one. Start registers orderSuccess with PayManager, hides menu at 2 s and shows it again at 4
 * s.
 */
using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// 充值或是登录平台后调用这个方法
/// 游戏内创建一个充值按钮，点击按钮后调用PayManager._instance.pay(1, 2f, "buy1", () => { return "这里写获得奖励的方法" }); 进行充值
/// 游戏做一个场景跳转
/// </summary>
public class Demo : MonoBehaviour
{
    public Text goodnum;
    public GameObject menu;
    void Awake()
    {
        goodnum.text = "" + PlayerPrefs.GetInt("gooditme");
    }

    void Start()
    {
        // orderSuccess reacts only to id 2, so any other id passed to this callback changes
        // nothing.
        PayManager._instance.register_ordercb(orderSuccess);
        Invoke("hide", 2f);
        Invoke("show", 4f);
    }

    void hide()
    {
        menu.SetActive(false);
    }

    void show()
    {
        menu.SetActive(true);
    }

    /// <summary>
    /// 显示插屏广告
    /// </summary>
    public void showInsert()
    {
        ADManager._instance.showInsert();
    }

    /// <summary>
    /// 显示视频广告
    /// </summary>
    public void showVideo()
    {
        // The video reward reuses orderSuccess(2), adding one good exactly as an order with id 2
        // does; null leaves no failure handler.
        ADManager._instance.showVideo(() => { print("这里写获得奖励的方法"); orderSuccess(2); }, null);
    }

    /// <summary>
    /// 显示banner
    /// </summary>
    public void showBanner()
    {
        ADManager._instance.showBanner();
    }

    public void pay(int id)
    {
        // The reward lambda adds one to gooditme and then redraws the label from the saved value.
        PayManager._instance.pay(id, 2f, "add", () => { print("这里写获得奖励的方法"); PlayerPrefs.SetInt("gooditme", PlayerPrefs.GetInt("gooditme") + 1); goodnum.text = "" + PlayerPrefs.GetInt("gooditme"); }, null);
    }

    public void orderSuccess(int id)
    {
        if (id == 2)
        {
            PlayerPrefs.SetInt("gooditme", PlayerPrefs.GetInt("gooditme") + 1);
            goodnum.text = "" + PlayerPrefs.GetInt("gooditme");
        }
    }

    /// <summary>
    /// 显示更多游戏
    /// </summary>
    public void more() 
    {
        ADManager._instance.more();
    }

    /// <summary>
    /// 显示隐私协议
    /// </summary>
    public void yszc()
    {
        ADManager._instance.yizc();
    }

    /// <summary>
    /// vivo接口，退出游戏时调用
    /// </summary>
    public void exitgame()
    {
        // ADManager.exitGame first tries an interstitial, which the paid, ads-off or cooldown
        // checks may skip, then calls the Java exitGame.
        ADManager._instance.exitGame();
    }

    //调用vivo的游戏中心
    public void enterGameCenter()
    {
        ADManager._instance.enterVivoGameCenter(() => { print("获得奖励"); });
    }
}
