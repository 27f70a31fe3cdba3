using UnityEngine;
using System;
/// <summary>
/// 主要实现广告接口
/// </summary>
public class ADManager
{
    static ADManager instance;
    public static ADManager _instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ADManager();
            }
            return instance;
        }
        set
        {
            instance = value;

        }
    }
    IAD dFactory;
    /// <summary>
    /// 构造函数初始化广告接口，运营平台的渠道类型
    /// </summary>
    public ADManager()
    {
         dFactory = new VivoAD();

        instance = this;
    }
    /// <summary>
    /// 显示插屏广告
    /// </summary>
    public void showInsert()
    {
       dFactory.showInsert();
    }
    /// <summary>
    /// 显示视频广告 只需要一个参数视为 f1
    /// </summary>
    public void showVideo(Action f1, Action f2)
    {
       dFactory.showVideo(f1,f2);
    }
    /// <summary>
    /// 显示banner
    /// </summary>
    public void showBanner()
    {
        dFactory.showBanner();
    }

    /// <summary>
    /// vivo专有 退出游戏时调用
    /// </summary>
    public void exitGame()
    {
        dFactory.exitGame();
    }

    /// <summary>
    /// 进入游戏中心
    /// </summary>
    public void enterVivoGameCenter(Action action)
    {
        dFactory.enterVivoGameCenter(action);
    }

    public void login()
    {
        dFactory.login();
    }

    public void loadPlayerInfoFromService()
    {
        dFactory.loadPlayerInfoFromService();
    }


    #region 更多游戏相关

    public void more()
    {
        dFactory.more();
    }

    public void yizc()
    {
        dFactory.yizc();
    }



    #endregion
}


public interface IAD
{
    void showInsert();

    void showVideo(Action f1, Action f2);

    void showBanner();

    void exitGame();

    void enterVivoGameCenter(Action action);

    void login();

    void loadPlayerInfoFromService();

    #region 更多游戏相关

    void more();

    void yizc();
    #endregion
}
