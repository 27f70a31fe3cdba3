/*
 * Implements IAD by passing calls to MainEntrance: interstitials, more games, exit and vivo
 * game-center tasks go to it, while showVideo calls its success callback at once and showBanner,
 * loadPlayerInfoFromService and yizc do nothing.
 */
using UnityEngine;
using System;
/// <summary>
/// 这是Vivo广告
/// </summary>
public class VivoAD : IAD
{
    public void showInsert()
    {
        MainEntrance.mInstance.ShowInterActionAds();
    }

    public void showVideo(Action f1, Action f2)
    {
        // f2 is never called, so a failure handler passed here does not run.
        f1();
    }

    public void showBanner()
    {
    }

    public void exitGame()
    {
        MainEntrance.ExitGame();
    }

    public void enterVivoGameCenter(Action action)
    {
        // Only a result with code 0 can lead to action; any other code just logs the fields.
        MainEntrance.Instance.EnterOrExitTask(true, (_) =>
        {
            Debug.Log("调用游戏中心");
            Debug.Log("_.code:" + _.code);
            Debug.Log("_.msg" + _.msg);
            Debug.Log("_.TaskId:" + _.data.TaskId);
            Debug.Log("_.currentProcess:" + _.data.currentProcess);//当前进度
            Debug.Log("_.targetProcess:" + _.data.targetProcess);//目标进度
            Debug.Log("_.total:" + _.data.total);//总计
            Debug.Log("_.expireTime:" + _.data.expireTime);//截止时间
            Debug.Log("_.taskStatus:" + (TaskStatos)_.data.taskStatus);//任务状态 0-未开始 1-未完成 2已完成
            Debug.Log("_.showNow:" + _.data.showNow);//是否马上立即执行完成操作

            if (_.code == 0)
            {
                // action runs at once when taskStatus is 2 or currentProcess plus total reaches
                // targetProcess; for example 2 plus 1 against a target of 3 gives 3 >= 3.
                // Otherwise ReportCompleteTask is sent, and action runs only if that reply has
                // code 0.
                if (_.data.taskStatus == 2 || _.data.currentProcess + _.data.total >= _.data.targetProcess)
                {
                    action();
                }
                else
                {
                    MainEntrance.Instance.ReportCompleteTask((__) =>
                    {
                        if (__.code == 0)
                        {
                            action();
                        }
                    });
                }
            }
        });
    }

    public void login()
    {
        // A false service check shows the update dialog and logs its result as JSON; a true result
        // only logs.
        MainEntrance.Instance.CheckServiceAvailable((result) =>
        {
            if (!result)
            {
                MainEntrance.Instance.ShowSystemUpdateDialog("vivo账号暂时无法使用，请稍后再重试", (_) =>
                {

                    Debug.Log("检查结果：" + _.toJson());
                });
            }
            else
            {
                Debug.Log("vivo账号可以使用!!");
            }
        });
    }

    public void loadPlayerInfoFromService()
    {

    }

    public void more()
    {
        MainEntrance.mInstance.ShowMoreGames();
    }

    public void yizc()
    {

    }
}
