using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GamePlayer;
using gtUnity;
using gtUnity.Manager;
using gtUnity.Objects;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

namespace Game.Tests
{
    // Jobs B1-B9 and S1-S10: the boot and the session, run through the program's own start
    // (Player/Program.cs) against the server stand-in, with the saves in a fresh folder per test.
    public class BootJobsTests : ServerJobsBase
    {
        /// <summary>
        /// 30 * 60 = 1800 frames. This is the budget every boot and scene wait here gets, and a run
        /// that needs more fails its Assert.True.
        /// </summary>
        const int k_MaxFrames = 30 * 60;

        // A new run of the program: the engine starts empty (what the last run left is only on disk),
        // so do the game's own statics that outlive a scene, and the first scene is built as Program.Main builds it.
        static void StartProgram()
        {
            // Reset has to come before BuildLoadScene, so the load scene's objects are made in the
            // fresh engine state and not in one left over from the last test.
            UnityHost.Reset("loadscene", gtGameManager.kLoadLevelScene, Program.k_FirstScene);
            // NewProcess runs between the reset and the build, so the load scene starts with none
            // of the flags or singletons a previous run left behind.
            NewProcess();
            Program.BuildLoadScene();
        }

        /// <summary>
        /// Clears the statics that outlive UnityHost.Reset. If it were skipped, an in-progress flag
        /// left true or a singleton made by an earlier run would carry into this one.
        /// </summary>
        static void NewProcess()
        {
            // The chained assignment sets all three in-progress flags to false in one statement.
            StarInitProcess.InProgress = StarLoginProcess.InProgress = StarSyncProcess.InProgress = false;
            gtSingleton<QuestDataManager>.Destroy();
            gtSingleton<QuestUIManager>.Destroy();
            gtSingleton<StarChatUIManager>.Destroy();
            gtSingleton<ChatDataManager>.Destroy();
        }

        // The start itself (Player's Main), as a new run of the program.
        static int RunTheStart()
        {
            NewProcess();
            // Invoke passes a null argument list, which fits only a Main without parameters. The
            // cast to int needs Main to return int, and S2_S3 expects 0.
            return (int)typeof(Program).Assembly.EntryPoint.Invoke(null, null);
        }

        /// <summary>
        /// Hides ServerJobsBase.Boot. Unlike that version, it goes through StartProgram and so also
        /// destroys the singletons, and it returns no Client.
        /// </summary>
        new static void Boot()
        {
            StartProgram();
            Assert.True(Program.RunUntilScene(k_MaxFrames));
        }

        // After Restart or WipeSave the game is back in "loadscene", whose objects come again.
        static void RunRestartedBoot()
        {
            // Five frames are allowed for the switch back to "loadscene". BuildLoadScene then
            // supplies its objects again, as StartProgram does at a first start.
            Assert.True(UnityHost.RunUntil(() => SceneManager.GetActiveScene().name == "loadscene", 5));
            Program.BuildLoadScene();
            Assert.True(Program.RunUntilScene(k_MaxFrames));
        }

        static string Scene => SceneManager.GetActiveScene().name;

        static StarPlayerInfo Player => StarPlayerInfo.Instance;

        static void GameEvent(string name, params string[] args)
        {
            // HandledGameEvent takes its arguments as a List<object>, so the string params are
            // wrapped into one.
            StarGameManager.Instance.HandledGameEvent(name, new List<object>(args));
        }

