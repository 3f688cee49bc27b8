/*
 * Web gift message that grants a clothing item when acknowledged. On success the item is given for
 * the player's gender and slot and analytics are sent. If a positive int "stylePoints" extra is
 * set, a style reward is spawned near the camera bounds. All of this happens before the base
 * removes the message and runs the callbacks.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AppProtos;
using gtUnity;
using gtUnity.Objects;
using gtUnity.Manager;

public class WebMsgClothingGift : WebInboxMessage
{
	private string slotName;
	private string recordKey;

	public WebMsgClothingGift(AckEntry.NotificationType p_msgType, string messageID, string messageBodyLocTag, List<string> messageBodyKeyValueParams, string titleLocTag, string slotName, string recordKey, long dateCreated)
		: base(p_msgType, messageID, messageBodyLocTag, messageBodyKeyValueParams, titleLocTag, dateCreated)
	{
		this.slotName = slotName;
		this.recordKey = recordKey;
	}


	#region WEB RESPONSE OVERRIDES
	protected override void AckSuccess(RestAck restAck)
	{
		AcceptGift();
		base.AckSuccess(restAck);
	}
	#endregion


	#region ACCESSORS
	private void AcceptGift()
	{
		// Grant selected clothing item
		bool isBoy = StarPlayerInfo.Instance.m_isBoy;
		string playerGender = isBoy ? "boy" : "girl";

		// recordKey is either "record" or "record:subrecord": "a:b" gives record "a" and subrecord
		// "b", while a key with no ':' leaves the subrecord empty. Any parts after the second are
		// ignored.
		string[] keys = recordKey.Split(':');
		string recordID = keys[0];
		string subrecord = string.Empty;
		if (keys.Length > 1)
		{
			subrecord = keys[1];
		}

		StarPlayerInfo.Customization custParam = StarSpineInfo.ConvertCustomizationNameToPlayerInfo(playerGender, slotName, recordID, subrecord);

		StarPlayerInfo.Instance.GiveCustomization(custParam);

		// analytics
		StarAnalyticsEvents.ItemSourceEvent("clothes",
											"gift",
											"gift",
											custParam.customizationName,
											1,
											"player");

		StarAnalyticsEvents.GiftReceivedEvent(slotName, custParam.customizationName);

		// generate reward
		object stylePointsObject = GetExtraParam("stylePoints");
		if (stylePointsObject != null)
		{
			// Only a boxed int counts. Other types, zero or negative values grant nothing, and so
			// does a missing CameraBounds object.
			if (stylePointsObject is int)
			{
				int stylePoints = (int)stylePointsObject;
				if (stylePoints > 0)
				{
					GameObject cameraBounds = GameObject.Find("CameraBounds");
					if (cameraBounds != null)
					{
						// The reward appears 125 units right of and 300 units above the
						// CameraBounds anchored position.
						gtUnity.Objects.gtStaticComponent<gtRewardManager>.Instance.GenerateReward(cameraBounds.GetComponent<RectTransform>().anchoredPosition + new Vector2(125f, 300f), "style", stylePoints);
					}
				}
			}
		}
	}

	public string FindThumbnailImageName()
	{
		// Looks up the full recordKey in the name column of a table such as
		// "female_clothing_<slot>"; an item with no record has no thumbnail.
		ClothingSchema schema = StarPlayerInfo.GetClothingInfo(slotName + ":" + this.recordKey);
		return schema != null ? schema.thumbnail : string.Empty;
	}
	#endregion
}
