/*
 * Drives the game's own contacts window, contact and friend managers, notice processes and inbox
 * rows through a contacts window built out of plain objects. ContactsWindow registers the NPC
 * character prefabs and the row prefabs by resource path, wires every StarContactsWindow field to
 * a named child, activates the root and runs one frame. The tests then pick a context and tab with
 * CreateContactsWindow and run frames until the rows settle. Rows are read as the children of
 * contactsList in order, and display panels by child index, so the order in which ContactsWindow
 * adds children is what the indices in the assertions refer to. Other players act through Post,
 * and their side of the server is checked with ServerSync; the chat-room test alone uses no boot.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AppProtos;
using gtUnity.GameSystems;
using gtUnity.Manager;
using gtUnity.UI;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    /// <summary>
    /// Jobs C1, C3–C13, C19, C25 (contacts, friends, social) and I4–I8 (inbox, through the
    /// contacts window's message rows): the game booted as the program boots it against a server
    /// stand-in, the contacts window built as the HUD scene holds it. Other players are other
    /// devices logged in to the same server.
    /// </summary>
    public class ContactJobsTests : ServerJobsBase
    {
        #region Helpers

        /// <summary>
        /// Hides ServerJobsBase.Boot, so each Boot() call in this class also adds a camera named
        /// Main Camera whose UnitySceneBackground is a new Background object; the album-vote test
        /// calls it twice and so gets two.
        /// </summary>
        new static void Boot()
        {
            ServerJobsBase.Boot();
            AddCamera("Main Camera").UnitySceneBackground = new GameObject("Background");
        }

        /// <summary>
        /// Returns the object of a child that carries only a RectTransform, for panels and icons
        /// the tests reach by index or by activeSelf.
        /// </summary>
        static GameObject Child(GameObject parent, string name)
        {
            return Child<RectTransform>(parent, name).gameObject;
        }

        static gtUIText Label(GameObject parent, string name)
        {
            // Pairs a Text child with a gtUIText on the same object and points the wrapper's text
            // at that Text; RowName reads names back through both, as nameText.text.text.
            gtUIText label = Child<Text>(parent, name).gameObject.AddComponent<gtUIText>();
            label.text = label.GetComponent<Text>();
            return label;
        }

        // A row prefab as the editor makes it: 100 high, with its selection looks and texts.
        static T Plain<T>(string path) where T : gtUIObject
        {
            // The prefab is registered under path before it is filled in, so code that loads that
            // path gets this object with every child added afterwards; each row is 600 by 100, and
            // that 100 equals the step between row positions asserted in C5, C6 and C8 (0, -100,
            // -200 and so on).
            GameObject prefab = new GameObject(path);
            UnityHost.RegisterResource(path, prefab);
            prefab.AddComponent<RectTransform>().sizeDelta = new Vector2(600, 100);
            return prefab.AddComponent<T>();
        }

        static T Row<T>(string path) where T : StarHudContactsListEntry
        {
            // Each visual field of the row gets its own named child: Image children for the two
            // backgrounds, the two bars and the meter pair, gtUIText labels for the four texts and
            // bare objects for the three icons; friend rows are built the same way, as their type
            // derives from StarHudContactsListEntry.
            T row = Plain<T>(path);
            GameObject prefab = row.gameObject;
            row.selectedBackground = Child<Image>(prefab, "Selected");
            row.unselectedBackground = Child<Image>(prefab, "Unselected");
            row.selectedInfoBar = Child<Image>(prefab, "SelectedBar");
            row.unselectedInfoBar = Child<Image>(prefab, "UnselectedBar");
            row.nameText = Label(prefab, "Name");
            row.professionText = Label(prefab, "Profession");
            row.fansText = Label(prefab, "Fans");
            row.styleText = Label(prefab, "Style");
            row.relationshipMeter = Child<Image>(prefab, "Meter").gameObject;
            row.relationshipMeterBG = Child<Image>(prefab, "MeterBG").gameObject;
            row.professionalIcon = Child(prefab, "Briefcase");
            row.romanticIcon = Child(prefab, "Heart");
            row.unavailableImage = Child(prefab, "Busy");
            return row;
        }

        static StarHudInboxMessageButtonGroup ButtonGroup(GameObject parent, string name)
        {
            StarHudInboxMessageButtonGroup group = Child<StarHudInboxMessageButtonGroup>(parent, name);
            // Two buttons, each with a Label text, go into the group's buttons list in creation
            // order, so Button0 is index 0 and Button1 is index 1.
            for (int i = 0; i < 2; i++)
            {
                Button button = Child<Button>(group.gameObject, "Button" + i);
                Child<Text>(button.gameObject, "Label");
                group.buttons.Add(button);
            }
            return group;
        }

        /// <summary>
        /// The HUD's contacts window ("ContactsWindow") with its list, display panel, tabs and row
        /// prefabs, and the NPC character prefabs its avatar is made from.
        /// </summary>
        static StarContactsWindow ContactsWindow()
        {
            // Each NPC prefab is both a resource under Characters/ and an npcPrefabs entry with
            // the same id, and it carries a StarSpineComponent, which C1 looks for under the
            // Character panel to tell that an avatar was made.
            foreach (string npc in new[] { "npc_girl", "npc_boy" })
            {
                GameObject prefab = new GameObject(npc);
                UnityHost.RegisterResource("Characters/" + npc, prefab);
                prefab.AddComponent<StarSpineComponent>();
                prefab.AddComponent<Renderer>();
                StarGameManager.Instance.GetComponent<StarNPCPrefabManager>().npcPrefabs.Add(new StarNPCPrefabManager.NPCPrefab { npcId = npc, prefab = prefab });
            }

            GameObject root = new GameObject("ContactsWindow");
            // The root stays inactive while its fields are assigned and is switched on only once
            // the window and its prefabs are complete, followed by one frame.
            root.SetActive(false);
            root.AddComponent<RectTransform>();
            StarContactsWindow window = root.AddComponent<StarContactsWindow>();
            root.AddComponent<StarInputHandlerWindow>().windowName = "contacts";
            window.contactsList = Child(root, "List");
            window.contactsListMask = Child<ScrollRect>(root, "Mask").gameObject;
            window.displayWindow = Child(root, "Display");
            // Character is the display window's first child and the loop below adds Call, Gift,
            // Busy, Delete, CallingParty, Close and Frame after it, so Panel(window, 0) is the
            // avatar, Panel 2 the gift panel, GetChild(3) the busy panel and Panel 4 the delete
            // panel.
            GameObject character = Child(window.displayWindow, "Character");
            Child(character, "CharButton");
            Child(character, "DisplayNPC");
            foreach (string panel in new[] { "Call", "Gift", "Busy", "Delete", "CallingParty", "Close", "Frame" })
            {
                Child(window.displayWindow, panel);
            }
            // Index 3 is Busy by the order above; it gets an icon, a label and a Time text.
            GameObject busy = window.displayWindow.transform.GetChild(3).gameObject;
            Child(busy, "Icon");
            Child(busy, "Label");
            Child<Text>(busy, "Time");
            window.defaultFacebookMessage = Child(root, "FacebookMessage");
            window.noFriendsGroup = Child(root, "NoFriends");
            window.noInboxMessagesGroup = Child(root, "NoMessages");
            window.titleText = Child<Text>(root, "Title");
            window.rankingText = Child<Text>(root, "Ranking");
            // One title key per tab, in the same order as the NPCs, Friends and Messages tabs
            // added next.
            window.titles = new[] { "contacts_title_npcs", "contacts_title_friends", "contacts_title_messages" };
            window.tabs = new List<StarHudListTab>();
            foreach (string tab in new[] { "NPCsTab", "FriendsTab", "MessagesTab" })
            {
                StarHudListTab listTab = Child<StarHudListTab>(root, tab);
                listTab.selectedGroup = Child(listTab.gameObject, "On");
                listTab.unselectedGroup = Child(listTab.gameObject, "Off");
                window.tabs.Add(listTab);
            }

            // Rows shown in the list are clones of these registered prefabs, which is why C5 finds
            // the increase row by the prefab's name with (Clone) appended.
            window.npcContactPrefab = Row<StarHudContactsListEntry>("Hud/ContactRow");
            window.emptyContactPrefab = Plain<StarHudContactsListEntry>("Hud/EmptyContactRow");
            // The increase row: its sixth child holds the price in its second child.
            window.increaseContactPrefab = Plain<StarHudContactsListEntry>("Hud/IncreaseContactRow");
            GameObject increase = window.increaseContactPrefab.gameObject;
            // The five placeholder parts take child indices 0 to 4, so Cost lands at index 5, and
            // its Icon is added before Amount so the price is index 1 of Cost; C6 reads the price
            // at exactly GetChild(5).GetChild(1).
            for (int i = 0; i < 5; i++)
            {
                Child(increase, "Part" + i);
            }
            GameObject cost = Child(increase, "Cost");
            Child<Image>(cost, "Icon");
            window.increaseContactPrefab.addContactSlotPriceText = Child<Text>(cost, "Amount");
            window.facebookFriendContactPrefab = Row<StarHudContactsFacebookListEntry>("Hud/FriendRow");

            // Message rows get a header and a body text, a Waiting group and two button groups,
            // the one-button group first, so buttonGroups[1] is the two-button group that I6
            // expects to be shown for a friend invite.
            StarHudInboxMessageListEntry messageRow = Plain<StarHudInboxMessageListEntry>("Hud/MessageRow");
            GameObject message = messageRow.gameObject;
            messageRow.headerText = Child<Text>(message, "Header");
            messageRow.bodyText = Child<Text>(message, "Body");
            messageRow.waitingOnServerAckGroup = Child(message, "Waiting");
            messageRow.buttonGroups.Add(ButtonGroup(message, "OneButton"));
            messageRow.buttonGroups.Add(ButtonGroup(message, "TwoButtons"));
            window.inboxMessagePrefab = messageRow;

            // Activated last and given one frame, so the window only starts once every field and
            // prefab above is in place.
            root.SetActive(true);
            UnityHost.Frame();
            return window;
        }

        static List<Transform> Rows(StarContactsWindow window)
        {
            // Lists the current children of contactsList in order: on the NPCs tab that includes
            // empty-slot rows and the trailing increase row, on the Messages tab the message rows.
            return Enumerable.Range(0, window.contactsList.transform.childCount).Select(i => window.contactsList.transform.GetChild(i)).ToList();
        }

        static string RowName(Transform row)
        {
            // Works only for NPC and friend rows: empty and increase rows are built with Plain and
            // have no nameText, so callers take just the leading rows or call it where every row
            // is a friend.
            return row.GetComponent<StarHudContactsListEntry>().nameText.text.text;
        }

        static void AddContact(string fullName, bool romantic = false)
        {
            // The quest event takes the full name first and then romantic or professional, the
            // order addContactSilent reads them in.
            QuestEventData quest = new QuestEventData();
            quest.eventParams.Add(fullName);
            quest.eventParams.Add(romantic ? "romantic" : "professional");
            StarContactManager.addContactSilent(quest);
        }

        static StarContactManager Contacts
        {
            get { return StarGameManager.Instance.GetComponent<StarContactManager>(); }
        }

        /// <summary>
        /// Another player sends a friend invite (which also makes their name known to the server).
        /// </summary>
        static void InviteFrom(PayloadSecurity player, string name, string to)
        {
            // Sent by player to the single receiver to; the sender name given here is the name the
            // friend rows and C12's dialog show later. The response must not be null.
            NotificationRequest request = new NotificationRequest();
            NotificationUserFriendInvite invite = new NotificationUserFriendInvite { senderName = name, source = SourceType.ORIGINAL };
            invite.receiverIds.Add(to);
            request.notificationUserFriendInvites.Add(invite);
            Assert.NotNull(Post<NotificationRequest, NotificationResponse>(request, "/api/notification", player));
        }

        static StarDialogManager Dialog
        {
            get { return StarDialogManager.Instance; }
        }

        static void Click(Transform row)
        {
            // Calls the row's click handler directly with a bare PointerEventData; the tests check
            // the display panels right after it.
            row.GetComponent<StarHudContactsListEntry>().OnPointerClick(new UnityEngine.EventSystems.PointerEventData(null));
        }

        static GameObject Panel(StarContactsWindow window, int index)
        {
            // Indexes the display window's children in the order ContactsWindow created them; the
            // tests use 0 (Character), 2 (Gift) and 4 (Delete).
            return window.displayWindow.transform.GetChild(index).gameObject;
        }

        /// <summary>
        /// Two other players, known to the server by name, are the player's friends; the friends tab
        /// is open once both rows show their profiles, sorted.
        /// </summary>
        static (StarContactsWindow, PayloadSecurity zoe, PayloadSecurity bob) FriendsTab()
        {
            // Zoe invites first and Bob second, yet the rows are awaited as Bob then Zoe, which is
            // alphabetical order by name and not the order of invites or friends; Run is used
            // because both names appear only after some frames.
            PayloadSecurity zoe = LogInOther("device-zoe").Security;
            PayloadSecurity bob = LogInOther("device-bob").Security;
            InviteFrom(zoe, "Zoe Quinn", Me);
            InviteFrom(bob, "Bob Marsh", Me);
            StarPlayerInfo.Instance.AddLocalFriendPlayerId(zoe.zenmetorId);
            StarPlayerInfo.Instance.AddLocalFriendPlayerId(bob.zenmetorId);
            StarContactsWindow window = ContactsWindow();
            window.CreateContactsWindow(StarContactsWindow.Context.None, (int)StarContactsWindow.TabType.Friends);
            Run(() => Rows(window).Select(RowName).SequenceEqual(new[] { "Bob Marsh", "Zoe Quinn" }));
            return (window, zoe, bob);
        }

        static StarContactsWindow MessagesTab()
        {
            StarContactsWindow window = ContactsWindow();
            // One frame is given after opening the tab before any row is read; tests that post
            // messages first Sync so the inbox already holds them.
            window.CreateContactsWindow(StarContactsWindow.Context.None, (int)StarContactsWindow.TabType.Messages);
            UnityHost.Frame();
            return window;
        }

        static StarHudInboxMessageListEntry MessageRow(StarContactsWindow window, int index)
        {
            return Rows(window)[index].GetComponent<StarHudInboxMessageListEntry>();
        }

        /// <summary>
        /// Runs until the acked message has left the inbox and its row is gone.
        /// </summary>
        static void Answer(StarContactsWindow window, int row, int button)
        {
            // The inbox size is taken before the press and the wait is for exactly one fewer, so a
            // press that removes no message keeps Run waiting.
            int messages = NetworkManager.Instance.userInfo.userInbox.Count;
            MessageRow(window, row).OnButtonPressed(button);
            Run(() => NetworkManager.Instance.userInfo.userInbox.Count == messages - 1);
            UnityHost.Frame();
        }

        /// <summary>
        /// Another player's gift (items, style points in the title), as the server hands it out.
        /// </summary>
        static NotificationUserGiftGive GiftFrom(PayloadSecurity player, string giftId, int stylePoints)
        {
            NotificationRequest request = new NotificationRequest();
            // The style points travel as text in title; the sync afterwards is made as the current
            // player, and Last picks the newest gift notification, the one just posted.
            NotificationUserGiftGive gift = new NotificationUserGiftGive { title = stylePoints.ToString(), source = SourceType.ORIGINAL };
            gift.receiverIds.Add(Me);
            gift.giftIds.Add(giftId);
            request.notificationUserGiftGives.Add(gift);
            Post<NotificationRequest, NotificationResponse>(request, "/api/notification", player);
            return Post<SyncRequest, SyncResponse>(new SyncRequest(), "/api/sync").notificationUserGiftGives.Last();
        }

        #endregion

        [Fact]
        public void C1_TabSwitches_ListEachRowOnceAndShowTheSelectedContactOrFriend()
        {
            Boot();
            AddContact("Mia Torres", true);
            AddContact("Leo Park");
            PayloadSecurity zoe = LogInOther("device-zoe").Security;
            InviteFrom(zoe, "Zoe Quinn", Me);
            StarPlayerInfo.Instance.AddLocalFriendPlayerId(zoe.zenmetorId);
            StarContactsWindow window = ContactsWindow();
            // Console.Error is swapped for a StringWriter while the tabs switch and restored in
            // finally even when an assert fails, so the last assert can check that nothing written
            // to it during the switches mentions Exception.
            TextWriter console = Console.Error;
            StringWriter log = new StringWriter();
            Console.SetError(log);
            try
            {
                window.CreateContactsWindow(StarContactsWindow.Context.None);
                UnityHost.RunFrames(2);

                // The friends tab from the contacts tab gives the friend an avatar and a gift button.
                window.CreateContactsWindow(StarContactsWindow.Context.None, (int)StarContactsWindow.TabType.Friends);
                // The wait ends once the Character panel (Panel 0) holds a StarSpineComponent, the
                // avatar, and the Gift panel (Panel 2) is shown.
                Run(() => Panel(window, 0).GetComponentInChildren<StarSpineComponent>() != null && Panel(window, 2).activeSelf, 300);
                Assert.Equal(new[] { "Zoe Quinn" }, Rows(window).Select(RowName));

                // Back on the contacts tab, each contact once, the first shown.
                window.CreateContactsWindow(StarContactsWindow.Context.None);
                UnityHost.RunFrames(2);
                Assert.Equal(new[] { "Mia Torres", "Leo Park" }, Rows(window).Take(2).Select(RowName));
                // Six rows for two contacts: the two contacts, three empty slots and the increase
                // row, matching C5's five slots plus one and C6's six rows with no contacts at
                // all.
                Assert.Equal(6, Rows(window).Count);
                Assert.True(Panel(window, 0).activeSelf);
            }
            finally
            {
                Console.SetError(console);
            }
            Assert.DoesNotContain("Exception", log.ToString());
        }

        [Fact]
        public void C3_CallContact_IntoTheProjectAtTheInviteSpotOrOnADate()
        {
            Boot();
            AddContact("Mia Torres", true);
            AddContact("Leo Park");
            AddContact("Ava Brooks");
            AddContact("Sam Reed", true);
            ProjectManager projects = ProjectManager.Instance;
            // A date_house_player project is created and begun, and npc_specific_1 is already a
            // guest in it, so that contact is absent from the list below.
            ProjectInstance project = projects.CreateProjectInstance(projects.GetProjectDefByName(gtHelpers.Hash("date_house_player")), null, 0f);
            projects.BeginProject(project);
            StarPlayerInfo.Instance.AddGuest(new StarPlayerInfo.InvitedGuest { entityName = "npc_specific_1", projectId = project.basicData.uniqueId });
            // The invite button sits under an object named GuestSpot, and the guest made by the
            // call is anchored at that name.
            GameObject spot = new GameObject("GuestSpot");
            StarProjectInviteButton invite = Child<StarProjectInviteButton>(spot, "InviteButton");
            invite.inviteGroup = Child(invite.gameObject, "Invite");
            invite.invitedGroup = Child(invite.gameObject, "Invited");
            StarContactsWindow window = ContactsWindow();

            // The project call lists only contacts that are no guest yet and whose profession the
            // platform ("date": models, and musicians as any may) allows; no free slots.
            invite.OnClick();
            UnityHost.RunFrames(2);
            Assert.Equal(new[] { "Mia Torres" }, Rows(window).Select(RowName));
            window.OnCallContactClicked();
            // Calling makes the contact busy for 14400 seconds; the range allows up to ten seconds
            // to pass before the check.
            Assert.InRange(Contacts.TimeUntilContactIsAvailable(Contacts.FindContactIndex(0)), 14390, 14400);
            StarPlayerInfo.InvitedGuest guest = StarPlayerInfo.Instance.m_Guests.Last();
            Assert.Equal(("npc_specific_0", "GuestSpot", project.basicData.uniqueId), (guest.entityName, guest.anchor, guest.projectId));
            Assert.True(invite.invitedGroup.activeSelf);
            Assert.False(invite.inviteGroup.activeSelf);
            // After the call the window is left with a zero scale.
            Assert.Equal(Vector3.zero, window.rectTransform.localScale);

            // A romantic contact called for a date starts the scene's date project.
            window.CreateContactsWindow(StarContactsWindow.Context.CallDate);
            UnityHost.RunFrames(2);
            // Sam, the romantic one, comes first and Ava after; Mia, busy since the call above,
            // and npc_specific_1, a guest, are not listed.
            Assert.Equal(new[] { "Sam Reed", "Ava Brooks" }, Rows(window).Select(RowName));
            window.OnCallContactClicked();
            // The date replaces the current project with a new date_house_player instance, whose
            // id is also the next project id; the guest made for the call points at it and a load
            // is under way.
            ProjectInstance date = projects.CurrActiveProject;
            Assert.NotSame(project, date);
            Assert.Equal("date_house_player", date.projectDef.name);
            Assert.Equal(gtHelpers.Hash("date_house_player"), projects.GetNextProjectID());
            Assert.Equal(("npc_specific_3", date.basicData.uniqueId), (StarPlayerInfo.Instance.m_Guests.Last().entityName, StarPlayerInfo.Instance.m_Guests.Last().projectId));
            Assert.True(gtGameManager.instance.IsLoading);
        }

        [Fact]
        public void C4_RushContact_BillsTheTiersOfTheBusyTimeInPrem()
        {
            Boot();
            AddContact("Sam Reed");
            Contacts.MakeContactUnavailable(0);
            StarPlayerInfo.Instance.m_Prem = 20;
            StarContactsWindow window = ContactsWindow();
            window.CreateContactsWindow(StarContactsWindow.Context.None);
            UnityHost.RunFrames(2);

            // 14400 s busy: the first tier (3600 s) in full for 2, then 10800 of 36000 s of 36 = 10.8.
            window.OnHurryContactClicked();
            Assert.True(Dialog.isOpened);
            // The price shows as 12, not 12.8: the 2 + 10.8 of the comment above has its fraction
            // dropped.
            Assert.Equal("12", gtUnity.gtVariableTable.GetString("contacts_rush_cost"));
            Dialog.secondButton.onClick.Invoke();
            Assert.False(Dialog.isOpened);
            // 20 - 12 = 8 prem remain, and the contact is free at once.
            Assert.Equal(8, StarPlayerInfo.Instance.m_Prem);
            Assert.Equal(0, Contacts.TimeUntilContactIsAvailable(0));

            // Busy again with 8 prem against the 12 asked: confirming closes the dialog but
            // charges nothing, and the contact stays busy.
            Contacts.MakeContactUnavailable(0);
            UnityHost.Frame();
            window.OnHurryContactClicked();
            Dialog.secondButton.onClick.Invoke();
            Assert.False(Dialog.isOpened);
            Assert.Equal(8, StarPlayerInfo.Instance.m_Prem);
            Assert.True(Contacts.TimeUntilContactIsAvailable(0) > 0);
        }

        [Fact]
        public void C5_DeleteContact_FreesItsSlotAndMovesTheRowsUp()
        {
            Boot();
            AddContact("Mia Torres", true);
            AddContact("Leo Park");
            AddContact("Sam Reed");
            StarContactsWindow window = ContactsWindow();
            window.CreateContactsWindow(StarContactsWindow.Context.None);
            UnityHost.RunFrames(2);

            // The first NPC of the game can never be deleted.
            Click(Rows(window)[1]);
            // Panel 4 is the Delete panel: hidden when row 1 is selected, shown for row 2.
            Assert.False(Panel(window, 4).activeSelf);
            Click(Rows(window)[2]);
            Assert.True(Panel(window, 4).activeSelf);
            // The dialog's second button confirms, and one frame later the list is rebuilt.
            window.OnDeleteContactClicked();
            Dialog.secondButton.onClick.Invoke();
            UnityHost.Frame();

            // Five slots remain: the two kept contacts, npcIndex 0 and 3, are packed at the front
            // and the other three read -1, an empty slot.
            Assert.Equal(new[] { 0, 3, -1, -1, -1 }, Contacts.contactsList.Select(c => c.npcIndex));
            List<Transform> rows = Rows(window);
            Assert.Equal(6, rows.Count);
            Assert.Equal(new[] { "Sam Reed", "Mia Torres" }, rows.Take(2).Select(RowName));
            // Rows are stacked 100 apart from 0 down, five slots and the increase row at -500.
            Assert.Equal(new[] { 0f, -100f, -200f, -300f, -400f, -500f }, rows.Select(r => r.GetComponent<RectTransform>().anchoredPosition.y));
            // The increase row is a clone of its prefab and stays last.
            Assert.Equal(window.increaseContactPrefab.name + "(Clone)", rows[5].name);
            Assert.False(window.displayWindow.activeSelf);
            Assert.False(Dialog.isOpened);
        }

        [Fact]
        public void C6_BuyContactSlot_AddsAFreeSlotAtTheNextPrice()
        {
            Boot();
            StarPlayerInfo.Instance.m_Prem = 12;
            StarContactsWindow window = ContactsWindow();
            window.CreateContactsWindow(StarContactsWindow.Context.None);
            UnityHost.RunFrames(2);
            // With no contacts the list has five empty slots and the increase row.
            Assert.Equal(6, Rows(window).Count);

            Click(Rows(window).Last());
            Assert.True(Dialog.isOpened);
            Dialog.secondButton.onClick.Invoke();
            UnityHost.Frame();
            Assert.False(Dialog.isOpened);
            // The first slot costs 5 (12 - 5 = 7); the list grows to six slots with one bought,
            // and the new increase row goes one step lower, at -600, showing the next price, 10.
            Assert.Equal(7, StarPlayerInfo.Instance.m_Prem);
            Assert.Equal((6, 1), (Contacts.contactsList.Count, Contacts.GetBoughtContactSlots()));
            List<Transform> rows = Rows(window);
            Assert.Equal(7, rows.Count);
            Assert.Equal(-600f, rows.Last().GetComponent<RectTransform>().anchoredPosition.y);
            Assert.Equal("10", rows.Last().GetChild(5).GetChild(1).GetComponent<Text>().text);

            // The next slot costs 10: not affordable, so nothing is offered.
            Click(rows.Last());
            Assert.False(Dialog.isOpened);
            Assert.Equal(6, Contacts.contactsList.Count);
        }

        [Fact]
        public void C7_GiftContact_OpensTheStoreForTheSelectedNPCUnlessGiftingIsBanned()
        {
            Boot();
            AddContact("Leo Park");
            StarContactsWindow window = ContactsWindow();
            window.CreateContactsWindow(StarContactsWindow.Context.Gift);
            UnityHost.RunFrames(2);
            // The Gift context opens with the Gift panel (Panel 2) already shown.
            Assert.True(Panel(window, 2).activeSelf);

            // With gifting banned, the press gives a one-button dialog and no load starts; its
            // single button closes it.
            StarGameManager.Instance.giftBan = true;
            window.OnGiftContactClicked();
            Assert.True(Dialog.isOpened);
            Assert.False(gtGameManager.instance.IsLoading);
            Dialog.singleButton.onClick.Invoke();

            StarGameManager.Instance.giftBan = false;
            window.OnGiftContactClicked();
            // Allowed, the press sets up an NPC store for character index 1 and asks for the store
            // scene; the scene change is then awaited by running frames, since
            // SceneManager.LoadScene only records the scene for a later frame.
            Assert.Equal((StarGameManager.EStoreType.NPC, 1), (StarGameManager.Instance.m_storeType, StarGameManager.Instance.m_storeCharacterIndex));
            Assert.True(GamePlayer.Program.RunUntilScene(300));
            Assert.Equal("store", SceneManager.GetActiveScene().name);
        }

        [Fact]
        public void C8_FriendsList_ShowsTheLocalFriendsByNameAndLeavesPartyGuestsOut()
        {
            Boot();
            (StarContactsWindow window, PayloadSecurity zoe, PayloadSecurity bob) = FriendsTab();
            List<Transform> rows = Rows(window);
            // The rows are friend rows, checked by ZenmetorID in the same Bob-then-Zoe order, and
            // stacked 100 apart.
            Assert.Equal(new[] { bob.zenmetorId, zoe.zenmetorId }, rows.Select(r => r.GetComponent<StarHudContactsFacebookListEntry>().ZenmetorID));
            Assert.Equal(new[] { 0f, -100f }, rows.Select(r => r.GetComponent<RectTransform>().anchoredPosition.y));
            Assert.False(window.noFriendsGroup.activeSelf);

            // Asking friends to a party leaves out the one already in a party slot.
            window.Close();
            // Zoe's id is hashed into the partyslot1_friend variable, so the CallParty list leaves
            // her out; five more frames then check that the single row stays single.
            gtUnity.gtVariableTable.SetValue("partyslot1_friend", gtHelpers.Hash(zoe.zenmetorId));
            window.CreateContactsWindow(StarContactsWindow.Context.CallParty, (int)StarContactsWindow.TabType.Friends);
            Run(() => Rows(window).Count == 1 && RowName(Rows(window)[0]) == "Bob Marsh");
            UnityHost.RunFrames(5);
            Assert.Single(Rows(window));

            // With no friends the tab says so and the lookups of no one raise no dialog.
            window.Close();
            // With the local friend list emptied, the Friends tab shows its no-friends group and
            // five frames pass without any dialog opening.
            StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs.Clear();
            window.CreateContactsWindow(StarContactsWindow.Context.None, (int)StarContactsWindow.TabType.Friends);
            UnityHost.RunFrames(5);
            Assert.True(window.noFriendsGroup.activeSelf);
            Assert.False(Dialog.isOpened);
        }

        [Fact]
        public void C9_RemoveFriend_UnfriendsOnTheServerAndDropsTheRow()
        {
            Boot();
            (StarContactsWindow window, PayloadSecurity zoe, PayloadSecurity bob) = FriendsTab();

            // A removal asked for a row that is not there (the inbox's ack passes its own row index
            // in whatever tab is open) must not hold up the next one.
            try
            {
                window.DeleteContact(2);
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            // Row 1 is Zoe, as the rows are Bob then Zoe; after confirming, Run waits for the next
            // dialog and five frames let the list settle.
            Click(Rows(window)[1]);
            window.OnDeleteContactClicked();
            Dialog.secondButton.onClick.Invoke();
            Run(() => Dialog.isOpened);
            UnityHost.RunFrames(5);

            // The removal is local, through m_Unfriends, and on the server: Zoe's next sync holds
            // one friend-invite notification with unfriend set, sent by this player.
            Assert.Equal(new[] { bob.zenmetorId }, StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs);
            Assert.Contains(zoe.zenmetorId, StarPlayerInfo.Instance.m_Unfriends);
            Assert.Equal(new[] { "Bob Marsh" }, Rows(window).Select(RowName));
            NotificationUserFriendInvite notice = ServerSync(zoe).notificationUserFriendInvites.Single();
            Assert.True(notice.unfriend);
            Assert.Equal(Me, notice.senderId);
        }

        [Fact]
        public void C10_FriendInvite_AcceptedMakesBothFriendsAfterASync_AndAnUnfriendEndsItOnBoth()
        {
            Boot();
            PayloadSecurity bob = LogInOther("device-bob").Security;
            // This player invites Bob through the notice process; once it is done,
            // PressDialogButton answers its dialog, and Bob acknowledges the invite as ACCEPTED by
            // the id his own sync shows.
            StarNoticeProcess.NotificationFriendInvite(bob.zenmetorId, SourceType.ORIGINAL, null, null);
            Run(() => !StarNoticeProcess.InProgress);
            PressDialogButton();
            AckRequest accept = new AckRequest();
            accept.ackEntries.Add(new AckEntry { notificationId = ServerSync(bob).notificationUserFriendInvites.Single().id, ack = AckEntry.AckType.ACCEPTED });
            Post<AckRequest, AckResponse>(accept, "/api/ack", bob);

            // After this player's Sync the friendship shows both in the window and on the server,
            // where this player is the only entry of Bob's online status list.
            Sync();
            StarContactsWindow window = ContactsWindow();
            window.CreateContactsWindow(StarContactsWindow.Context.None, (int)StarContactsWindow.TabType.Friends);
            Run(() => Rows(window).Count == 1);
            Assert.Equal(bob.zenmetorId, Rows(window)[0].GetComponent<StarHudContactsFacebookListEntry>().ZenmetorID);
            Assert.Equal(Me, ServerSync(bob).friendsOnlineStatus.Single().zenmetorId);

            // Removing Bob from the only row puts him in m_Unfriends; after a Sync neither side
            // lists the other.
            Click(Rows(window)[0]);
            window.OnDeleteContactClicked();
            Dialog.secondButton.onClick.Invoke();
            Run(() => StarPlayerInfo.Instance.m_Unfriends.Contains(bob.zenmetorId));
            Sync();
            Assert.Empty(StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs);
            Assert.Empty(ServerSync().friendsOnlineStatus);
            Assert.Empty(ServerSync(bob).friendsOnlineStatus);

            // Invited again and accepted, the friend is back on both sides.
            StarNoticeProcess.NotificationFriendInvite(bob.zenmetorId, SourceType.ORIGINAL, null, null);
            Run(() => !StarNoticeProcess.InProgress);
            PressDialogButton();
            // Bob's sync can also carry the earlier unfriend notice, so the invite to accept is
            // the one without unfriend; the same AckRequest is reused with the new id.
            accept.ackEntries[0].notificationId = ServerSync(bob).notificationUserFriendInvites.Single(n => !n.unfriend).id;
            Post<AckRequest, AckResponse>(accept, "/api/ack", bob);
            Sync();
            Assert.Equal(new[] { bob.zenmetorId }, StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs);
            Assert.Equal(Me, ServerSync(bob).friendsOnlineStatus.Single().zenmetorId);
        }

        [Fact]
        public void C8_FriendsOutfit_TheWebSaveCarriesItToTheFriendsLookupAndTheGiftButtonShows()
        {
            Boot();
            Client me = Current();
            Client bob = LogInOther("device-bob");
            // Bob's client: a new player, dressed, with an item of their own, saves to the web.
            Use(bob);
            StarPlayerInfo player = StarPlayerInfo.Instance;
            (player.m_CharacterFirstName, player.m_CharacterLastName, player.m_CurFame, player.m_CurStyle) = ("Bob", "Marsh", 1500, 40);
            player.GiveCustomization(StarPlayerInfo.CreateCustomizationFromItemKey("top:blouse"));
            StarProtoBufSerialization.Instance.SaveAll(true);
            Run(() => !StarSyncProcess.InProgress);

            Use(me);
            player.AddLocalFriendPlayerId(bob.Id);
            // Back as this player, the friend row has to show the saved name, and selecting it has
            // to bring up the Gift panel (Panel 2).
            StarContactsWindow window = ContactsWindow();
            window.CreateContactsWindow(StarContactsWindow.Context.None, (int)StarContactsWindow.TabType.Friends);
            Run(() => Rows(window).Count == 1 && RowName(Rows(window)[0]) == "Bob Marsh");
            Click(Rows(window)[0]);
            Run(() => Panel(window, 2).activeSelf, 300);

            UserBaseInfo info = StarFindUserBaseInfoProcess.GetUserBaseInfo(bob.Id);
            // Fame in hundredths, as the lookups read it.
            Assert.Equal((false, 1500 * 100, 40), (info.isBoy, info.fame, info.style));
            // The worn outfit, sorted by name, is a set of four pieces without the blouse; the
            // blouse given appears only among all owned clothes, as the single entry under the
            // hashed top slot.
            Assert.Equal(new[] { "bob", "crop_top", "jeans", "sneakers" }, StarClothingFindCurrentProcess.GetClothesFromZenmetorID(bob.Id).Values.Select(c => c.customizationName).OrderBy(n => n));
            Assert.Equal("blouse", StarClothingFindCurrentProcess.GetAllClothesFromZenmetorID(bob.Id)[gtHelpers.Hash("top")].Single().customizationName);
        }

        [Fact]
        public void I4_ClothingGift_AcceptedGivesTheItemAndItsStyleAndAnUnlistedItemKeepsTheInbox()
        {
            Boot();
            PayloadSecurity zoe = LogInOther("device-zoe").Security;
            // Zoe's invite makes her name known and is also the first message; her two gifts
            // follow it.
            InviteFrom(zoe, "Zoe Quinn", Me);
            // The inbox makes a message of each gift: "slot:record", style points in the title.
            GiftFrom(zoe, "hat:crown", 5);
            GiftFrom(zoe, "top:crop_top", 25);
            Sync();
            new GameObject("CameraBounds").AddComponent<RectTransform>();
            StarContactsWindow window = MessagesTab();

            // A gift of an item the clothing lists do not have still lets every message get its row.
            Assert.Equal(3, Rows(window).Count);
            // Row 0 is the friend request, and the crop top gift is row 2.
            Assert.Equal("Friend request", MessageRow(window, 0).headerText.text);

            // Accepting the crop top gift gives the girl's crop top; its 25 style points arrive
            // only once the reward manager triggers its pending rewards.
            Answer(window, 2, 0);
            Assert.True(StarPlayerInfo.Instance.OwnsCustomization(StarSpineInfo.ConvertCustomizationNameToPlayerInfo("girl", "top", "crop_top", "")));
            gtUnity.Objects.gtStaticComponent<gtRewardManager>.Instance.TriggerAllRewards();
            Assert.Equal(25, StarPlayerInfo.Instance.m_CurStyle);
            // Two rows remain: the friend request and the hat gift.
            Assert.Equal(2, Rows(window).Count);
        }

        [Fact]
        public void I4_GiftOfTwoItems_AcceptedGivesBoth()
        {
            Boot();
            Client me = Current();
            // As Zoe's client, a two-item gift worth 5 is sent to this player; Run waits until the
            // queue of gifts to send is empty.
            Use(LogInOther("device-zoe"));
            StarGameManager.Instance.GetComponent<StarNoticeProcess>().SendGiftsToPlayer(me.Id, new List<string> { "top:blouse", "bottom:skirt" }, 5);
            Run(() => StarPlayerInfo.Instance.m_GiftsToSend.Count == 0);
            Use(me);
            // Back as this player, a Sync brings the gift into the inbox, and accepting row 0
            // gives both items.
            Sync();
            StarContactsWindow window = MessagesTab();

            Answer(window, 0, 0);
            Assert.True(StarPlayerInfo.Instance.OwnsCustomization(StarSpineInfo.ConvertCustomizationNameToPlayerInfo("girl", "top", "blouse", "")));
            Assert.True(StarPlayerInfo.Instance.OwnsCustomization(StarSpineInfo.ConvertCustomizationNameToPlayerInfo("girl", "bottom", "skirt", "")));
        }

        [Fact]
        public void I5_CurrencyGift_AcceptedCreditsTheAmount()
        {
            Boot();
            PayloadSecurity zoe = LogInOther("device-zoe").Security;
            GiftFrom(zoe, "cash:250", 0);
            Sync();
            int cash = StarPlayerInfo.Instance.m_Cash;
            StarContactsWindow window = MessagesTab();
            // Back from another tab, the message is listed again.
            window.ChangeTabs((int)StarContactsWindow.TabType.NPCs);
            window.ChangeTabs((int)StarContactsWindow.TabType.Messages);
            UnityHost.Frame();

            // Accepting credits exactly 250, empties both the inbox and the list, and shows the
            // no-messages group.
            Answer(window, 0, 0);
            Assert.Equal(cash + 250, StarPlayerInfo.Instance.m_Cash);
            Assert.Empty(NetworkManager.Instance.userInfo.userInbox);
            Assert.Empty(Rows(window));
            Assert.True(window.noInboxMessagesGroup.activeSelf);
        }

        [Fact]
        public void I6_FriendInvite_AcceptedMakesAFriendAndAnswersDeclinedDoesNot()
        {
            Boot();
            PayloadSecurity zoe = LogInOther("device-zoe").Security;
            PayloadSecurity bob = LogInOther("device-bob").Security;
            InviteFrom(zoe, "Zoe Quinn", Me);
            InviteFrom(bob, "Bob Marsh", Me);
            // Zoe starts out in m_Unfriends; accepting her invite takes her out of it.
            StarPlayerInfo.Instance.m_Unfriends.Add(zoe.zenmetorId);
            Sync();
            StarContactsWindow window = MessagesTab();
            // Row 0, a friend invite, shows the two-button group, buttonGroups[1].
            Assert.True(MessageRow(window, 0).buttonGroups[1].gameObject.activeSelf);

            // On the two-button rows button 1 accepts and button 0 declines: Zoe's invite, row 0,
            // is accepted first, then Bob's, now row 0, is declined.
            Answer(window, 0, 1);
            Answer(window, 0, 0);
            Assert.Equal(new[] { zoe.zenmetorId }, StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs);
            Assert.DoesNotContain(zoe.zenmetorId, StarPlayerInfo.Instance.m_Unfriends);
            Assert.Empty(Rows(window));
            // Only the accepted invite is answered: Zoe gets a FOLLOWUP from this player with
            // unfriend false, Bob gets nothing, and this player's own sync holds no invites.
            NotificationUserFriendInvite answer = ServerSync(zoe).notificationUserFriendInvites.Single();
            Assert.Equal((SourceType.FOLLOWUP, Me, false), (answer.source, answer.senderId, answer.unfriend));
            Assert.Empty(ServerSync(bob).notificationUserFriendInvites);
            Assert.Empty(Post<SyncRequest, SyncResponse>(new SyncRequest(), "/api/sync").notificationUserFriendInvites);
        }

        [Fact]
        public void I7_PartyInvite_AcceptedGivesThePerfumeAndAnswersTheHost()
        {
            Boot();
            PayloadSecurity zoe = LogInOther("device-zoe").Security;
            NotificationRequest request = new NotificationRequest();
            // Zoe's invite is a REQUEST that offers the Date consumable.
            NotificationUserPartyInvite invite = new NotificationUserPartyInvite { source = SourceType.ORIGINAL, senderName = "Zoe Quinn", choice = (int)StarConsumableManager.ConsumableType.Date, msgType = NotificationUserPartyInvite.MsgType.REQUEST };
            invite.receiverIds.Add(Me);
            request.notificationUserPartyInvites.Add(invite);
            Post<NotificationRequest, NotificationResponse>(request, "/api/notification", zoe);
            Sync();
            StarContactsWindow window = MessagesTab();

            // Button 1 accepts: a dialog opens, one Date consumable is owned once the rewards are
            // triggered, and Zoe receives a FOLLOWUP RESPONSE with the same choice from this
            // player.
            Answer(window, 0, 1);
            Assert.True(Dialog.isOpened);
            gtUnity.Objects.gtStaticComponent<gtRewardManager>.Instance.TriggerAllRewards();
            Assert.Equal(1, StarPlayerInfo.Instance.NumConsumables(StarConsumableManager.ConsumableType.Date));
            NotificationUserPartyInvite answer = ServerSync(zoe).notificationUserPartyInvites.Single();
            Assert.Equal((SourceType.FOLLOWUP, NotificationUserPartyInvite.MsgType.RESPONSE, (int)StarConsumableManager.ConsumableType.Date, Me),
                (answer.source, answer.msgType, answer.choice, answer.senderId));
        }

        [Fact]
        public void I8_VotesReceived_TellsTheSongsVotesAndSalesAndIsAcknowledgedHere()
        {
            Boot();
            // The song info maps album-1 to the name Neon Hearts that the message bodies use.
            StarPlayerInfo.Instance.m_SongInfo.Add(new StarPlayerInfo.SongInfo { m_SongName = "Neon Hearts", m_AlbumID = "album-1" });
            PlayerSave.SongVoteReceivedMessage saved = new PlayerSave.SongVoteReceivedMessage { albumID = "album-1", dateCreated = 1700000000000, newVotes = 3, currentVotes = 7, currentServerSalesFromVotes = 1200 };
            ClientMsgVotesReceived message = new ClientMsgVotesReceived(new SongVoteReceivedMessageSaveData(saved));
            // The body quotes newVotes, currentVotes and currentServerSalesFromVotes under the
            // song's name; with songExpired set it changes to the closing summary.
            Assert.Equal("Neon Hearts got 3 new votes (7 in all) and 1200 more sales (1200 in all).", message.LocalizedBody);
            saved.songExpired = true;
            Assert.Equal("Voting on Neon Hearts is over: 7 votes brought 1200 sales.", new ClientMsgVotesReceived(new SongVoteReceivedMessageSaveData(saved)).LocalizedBody);

            // Put straight into the inbox with no sync; acknowledging row 0 sets acknowledged on
            // the saved record and removes the row.
            NetworkManager.Instance.userInfo.userInbox.Add(message);
            StarContactsWindow window = MessagesTab();
            Answer(window, 0, 0);
            Assert.True(saved.acknowledged);
            Assert.Empty(Rows(window));
        }

        [Fact]
        public void C11_AskFriendForPerfume_OpensTheInventoryForTheFriendAndSendsTheChosenPerfume()
        {
            Boot();
            (StarContactsWindow window, PayloadSecurity zoe, _) = FriendsTab();
            // The inventory window starts inactive and is handed to the dialog manager; the Date
            // card, under an inactive Cards object, is what OnRequestConsumable receives as the
            // choice.
            GameObject inventory = new GameObject("ConsumableInventory");
            inventory.SetActive(false);
            Dialog.consumableInventory = inventory.AddComponent<ConsumableInventoryWindow>();
            GameObject hidden = new GameObject("Cards");
            hidden.SetActive(false);
            ConsumableInventoryCard card = Child<ConsumableInventoryCard>(hidden, "DateCard");
            card.cardType = StarConsumableManager.ConsumableType.Date;

            // Row 1 is Zoe: asking her opens the inventory, choosing the Date card sends the
            // invite and closes it, and Zoe is recorded as the guest of party slot 0.
            Click(Rows(window)[1]);
            window.OnPartyInviteClicked();
            Assert.True(inventory.activeSelf);
            Dialog.consumableInventory.OnRequestConsumable(card);
            Run(() => !StarNoticeProcess.InProgress);
            Assert.False(inventory.activeSelf);
            Assert.Equal(zoe.zenmetorId, HousePartyInviteButton.getInvitedPlayerIdBySlot(0));
            NotificationUserPartyInvite invite = ServerSync(zoe).notificationUserPartyInvites.Single();
            Assert.Equal((Me, (int)StarConsumableManager.ConsumableType.Date), (invite.senderId, invite.choice));
        }

        [Fact]
        public void I8_VotesOnThePublishedAlbum_BecomeAnInboxRowWithTheirCountsUntilAcked()
        {
            Boot();
            // Starts the song loop for Neon Hearts and publishes its album through the RestCall
            // coroutine; Run waits until the song has a bracket key and no notice is in progress.
            StarPlayerInfo.songLoopStart(new QuestEventData { eventParams = { "Neon Hearts" } });
            StarPlayerInfo.SongInfo song = StarPlayerInfo.Instance.GetCurrentSong();
            RestUpsertAlbums upsert = new RestUpsertAlbums(new Album { genre = "pop", baseSales = 2000 }, PublishAlbumsProcess.PublishAlbum, null);
            NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(upsert));
            Run(() => song.m_BracketKey != string.Empty && !StarNoticeProcess.InProgress);
            VoteAlbumsRequest vote = new VoteAlbumsRequest();
            vote.albumIds.Add(song.m_AlbumID);

            // The inspiration meter asks for the album and its rank as it starts; the next sync shows
            // what it learnt.
            void VoteAndLook(params string[] voters)
            {
                // Each voter is a new device login that votes for the album.
                foreach (string voter in voters)
                    Post<VoteAlbumsRequest, VoteAlbumsResponse>(vote, "/api/votealbums", LogInOther(voter).Security);
                StarInspMeter meter = InspMeter();
                Run(() => meter.activeAlbumRankText.text == "#1");
                Sync();
            }

            // Two votes give 2 new, 2 in all and 200 sales: 100 sales per vote, which the later
            // single vote bears out with 100 more and 300 in all.
            VoteAndLook("device-zoe", "device-bob");
            StarContactsWindow window = MessagesTab();
            Assert.Equal("Neon Hearts got 2 new votes (2 in all) and 200 more sales (200 in all).", MessageRow(window, 0).bodyText.text);
            // Saved with the game before it is read; its ack is saved too, so the next run has no row for it.
            StarGameManager.Instance.DemandSave();
            UnityHost.Frame();
            Answer(window, 0, 0);
            // A second Boot starts a new run; with no new votes the inbox stays empty, so the
            // saved ack keeps the message from coming back.
            Boot();
            VoteAndLook();
            Assert.Empty(NetworkManager.Instance.userInfo.userInbox);

            VoteAndLook("device-ann");
            ClientMsgVotesReceived message = Assert.IsType<ClientMsgVotesReceived>(Assert.Single(NetworkManager.Instance.userInfo.userInbox));
            Assert.Equal("Neon Hearts got 1 new votes (3 in all) and 100 more sales (300 in all).", message.LocalizedBody);
        }

        [Fact]
        public void C12_Facebook_LinksANewAccountOrLoadsTheProfileAlreadyLinked()
        {
            Boot();
            // Logged out first, so the first login finds no signed-in user.
            FB.Logout();
            StarFacebookManager facebook = new GameObject("Facebook").AddComponent<StarFacebookManager>();
            UnityHost.Frame();

            // Nobody signs in to Facebook: the login is cancelled.
            facebook.LoginToFB();
            Assert.Equal("Facebook login was cancelled.", Dialog.bodyText.text);

            // An account no profile has: attached to this one, which logs in with it.
            FB.SetSignInUser("fb-new", "token-new");
            facebook.LoginToFB();
            Run(() => Dialog.bodyText.text == "Link this Facebook account to your game?");
            // Confirming the link logs in again, after which the server maps fb-new to this
            // player, as Zoe's findids request shows.
            Dialog.secondButton.onClick.Invoke();
            Run(() => !StarLoginProcess.InProgress);
            Assert.Equal("fb-new", NetworkUserProxy.Instance.FacebookLoginId);
            PayloadSecurity zoe = LogInOther("device-zoe").Security;
            FindZenmetorIdsRequest find = new FindZenmetorIdsRequest();
            find.socialIds.Add(new SocialId { id = "fb-new", type = SocialId.SocialIdTypeEnum.FACEBOOK });
            Assert.Equal(Me, Post<FindZenmetorIdsRequest, FindZenmetorIdsResponse>(find, "/api/findids", zoe).socialIdZenmetorIds.Single().zenmetorId);

            // An account another profile has: offered by that profile's name, then taken over.
            PayloadSecurity owner = Post<LoginRequest, LoginResponse>(new LoginRequest { unityId = "device-owner", facebookId = "fb-owner" }, "/api/login").payloadSecurity;
            InviteFrom(owner, "Ann Owner", zoe.zenmetorId);
            // This time Facebook is already logged in as fb-owner, and the login starts on the
            // manager's facebook object.
            FB.SetLoggedIn("fb-owner", "token-owner");
            facebook.facebook.Login();
            Run(() => Dialog.bodyText.text == "This Facebook account has the profile of Ann Owner. Load it?");
            Dialog.secondButton.onClick.Invoke();
            // Loading the other profile switches the player id to the owner's, keeps the Facebook
            // id and sets wipeSave.
            Run(() => NetworkUserProxy.Instance.ZenmetorId == owner.zenmetorId);
            Assert.Equal("fb-owner", NetworkUserProxy.Instance.FacebookLoginId);
            Assert.True(gtGameManager.wipeSave);
        }

        [Fact]
        public void C13_QQ_SignInLogsInWithTheAccountAndSignOutForgetsIt()
        {
            Boot();
            StarQQLogin qq = new GameObject("QQLogin").AddComponent<StarQQLogin>();
            qq.loginStatus = Child<Text>(qq.gameObject, "Label");
            UnityHost.Frame();
            // Before any login the label reads QQ.
            Assert.Equal("QQ", qq.loginStatus.text);

            // The QQ SDK's answer: the account is kept and the player logs in with it.
            qq.LoginSuccessCallback("openID:qq-1;authToken:qq-token");
            Assert.Equal("Log out", qq.loginStatus.text);
            Run(() => !StarLoginProcess.InProgress);
            // A login from another device with the same qqOpenid returns this player's id, so the
            // QQ account is now attached to it.
            Assert.Equal(Me, Post<LoginRequest, LoginResponse>(new LoginRequest { unityId = "device-other", qqOpenid = "qq-1" }, "/api/login").payloadSecurity.zenmetorId);

            // Logging out through the click and the dialog's second button clears the three ids to
            // empty strings and sets wipeSave.
            qq.Click();
            Dialog.secondButton.onClick.Invoke();
            Assert.False(StarQQLogin.isLoggedIn);
            Assert.Equal(("", "", ""), (NetworkUserProxy.Instance.ZenmetorId, NetworkUserProxy.Instance.ClientLoginId, NetworkUserProxy.Instance.FacebookLoginId));
            Assert.True(gtGameManager.wipeSave);
        }

        [Fact]
        public void C19_ShareAlbum_SharesTheMainAlbumThroughTheSystemOrFacebook()
        {
            Boot();
            FB.Logout();
            AJavaTools.Util.SharedImages.Clear();
            StarSocialShareImage share = new GameObject("ShareButton").AddComponent<StarSocialShareImage>();

            // With no album file nothing is shared and no dialog opens.
            share.callShareMainAlbum();
            Assert.Empty(AJavaTools.Util.SharedImages);
            Assert.False(Dialog.isOpened);

            string album = StarAlbumRenderer.GetMainAlbumTextureFilePath();
            // Once the main album file exists and Facebook is logged out, sharing goes straight to
            // the system share with the file's path.
            File.WriteAllBytes(album, new byte[] { 0x89, 0x50, 0x4E, 0x47 });
            share.callShareMainAlbum();
            Assert.Equal(new[] { album }, AJavaTools.Util.SharedImages);

            FB.SetLoggedIn("fb-1", "token");
            // With Facebook logged in a dialog opens; its third button posts the album photo to
            // Facebook, and the system share list stays at its one earlier entry.
            share.callShareMainAlbum();
            Assert.True(Dialog.isOpened);
            Dialog.thirdButton.onClick.Invoke();
            Assert.False(Dialog.isOpened);
            Assert.Equal(album, ASocialManager.Instance.PostedPhotos.Last());
            Assert.Single(AJavaTools.Util.SharedImages);
            FB.Logout();
        }

        [Fact]
        public void C25_ChatRoom_KeepsTheLast50MessagesWithoutMutedPlayersAndCountsTheUnread()
        {
            ChatRoom room = new ChatRoom(EChatType.Label);
            // Every fifth message, m0, m5 and so on to m45, comes from troll: ten of the fifty.
            for (int i = 0; i < 50; i++)
            {
                room.OnRecieveMessage(new ChatMessage { playerId = i % 5 == 0 ? "troll" : "fan", message = "m" + i });
            }
            room.UpdateMessageCount();

            // The unread marker counts the messages come since, whatever the cap and mutes take away.
            for (int i = 50; i < 53; i++)
            {
                room.OnRecieveMessage(new ChatMessage { playerId = "fan", message = "m" + i });
            }
            // The room keeps 50: the three new messages push out m0 to m2, so m3 comes first; the
            // unread difference is still 3, so the stored read count fell from 50 to 47 with the
            // trimmed messages.
            Assert.Equal(50, room.GetMessages().Count);
            Assert.Equal("m3", room.GetMessages()[0].message);
            Assert.Equal(3, room.GetMessages().Count - room.PreviousMessageCount());

            room.MutePlayer("troll");
            room.OnRecieveMessage(new ChatMessage { playerId = "troll", message = "m53" });
            // Muting drops the nine troll messages still kept, m5 to m45, leaving 41, and the new
            // troll message is not added; the unread difference stays 3, so the read count fell by
            // the same nine, 47 to 38.
            Assert.Equal(41, room.GetMessages().Count);
            Assert.DoesNotContain(room.GetMessages(), m => m.playerId == "troll");
            Assert.Equal(3, room.GetMessages().Count - room.PreviousMessageCount());
        }
    }
}
