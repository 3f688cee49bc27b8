/*
 * Sends acknowledgement or rejection entries for inbox notifications and, once the server accepts
 * them, removes those notifications from the local user inbox. Both senders build one AckEntry and
 * start the same REST call with SuccessAck and FailureAck as callbacks. A failed call shows a
 * dialog and leaves the inbox untouched, so the message stays in the local inbox.
 */
using UnityEngine;
using AppProtos;
using gtUnity.Collections;
using PlayerSave;
using gtUnity;

public class StarAckProcess
{
    public static bool InProgress = false;

    /// <summary>
    /// A reject sets ack to REJECTED. AckMessage leaves ack at its default value.
    /// </summary>
    public static void RejectMessage(string messageID, AckEntry.NotificationType notificationType)
    {
        AckEntry ackEntry = new AckEntry();
        ackEntry.ack = AckEntry.AckType.REJECTED;
        ackEntry.notificationId = messageID;
        ackEntry.type = notificationType;


        RestAck restAck = new RestAck(ackEntry, SuccessAck, FailureAck);
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restAck));
    }

    public static void AckMessage(string messageID, AckEntry.NotificationType notificationType)
    {
        AckEntry ackEntry = new AckEntry();
        ackEntry.notificationId = messageID;
        ackEntry.type = notificationType;

        RestAck restAck = new RestAck(ackEntry, SuccessAck, FailureAck);


        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restAck));
    }

    public static void SuccessAck(RestAck restAck)
    {
        InProgress = false;

        // Removal uses the entries that were sent, not anything in the reply; every inbox message
        // whose msgID equals a sent notificationId is dropped, duplicates included.
        foreach (AckEntry ackEntry in restAck.PayloadSent.ackEntries)
        {
            NetworkManager.Instance.userInfo.userInbox.RemoveAll(x => x.msgID == ackEntry.notificationId);
        }
    }

    public static void FailureAck(Error error)
    {
        string message = string.Empty;
        if (error != null)
            message = error.message.ToString();

        if (gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance != null)
        {
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty,
                "Ack Fail \n" + message,
                "Okay", DialogOkay, null);
            gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Show();
        }
    }

    static void DialogOkay(object empty)
    {
        // On the failure path, only dismissing this dialog clears the flag.
        InProgress = false;

        gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.Hide();
    }


}