        [Fact]
        public void B1_B4_B6_B9_Boot_ReachesTheFirstSceneLoggedInWithTheManagersSetUp()
        {
            StartProgram();
            // The prize keys are set after the reset but before any frame runs, so the boot reads
            // them as a prize left by a quit. The end checks 500 + 250 = 750 cash and that both
            // keys are gone.
            PlayerPrefs.SetString("prizeType", "cash");
            PlayerPrefs.SetString("prizeInfo", "250");
            // A second load screen made while loading destroys itself; the loading goes on.
            UnityHost.RunFrames(2);
            new GameObject("LoadScreenCopy").AddComponent<StarProjectLoadScene>();
            Assert.True(BackKeyManager.Instance.IsLoadingScreenActive);

            Assert.True(Program.RunUntilScene(k_MaxFrames));

            Assert.Equal(Program.k_FirstScene, Scene);
            // When the first scene is reached, the load stage has gone all the way to LoadLevel.
            Assert.Equal((int)StarProjectLoadScene.ELoadStage.LoadLevel, StarProjectLoadScene.m_CurrentLoadingStage);
            Assert.Null(UnityEngine.Object.FindObjectOfType<StarProjectLoadScene>());
            Assert.False(BackKeyManager.Instance.IsLoadingScreenActive);
            Assert.NotEmpty(NetworkUserProxy.Instance.ZenmetorId);
            Assert.NotEmpty(NetworkUserProxy.Instance.PayloadSecurity.sessionKey);
            // The id the proxy logged in with must equal the one stored in the network manager's
            // user info.
            Assert.Equal(NetworkUserProxy.Instance.ZenmetorId, NetworkManager.Instance.userInfo.m_User.zenmetorId);
            // B6: a new player from the designer's values, plus the daily-spin prize left from a quit (B4).
            Assert.Equal(1, Player.m_CurLevel);
            Assert.Equal(30, Player.m_CurEnergy);
            Assert.Equal(500 + 250, Player.m_Cash);
            Assert.False(PlayerPrefs.HasKey("prizeType") || PlayerPrefs.HasKey("prizeInfo"));
            Assert.Contains(gtSingleton<QuestDataManager>.Instance.GetQuests(), q => q.questName == "first_quest");
            Assert.Equal(4, StarGameManager.Instance.GetComponent<StarNPCManager>().npcList.Count);
            Assert.Equal(5, StarGameManager.Instance.GetComponent<StarContactManager>().contactsList.Count);
            Assert.Equal(1, gtVariableTable.GetValue("delete_contacts_enabled"));
            Assert.Equal("V1.0.0 A1P", gtVariableTable.GetString("version_info"));
            // dataPath is the per-test folder the base constructor made, so this file can only be
            // this boot's save.
            Assert.True(File.Exists(Path.Combine(dataPath, StarPlayerInfo.kSaveGroup + StarProtoBufSerialization.kFileExtension)));
        }

        [Fact]
        public void B1_ServerRefusing_ShowsRetry_AndRetryFinishesTheBoot()
        {
            // The server is stopped before the start, so the network stage cannot get a reply.
            server.Stop();
            StartProgram();
            StarDialogManager dialogs = StarDialogManager.Instance;

            // Up to 300 frames are allowed for the failure dialog.
            Assert.True(UnityHost.RunUntil(() => dialogs.isOpened, 300));
            Assert.Equal((int)StarProjectLoadScene.ELoadStage.InitNetwork, StarProjectLoadScene.m_CurrentLoadingStage);
            Assert.StartsWith("Init Fail", dialogs.bodyText.text);
            Assert.Equal("Retry", dialogs.singleButton.GetComponentInChildren<UnityEngine.UI.Text>().text);
            // Sixty further frames with the dialog open show that the boot stays in "loadscene"
            // and does not retry on its own.
            UnityHost.RunFrames(60);
            Assert.Equal("loadscene", Scene);

            // The server has to be back before Retry is pressed, or the retried start would fail
            // the same way.
            server.Start();
            dialogs.singleButton.onClick.Invoke();

            Assert.True(Program.RunUntilScene(k_MaxFrames));
            Assert.Equal(Program.k_FirstScene, Scene);
            Assert.False(dialogs.isOpened);
            Assert.NotEmpty(NetworkUserProxy.Instance.ZenmetorId);
        }

