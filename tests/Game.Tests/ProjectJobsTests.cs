/*
 * Runs the project, date and HUD systems of a freshly booted player and checks their results
 * through the variable table, StarPlayerInfo and the HUD objects each test wires by hand. Boot
 * clears the saved data and the date-chain variables. ChangeScene loads the first scene again and
 * rebuilds the camera. WorkedProject moves a project to the end of its working time, and
 * ConsumableWindow hangs the perfume window on the dialog manager. Game events are fired by name
 * through Event. Scene changes are where completed projects, date chains and date flags get
 * settled.
 */
using System.IO;
using System.Linq;
using gtUnity;
using gtUnity.GameSystems;
using gtUnity.Manager;
using gtUnity.Objects;
using gtUnity.UI;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Jobs P1-P15: projects, dates and the HUD play loop in the booted game (ProjectManager with
    // StarProjectController on the game manager, the game data lists), against the server stand-in.
    // The scene parts the editor would author are built here.
    public class ProjectJobsTests : ServerJobsBase
    {
        /// <summary>
        /// Shorthands for the singletons the tests read; Hash gives the hashed keys used for
        /// variable names and locations, such as Hash("house_player") for a guest's location.
        /// </summary>
        static ProjectManager Projects => ProjectManager.Instance;
        static StarPlayerInfo Player => StarPlayerInfo.Instance;
        static int Hash(string name) => gtHelpers.Hash(name);

        // The program's boot of a new player up to its first scene, and that scene's camera.
        new void Boot()
        {
            // Deleting the data folder makes the boot a new player rather than a reload of the
            // last test's save; the QuestDataManager singleton is dropped so this boot builds it
            // again.
            if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
            gtSingleton<QuestDataManager>.Destroy();
            ServerJobsBase.Boot();
            // The date-chain and recording variables are zeroed after the base boot, so each test
            // starts with no chain running.
            foreach (string name in new[] { "allow_date_chain", "date_chain_progress", "date_chain_chat_open", "date_chain_npc", "recording_started" })
                gtVariableTable.SetValue(name, 0);
            SceneParts();
        }

        static void ChangeScene()
        {
            // Runs frames until the first scene is loaded, failing after 30 * 60 frames; the new
            // scene then gets its camera and bounds again.
            gtGameManager.StartSceneTransition(GamePlayer.Program.k_FirstScene);
            Assert.True(GamePlayer.Program.RunUntilScene(30 * 60));
            SceneParts();
        }

        // The scene's camera and play area.
        static void SceneParts()
        {
            // SceneCamera with a background object, plus a 1000 by 600 CameraBounds rect for the
            // play area.
            AddCamera("SceneCamera").UnitySceneBackground = new GameObject("Background");
            RectTransform bounds = new GameObject("CameraBounds").AddComponent<RectTransform>();
            bounds.sizeDelta = new Vector2(1000, 600);
        }


        // The project auditioned and at work; its role's time then passes.
        static ProjectInstance WorkedProject(string name)
        {
            // Finishing the audition puts the project in its working stage; moving the start time
            // back by the working duration makes that stage's time already spent, so the next
            // frame moves it on.
            Event("start_audition", name);
            Event("finish_audition");
            ProjectInstance project = Projects.GetProjectInstanceByName(name);
            project.basicData.stageStartedTime -= project.basicData.workingStageDuration;
            return project;
        }

        // The perfume window and its notifier icon, as the dialog manager holds them.
        static StarConsumableManager ConsumableWindow()
        {
            StarDialogManager dialogs = StarDialogManager.Instance;
            GameObject blocker = Node(dialogs.gameObject, "InputBlocker");
            dialogs.m_inputBlocker = blocker.AddComponent<StarInputBlocker>();
            dialogs.m_inputBlocker.inputBlockerPanel = Node(blocker, "Panel");
            GameObject root = Node(dialogs.gameObject, "ConsumableWindow");
            StarConsumableManager window = root.AddComponent<StarConsumableManager>();
            window.consumableWindowBox = Node(root, "Box");
            // The box starts hidden, so the window reads as closed until the notifier opens it.
            window.consumableWindowBox.SetActive(false);
            window.inlineDescription = Child<Text>(root, "Inline");
            window.bannerDescription = Child<Text>(root, "Banner");
            window.costText = Child<Text>(root, "Cost");
            window.stockText = Child<Text>(root, "Stock");
            window.buyButton = Child<Button>(root, "Buy");
            window.useButton = Child<Button>(root, "Use");
            // The bottle and logo loaders share one index, so logoIconLoaders is filled only up to
            // the length of bottleIconLoaders.
            for (int i = 0; i < window.bottleIconLoaders.Length; i++)
            {
                window.bottleIconLoaders[i] = Child<Image>(root, "Bottle" + i).gameObject.AddComponent<StarSpriteBundleLoader>();
                window.logoIconLoaders[i] = Child<Image>(root, "Logo" + i).gameObject.AddComponent<StarSpriteBundleLoader>();
            }
            GameObject icon = Node(root, "Notifier");
            window.notifier = icon.AddComponent<ConsumableNotifier>();
            window.notifier.consumableManager = window;
            window.notifier.consumableIcon = Child<Image>(icon, "Icon");
            window.notifier.consumableIconLoader = window.notifier.consumableIcon.gameObject.AddComponent<StarSpriteBundleLoader>();
            window.notifier.usedConsumableParticles = Node(icon, "Used");
            window.notifier.appearConsumableParticles = Node(icon, "Appear");
            dialogs.consumableWindow = window;
            // One frame lets the new components run Start before they are used.
            UnityHost.Frame();
            return window;
        }

        [Fact]
        public void P1_ProjectLifecycle_AuditionWorkAndCompletionSetVarsGuestsAndTheCompletedProject()
        {
            Boot();
            // The hashed project variable is set to 7 so that the audition start can be seen
            // resetting it to 0.
            gtVariableTable.SetValue(Hash("date_house_player"), 7);
            gtVariableTable.SetValue("date_house_active", 1);
            // With style at 10, the expected audition intro is the one filled from
            // %above_style_intro_01%.
            Player.m_CurStyle = 10;
            Event("start_audition", "date_house_player");
            ProjectInstance date = Projects.CurrActiveProject;
            Assert.Equal(0, gtVariableTable.GetValue(Hash("date_house_player")));
            Assert.Equal((int)EProjectStage.Audition, date.basicData.stage);
            Assert.Equal(gtVariableTable.FillInString("%above_style_intro_01%"), gtVariableTable.GetString("audition_intro"));
            StarPlayerInfo.InvitedGuest guest = Player.m_Guests.Single(g => g.projectId == date.basicData.uniqueId);
            // The guest is npc_specific_0, invited at anchor invite_date in the hashed
            // house_player location.
            Assert.Equal(("npc_specific_0", "invite_date", Hash("house_player")), (guest.entityName, guest.anchor, guest.location));

            Event("finish_audition");
            // An audition finished straight away rates 0.2.
            Assert.Equal(0.2f, date.basicData.performanceRating);
            Assert.Equal((int)EProjectStage.Working, date.basicData.stage);
            // Once the working time is spent, the next frame moves the project to
            // WaitForWorkingFinished; it completes only on the scene change.
            date.basicData.stageStartedTime -= date.basicData.workingStageDuration;
            UnityHost.Frame();
            Assert.Equal((int)EProjectStage.WaitForWorkingFinished, date.basicData.stage);

            // The scene change records the completed project with its rating and guest, frees the
            // guest, removes the instance and clears has_project and date_house_active.
            ChangeScene();
            StarPlayerInfo.CompletedProject done = Player.m_CompletedProjects.Single();
            Assert.Equal(("date_house_player", 0.2f), (done.m_ProjectDefName, done.m_ProjectRating));
            Assert.Equal(new[] { "npc_specific_0" }, done.m_ProjectGuests);
            Assert.DoesNotContain(Player.m_Guests, g => g.projectId == date.basicData.uniqueId);
            Assert.Null(Projects.GetProjectInstanceByName("date_house_player"));
            Assert.Equal(0, gtVariableTable.GetValue("has_project"));
            Assert.Equal(0, gtVariableTable.GetValue("date_house_active"));
        }

        [Fact]
        public void P2_RoleAndPrefixChoice_FollowThePlayersLevelAndFame()
        {
            Boot();
            Event("start_project", "date_house_player");
            // A new player gets date_role with the local prefix.
            Assert.Equal(("date_role", "local"), (Projects.CurrActiveProject.role.name, Projects.CurrActiveProject.prefix.name));
            Event("cancel_date_hangout");
            StarProjectController controller = StarGameManager.Instance.GetComponent<StarProjectController>();
            // Level 5 and fame 2000 raise the pick to lead_role and national, with a 7200-second
            // working stage.
            Player.m_CurLevel = 5;
            Player.m_CurFame = 2000;
            Event("start_project", "date_house_player");
            Assert.Equal(("lead_role", "national", 7200u), (Projects.CurrActiveProject.role.name, Projects.CurrActiveProject.prefix.name, Projects.CurrActiveProject.basicData.workingStageDuration));
            // Checked directly at level 5 and fame 2000: fameMin 1000 with fameMax 0 passes with a
            // second argument of 600 but not of 7200; fameMax 1500 fails with a third argument of
            // 0 and passes with -600; levelReq 6 fails at level 5.
            SProjectRole role = new SProjectRole { levelReq = 3, fameMin = 1000, fameMax = 0, timeSeconds = 3600 };
            Assert.True(controller.SelectRandomRole(role, 600, 0));
            Assert.False(controller.SelectRandomRole(role, 7200, 0));
            role.fameMax = 1500;
            Assert.False(controller.SelectRandomRole(role, 600, 0));
            Assert.True(controller.SelectRandomRole(role, 600, -600));
            role.levelReq = 6;
            Assert.False(controller.SelectRandomRole(role, 600, -600));

            // At fame 2000: fameMin 1500 with fameMax 0 passes, fameMax 1000 is below 2000 and
            // fails, and fameMin 2500 is above it and fails.
            Assert.True(controller.SelectRandomPrefix(new SProjectPrefix { levelReq = 5, fameMin = 1500, fameMax = 0 }, 0));
            Assert.False(controller.SelectRandomPrefix(new SProjectPrefix { levelReq = 5, fameMin = 0, fameMax = 1000 }, 0));
            Assert.False(controller.SelectRandomPrefix(new SProjectPrefix { levelReq = 5, fameMin = 2500, fameMax = 0 }, 0));
        }

        [Fact]
        public void P4_ProjectCompletePopup_PaysEachFinishedProjectOnceWithItsVarsAndEvents()
        {
            Boot();
            ConsumableWindow();
            // Mia is added as a romantic contact, and her dialog is read and closed before the
            // projects run.
            Event("add_contact_byindex_forced", "0", "romantic");
            DialogText();
            PressDialogButton();
            StarContactManager.ContactDefinition mia = StarGameManager.Instance.GetComponent<StarContactManager>().FindContact(0);
            int relation = mia.relationshipValue;
            // Two projects are worked through; the frame moves both to waiting, and the scene
            // change completes both.
            WorkedProject("procedural_promo_project_1");
            WorkedProject("date_house_player");
            UnityHost.Frame();
            ChangeScene();
            Assert.Equal(2, Player.m_CompletedProjects.Count);

            GameObject hud = new GameObject("ProjectComplete");
            StarProjectComplete popup = hud.AddComponent<StarProjectComplete>();
            popup.projectCompletePopup = Node(hud, "Popup");
            popup.projectCompletePopup.AddComponent<gtImage>();
            popup.starsAdviceToolTip = Child<Text>(hud, "StarsAdvice");
            popup.npcsAdviceToolTip = Child<Text>(hud, "NpcsAdvice");
            popup.cashRating = Node(hud, "CashRating");
            popup.cashAddedText = Child<Text>(hud, "Cash");
            popup.xpAddedText = Child<Text>(hud, "Xp");
            popup.assistance = Node(hud, "Assistance");
            popup.assistanceText = Child<Text>(hud, "AssistanceText");
            popup.assistanceList = Node(hud, "AssistanceList");
            popup.fans = Node(hud, "Fans");
            popup.relationshipText = Child<Text>(hud, "Relationship");
            popup.assistancePrefab = Wire(new GameObject("Assistance").AddComponent<StarProjectCompleteAssistance>()).gameObject;
            popup.assistancePrefab.AddComponent<RectTransform>();
            // The stars, hearts and martinis fields are set by name through reflection, each to a
            // group of ten icon children.
            foreach (string group in new[] { "stars", "hearts", "martinis" })
            {
                GameObject icons = Node(hud, group);
                for (int i = 0; i < 10; i++) Node(icons, group + i);
                typeof(StarProjectComplete).GetField(group).SetValue(popup, icons);
            }
            int cash = Player.m_Cash, xp = Player.m_CurXP;
            gtVariableTable.SetValue("promo_done", 0);

            // One popup per completed project: each must open within 30 frames, stay up for 30,
            // and close within 60 after CloseDialog.
            for (int shown = 0; shown < 2; shown++)
            {
                Assert.True(UnityHost.RunUntil(() => popup.projectCompletePopup.activeSelf, 30));
                UnityHost.RunFrames(30);
                popup.CloseDialog();
                Assert.True(UnityHost.RunUntil(() => !popup.projectCompletePopup.activeSelf, 60));
            }
            // The rewards the popups queued are paid here, all at once.
            gtRewardManager.Instance.TriggerAllRewards();
            Assert.Empty(Player.m_CompletedProjects);
            // The date's guest is a contact: her row shows the relation she is credited, and her cash bonus is paid.
            Assert.Equal(("+2", relation + 2), (popup.assistanceList.GetComponentInChildren<StarProjectCompleteAssistance>(true).RelationshipValueText.text, mia.relationshipValue));
            // Each project pays 140 cash and 16 XP, and Mia's bonus adds 5: cash rises by 285 and
            // XP by 32.
            Assert.Equal(cash + 2 * 140 + 5, Player.m_Cash);
            Assert.Equal(xp + 2 * 16, Player.m_CurXP);
            // Completion also sets promo_done to 1 and promo_review to done, and queues a
            // fan_posts tweeter with duration 0.
            Assert.Equal(1, gtVariableTable.GetValue("promo_done"));
            Assert.Equal("done", gtVariableTable.GetString("promo_review"));
            Assert.Contains(Player.m_Tweeters, t => t.tweetListFile == "fan_posts" && t.duration == 0);
        }

        [Fact]
        public void P5_FanPosts_InstantPostCarriesTheRatedFameAndTheDelayedOneWaitsAtMostAnHour()
        {
            Boot();
            StarProjectComplete popup = new GameObject("ProjectComplete").AddComponent<StarProjectComplete>();
            // A recording at rating 1 with the Professional perfume, added as completed and handed
            // to the popup directly, without opening it.
            ProjectInstance recording = Projects.CreateProjectInstance(Projects.GetProjectDefByName(Hash("studio_recording")), null, 1f);
            recording.usedConsumable = StarConsumableManager.ConsumableType.Professional;
            Player.AddCompletedProject(recording);
            popup.m_Project = Player.m_CompletedProjects.Last();
            // SetUpTweets queues two posts: the instant one gets fameRewardMax 50 times the
            // professional bonus, and the later one waits 3600 seconds, although the role lasts
            // 7200, and carries no fame.
            popup.SetUpTweets(recording.projectDef, new SProjectRole { timeSeconds = 7200, fameRewardMin = 10, fameRewardMax = 50 });

            StarHudTweeter.TweeterInfo now = Player.m_Tweeters[0], later = Player.m_Tweeters[1];
            Assert.Equal((0u, 50 * StarConsumableManager.kProfessionalBonus, "Five stars!"), (now.duration, now.fame, now.body));
            Assert.Equal((3600u, 0f, "Loved it!"), (later.duration, later.fame, later.body));
        }

        [Fact]
        public void P6_MagazineReview_ShowsTheSongsSalesWithThePerfumeBonusAndPopsOnClose()
        {
            Boot();
            GameObject prefab = new GameObject("ProjectReviewCanvas");
            // Registering the template under HudPrefab/ProjectReviewCanvas lets song_review_popup
            // load it; the popup is then read through StarProjectReview.Instance.
            UnityHost.RegisterResource("HudPrefab/ProjectReviewCanvas", prefab);
            StarProjectReview template = prefab.AddComponent<StarProjectReview>();
            // Each NPC entry is a child of the template with its own Name and Sales texts.
            StarProjectReviewNPCEntry Entry(string name)
            {
                StarProjectReviewNPCEntry entry = Child<StarProjectReviewNPCEntry>(prefab, name);
                entry.NPC_name = Child<Text>(entry.gameObject, "Name");
                entry.salesContribution = Child<Text>(entry.gameObject, "Sales");
                return entry;
            }
            template.PlayerDisplay = Entry("Player");
            template.NpcList = new[] { Entry("Guest") };
            template.SongTitle = Child<Text>(prefab, "Title");
            template.SongType = Child<Text>(prefab, "Type");
            template.PerfumeBonusAmount = Child<Text>(prefab, "Bonus");
            template.TotalAmountText = Child<Text>(prefab, "Total");
            template.TotalAmountToDateText = Child<Text>(prefab, "ToDate");
            Player.m_CurFame = 1000;
            // The song is Hit, typed Pop and Ballad, which the popup joins as "Pop Ballad".
            Event("song_loop_start", "Hit", "Pop", "Ballad");
            // A review of the promo project with one guest, a fan post delay string and the
            // Promotional perfume.
            StarPlayerInfo.CompletedProject review = new StarPlayerInfo.CompletedProject { m_ProjectDefName = "procedural_promo_project_1", m_ProjectTweetDelay = "fan_posts:0", m_UsedConsumable = StarConsumableManager.ConsumableType.Promotional };
            review.m_ProjectGuests.Add("npc_specific_0");
            Player.AddProjectReview(review);
            // Recomputing the chat vars counts the pending review, so display_review_count goes to
            // 1.
            Event("song_loop_chat_vars");
            Assert.Equal(1, gtVariableTable.GetValue("display_review_count"));

            Event("song_review_popup");
            StarProjectReview shown = StarProjectReview.Instance;
            Assert.Equal(("Hit", "Pop Ballad"), (shown.SongTitle.text, shown.SongType.text));
            // Sales show in short form: player +10K, guest +6.8K and perfume bonus +8.3K, about
            // 25.1K together, while the total shows the exact 25198 in N0, the same value stored
            // on the current song.
            Assert.Equal(("+10K", "+6.8K"), (shown.PlayerDisplay.salesContribution.text, shown.NpcList[0].salesContribution.text));
            Assert.Equal(("+" + 25198.ToString("N0"), "+8.3K"), (shown.TotalAmountText.text, shown.PerfumeBonusAmount.text));
            Assert.Equal(25198, Player.GetCurrentSong().TotalSales);

            // Closing pops the review: the count is 0 and stays 0 when recomputed, and one fan
            // post is queued with a 3600-second duration.
            shown.CloseDialog();
            Assert.Equal(0, gtVariableTable.GetValue("display_review_count"));
            Event("song_loop_chat_vars");
            Assert.Equal(0, gtVariableTable.GetValue("display_review_count"));
            Assert.Equal(3600u, Player.m_Tweeters.Single().duration);
        }

        [Fact]
        public void P7_DateChain_DecidesTheNextDateAndCountsAMissedOneOnLeaving()
        {
            Boot();
            Event("add_contact_byindex_forced", "0", "romantic");
            Event("add_contact_byindex_forced", "1", "romantic");
            StarContactManager contacts = StarGameManager.Instance.GetComponent<StarContactManager>();
            StarContactManager.ContactDefinition mia = contacts.FindContact(0);
            Event("start_audition", "date_house_player");
            ProjectInstance date = Projects.CurrActiveProject;

            // Rating 1 alone is not enough; allow_date_chain must also be 1.
            date.basicData.performanceRating = 1f;
            Assert.False(DateChainController.ShouldDateChain(mia, date));
            gtVariableTable.SetValue("allow_date_chain", 1);
            Assert.True(DateChainController.ShouldDateChain(mia, date));
            // Relationship 150 stops the chain, but the Date perfume brings it back even at rating
            // 0.5.
            mia.relationshipValue = 150;
            Assert.False(DateChainController.ShouldDateChain(mia, date));
            date.usedConsumable = StarConsumableManager.ConsumableType.Date;
            date.basicData.performanceRating = 0.5f;
            Assert.True(DateChainController.ShouldDateChain(mia, date));

            // Setting up the chain sets progress to 1, npc to 0 (Mia's index) and chat open to 1;
            // while it runs no contact may chain again, and Mia's numSexyTimes counts it.
            DateChainController.SetupNextDateChain(mia);
            Assert.Equal((1, 0, 1), (gtVariableTable.GetValue("date_chain_progress"), gtVariableTable.GetValue("date_chain_npc"), gtVariableTable.GetValue("date_chain_chat_open")));
            Assert.False(DateChainController.ShouldDateChain(contacts.FindContact(1), date));
            Assert.False(DateChainController.ShouldDateChain(mia, date));
            Assert.Equal(1, mia.numSexyTimes);
            // Leaving the scene with the chain unplayed clears progress and chat open.
            ChangeScene();
            Assert.Equal((0, 0), (gtVariableTable.GetValue("date_chain_progress"), gtVariableTable.GetValue("date_chain_chat_open")));

            DateChainController.SetupNextDateChain(mia);
            // Pausing the app clears them the same way.
            UnityHost.Pause(true);
            Assert.Equal((0, 0), (gtVariableTable.GetValue("date_chain_progress"), gtVariableTable.GetValue("date_chain_chat_open")));
        }

        [Fact]
        public void P8_ChainFinalCall_ClearsTheDateFlagsOnTheSceneChangeAfterTheNext()
        {
            Boot();
            foreach (string flag in new[] { "date_bedroom_complete", "date_chain_complete", "date_house_completed", "date_house_active", "date_bedroom_active" })
                gtVariableTable.SetValue(flag, 1);
            // After the final call the flags stay set through the next scene change, and all five
            // are cleared on the one after.
            DateChainController.PlayDateChainFinalAnimation();
            ChangeScene();
            Assert.Equal(1, gtVariableTable.GetValue("date_chain_complete"));
            ChangeScene();
            foreach (string flag in new[] { "date_bedroom_complete", "date_chain_complete", "date_house_completed", "date_house_active", "date_bedroom_active" })
                Assert.Equal(0, gtVariableTable.GetValue(flag));

            // Taking the call (its option's outcome, as the chat window runs it) clears the flags the call asks for.
            foreach (string flag in new[] { "date_bedroom_complete", "date_chain_complete", "date_house_completed" })
                gtVariableTable.SetValue(flag, 1);
            DateChainController.PlayDateChainFinalAnimation();
            // m_chatTrees is private and read by reflection; the last tree is taken as the final
            // call's.
            var trees = (System.Collections.Generic.List<ChatTreeData>)typeof(ChatDataManager).GetField("m_chatTrees", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(gtSingleton<ChatDataManager>.Instance);
            gtSingleton<QuestDataManager>.Instance.HandleOutcome(trees.Last().nodes[0].options[0].onSelectOutcome, null);
            foreach (string flag in new[] { "date_bedroom_complete", "date_chain_complete", "date_house_completed" })
                Assert.Equal(0, gtVariableTable.GetValue(flag));
        }

        [Fact]
        public void P10_PlatformObjects_StayOnlyForTheirPlatformOrStage()
        {
            Boot();
            // The object is configured while inactive and then activated, so its platform check
            // runs with the types and the working flag already set.
            GameObject Placed(bool duringWorking, params string[] platforms)
            {
                GameObject placed = new GameObject("Placed");
                placed.SetActive(false);
                StarPlatformObject platform = placed.AddComponent<StarPlatformObject>();
                platform.PlatformTypes.AddRange(platforms);
                platform.onlyDuringWorking = duringWorking;
                placed.SetActive(true);
                return placed;
            }

            // With no project only "none" objects stay; during the date's audition "date" stays
            // while "none" and working-only objects go; in the working stage "none" and the
            // working-only "date" both stay and "hangout" goes.
            Assert.True(Placed(false, "none").activeSelf);
            Assert.False(Placed(false, "date").activeSelf);
            Event("start_audition", "date_house_player");
            Assert.True(Placed(false, "date").activeSelf);
            Assert.False(Placed(false, "none").activeSelf);
            Assert.False(Placed(true, "date").activeSelf);
            Event("finish_audition");
            Assert.True(Placed(false, "none").activeSelf);
            Assert.True(Placed(true, "date").activeSelf);
            Assert.False(Placed(false, "hangout").activeSelf);
        }

        [Fact]
        public void P11_InspirationMeter_SwitchesToThePromotionViewWhenRecordingStarts()
        {
            Boot();
            // Wired while inactive, then activated so the meter starts with every field set.
            GameObject root = new GameObject("InspMeter");
            root.SetActive(false);
            StarInspMeter meter = root.AddComponent<StarInspMeter>();
            meter.m_fill_meter = Child<Image>(root, "Fill").gameObject;
            meter.m_fill_icon = Child<RectTransform>(root, "FillIcon").gameObject;
            meter.fullParticles = Child<ParticleSystem>(root, "Full");
            meter.fullParticlesBurst = Child<ParticleSystem>(root, "Burst");
            meter.creationObject = Node(root, "Creation");
            meter.promotionObject = Node(root, "Promotion");
            meter.albumImage = Child<RawImage>(root, "Album");
            meter.promotionSales = Child<Text>(root, "Sales");
            root.SetActive(true);
            UnityHost.Frame();
            Assert.True(meter.creationObject.activeSelf);

            Event("song_loop_start");
            Event("song_recording_start");
            UnityHost.Frame();
            Assert.False(meter.creationObject.activeSelf);
            Assert.True(meter.promotionObject.activeSelf);
            // The promotion view starts with zero sales.
            Assert.Equal("0", meter.promotionSales.text);

            Event("song_loop_finish");
            UnityHost.Frame();
            Assert.True(meter.creationObject.activeSelf);
            Assert.False(meter.promotionObject.activeSelf);
        }

        [Fact]
        public void P12_PerfumeWindow_BuysWithPremiumOrUsesOneFromStock()
        {
            Boot();
            StarConsumableManager window = ConsumableWindow();
            ProjectInstance date = WorkedProject("date_house_player");
            date.basicData.performanceRating = 0.8f;
            gtVariableTable.SetValue("allow_date_chain", 1);
            // With 12 premium and a cost of 5, buying leaves 7, marks the date as using the Date
            // perfume and closes the window.
            Player.m_Prem = 12;

            window.notifier.OnClick();
            Assert.True(window.isDialogOpened());
            Assert.Equal((false, true, "5"), (window.useButton.gameObject.activeSelf, window.buyButton.gameObject.activeSelf, window.costText.text));
            window.BuyUseConsumableButton();
            Assert.Equal((7, StarConsumableManager.ConsumableType.Date), (Player.m_Prem, date.usedConsumable));
            Assert.False(window.isDialogOpened());

            date.usedConsumable = StarConsumableManager.ConsumableType.None;
            // With two Date perfumes in stock the window offers Use and shows stock 2; using one
            // counts m_NumConsumeDate and spends no premium.
            Player.Reward("perfume_date", 2);
            window.notifier.OnClick();
            Assert.Equal((true, false, "2"), (window.useButton.gameObject.activeSelf, window.buyButton.gameObject.activeSelf, window.stockText.text));
            window.UseConsumableButton();
            Assert.Equal((1, 7, StarConsumableManager.ConsumableType.Date), (Player.m_NumConsumeDate, Player.m_Prem, date.usedConsumable));
        }

        [Fact]
        public void P13_PerfumeNotifier_ShowsWhetherThePerfumeIsEarnedAndUsed()
        {
            Boot();
            StarConsumableManager window = ConsumableWindow();
            ConsumableNotifier notifier = window.notifier;
            // With no project the icon is hidden.
            Assert.False(notifier.consumableIcon.gameObject.activeSelf);

            ProjectInstance date = WorkedProject("date_house_player");
            gtVariableTable.SetValue("allow_date_chain", 1);
            notifier.UpdateIcon();
            // A worked date with chaining allowed shows the icon in preThreeStarColor, and
            // clicking it opens a dialog other than the perfume window.
            Assert.Equal((true, notifier.preThreeStarColor), (notifier.consumableIcon.gameObject.activeSelf, notifier.consumableIcon.color));
            notifier.OnClick();
            Assert.True(StarDialogManager.Instance.isDialogOpened());
            Assert.False(window.isDialogOpened());

            // At rating 0.8 the icon turns unusedColor with the appear particles; once the Date
            // perfume is used it turns usedColor with the used particles; a chain in progress
            // hides it.
            date.basicData.performanceRating = 0.8f;
            notifier.UpdateIcon();
            Assert.Equal((notifier.unusedColor, true), (notifier.consumableIcon.color, notifier.appearConsumableParticles.activeSelf));
            date.usedConsumable = StarConsumableManager.ConsumableType.Date;
            notifier.UpdateIcon();
            Assert.Equal((notifier.usedColor, true), (notifier.consumableIcon.color, notifier.usedConsumableParticles.activeSelf));
            gtVariableTable.SetValue("date_chain_progress", 1);
            notifier.UpdateIcon();
            Assert.False(notifier.consumableIcon.gameObject.activeSelf);
        }

        [Fact]
        public void P14_RewardCollectible_LandsTriggersOnceAndGoesBackToThePool()
        {
            Boot();
            int cash = Player.m_Cash;
            // With autotrigger paused the 30-cash reward lands and waits: after 30 * 20 frames
            // nothing is paid, and it rests at a y between -215 and -205.
            gtRewardManager.Instance.PauseRewardAutotrigger(true);
            gtRewardManager.Instance.GenerateReward(Vector2.zero, "cash", 30);
            StarRewardObject reward = UnityEngine.Object.FindObjectOfType<StarRewardObject>();
            UnityHost.RunFrames(30 * 20);
            Assert.Equal(cash, Player.m_Cash);
            Assert.InRange(reward.transform.position.y, -215f, -205f);

            // Unpaused, it pays 30 within 30 * 15 frames; a click after that pays nothing more,
            // and 30 * 6 frames later it is inactive again, back in the pool.
            gtRewardManager.Instance.PauseRewardAutotrigger(false);
            UnityHost.RunFrames(30 * 15);
            Assert.Equal(cash + 30, Player.m_Cash);
            reward.TriggerOnClick();
            Assert.Equal(cash + 30, Player.m_Cash);
            UnityHost.RunFrames(30 * 6);
            Assert.False(reward.gameObject.activeSelf);
        }

        [Fact]
        public void P15_FanPostPopup_ShowsTheQueuedPostAndAppliesItOnClose()
        {
            Boot();
            new GameObject("Phone").AddComponent<StarPhoneChatWindow>();
            GameObject root = new GameObject("Tweeter");
            StarHudTweeter tweeter = root.AddComponent<StarHudTweeter>();
            tweeter.tweeter = Child<RectTransform>(root, "Panel").gameObject;
            tweeter.container = Child<RectTransform>(root, "Container").gameObject;
            tweeter.container.AddComponent<gtImage>();
            tweeter.displayPicture = Child<Image>(root, "Picture");
            tweeter.characterName = Child<Text>(root, "Name");
            tweeter.handle = Child<Text>(root, "Handle");
            tweeter.bodyText = Child<Text>(root, "Body");
            tweeter.hashTags = Child<Text>(root, "Tags");
            tweeter.fans = Child<Text>(root, "Fans");
            float fame = Player.m_CurFame;
            int cash = Player.m_Cash;

            // show_tweeter takes the post as file#index with a second argument of 30; the post
            // must be open after one frame.
            Event("show_tweeter", "fan_posts#0", "30");
            UnityHost.Frame();
            Assert.True(tweeter.m_IsTweetOpen);
            Assert.Equal(("Jess", "@jess_fan", "Loved it!", "#fan"), (tweeter.characterName.text, tweeter.handle.text, tweeter.bodyText.text, tweeter.hashTags.text));

            tweeter.OnCloseButtonClicked();
            // A second tap while the post slides out applies nothing more.
            tweeter.OnCloseButtonClicked();
            // Closing adds fame, sets fan_post_seen and last_fan, and queues 20 cash that
            // TriggerAllRewards pays; the post then leaves the tweeter queue within 60 frames.
            Assert.True(Player.m_CurFame > fame);
            Assert.Equal(1, gtVariableTable.GetValue("fan_post_seen"));
            Assert.Equal("Jess", gtVariableTable.GetString("last_fan"));
            gtRewardManager.Instance.TriggerAllRewards();
            Assert.Equal(cash + 20, Player.m_Cash);
            Assert.True(UnityHost.RunUntil(() => Player.m_Tweeters.Count == 0, 60));
        }
    }
}
