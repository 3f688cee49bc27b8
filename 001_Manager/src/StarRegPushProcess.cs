using UnityEngine;
using AppProtos;
using gtUnity;


/// <summary>
/// Registers this device's push token for the given platform with the server.
/// </summary>
public class StarRegPushProcess
{
    public static bool InProgress = false;

    public static void RegPushNotification(string platform, string pushToken)
    {
        InProgress = true;

        RestRegPush restRegPush = new RestRegPush(platform, pushToken, SuccessRegPush, FailureRegPush);
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restRegPush));
    }

    public static void SuccessRegPush(RestRegPush restRegPush)
    {
        InProgress = false;

    }

    /// <summary>
    /// InProgress is cleared only when the failure dialog is dismissed.
    /// </summary>
    public static void FailureRegPush(Error error)
    {
        string message = string.Empty;
        if (error != null)
            message = error.message.ToString();

        if (gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance != null)
        {
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                "Reg Push Fail \n" + message,
                "Okay", DialogOkay, null);
        }
        gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
    }

    static void DialogOkay(object empty)
    {
        InProgress = false;

        gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
    }


}