        [Fact]
        public void B3_TheStart_DownloadsTheBundlesFromTheDataHost_AndRetriesAfterA404()
        {
            // The host has none of this version's files yet.
            string shipped = server.DataFolder;
            // This folder under dataPath was never created, so the host answers the client
            // manifest request with 404.
            server.DataFolder = Path.Combine(dataPath, "none");
            StartProgram();
            StarDialogManager dialogs = StarDialogManager.Instance;

            Assert.True(UnityHost.RunUntil(() => dialogs.isOpened, k_MaxFrames));
            Assert.Equal((int)StarProjectLoadScene.ELoadStage.DownloadUpdates, StarProjectLoadScene.m_CurrentLoadingStage);
            Assert.StartsWith("Failed to download the client manifest: 404", dialogs.bodyText.text);

            // The shipped folder is restored before Retry, so the second download finds the files.
            server.DataFolder = shipped;
            dialogs.singleButton.onClick.Invoke();
            Assert.True(Program.RunUntilScene(k_MaxFrames));
            Assert.Equal(Program.k_FirstScene, Scene);
            Assert.False(dialogs.isOpened);
            Assert.Equal("1", StarAssetBundleManager.Instance.GetAssetBundleVersion());
            Assert.True(StarAssetBundleManager.Instance.IsAssetBundleLoaded("clothes.1x"));
            // The cover maker's art: each shipped sticker pack and background, and the icons of its menus.
            Func<string, IEnumerable<string>> list = name => Enumerable.Range(0, gtVariableTable.ListManager.GetListSize(name)).Select(i => gtVariableTable.ListManager.GetItemAtIndex(name, i));
            // The bundle name is passed as the assertion message, so a failure names the bundle
            // whose ".1x" file is missing.
            Assert.All(list("album_stickers:categories").Concat(list("album_backgrounds:asset")).Concat(new[] { "stickerpack_icons", "album_icons", "album_thumbnails" }),
                bundle => Assert.True(StarAssetBundleManager.Instance.DoesAssetBundleExist(bundle + ".1x"), bundle));
        }

        // How often the intro video was played (the engine stand-in logs each movie) while action ran.
        static int IntroPlays(Action action)
        {
            StringWriter log = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(log);
            try
            {
                action();
            }
            finally
            {
                // Restored in finally, so an action that throws does not leave later tests writing
                // into this buffer.
                Console.SetOut(console);
            }
            // Counts log lines that name the intro movie. For example, two such lines in the log
            // give 2.
            return log.ToString().Split('\n').Count(line => line.Contains("PlayFullScreenMovie: Intro_Welcome.mp4"));
        }

        [Fact]
        public void B8_IntroVideo_PlaysOnce_AndTheOptionsReplayTheLastWatched()
        {
            // Removing the variable makes the boot treat the intro as not yet watched.
            gtVariableTable.RemoveValue("intro_welcome");

            // One play across a boot and a soft restart shows that the restart does not show the
            // intro again.
            Assert.Equal(1, IntroPlays(() =>
            {
                Boot();
                StarGameManager.Instance.SoftRestart();
                RunRestartedBoot();
            }));

            Assert.Equal(1, IntroPlays(() => StarGameManager.Instance.StartCoroutine(StarIntroVideo.ReplayLastIntroVideo())));
            Assert.False(StarDialogManager.Instance.isOpened);
            gtVariableTable.RemoveValue("intro_welcome");
            // StartCoroutine runs the coroutine up to its first yield at once, so with
            // "intro_welcome" removed the dialog is already open on the next line.
            StarGameManager.Instance.StartCoroutine(StarIntroVideo.ReplayLastIntroVideo());
            Assert.True(StarDialogManager.Instance.isOpened);
            Assert.Equal("Sorry, no videos were found.", StarDialogManager.Instance.bodyText.text);
        }

        [Fact]
        public void S1_AutosaveAndDemandSave_AreReadBackByTheNextRun()
        {
            Boot();
            Player.m_Cash = 1234;
            gtVariableTable.SetValue("met_manager", 1);
            StarGameManager.Instance.DemandSave(true);
            UnityHost.RunFrames(75);

            // The value is removed from memory, so the 1 read after the next boot can only come
            // from disk.
            gtVariableTable.RemoveValue("met_manager");
            Boot();
            Assert.Equal(1234, Player.m_Cash);
            Assert.Equal(1, gtVariableTable.GetValue("met_manager"));
            Player.m_Prem = 77;
            StarGameManager.Instance.DemandSave();
            UnityHost.Frame();

            Boot();
            Assert.Equal(1234, Player.m_Cash);
            Assert.Equal(77, Player.m_Prem);
        }

