/*
 * Registers the device's push token for a platform with the server and tracks the request in
 * InProgress. RegPushNotification sets the flag and starts the REST call. Success clears the flag
 * at once, and failures are reported through a dialog.
 */
using UnityEngine;
using AppProtos;
using gtUnity;


public class StarRegPushProcess
{
    public static bool InProgress = false;

    public static void RegPushNotification(string platform, string pushToken)
    {
        InProgress = true;

        // Platform and token are passed on as given; no empty check is made here.
        RestRegPush restRegPush = new RestRegPush(platform, pushToken, SuccessRegPush, FailureRegPush);
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restRegPush));
    }

    public static void SuccessRegPush(RestRegPush restRegPush)
    {
        InProgress = false;

    }

    /// <summary>
    /// InProgress is cleared when the failure dialog is dismissed, or at once if no dialog can be shown.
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
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
        }
        else
        {
            InProgress = false;
        }
    }

    static void DialogOkay(object empty)
    {
        // This is the normal point where the flag is cleared after a failure has been shown in a
        // dialog.
        InProgress = false;

        gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
    }


}
