/******************************************************************
 * WebInboxMessage.cs
 * 
 * Class that represents a web-based inbox message base class.
 ******************************************************************/
using UnityEngine;
using System.Collections.Generic;
using System;
using AppProtos;


public class WebInboxMessage : InboxMessage
{
  /// <summary>
  /// Server notification type. Its enum name prefixes the button and header loc tags and names the
  /// icon prefab.
  /// </summary>
  public AckEntry.NotificationType msgType;

  public WebInboxMessage(AckEntry.NotificationType p_msgType, string messageID, string messageBodyLocTag, List<string> messageBodyParams, string titleLocTag, long dateCreated)
    : base(messageID, messageBodyLocTag, messageBodyParams, titleLocTag, dateCreated) 
  {
    msgType = p_msgType;

  }


  #region INBOXMESSAGE OVERRIDES
  public override void AckMessage(AckEntry.AckType ackType, Action ackResponseSuccessCallback)
  {
    // The base registers the callback before the request starts, so it is in place when AckSuccess
    // runs from the REST response. AckFailure runs instead if the call fails.
    base.AckMessage(ackType, ackResponseSuccessCallback);
    AckEntry ack = new AckEntry();
    ack.ack = ackType;
    ack.notificationId = msgID;
    ack.type = msgType;

    RestAck restCall = new RestAck(ack, new RestAck.Success(AckSuccess), new RestAck.Failure(AckFailure));
    StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));
  }



  public override string LocalizedButtonText(int index)
  {
    // For example, index 0 gives "<type name>_button_0".
    string buttonLocTag = msgType.ToString() + "_button_" + index;
    return gtUnity.gtVariableTable.GetStringWithFailedLoc(buttonLocTag);
  }



  public override string LocalizedTitle
  {
    get
    {
      string title = base.LocalizedTitle;
      // With no title tag, the title comes from "<type name>_header".
      if (string.IsNullOrEmpty(title))
        title = gtUnity.gtVariableTable.GetStringWithFailedLoc(msgType.ToString() + "_header");

      return title;
    }
  }
  #endregion



  #region ICON
  public override void InstantiateIcon(Action<GameObject> callback)
  {
    string iconPrebabName = msgType.ToString();
    StarGameManager.Instance.StartCoroutine(InstantiateIcon(iconPrebabName, callback));
  }
  #endregion
}