        [Fact]
        public void S2_PauseSavesAndSchedulesNotifications_ResumeClears_QuitSaves()
        {
            Boot();
            string user = NetworkUserProxy.Instance.ZenmetorId;
            StarNotificationManager notifications = StarGameManager.Instance.GetComponent<StarNotificationManager>();
            Player.m_Cash = 999;

            // Pausing has to schedule the "inactive" notification, and resuming has to clear the
            // list.
            UnityHost.Pause(true);
            Assert.Contains(notifications.m_Notifications, n => n.type == "inactive");
            UnityHost.Pause(false);
            Assert.Empty(notifications.m_Notifications);

            // Killed while in the background: the save and the preferences were written at the pause.
            StartProgram();
            // The preference is checked before any frame runs, so it was written at the pause and
            // not by this boot.
            Assert.Equal(user, PlayerPrefs.GetString("network_zenmetorId"));
            Assert.True(Program.RunUntilScene(k_MaxFrames));
            Assert.Equal(999, Player.m_Cash);
            Player.m_Cash = 555;
            long quitTime = gtHelpers.GetCurrentTimeMilliSeconds();

            UnityHost.Quit();

            Boot();
            Assert.Equal(555, Player.m_Cash);
            // The stored time must lie 5 to 10 seconds after the quit. With quitTime = 1000000,
            // the accepted range is 1005000 to 1010000.
            Assert.InRange(long.Parse(PlayerPrefs.GetString("lastWebSave_string")), quitTime + 5000, quitTime + 10000);
        }

        [Fact]
        public void S3_S4_NextRunResumesAtTheLastLocation_OrBeforeASpecialScene()
        {
            Boot();
            GoTo("club");
            // Going to "club" makes the first scene the previous location.
            Assert.Equal(Program.k_FirstScene, StarGameManager.Instance.GetPreviousLocation());
            UnityHost.Quit();

            Boot();
            Assert.Equal("club", Scene);
            GoTo("store");
            Assert.Equal("club", StarGameManager.Instance.GetPreviousLocation());
            UnityHost.Quit();

            Boot();
            Assert.Equal("club", Scene);
        }

        [Fact]
        public void S2_S3_TheStartQuitsBeforeItExits_AndTheNextStartResumesWhereItEnded()
        {
            // A Main that returns 0 has run its own quit before exiting.
            Assert.Equal(0, RunTheStart());
            string user = Me;

            // The next start finds the log-in ids and goes to the last location, not to the first scene of a new player.
            StartProgram();
            Assert.Equal(user, PlayerPrefs.GetString("network_zenmetorId"));
            // FirstScene is set to "club". Reaching k_FirstScene therefore shows that the scene
            // came from the saved last location and not from this field.
            UnityEngine.Object.FindObjectOfType<StarProjectLoadScene>().FirstScene = "club";
            Assert.True(Program.RunUntilScene(k_MaxFrames));
            Assert.Equal(Program.k_FirstScene, Scene);
            Assert.Equal(user, Me);
        }

        [Fact]
        public void S5_RestartKeepsTheSave_WipeStartsANewPlayer()
        {
            Boot();
            StarGameManager manager = StarGameManager.Instance;
            Player.m_Cash = 4321;
            manager.DemandSave();
            UnityHost.Frame();

            manager.SoftRestart();
            RunRestartedBoot();
            // A soft restart keeps the same game manager object, and with it the 4321 cash from
            // the save.
            Assert.Same(manager, StarGameManager.Instance);
            Assert.Equal(4321, Player.m_Cash);

            // S5: the wipe resets the game manager's section too: the next start is at the first scene.
            GoTo("club");
            // The player first goes to "club", so reaching the first scene after the wipe shows
            // that the saved location was reset too.
            manager.WipeSave(false);
            RunRestartedBoot();
            // The wipe replaces the manager, puts cash back to the new player's 500, turns
            // wipeSave off and sets lastWebSave_string to "0".
            Assert.NotSame(manager, StarGameManager.Instance);
            Assert.Equal(500, Player.m_Cash);
            Assert.False(gtGameManager.wipeSave);
            Assert.Equal(Program.k_FirstScene, Scene);
            Assert.Equal("0", PlayerPrefs.GetString("lastWebSave_string"));
        }

