/*
 * Stand-in for the vivo game SDK (sign-in, game centre, tasks and its ads entry). It logs each call
 * and answers that the service is not available here: CheckServiceAvailable answers false and a
 * task answers a non-zero code.
 */
using System;
using UnityEngine;

public enum TaskStatos
{
    NotStarted,
    Unfinished,
    Finished
}

public class TaskData
{
    public string TaskId = "";
    public int currentProcess;
    public int targetProcess;
    public int total;
    public long expireTime;
    public int taskStatus;
    public bool showNow;
}

public class TaskResult
{
    public int code;
    public string msg;
    public TaskData data = new TaskData();
}

public class DialogResult
{
    public int code;
    public string msg;

    public string toJson()
    {
        return "{\"code\":" + code + ",\"msg\":\"" + msg + "\"}";
    }
}

public class MainEntrance
{
    const string Unavailable = "service not available";

    public static MainEntrance mInstance = new MainEntrance();

    public static MainEntrance Instance
    {
        get { return mInstance; }
    }

    public static void ExitGame()
    {
        Debug.Log("[vivo] ExitGame");
    }

    public void ShowInterActionAds()
    {
        Debug.Log("[vivo] ShowInterActionAds");
    }

    public void ShowMoreGames()
    {
        Debug.Log("[vivo] ShowMoreGames");
    }

    public void EnterOrExitTask(bool enter, Action<TaskResult> callback)
    {
        Debug.Log("[vivo] EnterOrExitTask " + enter);
        callback(new TaskResult { code = -1, msg = Unavailable });
    }

    public void ReportCompleteTask(Action<TaskResult> callback)
    {
        Debug.Log("[vivo] ReportCompleteTask");
        callback(new TaskResult { code = -1, msg = Unavailable });
    }

    public void CheckServiceAvailable(Action<bool> callback)
    {
        Debug.Log("[vivo] CheckServiceAvailable");
        callback(false);
    }

    public void ShowSystemUpdateDialog(string message, Action<DialogResult> callback)
    {
        Debug.Log("[vivo] ShowSystemUpdateDialog " + message);
        callback(new DialogResult { code = -1, msg = Unavailable });
    }
}
