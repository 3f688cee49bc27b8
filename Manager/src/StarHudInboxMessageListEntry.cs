/*
 * Shows one inbox message in a scroll list. Init fills the title and body, labels every button
 * group, enables one group chosen by message type, starts a thumbnail load for clothing gifts and
 * places the message's icon. Pressing a button hides all groups, shows the waiting group and
 * acknowledges the message. The acknowledgement callback then removes the row from the contacts
 * window by its scroll index and refreshes notifications. Coroutines run on the contacts window
 * when one exists, and otherwise on this row.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using gtUnity.UI;

public class StarHudInboxMessageListEntry : gtUIObject
{
    public Text headerText;
    public Text bodyText;
    public Transform iconLocation;
    public GameObject waitingOnServerAckGroup;
    public Image thumbnailImage;
    public List<StarHudInboxMessageButtonGroup> buttonGroups = new List<StarHudInboxMessageButtonGroup>();

    /// <summary>
    /// Index passed to DeleteContact on removal; it is -1 until Init sets it.
    /// </summary>
    [HideInInspector] public int scrollListIndex = -1;

    private InboxMessage inboxMessage;
    /// <summary>
    /// Name of the bundle this row loaded last, which is unloaded before the next load; it starts
    /// empty.
    /// </summary>
    string thumbnailBundleName = string.Empty;

    public void Init(InboxMessage inboxMessage, int scrollListIndex)
    {
        this.scrollListIndex = scrollListIndex;
        this.inboxMessage = inboxMessage;

        Safe.SetText(headerText, inboxMessage.LocalizedTitle);
        Safe.SetText(bodyText, inboxMessage.LocalizedBody);
        Safe.SetActive(waitingOnServerAckGroup, false);

        foreach (StarHudInboxMessageButtonGroup buttonGroup in buttonGroups)
        {
            if (buttonGroup != null)
            {
                buttonGroup.SetButtonText(inboxMessage);
            }
        }

        // One-based: group 1 is the default, and original friend or party invites use group 2,
        // matching the reject/accept handling in OnButtonPressed.
        int bgToEnable = 1;

        //Handle special cases
        if (inboxMessage is WebMsgFriendInvite)
        {
            WebMsgFriendInvite webMsgFriendInvite = (WebMsgFriendInvite)inboxMessage;
            if (webMsgFriendInvite.SourceType == AppProtos.SourceType.ORIGINAL)
            {
                bgToEnable = 2;
            }
        }
        else if (inboxMessage is WebMsgPartyInvite)
        {
            WebMsgPartyInvite webMsgPartyInvite = (WebMsgPartyInvite)inboxMessage;
            if (webMsgPartyInvite.SourceType == AppProtos.SourceType.ORIGINAL)
            {
                bgToEnable = 2;
            }
        }

        // Only the group at index bgToEnable - 1 is active; for example, bgToEnable 2 enables
        // index 1, and if there are fewer groups, none is active.
        for (int i = 0; i < buttonGroups.Count; ++i)
        {
            Safe.SetActive(buttonGroups[i], i == bgToEnable - 1);
        }

        // Hidden by default; only the clothing thumbnail coroutine shows it.
        Safe.SetActive(thumbnailImage, false);

        if (inboxMessage is WebMsgClothingGift)
        {
            WebMsgClothingGift clothingGift = (WebMsgClothingGift)inboxMessage;

            // Running on the contacts window when it exists ties the load to that window's object
            // rather than to this row's.
            MonoBehaviour coroutineHandler = StarContactsWindow.Instance != null ? StarContactsWindow.Instance : this;
            coroutineHandler.StartCoroutine(SetClothingThumbnail(clothingGift.FindThumbnailImageName()));
        }

        if (iconLocation != null)
        {
            inboxMessage.InstantiateIcon((iconInstance) =>
            {
                if (iconInstance != null)
                {
                    // The icon is parented under iconLocation and reset to the local origin, unit
                    // scale and no rotation.
                    iconInstance.transform.parent = iconLocation;
                    iconInstance.transform.localScale = Vector3.one;
                    iconInstance.transform.localPosition = Vector3.zero;
                    iconInstance.transform.localRotation = Quaternion.identity;
                }
            });
        }
    }

    /// <summary>
    /// Tries the asset bundle for the device's resolution first, then falls back to a sprite in
    /// Resources.
    /// </summary>
    public IEnumerator SetClothingThumbnail(string imageName)
    {
        if (thumbnailImage == null)
        {
            yield break;
        }

        Safe.SetActive(thumbnailImage, true);
        //Need to UNLOAD only - imagePathStr get spammed and then rewriten to each message- 1,2,3,4 and then trying to unload 5.

        StarAssetBundleManager.Instance.unloadAssetBundle(thumbnailBundleName, true);

        // For example, imageName shirt on a 2x device gives the bundle name shirt_icon.2x.
        thumbnailBundleName = imageName + "_icon" + (gtHelpers.GetIs2xDevice() ? ".2x" : ".1x");

        MonoBehaviour coroutineParent = StarContactsWindow.Instance != null ? StarContactsWindow.Instance : this;

        yield return coroutineParent.StartCoroutine(StarAssetBundleManager.Instance.LoadAssetBundle(thumbnailBundleName));

        // Cleared so that the checks below see only the result of this load.
        thumbnailImage.sprite = null;

        if (StarAssetBundleManager.Instance.IsAssetBundleLoaded(thumbnailBundleName))
        {
            thumbnailImage.sprite = StarAssetBundleManager.Instance.LoadAssetFile<Sprite>(thumbnailBundleName, imageName);
        }

        // A sprite from the bundle ends the coroutine; otherwise it falls back to Resources.
        if (thumbnailImage.sprite != null)
        {
            yield break;
        }

        // The Resources path uses sprites_2x/ on 2x devices and sprites/ otherwise.
        string x2Name = (gtHelpers.GetIs2xDevice()) ? x2Name = "_2x/" : x2Name = "/";
        string fullName = "Images/StoreThumbnailsInBuild/sprites" + x2Name + imageName;
        thumbnailImage.sprite = Resources.Load(fullName, typeof(Sprite)) as Sprite;
    }

    /// <summary>
    /// Does nothing before Init; otherwise it hides every button group so no further press can
    /// happen while the acknowledgement is pending.
    /// </summary>
    public void OnButtonPressed(int buttonIndex)
    {
        if (inboxMessage == null)
        {
            return;
        }

        foreach (StarHudInboxMessageButtonGroup buttonGroup in buttonGroups)
        {
            Safe.SetActive(buttonGroup, false);
        }
        
        Safe.SetActive(waitingOnServerAckGroup, true);

        // Original invites map button 0 to reject and any other index to accept; follow-up invites
        // and messages that are not invites are accepted whatever the index.
        if (inboxMessage is WebMsgFriendInvite)
        {
            WebMsgFriendInvite webMsgFriendInvite = (WebMsgFriendInvite)inboxMessage;
            if (webMsgFriendInvite.SourceType == AppProtos.SourceType.ORIGINAL)
            {
                if (buttonIndex == 0)
                {
                    webMsgFriendInvite.AckMessage(AppProtos.AckEntry.AckType.REJECTED, RemoveEntryFromScrollList);
                }
                else
                {
                    webMsgFriendInvite.AckMessage(AppProtos.AckEntry.AckType.ACCEPTED, RemoveEntryFromScrollList);
                }
            }
            else if (webMsgFriendInvite.SourceType == AppProtos.SourceType.FOLLOWUP)
            {
                webMsgFriendInvite.AckMessage(AppProtos.AckEntry.AckType.ACCEPTED, RemoveEntryFromScrollList);
            }
        }
        else if (inboxMessage is WebMsgPartyInvite)
        {
            WebMsgPartyInvite webMsgPartyInvite = (WebMsgPartyInvite)inboxMessage;
            if (webMsgPartyInvite.SourceType == AppProtos.SourceType.ORIGINAL)
            {
                if (buttonIndex == 0)
                {
                    webMsgPartyInvite.AckMessage(AppProtos.AckEntry.AckType.REJECTED, RemoveEntryFromScrollList);
                }
                else
                {
                    webMsgPartyInvite.AckMessage(AppProtos.AckEntry.AckType.ACCEPTED, RemoveEntryFromScrollList);
                }
            }
            else if (webMsgPartyInvite.SourceType == AppProtos.SourceType.FOLLOWUP)
            {
                webMsgPartyInvite.AckMessage(AppProtos.AckEntry.AckType.ACCEPTED, RemoveEntryFromScrollList);
            }
        }
        else
        {
            inboxMessage.AckMessage(AppProtos.AckEntry.AckType.ACCEPTED, RemoveEntryFromScrollList);
        }
    }

    /// <summary>
    /// Found by the object name ContactsWindow; if that object or its script is missing, nothing is
    /// removed.
    /// </summary>
    private void RemoveEntryFromScrollList()
    {
        GameObject contactsWindow = GameObject.Find("ContactsWindow");
        if (contactsWindow != null)
        {
            StarContactsWindow contactsWindowScript = contactsWindow.GetComponent<StarContactsWindow>();

            if (contactsWindowScript != null)
            {
                contactsWindowScript.DeleteContact(scrollListIndex);

                if (contactsWindowScript.bottomRightHUD != null)
                {
                    contactsWindowScript.bottomRightHUD.UpdateNotifications();
                }
            }
        }
    }
}