        [Fact]
        public void S7_S8_S9_GameEvents_RunTheirQuestEventHandlers()
        {
            Boot();

            GameEvent("set_string", "band_name", "The Stars");
            GameEvent("gift_clothing", "top", "blouse", "pink");
            GameEvent("add_contact", "Leo Park", "romantic");
            GameEvent("start_project", "date_house_player");
            GameEvent("load_scene", "club");

            Assert.Equal("The Stars", gtVariableTable.GetString("band_name"));
            StarPlayerInfo.Customization blouse = Player.m_OwnedCustomizations[gtHelpers.Hash("top")].Find(c => c.customizationName == "blouse");
            Assert.Equal(1, blouse.customizationIndex);
            Assert.Equal(ColorUtil.ConvertColorNameToColor("pink"), blouse.GetColor());
            int leo = StarGameManager.Instance.GetComponent<StarNPCManager>().npcList.FindIndex(n => n.GetFullName() == "Leo Park");
            Assert.Equal(StarContactManager.ContactDefinition.ContactType.Romantic, StarGameManager.Instance.GetComponent<StarContactManager>().FindContact(leo).type);
            // "start_project" opens a dialog, and its project stays active through the
            // "load_scene" transition that follows.
            Assert.True(StarDialogManager.Instance.isOpened);
            Assert.Equal("date_house_player", ProjectManager.Instance.CurrActiveProject.projectDef.name);
            Assert.True(Program.RunUntilScene(k_MaxFrames));
            Assert.Equal("club", Scene);
            Assert.Equal("date_house_player", ProjectManager.Instance.CurrActiveProject.projectDef.name);

            // "scene_wo_project" changes scene and clears the active project.
            GameEvent("scene_wo_project", Program.k_FirstScene);
            Assert.True(Program.RunUntilScene(k_MaxFrames));
            Assert.Equal(Program.k_FirstScene, Scene);
            Assert.Null(ProjectManager.Instance.CurrActiveProject);
        }

        // The quest data names its events; each of these names must reach a handler of its own.
        static readonly string[] s_QuestEventNames =
        {
            "load_scene", "scene_wo_project", "reload_scene", "reload_scene_wo_project", "refresh_entrances",
            "refresh_travelwindow", "redress", "popup_dialog", "enable_tip", "disable_tip", "date_string",
            "finish_task", "refresh_chats", "set_talked_to", "start_project", "start_audition",
            "start_procedural_promo_audition", "finish_audition", "start_evergreen_social_audition",
            "create_evergreen_social_todo", "reset_evergreen_social_timer", "create_evergreen_pro_project",
            "create_evergreen_pro_todo", "start_evergreen_pro_audition", "play_animation", "play_sfx",
            "add_contact", "add_contact_silent", "add_contact_forced", "add_contact_byindex_forced",
            "manage_contacts", "gift_clothing", "gift_color", "make_clothing_available", "make_color_available",
            "cancel_date", "give_reward", "request_notification_access", "request_app_review", "show_tweeter",
            "breakup_relationship", "restore_relationship", "restore_deleted_relationship", "set_string",
            "scroll_to", "stop_scrolling", "point_to", "enable_next_hud", "start_evergreen_record_audition",
            "song_loop_start", "song_recording_start", "song_promo_start", "song_loop_finish",
            "advance_procedural_promo", "song_loop_chat_vars", "song_review_popup", "open_store", "finish_timer",
            "enter_name", "TODO", "clear_todo", "quest_start", "quest_finish", "tutorial_step",
            "send_tutorial_placements", "clear_point_tos", "set_home_location", "cancel_date_hangout",
            "cancel_audition", "rank_e_popup", "accept_date_chain", "decline_date_chain", "giveconsumableforslot",
        };

        [Fact]
        public void S9_Boot_RegistersEveryQuestEventNameToItsOwnHandler()
        {
            Boot();

            // Reads the private static handler table through reflection. It is keyed by
            // gtHelpers.Hash of each event name.
            var handlers = (Dictionary<int, StarQuestEventHandler.QuestEventCallback>)typeof(StarQuestEventHandler)
                .GetField("s_Handlers", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            // Equal counts together with the lookups below leave no handler under any other key,
            // as long as no two names share a hash.
            Assert.Equal(s_QuestEventNames.Length, handlers.Count);
            foreach (string name in s_QuestEventNames)
            {
                Assert.True(handlers.ContainsKey(gtHelpers.Hash(name)), name);
            }
        }
    }
}
