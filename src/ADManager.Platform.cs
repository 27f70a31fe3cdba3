/*
 * Routes ADManager's ad and sign-in requests to an IAD backend, which the constructor sets to a
 * VivoAD; login and loadPlayerInfoFromService pass straight through to it.
 */
using UnityEngine;
using System;
/// <summary>
/// 主要实现广告接口
/// </summary>
public partial class ADManager
{
    IAD dFactory;
    /// <summary>
    /// 构造函数初始化广告接口，运营平台的渠道类型
    /// </summary>
    public ADManager()
    {
         // Every ADManager gets its own VivoAD, and no other backend is chosen here.
         dFactory = new VivoAD();
    }

    public void login()
    {
        dFactory.login();
    }

    public void loadPlayerInfoFromService()
    {
        dFactory.loadPlayerInfoFromService();
    }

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
