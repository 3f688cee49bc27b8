using UnityEngine;
using AppProtos;
using gtUnity;

/// <summary>
/// The start-up handshake (/api/init): the server learns the app version and the OS and may name
/// another base for the game data downloads. At boot the load screen waits on this; on resume it
/// runs again on its own.
/// </summary>
public class StarInitProcess
{
    public static bool InProgress = false;

    public static void Init()
    {
        InProgress = true;

        InitRequest request = new InitRequest();
        request.gameVersion = gtApplication.GetAppVersion();
        request.os = OsEnum.Android;

        GenericRestCall<InitRequest, InitResponse> restCall = new GenericRestCall<InitRequest, InitResponse>(request, "/api/init", InitDone);
        NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));
    }

    static void InitDone(InitResponse response, bool success, Error error)
    {
        InProgress = false;

        bool atLoadStage = StarProjectLoadScene.m_CurrentLoadingStage == (int)StarProjectLoadScene.ELoadStage.InitNetwork;
        if (!success)
        {
            // At boot Retry runs the load stage again, which starts a new init.
            if (atLoadStage)
                StarGameManager.Instance.SetupDialogError(string.Empty, "Init Fail \n" + error.message.ToString(), "Retry", StarProjectLoadScene.Instance.DialogOkayRestart, null);
            return;
        }

        if (!string.IsNullOrEmpty(response.gamedataURL))
            NetworkManager.Instance.gameDataUrl = response.gamedataURL;

        if (atLoadStage)
            StarProjectLoadScene.NextLoadStage();
    }
}
