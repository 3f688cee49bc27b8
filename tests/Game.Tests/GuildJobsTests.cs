/*
 * Drives the booted game's guild screens against a local HTTP server, while Peer objects post
 * serialized requests to the same server as other users. The constructor boots the game, sets the
 * player's name, and wraps the game's own PayloadSecurity in `me` so the test can also reach the
 * server as the player; it then registers the popup prefabs. Each test seeds server state through
 * peers and puts the guild id into the save with InGuild. It then builds the screen with
 * OpenGuildScreen, runs frames, and asserts on the live UI components and on fresh server replies.
 * Server state is set up before the frames run, because the assertions read what the screen shows
 * after those frames.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using AppProtos;
using gtUnity;
using gtUnity.Manager;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    // Jobs G1-G10: the record label (guild) screens of the booted game against the server stand-in;
    // a second user (and a third) talks to the same server over HTTP as another phone would.
    public class GuildJobsTests : ServerJobsBase
    {
        /// <summary>
        /// G3 checks the player's saved gig quest against this file name.
        /// </summary>
        const string kGig = "gig_duet_3hr_date";

        /// <summary>The player's own session: what the player did before the test (made a label, took members in).</summary>
        readonly Peer me;

        /// <summary>The server as Player starts it: its guilds offer the gig quests the game data ships (kGig).</summary>
        public GuildJobsTests()
        {
            // Boot comes first because the lines after it read StarPlayerInfo and
            // NetworkUserProxy.
            Boot();
            StarPlayerInfo.Instance.m_CharacterFirstName = "Ann";
            StarPlayerInfo.Instance.m_CharacterLastName = "Lee";
            // me carries the game's own credentials, so requests sent through it act as the
            // player. For example, a guild made with me.CreateGuild has me.Id as its founder.
            me = new Peer(server.Url, NetworkUserProxy.Instance.PayloadSecurity);
            RegisterPopups();
        }

        #region Helpers

        /// <summary>A user of another phone: logs in and posts requests as that user.</summary>
        sealed class Peer
        {
            /// <summary>
            /// All peers share one serializer and one HttpClient.
            /// </summary>
            static readonly MySerializer Model = new MySerializer();
            static readonly HttpClient Http = new HttpClient();
            readonly string url;
            public readonly PayloadSecurity Security;
            /// <summary>
            /// Tests compare this id with the member, applicant and founder ids the server returns.
            /// </summary>
            public string Id { get { return Security.zenmetorId; } }

            public Peer(string url, PayloadSecurity security)
            {
                this.url = url;
                Security = security;
            }

            public static Peer Login(string url, string device)
            {
                // The payloadSecurity in the login reply becomes the new peer's credentials for
                // every later call.
                return new Peer(url, Post<LoginResponse>(url, "/api/login", new LoginRequest { unityId = device }).payloadSecurity);
            }

            public T Call<T>(string path, object request) where T : class
            {
                // The credentials are set by reflection, so any request type with a public
                // settable payloadSecurity property works. GetProperty returns null for a type
                // without one, and SetValue on it throws.
                request.GetType().GetProperty("payloadSecurity").SetValue(request, Security);
                return Post<T>(url, path, request);
            }

            public GuildUtilityResponse Guild(string guildId, OperateType type, string arg0 = null, string arg1 = null)
            {
                // The guild id is carried in the request's guildName field.
                return Call<GuildUtilityResponse>("/api/guildutility", new GuildUtilityRequest { guildName = guildId, type = type, arg0 = arg0, arg1 = arg1 });
            }

            public string CreateGuild(string name, bool isPublic)
            {
                // The description is the name plus " desc"; G6 reads "Rockers desc" back from the
                // settings popup.
                return Call<CreateGuildResponse>("/api/createguild", new CreateGuildRequest { name = name, desc = name + " desc", isPublic = isPublic }).guild.guildId;
            }

            public void Apply(string guildId, string name)
            {
                NotificationRequest request = new NotificationRequest();
                // One guild-apply notification is posted. A public guild takes the sender in at
                // once, while a private one keeps it as an application.
                request.notificationUserGuildApplies.Add(new NotificationUserGuildApply { guildId = guildId, senderName = name });
                Call<NotificationResponse>("/api/notification", request);
            }

            static T Post<T>(string url, string path, object request) where T : class
            {
                // The request is serialized to bytes and posted to the url with any trailing slash
                // trimmed, so that exactly one slash joins it to path. The call blocks on .Result,
                // and the reply is deserialized as T.
                MemoryStream body = new MemoryStream();
                Model.Serialize(body, request);
                HttpResponseMessage reply = Http.PostAsync(url.TrimEnd('/') + path, new ByteArrayContent(body.ToArray())).Result;
                // The assertion message names the endpoint and the status so that a failing call
                // can be spotted.
                Assert.True(reply.IsSuccessStatusCode, path + " " + reply.StatusCode);
                return (T)Model.Deserialize(reply.Content.ReadAsStreamAsync().Result, null, typeof(T));
            }
        }

        /// <summary>Peer "who" asks to join the public guild, which takes them in at once.</summary>
        Peer Joined(string guildId, string who)
        {
            // Each name gets its own device string, such as "Cid-phone", and logs in with it
            // before applying.
            Peer peer = Peer.Login(server.Url, who + "-phone");
            peer.Apply(guildId, who);
            return peer;
        }

        /// <summary>The player's save holds the guild (as after creating or joining it).</summary>
        static void InGuild(string guildId)
        {
            // Only the local save changes here; the server is not called.
            StarPlayerInfo.Instance.m_GuildId = guildId;
        }

        /// <summary>A popup prefab of the guild screen: the popup object holding Frame/name with the menu.</summary>
        static T Popup<T>(string name) where T : Component
        {
            // The prefab is registered under HudPrefab/Guilds/ plus its name. The menu component
            // is reached through Frame/name under the popup root, which is why tests climb
            // transform.parent.parent to reach the root.
            GameObject popup = new GameObject(name);
            UnityHost.RegisterResource("HudPrefab/Guilds/" + name, popup);
            popup.AddComponent<GuildPopupMenuCommon>();
            return Wire(Child<T>(Node(popup, "Frame"), name));
        }

        static void RegisterPopups()
        {
            // Dialog() finds this prefab's instance by the "(Clone)" suffix that Unity adds on
            // instantiation.
            GameObject dialog = new GameObject("PopupDialog_Guild");
            UnityHost.RegisterResource("HudPrefab/Guilds/PopupDialog_Guild", dialog);
            Wire(dialog.AddComponent<PopupDialog>());
            Popup<GuildPopupMenuBase>("MenuJoinOrCreate");
            Popup<GuildMenuGuildCreated>("MenuGuildCreated");
            Popup<GuildMenuCreateGuild>("MenuCreateGuild");
            Popup<GuildMenuProfilePopup>("MenuProfilePopup");
            // The pick-new-CEO popup gets a first search-result panel carrying the panel
            // component; G7 reads those panels.
            GuildMenuPickNewCEO pick = Popup<GuildMenuPickNewCEO>("MenuPickNewCEO");
            Wire(pick.FirstSearchResultPanel.AddComponent<GuildMenuPickNewCEO_Panel>());
        }

        /// <summary>
        /// Tab buttons are told apart by colour: the selected tab is white and the others are
        /// black. G3 expects the Gigs tab white after OnGigsClick.
        /// </summary>
        static readonly Color kSelected = Color.white, kNotSelected = Color.black;

        /// <summary>The label screen as its canvas holds it, opened on the member list (or, for a player without a label, closed).</summary>
        static GuildMainMenu OpenGuildScreen(bool show = true)
        {
            // The screen is built inactive so that every component is added and wired before
            // SetActive(show) activates it. With show false, the screen stays closed.
            GameObject canvas = new GameObject("GuildsCanvas");
            StarGuildsMenu menu = canvas.AddComponent<StarGuildsMenu>();
            GameObject screen = Node(canvas, "MainMenu");
            screen.SetActive(false);
            GuildMainMenu main = screen.AddComponent<GuildMainMenu>();
            main.FirstMemberPanel = Wire(Child<GuildMainMenu_MemberPanel>(Node(screen, "MemberList"), "Member")).gameObject;
            main.FirstGigPanel = Wire(Child<GuildMainMenu_GigPanel>(Node(screen, "GigList"), "Gig")).gameObject;
            main.FirstMemberPanel_applicants = Wire(Child<GuildMainMenu_ApplicantPanel>(Node(screen, "ApplicantList"), "Applicant")).gameObject;
            Wire(main);
            main.MembersButton.color = kSelected;
            main.GigsButton.color = kNotSelected;
            main.ApplicantsButton.color = kNotSelected;
            menu.MainMenu = main;
            screen.SetActive(show);
            return main;
        }

        /// <summary>The live objects of type T on the label screen (its lists and popups).</summary>
        static List<T> Live<T>() where T : Component
        {
            // GetComponentsInChildren skips inactive objects by default, so only the rows and
            // popups being shown are counted.
            return StarGuildsMenu.Instance.GetComponentsInChildren<T>().ToList();
        }

        /// <summary>The guild dialog that is up, or null.</summary>
        static PopupDialog Dialog()
        {
            // GameObject.Find only returns active objects, so a dialog that has been hidden reads
            // as null.
            GameObject dialog = GameObject.Find("PopupDialog_Guild(Clone)");
            return dialog != null ? dialog.GetComponent<PopupDialog>() : null;
        }

        /// <summary>
        /// Ten frames is the default amount of time the tests allow the screen and its server calls
        /// to settle.
        /// </summary>
        static void Frames(int n = 10)
        {
            UnityHost.RunFrames(n);
        }

        #endregion

        [Fact]
        public void G1_GuildScreen_ListsTheMembersWithTheirNamesAndRanks()
        {
            // The guild is public, so Joined adds the second member at once and the header reads
            // "2/50".
            string guildId = me.CreateGuild("Rockers", true);
            Peer bea = Joined(guildId, "Bea");
            InGuild(guildId);

            GuildMainMenu main = OpenGuildScreen();
            Frames();

            Assert.Equal("2/50", main.NumMembersText.text);
            // Creating the guild made the player its CEO, which also shows the edit button.
            Assert.Equal(GuildMainMenu.Member.ELevel.CEO, main.OurLevel);
            Assert.True(main.EditButton.gameObject.activeSelf);
            List<GuildMainMenu_MemberPanel> rows = Live<GuildMainMenu_MemberPanel>();
            Assert.Equal(2, rows.Count);
            GuildMainMenu_MemberPanel mine = rows.Single(r => r.Member.IsMyEntry);
            GuildMainMenu_MemberPanel hers = rows.Single(r => !r.Member.IsMyEntry);
            Assert.Equal(GuildMainMenu.Member.ELevel.CEO, mine.Member.level);
            Assert.Equal("Ann Lee", mine.UserNameText.text);
            Assert.Equal(GuildMainMenu.Member.ELevel.Member, hers.Member.level);
            Assert.Equal("Bea", hers.UserNameText.text);
            Assert.Equal(bea.Id, hers.Member.userInfo.zenmetorId);
        }

        [Fact]
        public void G2_Applicants_ShowWithTheirStatsAndAreAcceptedRejectedOrExpired()
        {
            // This guild is private, so each application stays pending and appears in the
            // applicants tab.
            string guildId = me.CreateGuild("Rockers", false);
            Peer bea = Peer.Login(server.Url, "bea-phone");
            bea.Apply(guildId, "Bea");
            InGuild(guildId);

            GuildMainMenu main = OpenGuildScreen();
            Frames();
            Assert.True(main.ApplicantsButton.gameObject.activeSelf);
            Assert.True(main.NewApplicantsIcon.activeSelf);
            main.OnApplicationsClick();
            Frames();
            // Cid applies while the list is up; the refresh brings a row whose stats come after it.
            Peer cid = Peer.Login(server.Url, "cid-phone");
            cid.Apply(guildId, "Cid");
            // The new application arrives while the list is open; the refresh must add its row.
            main.TriggerMembersRefresh();
            Frames();
            List<GuildMainMenu_ApplicantPanel> rows = Live<GuildMainMenu_ApplicantPanel>();
            Assert.Equal(new[] { "Bea", "Cid" }, rows.Select(r => r.UserNameText.text).OrderBy(n => n));
            Assert.All(rows, r => Assert.True(r.RankGroup.activeSelf));
            // The stats come from freshly logged-in users, so each style number reads "0".
            Assert.All(rows, r => Assert.Equal("0", r.StyleNumberText.text));

            rows.Single(r => r.ZenmetorId == bea.Id).OnAcceptButtonClick();
            Frames();
            // Accepting shows a dialog, which is closed here; rejecting then brings up another
            // one.
            Dialog().OnButtonMiddleClick();
            rows.Single(r => r.ZenmetorId == cid.Id).OnRejectButtonClick();
            Frames();
            Assert.NotNull(Dialog());
            Assert.Equal("2/50", main.NumMembersText.text);
            Assert.Empty(StarPlayerInfo.Instance.GuildData.applicants);
            Assert.Empty(Live<GuildMainMenu_ApplicantPanel>());
            // The server lists the members in the order they joined, founder first.
            Assert.Equal(new[] { me.Id, bea.Id }, me.Guild(guildId, OperateType.CHECK_UPDATE).guild.members.Select(m => m.zenmetorId));

            // A saved applicant older than the expiry time (60 minutes) drops out of the save.
            StarPlayerInfo.Instance.GuildData.applicants.Add(new PlayerSave.GuildApplicant { zenmetorId = "old", userName = "Old", addTimeUtc = DateTime.UtcNow.AddMinutes(-61).Ticks });
            Frames(1);
            Assert.Empty(StarPlayerInfo.Instance.GuildData.applicants);
        }

        /// <summary>The player opens the gigs tab and claims the open gig; runs until the claim is saved.</summary>
        static GuildMainMenu_GigPanel ClaimGig(GuildMainMenu main)
        {
            main.OnGigsClick();
            Frames();
            GuildMainMenu_GigPanel gig = Live<GuildMainMenu_GigPanel>().Single();
            gig.OnButtonClick();
            // A gigId of 0 means no claimed gig; this waits up to 10 for the claim to reach the
            // save.
            Assert.True(UnityHost.RunUntil(() => StarPlayerInfo.Instance.GuildData.gigId != 0, 10));
            return gig;
        }

        [Fact]
        public void G3_Gigs_ListTheLabelsProjectsAndJoiningOneStartsItsQuest()
        {
            string guildId = me.CreateGuild("Rockers", true);
            InGuild(guildId);
            GuildMainMenu main = OpenGuildScreen();
            Frames();

            GuildMainMenu_GigPanel gig = ClaimGig(main);
            Frames();
            // With no gig setting the server offers the gig quests the game data ships.
            Assert.Equal(QuestDataManager.Instance.GetQuests().Select(q => q.fileName).Where(n => n.StartsWith("gig_")),
                me.Guild(guildId, OperateType.GET_PROJECT_LIST).guild.projects.Select(p => p.type).Distinct());
            Assert.True(main.GigsGroup.activeSelf);
            Assert.False(main.MembersGroup.activeSelf);
            // After OnGigsClick only the Gigs button has the selected colour, and the gigs group
            // replaces the member list.
            Assert.Equal(new[] { kSelected, kNotSelected, kNotSelected }, new[] { main.GigsButton.color, main.MembersButton.color, main.ApplicantsButton.color });
            Assert.Equal("Duet Date", gig.TitleText.text);
            Assert.Equal(3, gig.Gig.runTimeHours);

            PlayerSave.GuildData save = StarPlayerInfo.Instance.GuildData;
            // The project the player joined is found on the server by membership, and its id must
            // match the saved one.
            Project project = me.Guild(guildId, OperateType.GET_PROJECT_LIST).guild.projects.Single(p => p.members.Any(m => m.zenmetorId == me.Id));
            Assert.Equal(project.id, save.gigId);
            Assert.Equal(kGig, save.gigQuestFilename);
            Assert.Equal("date_house_player", save.gigProjectFilename);
            Assert.Contains(QuestDataManager.Instance.GetActiveQuests(), q => q.linkedQuest != null && q.linkedQuest.fileName == kGig);
            Assert.NotNull(Dialog());
            // The refresh shows the claimed gig and the new open one, with no join button while in a gig.
            List<GuildMainMenu_GigPanel> rows = Live<GuildMainMenu_GigPanel>();
            Assert.Equal(2, rows.Count);
            // While the player is in a gig, no row offers a join button, including the newly
            // opened one.
            Assert.All(rows, r => Assert.False(r.ButtonMain.gameObject.activeSelf));
        }

        /// <summary>The gig manager's ten seconds between two syncs have passed.</summary>
        static void GigSyncDue()
        {
            // The private lastUpdateGigProgressTime is set to DateTime.MinValue by reflection, so
            // the next frame treats the ten-second wait as over. Renaming that field makes
            // GetField return null and breaks this helper.
            typeof(StarGigsManager).GetField("lastUpdateGigProgressTime", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).SetValue(StarGigsManager.Instance, DateTime.MinValue);
        }

        [Fact]
        public void G4_GigPoints_TheRewardsOfTheGigsProjectAreUploadedTeammatesAreCreditedAndTheGigEndsWithTheProject()
        {
            string guildId = me.CreateGuild("Rockers", true);
            Peer bea = Joined(guildId, "Bea");
            InGuild(guildId);
            AddCamera("SceneCamera").UnitySceneBackground = new GameObject("Background");
            GuildMainMenu main = OpenGuildScreen();
            Frames();
            ClaimGig(main);
            PlayerSave.GuildData save = StarPlayerInfo.Instance.GuildData;
            string gigId = save.gigId.ToString();
            // The second member joins the same gig project and uploads 40 points before the player
            // has any.
            Assert.Equal(GuildCode.SUCCESS, bea.Guild(guildId, OperateType.JOIN_PROJECT, gigId).retVal);
            Assert.Equal(GuildCode.SUCCESS, bea.Guild(guildId, OperateType.SYNC_PROJECT, gigId, "40").retVal);
            Func<Project> gig = () => bea.Guild(guildId, OperateType.GET_PROJECT_LIST).guild.projects.Single(p => p.id == save.gigId);
            Assert.Equal(ProjectStatus.PS_START, gig().status);

            // The gig's project under way: a reward collected in it is the player's points, a video's credit is not.
            Event("start_audition", "date_house_player");
            int cash = StarPlayerInfo.Instance.m_Cash;
            // The 60 cash reward counts as gig points. The video-ad reward of 25 does not, so the
            // player's progress is 60, not 85.
            Event("give_reward", "cash", "60");
            gtRewardManager.Instance.TriggerAllRewards();
            StarGameManager.Instance.GetComponent<StarVideoAds>().OnReward(25);
            GigSyncDue();
            Frames();
            Assert.Empty(save.addToGigProgress);
            // Progress is listed per member, player first, and after the upload the project
            // reports completed.
            Assert.Equal(new[] { 60, 40 }, gig().members.Select(m => m.progress));
            Assert.Equal(ProjectStatus.PS_COMPLETED, gig().status);

            // Bea's points come to the player as project_net: counted, but neither uploaded again nor a currency.
            GigSyncDue();
            Frames();
            // The next sync brings the other member's 40 points to the save as
            // gigPointsFromOtherPlayers.
            Assert.Equal(40, save.gigPointsFromOtherPlayers);
            gtRewardManager.Instance.TriggerAllRewards();
            GigSyncDue();
            Frames();
            // Triggering rewards and syncing again leaves both totals at 60 and 40. Cash rose only
            // by the original 60, and no unknown-currency log line appears for project_net.
            Assert.Equal(new[] { 60, 40 }, gig().members.Select(m => m.progress));
            Assert.Equal(cash + 60, StarPlayerInfo.Instance.m_Cash);
            Assert.DoesNotContain(gtLogger.recentLines, l => l.EndsWith("Unknown currency " + gtHelpers.Hash("project_net")));

            // The project done, the gig is over for the player.
            Event("finish_audition");
            // Moving the stage start back by one working-stage duration makes the stage due at
            // once, so one frame finishes it.
            ProjectManager.Instance.CurrActiveProject.basicData.stageStartedTime -= ProjectManager.Instance.CurrActiveProject.basicData.workingStageDuration;
            Frames(1);
            GoTo(GamePlayer.Program.k_FirstScene);
            // After returning to the first scene, every gig field in the save is cleared.
            Assert.Equal(0, save.gigId);
            Assert.Null(save.gigQuestFilename);
            Assert.Null(save.gigProjectFilename);
        }

        [Fact]
        public void G5_CreateGuild_AfterTheLabelIsGone_RefusesFilteredOrTakenNamesAndShowsTheNewLabel()
        {
            // Another user takes the name "Rockers" first, so the player's later attempt with it
            // collides.
            Peer.Login(server.Url, "bea-phone").CreateGuild("Rockers", true);
            // The saved label is gone: the screen closes and join-or-create leads to the create popup.
            InGuild("gone-label");
            GuildMainMenu main = OpenGuildScreen();
            Frames();
            Assert.False(main.gameObject.activeSelf);
            Assert.True(string.IsNullOrEmpty(StarPlayerInfo.Instance.m_GuildId));
            Assert.Single(Live<GuildPopupMenuBase>(), p => p.name == "MenuJoinOrCreate");
            StarGuildsMenu.Instance.ShowPopup("MenuCreateGuild");
            GuildMenuCreateGuild create = Live<GuildMenuCreateGuild>().Single();

            create.guildNameText.text = "darn band";
            create.guildDescText.text = "We jam";
            // The name filter refuses this name with a dialog before any frame runs.
            create.OnCreateClick();
            Assert.NotNull(Dialog());
            Dialog().OnButtonMiddleClick();
            create.guildNameText.text = "Rockers";
            create.OnCreateClick();
            // The button stays disabled while the request is out and comes back after the error
            // reply.
            Assert.False(create.createGuildButton.interactable);
            Frames();
            Assert.EndsWith(": A label with that name already exists.", Dialog().MainBodyText.text);
            Assert.True(create.createGuildButton.interactable);
            Assert.True(string.IsNullOrEmpty(StarPlayerInfo.Instance.m_GuildId));
            Dialog().OnButtonMiddleClick();

            create.guildNameText.text = "Jammers";
            create.OnCreateClick();
            Frames();
            Guild made = me.Guild(StarPlayerInfo.Instance.m_GuildId, OperateType.CHECK_UPDATE).guild;
            Assert.Equal("Jammers", made.name);
            Assert.Equal("We jam", made.desc);
            Assert.True(made.isPublic);
            Assert.Equal(me.Id, made.founder.zenmetorId);
            Assert.Equal("Jammers", StarPlayerInfo.Instance.m_GuildName);
            // A successful creation also sets the in_guild variable to 1 and stores the guild name
            // in the save.
            Assert.Equal(1, gtVariableTable.GetValue("in_guild"));
            Live<GuildMenuGuildCreated>().Single().OnOkClick();
            Frames();
            Assert.Empty(Live<GuildPopupMenuBase>());
            Assert.Equal("1/50", main.NumMembersText.text);
        }

        [Fact]
        public void G6_EditGuildSettings_MakesThePublicLabelPrivateWithANewDescription()
        {
            string guildId = me.CreateGuild("Rockers", true);
            InGuild(guildId);
            GuildMainMenu main = OpenGuildScreen();
            Frames();
            Assert.False(main.ApplicantsButton.gameObject.activeSelf);

            main.OnEditButtonClick();
            GuildMenuCreateGuild settings = Live<GuildMenuCreateGuild>().Single();
            // One frame lets the settings popup fill in the current name and description. The name
            // is locked, and saving stays disabled until something changes.
            Frames(1);
            Assert.Equal("Rockers", settings.guildNameText.text);
            Assert.False(settings.guildNameText.interactable);
            Assert.Equal("Rockers desc", settings.guildDescText.text);
            Assert.False(settings.createGuildButton.interactable);

            settings.guildDescText.text = "Invite only";
            settings.publicToggle.isOn = false;
            settings.privateToggle.isOn = true;
            Frames(1);
            Assert.True(settings.createGuildButton.interactable);
            settings.OnCreateClick();
            Frames();

            Guild guild = me.Guild(guildId, OperateType.CHECK_UPDATE).guild;
            Assert.False(guild.isPublic);
            Assert.Equal("Invite only", guild.desc);
            Assert.Equal("Invite only", StarPlayerInfo.Instance.m_GuildDesc);
            Assert.Equal("Invite only", main.GuildDescText.text);
            Assert.Empty(Live<GuildPopupMenuBase>());
            // The applicants tab, hidden while the guild was public, shows once the guild is
            // private.
            Assert.True(main.ApplicantsButton.gameObject.activeSelf);
        }

        [Fact]
        public void G7_PickNewCEO_PromotesTheChosenMemberAndItsButtonsWorkWhenTheListIsOpenedAgain()
        {
            string guildId = me.CreateGuild("Rockers", true);
            Peer bea = Joined(guildId, "Bea");
            Joined(guildId, "Cid");
            InGuild(guildId);
            GuildMainMenu main = OpenGuildScreen();
            Frames();

            // No producer yet: every other member is offered; the first pick makes Bea a producer.
            StarGuildsMenu.Instance.ShowPopup("MenuPickNewCEO");
            Frames();
            GuildMenuPickNewCEO pick = Live<GuildMenuPickNewCEO>().Single();
            Assert.Equal(new[] { "Bea", "Cid" }, Live<GuildMenuPickNewCEO_Panel>().Select(p => p.LabelNameText.text).OrderBy(n => n));
            Live<GuildMenuPickNewCEO_Panel>().Single(p => p.ZenmetorId == bea.Id).OnPanelClick();
            Frames(1);
            Assert.True(pick.SetAsNewCEOButton.interactable);
            pick.OnSetNewCEOClick();
            Assert.False(pick.SetAsNewCEOButton.interactable);
            Assert.False(pick.CancelButton.interactable);

            // The list is closed and opened again before the answer comes: it must work again.
            GameObject popup = pick.transform.parent.parent.gameObject;
            // Closing and reopening the popup while the request is pending must still let the
            // reply restore the cancel button.
            popup.SetActive(false);
            popup.SetActive(true);
            Frames();
            Assert.Equal(new[] { bea.Id }, me.Guild(guildId, OperateType.CHECK_UPDATE).guild.officers.Select(m => m.zenmetorId));
            Assert.True(pick.CancelButton.interactable);
            // Closing the popups and refreshing the members lets the second opening see the new
            // officer.
            StarGuildsMenu.Instance.HidePopups(true);
            main.TriggerMembersRefresh();
            Frames();

            // Now only the producer is offered, and picking her hands her the label.
            StarGuildsMenu.Instance.ShowPopup("MenuPickNewCEO");
            Frames();
            // Once an officer exists, only that officer is offered.
            GuildMenuPickNewCEO_Panel only = Live<GuildMenuPickNewCEO_Panel>().Single();
            Assert.Equal(bea.Id, only.ZenmetorId);
            only.OnPanelClick();
            Live<GuildMenuPickNewCEO>().Single().OnSetNewCEOClick();
            Frames();
            Assert.Empty(Live<GuildMenuPickNewCEO>());
            Assert.NotNull(Dialog());
            Assert.Equal(bea.Id, me.Guild(guildId, OperateType.CHECK_UPDATE).guild.founder.zenmetorId);
            // After handing over the guild, the player becomes an officer and loses the edit
            // button.
            Assert.Equal(GuildMainMenu.Member.ELevel.Officer, main.OurLevel);
            Assert.False(main.EditButton.gameObject.activeSelf);
        }

        [Fact]
        public void G8_ProfilePopup_SendsAFriendRequestToTheMemberAndAllowsARetryWhenItFails()
        {
            string guildId = me.CreateGuild("Rockers", true);
            Peer bea = Joined(guildId, "Bea");
            InGuild(guildId);
            OpenGuildScreen();
            Frames();

            Live<GuildMainMenu_MemberPanel>().Single(r => !r.Member.IsMyEntry).OnProfileButtonClick();
            GuildMenuProfilePopup profile = Live<GuildMenuProfilePopup>().Single();
            Assert.Equal("Bea", profile.TitleText.text);
            profile.OnAddFriendClick();
            Assert.False(profile.AddFriendButton.interactable);
            Frames();
            Assert.Empty(Live<GuildMenuProfilePopup>());
            Assert.NotNull(Dialog());
            // The other member's sync carries exactly one friend invite, which names the player as
            // its sender.
            NotificationUserFriendInvite invite = bea.Call<SyncResponse>("/api/sync", new SyncRequest()).notificationUserFriendInvites.Single();
            Assert.Equal(me.Id, invite.senderId);
            Assert.Equal("Ann Lee", invite.senderName);
            Dialog().OnButtonMiddleClick();

            // A member the server does not know: the request fails and the button comes back.
            GuildMainMenu.Member ghost = new GuildMainMenu.Member { member = new Member { zenmetorId = "ghost", name = "Ghost" } };
            StarGuildsMenu.Instance.ShowPopup("MenuProfilePopup", ghost);
            profile = Live<GuildMenuProfilePopup>().Single();
            profile.OnAddFriendClick();
            Frames();
            Assert.True(profile.AddFriendButton.interactable);
            Assert.NotNull(Dialog());
        }

        [Fact]
        public void G9_GuildScreenButtons_InfoChatMemberOptionsAndTheBackKey()
        {
            string guildId = me.CreateGuild("Rockers", true);
            Joined(guildId, "Bea");
            InGuild(guildId);
            // The chat window lives under SceneHudCanvas, with its window root hidden until chat
            // is opened.
            StarMPChatWindow chat = Child<StarMPChatWindow>(new GameObject("SceneHudCanvas"), "ChatWindow");
            chat.windowRoot = Node(chat.gameObject, "Window");
            chat.windowRoot.SetActive(false);
            // Member and officer option popups are registered here only, because G9 is the only
            // test that opens them.
            Popup<GuildPopupMenuBase>("MenuMemberOptions");
            Popup<GuildPopupMenuBase>("MenuOfficerOptions");
            GuildMainMenu main = OpenGuildScreen();
            Frames();
            Assert.True(main.ChatButton.activeSelf);

            main.OnInfoButtonClick();
            Assert.NotNull(Dialog());
            Dialog().OnButtonMiddleClick();
            foreach (GuildMainMenu_MemberPanel row in Live<GuildMainMenu_MemberPanel>())
            {
                row.OnEditButtonClick();
                Frames(1);
                // The player's own row opens the member options, and every other row opens the
                // officer options.
                Assert.Equal(row.Member.IsMyEntry ? "MenuMemberOptions(Clone)" : "MenuOfficerOptions(Clone)", Live<GuildPopupMenuBase>().Single().transform.parent.parent.name);
            }

            // The back key closes the popup on top and then the screen.
            UnityHost.ReleaseKey(KeyCode.Escape);
            Frames(2);
            Assert.Empty(Live<GuildPopupMenuBase>());
            Assert.True(main.gameObject.activeSelf);

            // While the guild ban is set, the chat button opens a dialog instead of the chat
            // window.
            StarGameManager.Instance.guildBan = true;
            main.OnChatButtonClick();
            Assert.True(StarDialogManager.Instance.isOpened);
            Assert.False(chat.windowRoot.activeSelf);
            StarDialogManager.Instance.Hide();
            StarGameManager.Instance.guildBan = false;
            main.OnChatButtonClick();
            Assert.True(chat.windowRoot.activeSelf);
            Assert.Same(chat.labelRoom, chat.currentRoom);
            Frames(1);
            // Opening the guild chat closes the guild menu one frame later.
            Assert.Null(StarGuildsMenu.Instance);

            OpenGuildScreen();
            Frames();
            // With no popup open, Escape closes the screen itself.
            UnityHost.ReleaseKey(KeyCode.Escape);
            Frames(2);
            Assert.Null(StarGuildsMenu.Instance);
        }

        [Fact]
        public void G10_GuildNotices_TheSyncSavesTheGuildOfAnAcceptedApplicantAndBringsAPromotionToItsScreen()
        {
            Peer bea = Peer.Login(server.Url, "bea-phone");
            string guildId = bea.CreateGuild("Rockers", false);
            // The guild is private, so the player's application waits until the other user
            // approves it.
            me.Apply(guildId, "Ann Lee");
            Assert.Equal(GuildCode.SUCCESS, bea.Guild(guildId, OperateType.APPROVE_APPLICATION, me.Id).retVal);
            // The sync delivers the joined notice, which writes the guild id into the save.
            Sync();
            Assert.Equal(guildId, StarPlayerInfo.Instance.m_GuildId);
            GuildMainMenu main = OpenGuildScreen();
            Frames();
            Assert.Equal(GuildMainMenu.Member.ELevel.Member, main.OurLevel);
            // The header names the label the player joined (and did not make).
            Assert.Equal("Rockers", main.GuildNameText.text);

            Assert.Equal(GuildCode.SUCCESS, bea.Guild(guildId, OperateType.PROMOTE, me.Id).retVal);
            Sync();
            Frames();
            Assert.Equal(GuildMainMenu.Member.ELevel.Officer, main.OurLevel);
            Assert.Equal(GuildMainMenu.Member.ELevel.Officer, Live<GuildMainMenu_MemberPanel>().Single(r => r.Member.IsMyEntry).Member.level);
            // A direct server sync afterwards finds no guild notices left, so the game's syncs
            // consumed them.
            SyncResponse left = ServerSync();
            Assert.Empty(left.notificationUserGuildUpdate);
            Assert.Empty(left.notificationUserGuildJoined);
        }

        [Fact]
        public void G2_PublicGuild_AnApplicationJoinsAtOnceAndTheOpenScreenShowsTheNewMember()
        {
            string guildId = me.CreateGuild("Rockers", true);
            InGuild(guildId);
            GuildMainMenu main = OpenGuildScreen();
            Frames();
            Peer bea = Peer.Login(server.Url, "bea-phone");
            bea.Apply(guildId, "Bea");
            Sync();
            Frames();
            Assert.Equal("2/50", main.NumMembersText.text);
            Assert.Single(Live<GuildMainMenu_MemberPanel>(), r => r.UserNameText.text == "Bea");
            Assert.Empty(me.Guild(guildId, OperateType.CHECK_UPDATE).guild.applications);
            // The applicant's own sync reports the joined guild by id.
            Assert.Equal(guildId, bea.Call<SyncResponse>("/api/sync", new SyncRequest()).notificationUserGuildJoined.Single().guildName);
        }

        [Fact]
        public void G3_GigPanel_NamesTheMemberWhoClaimedTheGig()
        {
            string guildId = me.CreateGuild("Rockers", true);
            Peer bea = Joined(guildId, "Bea");
            InGuild(guildId);
            // Before anyone joins, the guild offers exactly one open project.
            Project open = bea.Guild(guildId, OperateType.GET_PROJECT_LIST).guild.projects.Single();
            Assert.Equal(GuildCode.SUCCESS, bea.Guild(guildId, OperateType.JOIN_PROJECT, open.id.ToString()).retVal);
            GuildMainMenu main = OpenGuildScreen();
            Frames();
            main.OnGigsClick();
            Frames();
            Assert.EndsWith(": Bea", Live<GuildMainMenu_GigPanel>().Single(g => g.Gig.project.id == open.id).ClaimedByText.text);
        }

        [Fact]
        public void G1_MemberList_IsOrderedByFansWithThePlayersOwnRowOnTheScaleItShows()
        {
            Peer bea = Peer.Login(server.Url, "bea-phone");
            string guildId = bea.CreateGuild("Rockers", true);
            // The others' web saves tell the server their fame (in hundredths).
            bea.Call<SyncResponse>("/api/sync", new SyncRequest { user = new User { fame = 5000 * 100 } });
            me.Apply(guildId, "Ann Lee");
            Joined(guildId, "Cid").Call<SyncResponse>("/api/sync", new SyncRequest { user = new User { fame = 1000 * 100 } });
            InGuild(guildId);
            // The player's fame is set locally to 2000, which falls between the other two members.
            StarPlayerInfo.Instance.m_CurFame = 2000;
            OpenGuildScreen();
            Frames();
            // Rows are sorted by their rank text, so the 5000-fame founder comes first and the
            // player second.
            List<GuildMainMenu_MemberPanel> rows = Live<GuildMainMenu_MemberPanel>().OrderBy(r => r.NumberText.text).ToList();
            Assert.Equal(3, rows.Count);
            Assert.Equal(bea.Id, rows[0].Member.member.zenmetorId);
            Assert.True(rows[1].Member.IsMyEntry);
            // The player's row shows fans derived from the local fame of 2000.
            Assert.Equal(StarUtilities.FormatNumber(StarUtilities.GetNumFans(2000)), rows[1].FansNumberText.text);
            Assert.Equal(rows.Select(r => r.Member.userInfo.fans).OrderByDescending(f => f), rows.Select(r => r.Member.userInfo.fans));
        }
    }
}
