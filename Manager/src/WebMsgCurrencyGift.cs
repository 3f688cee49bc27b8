/*
 * Web gift message carrying a currency name and amount. The amount is granted on acknowledgement,
 * before the base removes the message. The body's %amount_and_currency% placeholder shows the
 * amount with the localized currency name, and the icon prefab is "Currency_" followed by the
 * currency name.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AppProtos;
using gtUnity;
using gtUnity.Objects;

public class WebMsgCurrencyGift : WebInboxMessage
{
  #region MESSAGE INFO
  public string CurrencyName { get; private set; }
  public int CurrencyAmount { get; private set; }
  #endregion



  #region CONSTRUCTION
  public WebMsgCurrencyGift(AckEntry.NotificationType p_msgType, string messageID, string messageBodyLocTag, List<string> messageBodyParams, string titleLocTag, string currencyName, int currencyAmount, long dateCreated)
    : base(p_msgType, messageID, messageBodyLocTag, messageBodyParams, titleLocTag, dateCreated)
  {
    CurrencyName = currencyName;
    CurrencyAmount = currencyAmount;
  }
  #endregion

  #region WEB RESPONSE OVERRIDES
  protected override void AckSuccess(RestAck restAck)
  {
    // Granting before the base call means the reward is already applied when the inbox removal and
    // callbacks run.
    StarPlayerInfo.Instance.Reward(CurrencyName, CurrencyAmount);

    base.AckSuccess(restAck);
  }
  #endregion



  #region DESCRIPTION ACCESS
  public override string LocalizedBody
  {
    get
    {
      string localizedMessage = base.LocalizedBody;

      if (!string.IsNullOrEmpty(localizedMessage))
      {
        // For example, an amount of 50 gives "50 " followed by the localized name looked up from
        // CurrencyName.
        string amountPlusCurrencyName = string.Format("{0} {1}", CurrencyAmount.ToString(), gtVariableTable.GetStringWithFailedLoc(CurrencyName));
        localizedMessage = localizedMessage.Replace("%amount_and_currency%", amountPlusCurrencyName);
      }

      return localizedMessage;
    }
  }
  #endregion



  #region ICON
  public override void InstantiateIcon(Action<GameObject> callback)
  {
    string iconPrebabName = "Currency_" + CurrencyName;
    StarGameManager.Instance.StartCoroutine(InstantiateIcon(iconPrebabName, callback));
  }
  #endregion
}
