/*
 * Drives a three-tab contacts panel (NPC contacts, friends, inbox messages) and a side display
 * that shows the selected row's avatar and action buttons. CreateContactsWindow or ChangeTabs
 * picks a tab; CreateContactsList clears the rows and sets createList, and Update then fills the
 * list over later frames: NPC rows four per frame, friend and message rows whenever their fetch
 * flags are clear. Update also deactivates rows scrolled far out of view. AddEntry stacks rows at
 * their index times their height, and selectedEntry, a row's entryNumber and its child index are
 * treated as the same number, so deletes and the friend sort rewrite positions and indices
 * together. The Context given on opening decides which contacts are listed and what the buttons
 * do: gifting opens the store, calls add an invited guest, and paid rushes and extra slots go
 * through dialogs and spend callbacks.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using AppProtos;
using gtUnity;
using gtUnity.Collections;
using gtUnity.GameSystems;
using gtUnity.Manager;
using gtUnity.Objects;
using gtUnity.Social;
using gtUnity.UI;

/// <summary>
/// Instance is non-null from CreateContactsWindow until Close, so other code can reach the open
/// window through it.
/// </summary>
public class StarContactsWindow : gtUIObject
{
    public StarHudContactsListEntry npcContactPrefab;
    public StarHudContactsFacebookListEntry facebookFriendContactPrefab;
    public StarHudInboxMessageListEntry inboxMessagePrefab;

    /// <summary>
    /// Row for an unused contact slot. It gets no click callback, so it can never become the
    /// selection.
    /// </summary>
    public StarHudContactsListEntry emptyContactPrefab;
    /// <summary>
    /// Row for buying another contact slot. It is kept as the last child, and AddEmptyToEnd depends
    /// on that.
    /// </summary>
    public StarHudContactsListEntry increaseContactPrefab;

    public GameObject contactsList;
    /// <summary>
    /// Holds the ScrollRect. ClearEntries disables it and CreateContactsList re-enables it with
    /// zero velocity.
    /// </summary>
    public GameObject contactsListMask;
    /// <summary>
    /// Its children are used by position. Child 0 holds the avatar, 1 to 3 are toggled per context,
    /// child 3's own child 2 is the countdown text, and 4 and 5 are shown or hidden for friends and
    /// NPCs. ClearEntries hides every child except the last two.
    /// </summary>
    public GameObject displayWindow;

    public GameObject defaultFacebookMessage;

    public GameObject deleteContactPopup;
    public GameObject confirmAddContactPopup;
    public GameObject failedAddContactPopup;

    /// <summary>
    /// Tab i stands for TabType value i + 1, so the list must follow the enum order starting at
    /// NPCs. titles is indexed the same way.
    /// </summary>
    public List<StarHudListTab> tabs;

    public Sprite selectedBorder;
    public Sprite unselectedBorder;

    public Text titleText;
    public Text rankingText;

    /// <summary>
    /// Keys into gtVariableTable, one per tab, in the same order as tabs.
    /// </summary>
    public string[] titles;
    public GameObject noFriendsGroup;
    public GameObject noInboxMessagesGroup;

    public FriendCodeEntryWindow friendCodeEntryWindow;

    /// <summary>
    /// ChangeTabs and CreateContactsWindow take these as ints. None (0) matches no tab and hides
    /// the window.
    /// </summary>
    public enum TabType
    {
        None,
        NPCs,
        Friends,
        Messages
    }

    /// <summary>
    /// Chosen by the caller of CreateContactsWindow. It filters the NPC list, controls whether
    /// empty and purchase rows appear, and sets which display-window buttons show.
    /// </summary>
    public enum Context
    {
        None,
        Gift,
        CallProject,
        CallDate,
        CallParty,
    };

    public static StarContactsWindow Instance { get; private set; }
    public StarBottomRightHud bottomRightHUD;
    /// <summary>
    /// Number of sorted contacts AddNPCContacts turns into rows per Update frame.
    /// </summary>
    private const int chunkSize = 4;

    private Context context;
    /// <summary>
    /// Child index of the selected row under contactsListRectTransform, or -1 for none. The
    /// handlers for gift, call, hurry and delete all read it as a child index.
    /// </summary>
    private int selectedEntry = -1;
    private RectTransform contactsListRectTransform = null;
    private TabType currentTabType = TabType.None;
    /// <summary>
    /// Count of rows added through AddEntry since the last clear. It sets each new row's slot and
    /// the content height, and deletes decrement it.
    /// </summary>
    private int numberOfEntries;
    private int facebookFriendFetchFailedCount;

    /// <summary>
    /// Name of the scene object that receives an invited NPC. ClearEntries empties it, so SetAnchor
    /// only sticks if it is called after the window has been opened.
    /// </summary>
    private string anchor;

    private readonly Color unselectedColor = new Color(0.101960786f, 0.101960786f, 0.101960786f, 1f);
    private readonly Color selectedColor = new Color(0.2f, 0.2f, 0.2f, 1f);

    public void ClearEntries()
    {
        // Runs first, while the old rows still exist, so the previous selection can be unselected
        // by index. Passing -1 also hides the display window and resets gotFriends.
        SetSelectedEntry(-1);
        // Each row is detached before Destroy. Destroy takes effect only at the end of the frame,
        // so without SetParent(null) childCount would never drop and this loop would not end.
        while (contactsListRectTransform.childCount > 0)
        {
            Transform row = contactsListRectTransform.GetChild(0);
            row.SetParent(null);
            Destroy(row.gameObject);
        }
        numberOfEntries = 0;
        // Reset so the Messages tab rebuilds its rows the next time it is filled.
        gotInboxMessages = 0;

        defaultFacebookMessage.SetActive(false);
        listCreationIndex = 0;
        // The scroller is disabled and its content snapped back to the top. The new list is shown
        // from its first row without leftover momentum.
        contactsListMask.GetComponent<ScrollRect>().enabled = false;
        contactsListMask.GetComponent<ScrollRect>().velocity = new Vector2(0, 0);
        contactsListRectTransform.anchoredPosition = new Vector2(contactsListRectTransform.anchoredPosition.x, 0);

        // Leaves the last two children of the display window untouched. The rest stay hidden until
        // a selection shows them again.
        for (int i = 0; i < displayWindow.transform.childCount - 2; ++i)
        {
            displayWindow.transform.GetChild(i).gameObject.SetActive(false);
        }

        anchor = string.Empty;
    }

    public void CreateContactsWindow(Context newContext, int type = (int)TabType.NPCs)
    {
        Instance = this;
        context = newContext;
        // Asking for the tab that is already open toggles the window shut through
        // ChangeTabs(None).
        if ((int)currentTabType == type)
        {
            ChangeTabs((int)TabType.None);
        }
        else
        {
            // Only on a real open from the closed state are other windows closed. Switching
            // between tabs does not close them.
            if (currentTabType == TabType.None && type != (int)TabType.None)
            {
                GetComponent<StarInputHandlerWindow>().CloseOtherWindows();
            }
            ChangeTabs(type);
            // Registers Close with the back key, so backing out runs the full Close path.
            BackKeyManager.Instance.AddToStack(gameObject, Close);
        }
    }

    public void Close()
    {
		// Cleared before the tab change, so Instance reads null while the window tears down.
		Instance = null;
        if (friendCodeEntryWindow != null)
        {
            friendCodeEntryWindow.CloseFriendEntryWindow();
        }
        // Reset here as well as in ClearEntries, so the inbox rebuilds on the next showing of
        // Messages.
        gotInboxMessages = 0;
        ChangeTabs((int)TabType.None);
        BackKeyManager.Instance.RemoveFromStack(gameObject);
    }

    public void ChangeTabs(int type)
    {
        // The empty-state groups are hidden on every tab change. Only the list fill for the new
        // tab turns one back on.
        Safe.SetActive(noInboxMessagesGroup, false);
        Safe.SetActive(noFriendsGroup, false);

        for (int i = 0; i < tabs.Count; i++)
        {
            // Example: type 2 (Friends) selects tabs[1] and titles[1]. Type 0 unselects every tab
            // and leaves the title as it was.
            if (type == i + 1)
            {
                titleText.text = gtVariableTable.GetString(titles[i]);
                tabs[i].SelectTab();
            }
            else
            {
                tabs[i].UnselectTab();
            }
        }
        // Called even when the type is unchanged. CreateContactsList then returns early, so the
        // tab visuals refresh but the rows stay.
        CreateContactsList((TabType)type);
    }

    void CreateContactsList(TabType type)
    {
        // Keeps the rows already built when the same tab is chosen again.
        if (currentTabType == type)
        {
            return;
        }
        // Only on the closed-to-open change is the scene camera switched to HUD mode. The switch
        // back happens below when the type becomes None.
        if (currentTabType == TabType.None)
        {
            gtUnity.Objects.SceneCamera.Instance.isHudCamera = true;
        }
        ClearEntries();

        currentTabType = type;
        if (currentTabType == TabType.None)
        {
            gtUnity.Objects.SceneCamera.Instance.isHudCamera = false;
            // Closing shrinks the window to zero scale rather than deactivating it, so Update
            // keeps running while it is hidden.
            rectTransform.localScale=new Vector3(0,0,0);
        }
        else
        {
            rectTransform.localScale = new Vector3(1, 1, 1);
        }

        // Hands the fill to Update. The type switch there decides whether it is done in chunks
        // (NPCs) or as a single fetch.
        createList = type;

        if (currentTabType != TabType.None)
        {
            // start at beginning
            contactsListMask.GetComponent<ScrollRect>().enabled = true;
            contactsListMask.GetComponent<ScrollRect>().velocity = new Vector2(0, 0);
            contactsListRectTransform.anchoredPosition = new Vector2(contactsListRectTransform.anchoredPosition.x, 0);
        }
    }

    /// <summary>
    /// Index in the sorted contact list where the next NPC chunk starts. Reset to 0 once the last
    /// chunk is added.
    /// </summary>
    int listCreationIndex = 0;
    /// <summary>
    /// Tab that Update is still filling. For NPCs it returns to None after the last chunk. Friends
    /// and Messages stay set, so Update checks their flags every frame.
    /// </summary>
    TabType createList = TabType.None;

    private void AddNPCContacts(int begin, int end)
    {
        StarContactManager contactMan = StarGameManager.Instance.GetComponent<StarContactManager>();

        // The contact manager's list is copied and sorted by fans on every chunk. Each frame
        // indexes the same order, so chunk boundaries line up as long as fans stay unchanged while
        // the list is built.
        List<StarContactManager.ContactDefinition> contacts = new List<StarContactManager.ContactDefinition>(contactMan.contactsList);
        contacts.Sort(new Comparison<StarContactManager.ContactDefinition>(CompareFans));

        // Example with 10 contacts and chunks of 4: frames cover 0–4 and 4–8, then 8–12 is clamped
        // to 8–10. That last frame ends the fill and adds the purchase row.
        if (end >= contacts.Count)
        {
            end = contacts.Count;
            createList = TabType.None;
        }

        for (int i = begin; i < end; i++)
        {
            // Empty slots are shown only when browsing or gifting. In call contexts they are left
            // out entirely.
            if (contacts[i].type == StarContactManager.ContactDefinition.ContactType.Empty)
            {
                if (context == Context.None || context == Context.Gift)
                {
                    AddEmptyContact();
                }
            }
            else
            {
                // Contacts that ExcludeContact rejects are dropped only in the call contexts. In
                // None and Gift they always appear.
                if (ExcludeContact(contacts[i]) && context != Context.Gift && context != Context.None)
                {
                    continue;
                }
                AddNPCContact(contacts[i]);
                // The first NPC row added becomes the selection, and its details are shown at
                // once.
                if (selectedEntry == -1)
                {
                    SetSelectedEntry(0);
                    ShowDisplayWindowNPC(0);
                }
            }
        }

        // True only on the final chunk, because end was clamped to the count above. The purchase
        // row therefore lands after every contact row.
        if (end == contacts.Count)
        {
            if (context == Context.None || context == Context.Gift)
            {
                AddIncreaseContact();
            }
        }

        // begin is a copy, so only listCreationIndex carries the next start into the following
        // frame.
        begin += chunkSize;
        if (createList != TabType.None)
        {
            listCreationIndex = begin;
        }
        else
        {
            listCreationIndex = 0;
        }
    }

    /// <summary>
    /// True means the contact should not be offered. It is either already an invited guest, or in
    /// CallProject its profession fits no allowed list.
    /// </summary>
    private bool ExcludeContact(StarContactManager.ContactDefinition contact)
    {
        for (int i = 0; i < StarPlayerInfo.Instance.m_Guests.Count; ++i)
        {
            // Guest names are built as "npc_specific_" plus the NPC index in OnCallContactClicked.
            // Example: "npc_specific_7" excludes the contact whose npcIndex is 7.
            if (StarPlayerInfo.Instance.m_Guests[i].entityName.Contains("npc_specific"))
            {
                if (StarPlayerInfo.Instance.m_Guests[i].entityName.Substring(("npc_specific_").Length) == contact.npcIndex.ToString())
                {
                    return true;
                }
            }
        }

        if (context == Context.CallProject)
        {
            StarNPCManager npcMan = StarGameManager.Instance.GetComponent<StarNPCManager>();
            //Disallow contacts based on profession for now
            ProjectInstance instance = gtStaticComponent<ProjectManager>.Instance.CurrActiveProject;
            // With no active project there is nothing to check against, and the contact is
            // allowed.
            if (instance == null)
            {
                return false;
            }
            // First looks for a list keyed to the project's platform. That list may not exist,
            // which the null check allows for.
            SList allowedProfessions = gtVariableTable.ListManager.GetList(gtHelpers.Hash("allowed_professions:" + instance.projectDef.platform));
            if (allowedProfessions != null)
            {
                for (int i = 0; i < allowedProfessions.numItems; ++i)
                {
                    if (allowedProfessions[i] == npcMan.npcList[contact.npcIndex].GetProfession())
                    {
                        return false;
                    }
                }
            }

            // The shared "any" list is checked second. A profession found in neither list excludes
            // the contact.
            allowedProfessions = gtVariableTable.ListManager.GetList(gtHelpers.Hash("allowed_professions:any"));
            for (int i = 0; i < allowedProfessions.numItems; ++i)
            {
                if (allowedProfessions[i] == npcMan.npcList[contact.npcIndex].GetProfession())
                {
                    return false;
                }
            }

            return true;
        }

        return false;
    }

    /// <summary>
    /// 0 means Update should start a friend fetch on its next Friends frame. HideDisplayWindow sets
    /// it back to 0, so every deselect leads to a refetch, and the dedup checks keep rows from
    /// doubling.
    /// </summary>
    public int gotFriends = 0;
    /// <summary>
    /// Set when any friend row is added. Cleared only once the list has been sorted by name.
    /// </summary>
    private bool newFriendContactsAdded = false;
    /// <summary>
    /// Blocks a second remove-friend request while one is waiting for its reply.
    /// </summary>
    private bool isDeletingFriend = false;

    void AddFriendContacts()
    {
        if (ASocialManager.Instance.IsFacebookLoggedIn())
        {
            // Facebook path: rows come later from OnFetchedFacebookFriends and the coroutines it
            // starts.
            ASocialManager.Instance.GetFriendsWithApp(OnFetchedFacebookFriends);
        }
        else
        {
            // Base info for every local friend is requested now. foundLocalUsers may add rows
            // again, and its dedup makes the overlap harmless.
            StarFindUserBaseInfoProcess.FindUserBaseInfo(StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs, foundLocalUsers);

            for (int i = 0; i < StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs.Count; i++)
            {
                string zenmetorID = StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs[i];
                // Rows are deduplicated by ZenmetorID against the rows already present, because
                // several async paths add friend rows.
                bool add = true;
                for (int j = 0; j < contactsListRectTransform.childCount; j++)
                {
                    StarHudContactsFacebookListEntry entry = contactsListRectTransform.GetChild(j).gameObject.GetComponent<StarHudContactsFacebookListEntry>();
                    if (entry != null && entry.ZenmetorID == zenmetorID)
                    {
                        add = false;
                        break;
                    }
                }
                if (ExcludeFriend(zenmetorID))
                {
                    add = false;
                }

                if (add)
                {
                    StarHudContactsFacebookListEntry newFacebookEntry = AddEntry<StarHudContactsFacebookListEntry>(facebookFriendContactPrefab);
                    newFacebookEntry.InitLocalFriend(zenmetorID, numberOfEntries - 1);
                    newFacebookEntry.AddCallback(ETouchEvent_Type.Click, OnEntryClicked, newFacebookEntry);
                    // Only the friend at position 0 is clicked, and only if its row was actually
                    // added on this pass.
                    if (i == 0)
                    {
                        OnEntryClicked(newFacebookEntry);
                    }

                    newFriendContactsAdded = true;
                }
            }

            bool friendsHasElements = StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs.Count > 0;
            if (!friendsHasElements)
            {
                Safe.SetActive(noFriendsGroup, true);
            }

            // Clothing is requested for all local friends up front. The gift-button check in
            // Update and the avatar coroutine wait on it.
            StarClothingFindCurrentProcess.FindCurrentClothing(StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs);
        }
    }

    private void CheckForFriendsListSort()
    {
        if (!newFriendContactsAdded)
        {
            return;
        }

        // The sort is held back until every row has its base info, so rows still waiting for a
        // name are not sorted by placeholder text.
        bool valid = true;
        for (int childIndex = 0; childIndex < contactsListRectTransform.childCount; childIndex++)
        {
            StarHudContactsFacebookListEntry entry = contactsListRectTransform.GetChild(childIndex).gameObject.GetComponent<StarHudContactsFacebookListEntry>();
            if (!entry.HasUserBaseInfo)
            {
                valid = false;
                break;
            }
        }

        if (!valid)
        {
            return;
        }

        SortFriendsList();
        newFriendContactsAdded = false;
    }

    private void SortFriendsList()
    {
        StarHudContactsFacebookListEntry selectedFriendsEntry = null;

        List<StarHudContactsFacebookListEntry> entries = new List<StarHudContactsFacebookListEntry>();
        for (int childIndex = 0; childIndex < contactsListRectTransform.childCount; childIndex++)
        {
            StarHudContactsFacebookListEntry entry = contactsListRectTransform.GetChild(childIndex).gameObject.GetComponent<StarHudContactsFacebookListEntry>();
            entries.Add(entry);
            // The selected row is remembered by reference, so the selection can follow it to its
            // new position after the sort.
            if (selectedEntry >= 0 && selectedEntry == childIndex)
            {
                selectedFriendsEntry = entry;
            }
        }
        // Case-insensitive ordinal sort on the displayed names, so "amy" and "Amy" are treated as
        // equal.
        entries.Sort((a, b) => { return String.Compare(a.nameText.text.text, b.nameText.text.text, StringComparison.OrdinalIgnoreCase); });

        int newFriendsSelectedIndex = -1;
        for (int i = 0; i < entries.Count; i++)
        {
            StarHudContactsFacebookListEntry entry = entries[i];
            RectTransform rect = entry.transform.GetComponent<RectTransform>();
            // Position, sibling order and entryNumber are all rewritten to i. This keeps child
            // index and entryNumber equal, as the click and delete handlers expect.
            rect.anchoredPosition = new Vector2(0, -1 * (i) * rect.sizeDelta.y);
            entry.transform.SetSiblingIndex(i);
            entry.entryNumber = i;
            if (selectedFriendsEntry != null && selectedFriendsEntry == entry)
            {
                newFriendsSelectedIndex = i;
            }
        }

        // Example: "Zoe" selected at index 0 with "Amy" also listed. After sorting Zoe sits at 1,
        // so selectedEntry becomes 1. With no selection it stays -1.
        selectedEntry = newFriendsSelectedIndex;
    }

    /// <summary>
    /// 0 means the inbox rows have not been built for this showing. FetchInboxMessages sets it to
    /// 1, and ClearEntries and Close clear it.
    /// </summary>
    int gotInboxMessages = 0;

    void AddMessages()
    {
        if (gotInboxMessages != 0)
        {
            return;
        }

        FetchInboxMessages();   
    }

    /// <summary>
    /// Shared by every row type. It instantiates the prefab, calls Start directly, parents the row,
    /// and stacks it under the rows already counted.
    /// </summary>
    private T AddEntry<T>(T prefab) where T : gtUIObject
    {
        T contact = Instantiate(prefab);
        contact.Start();
        contact.rectTransform.SetParent(contactsListRectTransform);
        contact.rectTransform.anchoredPosition = Vector2.zero;

        numberOfEntries++;

        if (numberOfEntries > 0)
        {
            // Example: with rows 100 units tall, the third row goes to y = -200 and the content
            // becomes 300 tall. Every row is assumed to share the newest row's height.
            contact.rectTransform.anchoredPosition = new Vector2(0, -1 * (numberOfEntries - 1) * contact.rectTransform.sizeDelta.y);
        }

        contactsListRectTransform.sizeDelta = new Vector2(contactsListRectTransform.sizeDelta.x, numberOfEntries * contact.rectTransform.sizeDelta.y);
        // Scale is set after parenting, so each row ends up at unit scale under the list.
        contact.rectTransform.localScale = new Vector2(1, 1);
        return contact;
    }

    StarHudContactsListEntry AddNPCContact(StarContactManager.ContactDefinition contact)
    {
        StarContactManager contactMan = StarGameManager.Instance.GetComponent<StarContactManager>();

        StarHudContactsListEntry contactEntry = AddEntry(npcContactPrefab);

        StarNPCManager npcMan = StarGameManager.Instance.GetComponent<StarNPCManager>();
        int npcIndex = contact.npcIndex;

        contactEntry.menuContext = context;
        contactEntry.SetName(npcMan.npcList[npcIndex].GetFullName());
        contactEntry.SetProfession(npcMan.npcList[npcIndex].GetProfession());
        contactEntry.SetFans(npcMan.npcList[npcIndex].GetFansString());
        //gender doesn't ever change or matter
        contactEntry.SetStyle(npcMan.npcList[npcIndex].style);
        // entryNumber is the row's child index at creation. contactListNumber below is the
        // contact's index in the manager's unsorted list, which differs once rows are sorted by
        // fans.
        contactEntry.entryNumber = numberOfEntries - 1;
        contactEntry.contactListNumber =  contactMan.FindContactIndex(contact.npcIndex);
        // Seconds until the contact can be called again. The CallProject countdown and the rush
        // price are both computed from this stored value.
        contactEntry.unavailableSeconds = contactMan.TimeUntilContactIsAvailable(contactEntry.contactListNumber);
        contactEntry.AddCallback(ETouchEvent_Type.Click, OnEntryClicked, contactEntry);

        contactEntry.SetRelationshipValue(contact);
        contactEntry.npcIndex = npcIndex;

        return contactEntry;
    }

    StarHudContactsListEntry AddEmptyContact()
    {
        StarHudContactsListEntry contactEntry = AddEntry(emptyContactPrefab);

        return contactEntry;
    }

    /// <summary>
    /// Runs after an NPC delete or a slot purchase. It inserts an empty row just above the purchase
    /// row, which must be the last child when this runs.
    /// </summary>
    void AddEmptyToEnd()
    {
        Transform previousEnd = contactsListRectTransform.GetChild(contactsListRectTransform.childCount-1);
        // The purchase row is taken out, so the new empty row is not placed after it in sibling
        // order.
        previousEnd.SetParent(null);

        StarHudContactsListEntry contactEntry = AddEmptyContact();
        // AddEntry put the new row one slot too low. It is moved up to the slot just above where
        // the purchase row will sit.
        contactEntry.rectTransform.anchoredPosition = new Vector2(0, -1 * (numberOfEntries - 2) * contactEntry.rectTransform.sizeDelta.y);
        previousEnd.SetParent(contactsListRectTransform);

        // UI text placeholders are 0 and 1
        previousEnd.GetChild(5).GetChild(1).GetComponent<Text>().text = "" + GetCostToAddContactSlot().costValue;

        // After re-parenting, the purchase row is the last child again and is placed in the final
        // slot. Example: with 6 rows counted it ends at slot 5 and the new empty row at slot 4.
        contactsListRectTransform.GetChild(contactsListRectTransform.childCount-1).GetComponent<StarHudContactsListEntry>().rectTransform.anchoredPosition 
            = new Vector2(0, -1 * (numberOfEntries - 2+1) * contactEntry.rectTransform.sizeDelta.y);
    }

    StarHudContactsListEntry AddIncreaseContact()
    {
        StarHudContactsListEntry increaseContact = AddEntry(increaseContactPrefab);
        // Shows the price of the next slot, so the label follows GetCostToAddContactSlot's tier.
        Safe.SetText(increaseContact.addContactSlotPriceText, GetCostToAddContactSlot().ToString());

        increaseContact.AddCallback(ETouchEvent_Type.Click, OnAddContactSlotClicked, increaseContact);
        return increaseContact;
    }

    void OnFetchedFacebookFriends(List<gtFacebook.SFacebookUser> facebookFriends)
    {
        facebookFriendFetchFailedCount = 0;

        List<string> missingFriends = new List<string>();
        // Local friends whose ID matches no Facebook userID still need their own lookup. Only
        // those are sent to the base-info request below.
        foreach (string friendZenmetorID in StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs)
        {
            bool found = facebookFriends.Exists(x => x.userID == friendZenmetorID);
            if (!found)
            {
                missingFriends.Add(friendZenmetorID);
            }
        }

        bool facebookHasElements = facebookFriends.Count > 0;
        bool friendsHasElements = missingFriends.Count > 0;
        // The empty-state group appears only when both Facebook and the leftover local list are
        // empty.
        if (!friendsHasElements && !facebookHasElements)
        {
            Safe.SetActive(noFriendsGroup, true);
        }

        if (facebookFriendContactPrefab == null)
        {
            return;
        }

        // Rows for these leftover friends arrive through foundLocalUsers.
        StarFindUserBaseInfoProcess.FindUserBaseInfo(missingFriends, foundLocalUsers);

        foreach (gtFacebook.SFacebookUser friend in facebookFriends)
        {
            //create the friend entry as soon as there is local zenmetorId available
            StartCoroutine(WaitForFacebookFriendZenmetorDataSyncAndThenAddFriendContact(friend.userID, friend.name));
        }
    }

    private bool ExcludeFriend(string zenmetorID)
    {
        if (context != Context.CallParty)
        {
            return false;
        }

        int zenmetorIDHash = gtHelpers.Hash(zenmetorID);
        for (int i = 0; i < HousePartyInviteButton.numHousePartyMarkers; ++i)
        {
            if (gtVariableTable.GetValue("partyslot" + i + "_friend") == zenmetorIDHash)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Callback for each base-info request from this window. The reply is passed to the lookup
    /// process first, then the rows are added.
    /// </summary>
    private void foundLocalUsers(RestFindUserBaseInfo restFindUserBaseInfo)
    {
        StarFindUserBaseInfoProcess.SuccessFindUserInfo(restFindUserBaseInfo);

        for (int i = 0; i < restFindUserBaseInfo.PayloadReply.userBaseInfos.Count; ++i)
        {
            string zenmetorID = restFindUserBaseInfo.PayloadReply.userBaseInfos[i].zenmetorId;
            bool add = true;
            // This dedup is needed because the Facebook coroutines and the local path can add the
            // same friend before this reply arrives.
            for (int j = 0; j < contactsListRectTransform.childCount; j++)
            {
                StarHudContactsFacebookListEntry entry = contactsListRectTransform.GetChild(j).gameObject.GetComponent<StarHudContactsFacebookListEntry>();
                if (entry.ZenmetorID == zenmetorID)
                {
                    add = false;
                    break;
                }
            }

            // A friend removed while the lookup was out is no longer given a row.
            if (ExcludeFriend(zenmetorID) || !StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs.Contains(zenmetorID))
            {
                add = false;
            }

            if (add)
            {
                StarHudContactsFacebookListEntry newFacebookEntry = AddEntry(facebookFriendContactPrefab);
                newFacebookEntry.InitLocalFriend(zenmetorID, numberOfEntries - 1);
                newFacebookEntry.AddCallback(ETouchEvent_Type.Click, OnEntryClicked, newFacebookEntry);
                // As in AddFriendContacts, only the reply's first user is auto-clicked, and only
                // if a new row was made for it.
                if (i == 0)
                {
                    OnEntryClicked(newFacebookEntry);
                }

                newFriendContactsAdded = true;
            }
        }
    }

    /// <summary>
    /// Waits every frame until ID lookup is done. Facebook users with no Zenmetor ID get no row.
    /// </summary>
    IEnumerator WaitForFacebookFriendZenmetorDataSyncAndThenAddFriendContact(string facebookUserID, string realName)
    {
        while (StarFindIDProcess.ProcessStatus != StarFindIDProcess.Status.Done)
        {
            yield return null;
        }

        //ask for zenmetorID
        string zenmetorID = StarFindIDProcess.GetZenmetorID(facebookUserID);
        if (string.IsNullOrEmpty(zenmetorID))
        {
            yield break;
        }

        // Rows may have been added by other paths during the wait, so the check runs only after
        // the ID is known.
        bool add = true;
        for (int i = 0; i < contactsListRectTransform.childCount; i++)
        {
            StarHudContactsFacebookListEntry entry = contactsListRectTransform.GetChild(i).gameObject.GetComponent<StarHudContactsFacebookListEntry>();
            if (entry.ZenmetorID == zenmetorID)
            {
                add = false;
                break;
            }
        }

        if (ExcludeFriend(zenmetorID))
        {
            add = false;
        }

        if (add)
        {
            StarHudContactsFacebookListEntry newFacebookEntry = AddEntry(facebookFriendContactPrefab);
            newFacebookEntry.InitLocalFriend(zenmetorID, numberOfEntries - 1);
            newFacebookEntry.AddCallback(ETouchEvent_Type.Click, OnEntryClicked, newFacebookEntry);
            // Auto-selects only when this row is the first and only one in the list.
            if (contactsListRectTransform.childCount == 1)
            {
                OnEntryClicked(newFacebookEntry);
            }

            newFriendContactsAdded = true;
        }
    }

    /// <summary>
    /// scrollListIndex is the message's position in userInbox. The Messages delete branch lowers it
    /// for the rows that follow.
    /// </summary>
    void AddMessage(InboxMessage webMsg, int scrollListIndex)
    {
        if (inboxMessagePrefab == null)
        {
            return;
        }

        StarHudInboxMessageListEntry newMessageEntry = AddEntry(inboxMessagePrefab);
        newMessageEntry.Init(webMsg, scrollListIndex);
        newMessageEntry.AddCallback(ETouchEvent_Type.Click, OnEntryClicked, newMessageEntry);
    }

    /// <summary>
    /// Must be called after CreateContactsWindow. Opening runs ClearEntries, which empties the
    /// anchor.
    /// </summary>
    public void SetAnchor(string newAnchor)
    {
        anchor = newAnchor;
    }

    /// <summary>
    /// A delete shifts the contact manager's indices, so each NPC row's contactListNumber is looked
    /// up again by its npcIndex. Other tabs are left alone.
    /// </summary>
    void RefreshContactListNumbers()
    {
        if (currentTabType == TabType.NPCs)
        {
            StarContactManager contactMan = StarGameManager.Instance.GetComponent<StarContactManager>();
            for (int i = 0; i < contactsListRectTransform.childCount; i++)
            {
                StarHudContactsListEntry entry = contactsListRectTransform.GetChild(i).GetComponent<StarHudContactsListEntry>();
                entry.contactListNumber = contactMan.FindContactIndex(entry.npcIndex);
            }
        }
    }

    void OnEntryClicked(gtEvent e)
    {
        // The timer started here is stopped in the overload. Calls made straight to the overload
        // stop a timer that was not started.
        StarProfileManager.StartProfile("ContactsWindowSetSelectedEntry", "time to SetSelectedEntry");

        // UserData is the row that was passed to AddCallback when the entry was made.
        StarHudContactsListEntry hudContactData = (StarHudContactsListEntry)e.UserData;
        OnEntryClicked(hudContactData);
    }

    private void OnEntryClicked(StarHudContactsListEntry hudContactData)
    {
        // entryNumber is used as the child index. This only holds while sorts and deletes keep the
        // two equal.
        int newSelection = hudContactData.entryNumber;
        SetSelectedEntry(newSelection);

        StarProfileManager.StopProfile("ContactsWindowSetSelectedEntry");
        StarProfileManager.StartProfile("ContactsWindowShowDisplayWindow", "time to ShowDisplayWindow");
        // Friend rows get the async avatar path. Every other row type goes to the NPC path by
        // index.
        if (hudContactData is StarHudContactsFacebookListEntry)
        {
            ShowDisplayWindowFacebookFriend((StarHudContactsFacebookListEntry)hudContactData);
        }
        else
        {
            ShowDisplayWindowNPC(newSelection);
        }
        StarProfileManager.StopProfile("ContactsWindowShowDisplayWindow");
    }

    public void OnPartyInviteClicked()
    {
        StarHudContactsListEntry hudContactEntry = GetSelectedEntry();

        // Only friend rows can be invited. For any other selection, or none, the click does
        // nothing.
        if (hudContactEntry is StarHudContactsFacebookListEntry == false)
        {
            return;
        }

        StarHudContactsFacebookListEntry facebookFriendEntry = hudContactEntry as StarHudContactsFacebookListEntry;
        string playerID = facebookFriendEntry.ZenmetorID;

        // The window is closed before the inventory opens. playerID was read from the row before
        // it is destroyed.
        Close();
        if (gtStaticComponent<StarDialogManager>.Instance.consumableInventory != null)
        {
            gtStaticComponent<StarDialogManager>.Instance.consumableInventory.Open(playerID);
        }
    }

    public void OnDeleteContactClicked()
    {
        gtStaticComponent<StarDialogManager>.Instance.SetupDialogDoubleButton(gtVariableTable.GetString("delete_contact_title"),
            gtVariableTable.GetString("delete_contact_body"), gtVariableTable.GetString("general_no"), gtVariableTable.GetString("general_yes"), OnCancelDeleteContactClicked, OnConfirmDeleteContactClicked);
        gtStaticComponent<StarDialogManager>.Instance.Show();
    }

    public void OnConfirmDeleteContactClicked(object unused)
    {
        // Acts on the current selection. The delete is keyed by the row's child index.
        DeleteContact(selectedEntry);

        gtStaticComponent<StarDialogManager>.Instance.Hide();
    }

    public void OnCancelDeleteContactClicked(object unused)
    {
        gtStaticComponent<StarDialogManager>.Instance.Hide();
    }

    public void DeleteContact(int index)
    {
        // Each tab deletes differently. NPCs are removed from the contact manager at once, friends
        // only after a server reply, and messages only from the list.
        if(currentTabType == TabType.NPCs)
        {
            StarContactManager contactMan = StarGameManager.Instance.GetComponent<StarContactManager>();
            int contactIndex = contactsListRectTransform.GetChild(index).GetComponent<StarHudContactsListEntry>().contactListNumber;
            contactMan.DeleteContact(contactIndex);

            // Destroy is deferred, so the deleted row stays a child until the frame ends. The loop
            // below starts at the deleted row and moves each child i up into slot i - 1.
            Destroy(contactsListRectTransform.GetChild(index).gameObject);
            numberOfEntries--;

            // The loop stops before the last child, the purchase row. AddEmptyToEnd then puts an
            // empty slot in place of the deleted row.
            for (int i = index; i < contactsListRectTransform.childCount-1; i++)
            {
                RectTransform entry = contactsListRectTransform.GetChild(i).GetComponent<RectTransform>();
                entry.anchoredPosition = new Vector2(0, -1 * (i-1) * entry.sizeDelta.y);    // i-1 to account for placeholder
                entry.gameObject.GetComponent<StarHudContactsListEntry>().entryNumber--;
            }

            AddEmptyToEnd();
        }
        else if(currentTabType == TabType.Friends)
        {
            if (isDeletingFriend == false)
            {
                StarHudContactsFacebookListEntry entry = contactsListRectTransform.GetChild(index).GetComponent<StarHudContactsFacebookListEntry>();
                if (entry != null)
                {
                    if (!string.IsNullOrEmpty(entry.ZenmetorID))
                    {
                        // The request is asynchronous. Everything below in this branch runs in a
                        // reply callback, after the SetSelectedEntry(-1) at the end of this method
                        // has already run.
                        isDeletingFriend = true;
                        StarNoticeProcess.NotificationFriendInvite(entry.ZenmetorID, SourceType.FOLLOWUP, 
                        (RestNotice restNotice) =>
                        {
                            isDeletingFriend = false;

                            // The local friend list is updated only on success. On failure the row
                            // and the list stay as they were.
                            StarPlayerInfo.Instance.RemoveFriend(entry.ZenmetorID);
                            gtStaticComponent<StarDialogManager>.Instance.SetupOkayDialog(gtVariableTable.GetString("general_removefriend_done_title"),
                                gtVariableTable.GetString("general_removefriend_done_body_success"));
                            
                            gtStaticComponent<StarDialogManager>.Instance.Show();
                            
                            // index was captured when the request was sent. The reply removes
                            // whichever row is at that child index when it arrives.
                            Destroy(contactsListRectTransform.GetChild(index).gameObject);
                            numberOfEntries--;

                            // This loop starts after the removed row, which is still a child until
                            // the frame ends, and moves later rows up one slot.
                            for (int i = index + 1; i < contactsListRectTransform.childCount; i++)
                            {
                                Transform child = contactsListRectTransform.GetChild(i);
                                RectTransform entryChild = child.GetComponent<RectTransform>();
                                entryChild.anchoredPosition = new Vector2(0, -1 * (i - 1) * entryChild.sizeDelta.y);    // i-1 to account for placeholder
                                StarHudContactsFacebookListEntry newEntry = child.GetComponent<StarHudContactsFacebookListEntry>();
                                newEntry.entryNumber--;
                            }
                            selectedEntry = -1;

                        },
                            (AppProtos.Error error) =>
                            {
                                isDeletingFriend = false;
                                gtStaticComponent<StarDialogManager>.Instance.SetupOkayDialog(gtVariableTable.GetString("general_removefriend_done_title"),
                                gtVariableTable.GetString("general_removefriend_done_body_fail"));
                                gtStaticComponent<StarDialogManager>.Instance.Show();
                            }, true);
                    }
                }
            }
        }
        else if(currentTabType == TabType.Messages)
        {
            // Only the row is removed here. userInbox is not changed by this branch, so the
            // empty-state check below reads it as it was before.
            Destroy(contactsListRectTransform.GetChild(index).gameObject);
            numberOfEntries--;
            
            for (int i = index + 1; i < contactsListRectTransform.childCount; i++)
            {
                Transform child = contactsListRectTransform.GetChild(i);
                RectTransform entryChild = child.GetComponent<RectTransform>();
                entryChild.anchoredPosition = new Vector2(0, -1 * (i - 1) * entryChild.sizeDelta.y);    // i-1 to account for placeholder
                StarHudInboxMessageListEntry newEntry = child.GetComponent<StarHudInboxMessageListEntry>();
                // These rows track scrollListIndex rather than entryNumber, so that field is the
                // one lowered.
                --newEntry.scrollListIndex;
            }

            if (NetworkManager.Instance.userInfo.userInbox.Count == 0)
            {
                Safe.SetActive(noInboxMessagesGroup, true);
            }
        }

        if (bottomRightHUD != null)
        {
            bottomRightHUD.UpdateNotifications();
        }

        // Clearing the selection hides the display window and resets gotFriends. In the Friends
        // tab, Update therefore runs another friend fetch on the next frame.
        SetSelectedEntry(-1);
        RefreshContactListNumbers();
    }

    public void OnGiftContactClicked()
    {
        // A gift ban stops here with a message, before any store setup.
        if (StarGameManager.Instance.giftBan)
        {
            gtStaticComponent<StarDialogManager>.Instance.SetupDialog(string.Empty, string.Format(gtVariableTable.FillInString("%temporary_ban_string%"), gtVariableTable.FillInString("%general_gift%")), gtVariableTable.FillInString("%general_okay%"));
            gtStaticComponent<StarDialogManager>.Instance.Show();
            return;
        }

        if (currentTabType == TabType.NPCs || currentTabType == TabType.Friends)
        {
            // The selected row is needed in both tabs. It is looked up by its child index.
            GameObject contactObject = contactsListRectTransform.GetChild(selectedEntry).gameObject;
            if (currentTabType == TabType.NPCs)
            {
                StarContactManager contactMan = StarGameManager.Instance.GetComponent<StarContactManager>();
                // The contact is reached through the row's contactListNumber in the manager's
                // list, not the sorted display order.
                int npcIndex = contactMan.contactsList[contactObject.GetComponent<StarHudContactsListEntry>().contactListNumber].npcIndex;
                StarGameManager.Instance.m_storeType = StarGameManager.EStoreType.NPC;
                StarGameManager.Instance.m_storeCharacterIndex = npcIndex;
            }
            else
            {
                StarHudContactsFacebookListEntry facebookFriendEntry = contactObject.GetComponent<StarHudContactsFacebookListEntry>();

                // even though a gluid exists we still have to wait to share it across managers
                if (StarClothingFindCurrentProcess.HaveClothes(facebookFriendEntry.ZenmetorID) == false
                    || StarClothingFindCurrentProcess.HaveAllClothes(facebookFriendEntry.ZenmetorID) == false
                    || StarFindUserBaseInfoProcess.GetUserBaseInfo(facebookFriendEntry.ZenmetorID) == null)
                {
                    return;
                }

                StarGameManager.Instance.m_storeType = StarGameManager.EStoreType.Friend;
                StarGameManager.Instance.m_storeFriendZenmetorId = facebookFriendEntry.ZenmetorID;
            }
        }

        // In the Messages tab or with no tab, the store opens without a target set by this method.
        gtGameManager.StartSceneTransition("store");
    }

    public void OnCallContactClicked()
    {
        ProjectInstance instance = null;

        StarContactManager contactMan = StarGameManager.Instance.GetComponent<StarContactManager>();
        GameObject contactObject = contactsListRectTransform.GetChild(selectedEntry).gameObject;
        // A date starts a new project whose name depends on the contact type and the loaded level.
        // Example: a Romantic contact in level "beach" starts "date_beach". Other contact types
        // cancel the call.
        if(context==Context.CallDate)
        {
            SProjectDef project;
            if (contactMan.contactsList[contactObject.GetComponent<StarHudContactsListEntry>().contactListNumber].type == StarContactManager.ContactDefinition.ContactType.Romantic)
            {
                project = gtStaticComponent<ProjectManager>.Instance.GetProjectDefByName(gtHelpers.Hash("date_" + Application.loadedLevelName));
            }
            else if (contactMan.contactsList[contactObject.GetComponent<StarHudContactsListEntry>().contactListNumber].type == StarContactManager.ContactDefinition.ContactType.Professional)
            {
                project = gtStaticComponent<ProjectManager>.Instance.GetProjectDefByName(gtHelpers.Hash("hangout_" + Application.loadedLevelName));
            }
            else
            {
                return;
            }
            instance = gtStaticComponent<ProjectManager>.Instance.CreateProjectInstance(project, null, 0f);
            gtStaticComponent<ProjectManager>.Instance.BeginProject(instance);
            gtStaticComponent<ProjectManager>.Instance.SetNextProjectID(instance.projectDef.nameHash); //Skips the client invite screen
        }
        else
        {
            // Any other call makes the contact unavailable. The countdown and rush price in
            // ShowDisplayWindowNPC come from that.
            contactMan.MakeContactUnavailable(contactObject.GetComponent<StarHudContactsListEntry>().contactListNumber);
        }
         
        int index = contactMan.contactsList[contactObject.GetComponent<StarHudContactsListEntry>().contactListNumber].npcIndex;
        StarPlayerInfo.InvitedGuest newGuest = new StarPlayerInfo.InvitedGuest();
        // The name follows the pattern ExcludeContact parses, so this NPC is left out of later
        // call lists.
        newGuest.entityName = "npc_specific_" + index;
        newGuest.location = gtHelpers.Hash(Application.loadedLevelName);
        // The anchor is copied into the guest before ChangeTabs(None) below clears the field
        // through ClearEntries. The Find call later reads this copy.
        newGuest.anchor = anchor;
        // Non-date calls join the project already running. Dates use the instance created above.
        if (instance == null)
        {
            newGuest.projectId = gtStaticComponent<ProjectManager>.Instance.CurrActiveProject.basicData.uniqueId;
        }
        else
        {
            newGuest.projectId = instance.basicData.uniqueId;
        }
        StarPlayerInfo.Instance.AddGuest(newGuest);

        ChangeTabs((int)TabType.None);
        // A date reloads the current level. Other calls refresh the invite button under the anchor
        // object in place.
        if (context == Context.CallDate)
        {
            gtGameManager.StartSceneTransition(Application.loadedLevelName);
        }
        else
        {
            GameObject invitedCharacterRoot = GameObject.Find(newGuest.anchor);
            invitedCharacterRoot.transform.GetChild(0).GetComponent<StarProjectInviteButton>().Initialize();
            gtSingleton<StarChatUIManager>.Instance.RefreshChatWindows();
        }
    }

    /// <summary>
    /// Prices a rush in tiers. Each tier of rushTimes charges its full cost from rushCosts until
    /// the remaining seconds fall inside one tier, which is charged pro rata.
    /// </summary>
    public void OnHurryContactClicked()
    {
        SList rushTimes = gtVariableTable.ListManager.GetList(gtHelpers.Hash("rush_costs:contacts_times"));
        SList rushCosts = gtVariableTable.ListManager.GetList(gtHelpers.Hash("rush_costs:contacts_costs"));

        float rushCost = 0;
        StarContactManager contactMan = StarGameManager.Instance.GetComponent<StarContactManager>();
        GameObject contactObject = contactsListRectTransform.GetChild(selectedEntry).gameObject;
        int seconds = contactObject.GetComponent<StarHudContactsListEntry>().unavailableSeconds;

        // Example: times [60, 600], costs [1, 5], 300 s left. Tier 0 adds 1 and leaves 240 s; tier
        // 1 adds 240/600 × 5 = 2. The total is 3. Seconds beyond the last tier add nothing.
        for(int r=0;r<rushTimes.numItems;r++)
        {
            if(seconds>=int.Parse(rushTimes[r]))
            {
                rushCost += float.Parse(rushCosts[r]);
                seconds -= int.Parse(rushTimes[r]);
            }
            else
            {
                rushCost += ((float)seconds / (int.Parse(rushTimes[r]))) * 
                    int.Parse(rushCosts[r]);
                break;
            }
        }

        // Rounded down, so a fractional price never exceeds what the tiers add up to.
        rushCost = Mathf.Floor(rushCost);

        int index = contactMan.contactsList[contactObject.GetComponent<StarHudContactsListEntry>().contactListNumber].npcIndex;
        StarNPCManager npcMan = StarGameManager.Instance.GetComponent<StarNPCManager>();

        // These variables feed the FillInString placeholders in the dialog body below.
        gtVariableTable.SetString("contacts_rush_title", npcMan.npcList[index].GetFullName());
        gtVariableTable.SetString("contacts_rush_cost", rushCost.ToString());

        string dialogTitle = gtVariableTable.GetString("general_contact_rush_title");
        string dialogMessage = gtVariableTable.FillInString("%general_contact_rush_body%");
        string button1Name = gtVariableTable.GetString("general_okay");
        string button2Name = gtVariableTable.GetString("general_cancel");

        // The cost rides along as dialog data and comes back to AcceptDialog as an int.
        gtStaticComponent<StarDialogManager>.Instance.SetupDialogDoubleButton(dialogTitle, dialogMessage, button2Name, button1Name, CloseDialog, AcceptDialog, (int)rushCost);
        gtStaticComponent<StarDialogManager>.Instance.Show();
    }

    public void AcceptDialog(object data)
    {
        // If the player cannot afford it, the dialog just closes. Nothing is spent and no event is
        // logged.
        if (StarPlayerInfo.Instance.CheckCost(gtHelpers.Hash("prem"), (int)data))
        {
            // The contact becomes available only in onPurchaseRushCallback, after the spend
            // succeeds.
            StarPlayerInfo.Instance.SpendCost(gtHelpers.Hash("prem"), (int)data, onPurchaseRushCallback, "prem" + ((int)data).ToString());

            // Analytics event
            StarContactManager contactMan = StarGameManager.Instance.GetComponent<StarContactManager>();
            GameObject contactObject = contactsListRectTransform.GetChild(selectedEntry).gameObject;
            int index = contactMan.contactsList[contactObject.GetComponent<StarHudContactsListEntry>().contactListNumber].npcIndex;
            StarAnalyticsEvents.SinkEvent("prem", "rush_npc", "rush_npc", "npc_" + index.ToString(), (int)data, "self");
        }
        gtStaticComponent<StarDialogManager>.Instance.Hide();
    }

    void onPurchaseRushCallback(bool successful, object callbackData)
    {
        if (successful)
        {
            StarContactManager contactMan = StarGameManager.Instance.GetComponent<StarContactManager>();
            // Uses selectedEntry as it is when the callback runs, so the selection is expected to
            // still be the rushed contact.
            GameObject contactObject = contactsListRectTransform.GetChild(selectedEntry).gameObject;
            contactMan.MakeContactAvailable(contactObject.GetComponent<StarHudContactsListEntry>().contactListNumber);
            // Re-read after the change, so the display shows the new availability instead of the
            // old countdown.
            contactObject.GetComponent<StarHudContactsListEntry>().unavailableSeconds = contactMan.TimeUntilContactIsAvailable(contactObject.GetComponent<StarHudContactsListEntry>().contactListNumber);
            ShowDisplayWindowNPC(selectedEntry);
        }
    }

    public void CloseDialog(object data)
    {
        gtStaticComponent<StarDialogManager>.Instance.Hide();
    }

    public void OnGamecenterSigninClicked()
    {
        
    }

    public void OnFacebookSigninClicked()
    {

    }

    public void OnInviteFriendsClicked()
    {
        if (friendCodeEntryWindow != null)
        {
            friendCodeEntryWindow.OpenFriendEntryWindow();
        }
    }

    /// <summary>
    /// The cost is picked by how many slots have been bought. Example: three listed costs and five
    /// slots bought gives index min(2, 5) = 2, so the last price repeats from then on.
    /// </summary>
    ChatCostItem GetCostToAddContactSlot()
    {
        // assume array values are ascending by cost
        int costsLength = gtVariableTable.ListManager.GetList(gtHelpers.Hash("contact_slot_costs:costs")).numItems;
        int whichCostIndex = Mathf.Min(costsLength - 1, StarGameManager.Instance.GetComponent<StarContactManager>().GetBoughtContactSlots());
        int cost = int.Parse(gtVariableTable.ListManager.GetItemAtIndex(gtHelpers.Hash("contact_slot_costs:costs"), whichCostIndex));
        return new ChatCostItem("prem", cost);
    }

    void OnAddContactSlotClicked(gtEvent e)
    {
        ChatCostItem chatCostItem = GetCostToAddContactSlot();
        // The confirm dialog appears only if the player can already afford the slot. Otherwise the
        // click does nothing.
        if (StarPlayerInfo.Instance.CheckCost(chatCostItem))
        {
            // Stored for the "%add_contactslot_body%" placeholder in the dialog text.
            gtVariableTable.SetString("contact_slot_cost", chatCostItem.ToString());
            gtStaticComponent<StarDialogManager>.Instance.SetupDialogDoubleButton(gtVariableTable.GetString("add_contactslot_title"),
                gtVariableTable.FillInString("%add_contactslot_body%"), gtVariableTable.GetString("general_no"), gtVariableTable.GetString("general_yes"), OnCancelAddContactSlotClicked, OnConfirmedAddContactSlotClicked, chatCostItem);
            gtStaticComponent<StarDialogManager>.Instance.Show();
        }
    }

    public void OnConfirmedAddContactSlotClicked(object slotCost)
    {
        // The dialog returns its data as object. Anything other than a ChatCostItem is ignored.
        if(!(slotCost is ChatCostItem))
        {
            return;
        }

        ChatCostItem cost = slotCost as ChatCostItem;
        StarPlayerInfo.Instance.SpendCost(gtHelpers.Hash(cost.costName), cost.costValue, onPurchaseContactSlotCallback, "" + cost.costName + cost.costValue.ToString());

        // Analytics event
        StarAnalyticsEvents.SinkEvent("prem", "contact_slot", "contact_slot", "contact_slot", cost.costValue, "self");
    }

    void onPurchaseContactSlotCallback(bool successful, object callbackData)
    {
        if (successful)
        {
            StarContactManager contactMan = StarGameManager.Instance.GetComponent<StarContactManager>();
            // The manager's list grows first, then the matching empty row is added to the UI.
            contactMan.IncreaseContactsListSize(1, true);
            AddEmptyToEnd();

            gtStaticComponent<StarDialogManager>.Instance.Hide();

            // move the add contact slot down
            RectTransform contactSlotRect = contactsListRectTransform.GetChild(contactsListRectTransform.childCount-1).GetComponent<RectTransform>();
            contactSlotRect.anchoredPosition = new Vector2(0, -1 * (numberOfEntries - 1) * contactSlotRect.sizeDelta.y);
        }
    }

    public void OnFailedAddContactSlotClicked()
    {
        gtGameManager.StartSceneTransition("premium_store");
    }

    public void OnCancelAddContactSlotClicked(object unused)
    {
        gtStaticComponent<StarDialogManager>.Instance.Hide();
    }

    /// <summary>
    /// Moves the highlight from the old row to the new one. -1 also hides the display window.
    /// </summary>
    private void SetSelectedEntry(int selectedIndex)
    {
        // Any exception, such as an index no longer matching a child, is swallowed. If it happens
        // before the assignment, selectedEntry keeps its old value.
        try
        {
            if (selectedEntry != -1)
            {
                contactsListRectTransform.GetChild(selectedEntry).gameObject.GetComponent<StarHudContactsListEntry>().SetUnselected();
            }
            if (selectedIndex != -1)
            {
                contactsListRectTransform.GetChild(selectedIndex).gameObject.GetComponent<StarHudContactsListEntry>().SetSelected();
            }
            else
            {
                HideDisplayWindow();
            }
            selectedEntry = selectedIndex;
        }
        catch
        {
        }
    }

    private StarHudContactsListEntry GetSelectedEntry()
    {
        // Returns null when nothing is selected.
        if (selectedEntry < 0 || selectedEntry > contactsListRectTransform.transform.childCount)
        {
            return null;
        }
        return contactsListRectTransform.GetChild(selectedEntry).GetComponent<StarHudContactsListEntry>();
    }

    private void ShowDisplayWindowFacebookFriend(StarHudContactsFacebookListEntry facebookFriendEntry)
    {
        displayWindow.SetActive(true);
        // In a party call only child 5 is shown. Otherwise child 4 appears only for friends with
        // no Facebook ID.
        if (context == Context.CallParty)
        {
            displayWindow.transform.GetChild(4).gameObject.SetActive(false);
            displayWindow.transform.GetChild(5).gameObject.SetActive(true);
        }
        else
        {
            bool showInviteButton = string.IsNullOrEmpty(facebookFriendEntry.facebookID);
            displayWindow.transform.GetChild(4).gameObject.SetActive(showInviteButton);
            displayWindow.transform.GetChild(5).gameObject.SetActive(false);
        }

        // The avatar may have to wait for lookups, so it is built in a coroutine while the buttons
        // above show at once.
        StartCoroutine(DisplayFacebookFriendAvatar(facebookFriendEntry));
    }

    void ShowDisplayWindowNPC(int selectedIndex)
    {
        StarContactManager contactMan = StarGameManager.Instance.GetComponent<StarContactManager>();

        displayWindow.SetActive(true);
        // The avatar is built first, from the row's own npcIndex.
        DisplayNPCAvatar(selectedIndex);
        GameObject contactObject = contactsListRectTransform.GetChild(selectedIndex).gameObject;
        int seconds = contactObject.GetComponent<StarHudContactsListEntry>().unavailableSeconds;

        // Child 4 shows only if deletes are switched on, the NPC index is not 0, the contact is
        // not excluded, and no call context is active. The contact at NPC index 0 never shows it.
        if (gtVariableTable.GetValue(gtHelpers.Hash("delete_contacts_enabled")) == 1
            && contactMan.contactsList[contactObject.GetComponent<StarHudContactsListEntry>().contactListNumber].npcIndex != 0
            && !ExcludeContact(contactMan.contactsList[contactObject.GetComponent<StarHudContactsListEntry>().contactListNumber])
            && context != Context.CallDate && context != Context.CallParty && context != Context.CallProject)
        {
            displayWindow.transform.GetChild(4).gameObject.SetActive(true);
        }
        else
        {
            displayWindow.transform.GetChild(4).gameObject.SetActive(false);
        }

        int npcIndex = contactMan.contactsList[contactObject.GetComponent<StarHudContactsListEntry>().contactListNumber].npcIndex;
        StarNPCManager npcMan = StarGameManager.Instance.GetComponent<StarNPCManager>();
        // The text names the next fame rank above the NPC's current fame, not the current rank.
        int nextRankIndex = StarUtilities.GetNextFameRankIndex(npcMan.npcList[npcIndex].fame);
        string nextFameRankName = StarUtilities.FameRanksName[nextRankIndex];
        Safe.SetText(rankingText, gtVariableTable.FillInString(nextFameRankName));

        switch (context)
        {
            case Context.Gift:
                {
                    displayWindow.transform.GetChild(2).gameObject.SetActive(true);
                }
                break;
            case Context.CallParty:
                {
                    GameObject callingParty = displayWindow.transform.GetChild(5).gameObject;
                    callingParty.SetActive(true);
                    displayWindow.transform.GetChild(1).gameObject.SetActive(false);
                }
                break;
            case Context.CallProject:
                {
                    // While the contact is unavailable, child 1 is swapped for the countdown
                    // group. At zero seconds or below they swap back.
                    if (seconds > 0)
                    {
                        displayWindow.transform.GetChild(1).gameObject.SetActive(false);
                        displayWindow.transform.GetChild(3).gameObject.SetActive(true);

                        TimeSpan ts = TimeSpan.FromSeconds(seconds);

                        string formattedTime;
                        // Only the two largest units are shown. Examples: 90061 s gives "1d 01h",
                        // 3725 s "1h 02m", 65 s "1m 05s", and 9 s "9s".
                        if (ts.Days > 0)
                        {
                            formattedTime = String.Format("{0:0}d {1:00}h", ts.Days, ts.Hours);
                        }
                        else if (ts.Hours > 0)
                        {
                            formattedTime = String.Format("{0:0}h {1:00}m", ts.Hours, ts.Minutes);
                        }
                        else if (ts.Minutes > 0)
                        {
                            formattedTime = String.Format("{0:0}m {1:00}s", ts.Minutes, ts.Seconds);
                        }
                        else
                        {
                            formattedTime = String.Format("{0:0}s", ts.Seconds);
                        }
                        displayWindow.transform.GetChild(3).GetChild(2).GetComponent<Text>().text = formattedTime;
                    }
                    else
                    {
                        displayWindow.transform.GetChild(1).gameObject.SetActive(true);
                        displayWindow.transform.GetChild(3).gameObject.SetActive(false);
                    }
                }
                break;
            case Context.CallDate:
                {
                    displayWindow.transform.GetChild(1).gameObject.SetActive(true);
                    displayWindow.transform.GetChild(3).gameObject.SetActive(false);
                }
                break;
            default:
                break;
        }
    }

    private void HideDisplayWindow()
    {
        // Resetting gotFriends here means any deselect, including ClearEntries, leads to a new
        // friend fetch on the next Friends frame in Update.
        gotFriends = 0;
        displayWindow.SetActive(false);
    }

    IEnumerator DisplayFacebookFriendAvatar(StarHudContactsFacebookListEntry facebookFriendEntry)
    {
        Safe.SetText(rankingText, "");
        GameObject characterObject = displayWindow.transform.GetChild(0).gameObject;
        characterObject.SetActive(true);

        // DestroyImmediate is used so childCount drops inside the loop. Deferred Destroy would
        // never let this loop end.
        while (characterObject.transform.childCount > 0)
        {
            DestroyImmediate(characterObject.transform.GetChild(0).gameObject);
        }

        gtHashTable<StarPlayerInfo.Customization> customizations = StarClothingFindCurrentProcess.GetClothesFromZenmetorID(facebookFriendEntry.ZenmetorID);
        // Each wait polls every quarter second until the friend's clothes, Zenmetor ID and base
        // info are all available. There is no timeout.
        while (customizations == null)
        {
            customizations = StarClothingFindCurrentProcess.GetClothesFromZenmetorID(facebookFriendEntry.ZenmetorID);
            yield return new WaitForSeconds(0.25f);
        }

        string zenmetorID = facebookFriendEntry.ZenmetorID;
        while (string.IsNullOrEmpty(zenmetorID))
        {
            zenmetorID = facebookFriendEntry.ZenmetorID;
            yield return new WaitForSeconds(0.25f);
        }

        UserBaseInfo userBaseInfo = StarFindUserBaseInfoProcess.GetUserBaseInfo(zenmetorID);
        while (userBaseInfo == null)
        {
            userBaseInfo = StarFindUserBaseInfoProcess.GetUserBaseInfo(zenmetorID);
            yield return new WaitForSeconds(0.25f);
        }

        // Loading the full wardrobe is requested here. The gift button in Update stays hidden
        // until HaveAllClothes is true.
        StarClothingFindCurrentProcess.FindAllClothing(zenmetorID, userBaseInfo.isBoy);

        StarNPCManager.NPCDefinition.GenderType gender = (userBaseInfo.isBoy ? StarNPCManager.NPCDefinition.GenderType.Male : StarNPCManager.NPCDefinition.GenderType.Female);
        // Friends have no NPC index, so a hash of their Facebook ID takes its place in
        // BuildAvatar's spine name.
        BuildAvatar(gender, customizations, gtHelpers.Hash(facebookFriendEntry.facebookID));

        // Friend fame is divided by 100 before the rank lookup, unlike NPC fame.
        int nextRankIndex = StarUtilities.GetNextFameRankIndex(userBaseInfo.fame/100f);
        string nextFameRankName = StarUtilities.FameRanksName[nextRankIndex];
        Safe.SetText(rankingText, gtVariableTable.FillInString(nextFameRankName));
    }

    void DisplayNPCAvatar(int selectedIndex)
    {
        StarNPCManager npcMan = StarGameManager.Instance.GetComponent<StarNPCManager>();

        Transform entryTransform = contactsListRectTransform.GetChild(selectedIndex);
        if (entryTransform == null)
        {
            return;
        }

        int npcIndex = entryTransform.GetComponent<StarHudContactsListEntry>().npcIndex;
        // Indexes outside the NPC list leave the display without an avatar.
        if (npcMan.npcList.Count <= npcIndex || npcIndex < 0)
            return;

        StarNPCManager.NPCDefinition.GenderType gender = npcMan.npcList[npcIndex].gender;
        gtHashTable<StarPlayerInfo.Customization> customizations = npcMan.GetNPCCustomizations(npcIndex);
        BuildAvatar(gender, customizations, npcIndex);
    }

    void BuildAvatar(StarNPCManager.NPCDefinition.GenderType gender, gtHashTable<StarPlayerInfo.Customization> customizations, int npcIndex)
    {
        GameObject characterObject = displayWindow.transform.GetChild(0).gameObject;

        characterObject.SetActive(true);

        // The previous avatar is removed immediately, so only the new character ends up under the
        // holder.
        while (characterObject.transform.childCount > 0)
        {
            DestroyImmediate(characterObject.transform.GetChild(0).gameObject);
        }

        StarSpineComponent spineComp;

        if (gender == StarNPCManager.NPCDefinition.GenderType.Female)
        {
            GameObject character = Instantiate(StarGameManager.Instance.GetComponent<StarNPCPrefabManager>().GetNPCPrefab("npc_girl").prefab);
            spineComp = character.GetComponent<StarSpineComponent>();
            spineComp.defaultAnimationName = "NPC_IdleOnly";
            character.GetComponent<Renderer>().sortingLayerName = "Hud";
            character.GetComponent<Renderer>().sortingOrder = 3;
            character.transform.parent = characterObject.transform;
            character.transform.localPosition = new Vector2(0, -220);
            // The negative x scale mirrors the character. Narrower screens then get a larger size:
            // aspect below 1.5 (4:3) gives 1.25, from 1.5 to under 1.6 (3:2) gives 1, and 1.6 and
            // above (16:9) keeps 0.75.
            character.transform.localScale = new Vector2(-.75f, .75f);

            if (Camera.main.aspect < 1.5f)
            {
                character.transform.localScale = new Vector3(-1.25f, 1.25f, 1f);
            }
            else if (Camera.main.aspect < 1.6)
            {
                character.transform.localScale = new Vector3(-1f, 1f, 1f);
            }
        }
        else if (gender == StarNPCManager.NPCDefinition.GenderType.Male)
        {
            GameObject character = Instantiate(StarGameManager.Instance.GetComponent<StarNPCPrefabManager>().GetNPCPrefab("npc_boy").prefab);
            spineComp = character.GetComponent<StarSpineComponent>();
            spineComp.defaultAnimationName = "NPC_IdleOnly";
            character.GetComponent<Renderer>().sortingLayerName = "Hud";
            character.GetComponent<Renderer>().sortingOrder = 3;
            character.transform.parent = characterObject.transform;
            character.transform.localPosition = new Vector2(0, -220);
            character.transform.localScale = new Vector2(-.75f, .75f);

            if (Camera.main.aspect < 1.5f)
            {
                character.transform.localScale = new Vector3(-1.25f, 1.25f, 1f);
            }
            else if (Camera.main.aspect < 1.6)
            {
                character.transform.localScale = new Vector3(-1f, 1f, 1f);
            }
        }
        else
        {
            // Any other gender gets no avatar. The return also keeps the spine setup below from
            // using an unset spineComp.
            return;
        }

        // Automatic initialization is turned off and Start is called directly, so the name and
        // customizations below are applied in this order.
        spineComp.immediateInitialize = false;
        spineComp.Start();
        spineComp.Initialize("npc_specific_" + npcIndex);

        spineComp.UpdateCustomizations(customizations, string.Empty);

        spineComp.SetAnimationType("NPC_IdleOnly");
    }

    /// <summary>
    /// Comparer: contacts with npcIndex -1 go last, then higher type values come first, with ties
    /// broken by higher relationshipValue.
    /// </summary>
    public static int CompareRelationship(StarContactManager.ContactDefinition item1, StarContactManager.ContactDefinition item2)
    {
        if (item1.npcIndex == -1)
        {
            return 1;
        }

        if (item2.npcIndex == -1)
        {
            return -1;
        }
        int categoryCompare = item2.type.CompareTo(item1.type);
        if (categoryCompare == 0)
        {
            return item2.relationshipValue.CompareTo(item1.relationshipValue);
        }
        else
        {
            return categoryCompare;
        }
    }

    /// <summary>
    /// The comparer AddNPCContacts sorts with. npcIndex -1 goes last, and everyone else is ordered
    /// by fans, highest first.
    /// </summary>
    public static int CompareFans(StarContactManager.ContactDefinition item1, StarContactManager.ContactDefinition item2)
    {
        if (item1.npcIndex == -1)
        {
            return 1;
        }

        if (item2.npcIndex == -1)
        {
            return -1;
        }
        StarNPCManager npcMan = StarGameManager.Instance.GetComponent<StarNPCManager>();
        return npcMan.npcList[item2.npcIndex].GetFans().CompareTo(npcMan.npcList[item1.npcIndex].GetFans());
    }

    public void FacebookSignInClicked()
    {
    }

    // Network Interaction
    void FetchInboxMessages()
    {
        // The flag is set before the loop, so AddMessages will not rebuild even when the inbox is
        // empty.
        gotInboxMessages = 1;
        int index = 0;
        foreach (InboxMessage webMsg in NetworkManager.Instance.userInfo.userInbox)
        {
            // The running index becomes each row's scrollListIndex, matching its position in
            // userInbox.
            AddMessage(webMsg, index);
        
            gotInboxMessages = 1;
            index++;
        }

        if (NetworkManager.Instance.userInfo.userInbox.Count == 0)
        {
            Safe.SetActive(noInboxMessagesGroup, true);
        }
    }

    protected override void Init()
    {
        base.Init();

        Safe.SetActive(noInboxMessagesGroup, false);
        Safe.SetActive(noFriendsGroup, false);
        // Cached here. Every list method reads it, so Init must have run before the window is
        // opened.
        contactsListRectTransform = contactsList.GetComponent<RectTransform>();

        // The first two children of the avatar holder are hidden at startup. BuildAvatar later
        // clears all the holder's children before adding a character.
        GameObject charButtonTransform = displayWindow.transform.GetChild(0).GetChild(0).gameObject;
        GameObject displayNPCTransform = displayWindow.transform.GetChild(0).GetChild(1).gameObject;
        displayNPCTransform.SetActive(false);
        charButtonTransform.SetActive(false);
    }

    void Update()
    {
        switch (createList)
        {
            case TabType.NPCs:
                {
                    // One chunk per frame. AddNPCContacts resets createList after the last chunk,
                    // which stops these calls.
                    AddNPCContacts(listCreationIndex, listCreationIndex + chunkSize);
                }
                break;
            case TabType.Friends:
                {
                    // The fetch starts once and is repeated only after gotFriends is reset to 0 by
                    // a deselect.
                    if (gotFriends == 0)
                    {
                        gotFriends = 1;
                        AddFriendContacts();
                    }

                    bool valid = false;
                    // Gift is offered only when the selected friend's clothes and base info are
                    // loaded. This matches the guard in OnGiftContactClicked.
                    if (selectedEntry >= 0)
                    {
                        StarHudContactsFacebookListEntry entry = contactsListRectTransform.GetChild(selectedEntry).GetComponent<StarHudContactsFacebookListEntry>();
                        if (StarClothingFindCurrentProcess.HaveClothes(entry.ZenmetorID)
                            && StarClothingFindCurrentProcess.HaveAllClothes(entry.ZenmetorID)
                            && StarFindUserBaseInfoProcess.GetUserBaseInfo(entry.ZenmetorID) != null)
                        {
                            valid = true;
                        }
                    }

                    GameObject giftButton = displayWindow.transform.GetChild(2).gameObject;
                    giftButton.SetActive(valid);

                    // Checked every frame, because friend rows and their base info arrive from
                    // several async replies.
                    CheckForFriendsListSort();
                }
                break;
            case TabType.Messages:
                {
                    AddMessages();
                }
                break;
            default:
                break;
        }

        if (contactsListRectTransform.childCount > 0)
        {
            Transform contactsList = this.contactsList.transform;
            for (int i = 0; i < contactsList.childCount; i++)
            {
                RectTransform entry = contactsList.GetChild(i).GetComponent<RectTransform>();
                float posY = contactsListRectTransform.anchoredPosition.y;
                // Rows more than 300 above or 800 below the list's current scroll offset are
                // deactivated. Example: a row at y = -900 is hidden at offset 0 and shown again
                // once the offset reaches 200, giving -700.
                if (entry.anchoredPosition.y + posY > 300 || entry.anchoredPosition.y + posY < -800)
                {
                    contactsList.GetChild(i).gameObject.SetActive(false);
                }
                else
                {
                    contactsList.GetChild(i).gameObject.SetActive(true);
                }
            }
        }
    }
}
