using UnityEngine;
using AppProtos;
using gtUnity;

/// <summary>
/// Logs the player in (/api/login) with every id the client has: the user id of the last log-in,
/// the device, Facebook and QQ. The server finds the user by them or makes a new one, and opens a
/// session. At boot the load screen waits on this.
/// </summary>
public class StarLoginProcess
{
    public static bool InProgress = false;

    public static void LogIn()
    {
        InProgress = true;

        NetworkUserProxy userProxy = NetworkUserProxy.Instance;
        LoginRequest request = new LoginRequest();
        request.id = userProxy.ClientLoginId;
        request.unityId = AJavaTools.DeviceInfo.GetAndroidID();
        request.facebookId = userProxy.FacebookLoginId;
        request.facebookAuthToken = userProxy.FacebookToken;
        // StarQQLogin keeps the QQ session under these keys.
        request.qqOpenid = PlayerPrefs.GetString("openID", string.Empty);
        request.qqOpenKey = PlayerPrefs.GetString("authToken", string.Empty);

        GenericRestCall<LoginRequest, LoginResponse> restCall = new GenericRestCall<LoginRequest, LoginResponse>(request, "/api/login", LogInDone);
        NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));
    }

    static void LogInDone(LoginResponse response, bool success, Error error)
    {
        InProgress = false;

        bool atLoadStage = StarProjectLoadScene.m_CurrentLoadingStage == (int)StarProjectLoadScene.ELoadStage.LogIn;
        if (!success || response.payloadSecurity == null)
        {
            string message = error != null ? error.message.ToString() : string.Empty;
            // At boot Retry runs the load stage again, which logs in again.
            if (atLoadStage)
                StarGameManager.Instance.SetupDialogError(string.Empty, "Login Fail \n" + message, "Retry", StarProjectLoadScene.Instance.DialogOkayRestart, null);
            else
                StarGameManager.Instance.SetupDialogError(string.Empty, "Login Fail \n" + message, "Okay", DialogOkay, null);
            return;
        }

        SetUser(response.payloadSecurity);

        // The device's push token goes to the server once the user is known.
        if (!string.IsNullOrEmpty(APluginManager.gcmToken))
            StarRegPushProcess.RegPushNotification("android", APluginManager.gcmToken);

        // The inbox waiting on the server
        StarSyncProcess.Sync();

        if (atLoadStage)
            StarProjectLoadScene.NextLoadStage();
    }

    /// <summary>
    /// Takes the session and the ids it belongs to.
    /// </summary>
    public static void SetUser(PayloadSecurity payloadSecurity)
    {
        NetworkUserProxy.Instance.PayloadSecurity = payloadSecurity;
        NetworkUserProxy.Instance.ZenmetorId = payloadSecurity.zenmetorId;
        NetworkUserProxy.Instance.ClientLoginId = payloadSecurity.userId;
        NetworkManager.Instance.userInfo.m_User.zenmetorId = payloadSecurity.zenmetorId;
    }

    static void DialogOkay(object empty)
    {
        StarDialogManager.Instance.Hide();
    }
}
