/*
 * Base for inbox messages created on the client and identified by a string type, which also names
 * the button loc tags and the icon prefab. Acknowledging needs no server call: AckSuccess runs at
 * once with no RestAck.
 */
using UnityEngine;
using System;
using gtUnity;

public class ClientSideInboxMessage : InboxMessage 
{
  public string msgType;

  public ClientSideInboxMessage(string msgType, string messageID, string messageBodyLocTag, string titleLocTag, long dateCreated)
    : base(messageID, messageBodyLocTag, null, titleLocTag, dateCreated)
  {
    this.msgType = msgType;
  }


  public override void AckMessage(AppProtos.AckEntry.AckType ackType, Action ackResponseSuccessCallback)
  {
    base.AckMessage(ackType, ackResponseSuccessCallback);

    AckSuccess(null);
  }


  public override string LocalizedButtonText(int index)
  {
    // For example, type "votes_received" with index 1 gives "votes_received_button_1".
    string buttonLocTag = msgType + "_button_" + index;
    return gtUnity.gtVariableTable.GetStringWithFailedLoc(buttonLocTag);
  }


  public override void InstantiateIcon(Action<GameObject> callback)
  {
    string iconPrebabName = msgType;
    StarGameManager.Instance.StartCoroutine(InstantiateIcon(iconPrebabName, callback));
  }
}
