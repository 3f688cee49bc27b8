using System.IO;
using System.Linq;
using gtUnity.GameSystems;
using gtUnity.Manager;
using gtUnity.Objects;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Game.Tests
{
    // Jobs Q1-Q10: the quest manager as the booted game holds it (quest files loaded by the game
    // manager, the project manager's definitions, the quest HUD list), against the server stand-in.
    public class QuestJobsTests : ServerJobsBase
    {
        /// <summary>
        /// This is read on each use, so after Boot destroys the manager the tests reach whatever
        /// instance Instance then returns.
        /// </summary>
        static QuestDataManager Quests => gtSingleton<QuestDataManager>.Instance;
        static int Hash(string name) => gtHelpers.Hash(name);
        /// <summary>
        /// Active quests are looked up by the hash of the file name, not the quest name; the result
        /// is null when the quest is not active.
        /// </summary>
        static ActiveQuest Active(string file) => Quests.GetActiveQuestById(Hash(file));

        // The program's boot up to its first scene; without keepSaves a new player starts.
        void Boot(bool keepSaves = false)
        {
            // Deleting the data folder removes all saves, so a new player starts. Keeping it lets
            // a second Boot in the same test load what SaveAll wrote.
            if (!keepSaves && Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
            // Drops the previous boot's quest manager, so the quests checked after this boot come
            // from loading and not from memory.
            gtSingleton<QuestDataManager>.Destroy();
            ServerJobsBase.Boot();
            AddCamera("SceneCamera").UnitySceneBackground = new GameObject("Background");
        }

        static QuestGoalData Goal(string type, string hash1, int reveal = -1)
        {
            // The goal name and hash value are the same string, and one matching change completes
            // the goal. A reveal index of -1 is the default; tests pass 0 to start a goal hidden
            // and 1 to build an invalid goal.
            return new QuestGoalData { goalName = hash1, goalTypeName = type, goalHashValue1 = hash1, goalCompletionRequirement = 1, goalRevealIndex = reveal };
        }

        static QuestData Quest(string name, string file, params QuestGoalData[] goals)
        {
            QuestData quest = new QuestData { questName = name, fileName = file };
            quest.questGoals.AddRange(goals);
            return quest;
        }

        static void SetVar(string name, int value)
        {
            // A Set change sent through the quest event handler is the path that goals react to.
            StarQuestEventHandler.VarChange(new QuestVarChangeData(name, value, VarChangeType.Set));
        }

        /// <summary>
        /// Statuses are returned in the quest's goal order.
        /// </summary>
        static GoalStatus[] Statuses(ActiveQuest quest) => quest.activeGoals.Select(g => g.currentStatus).ToArray();

        // The goal bar of the gameplay HUD, as the editor wires it.
        static StarGoalsHud GoalsHud() => Wire(new GameObject("GoalsHud").AddComponent<StarGoalsHud>());

        [Fact]
        public void Q1_QuestCatalogue_TakesTheQuestFilesAndRejectsBrokenQuests()
        {
            Boot();
            // Names are sorted so the check does not depend on load order; these six files are the
            // whole catalogue after a clean boot.
            Assert.Equal(new[] { "evergreen_pro", "evergreen_promo_photoshoot", "evergreen_social", "first_quest", "gig_duet_3hr_date", "studio_session" }, Quests.GetQuests().Select(q => q.fileName).OrderBy(f => f));
            QuestData first = Quests.GetQuests().Single(q => q.fileName == "first_quest");
            // The second goal of first_quest sets manager_contract on completion, which Q4 relies
            // on.
            Assert.Equal("manager_contract", first.questGoals[1].goalCompletionOutcome.outcomeVarChanges[0].variableName);

            QuestGoalData badRange = Goal("var", "fans");
            badRange.goalValueRangeMin = 5;
            badRange.goalValueRangeMax = 4;
            QuestData badFail = Quest("bad_fail", "bad_fail", Goal("var", "a"));
            badFail.failOutcome.outcomeVarChanges.Add(new QuestVarChangeData("", 1, VarChangeType.Set));
            // In order these break the rules by a blank name, a name already in the catalogue, no
            // goals, a blank goal type, a blank hash value, a reveal index pointing at its own
            // goal, a minimum above the maximum, and a fail outcome with no variable name.
            QuestData[] broken = {
                Quest("", "blank", Goal("var", "a")),
                Quest("first_quest", "first_quest", Goal("var", "a")),
                Quest("empty", "empty"),
                Quest("no_type", "no_type", Goal("", "a")),
                Quest("no_hash", "no_hash", Goal("var", "")),
                Quest("late", "late", Goal("var", "a"), Goal("var", "b", 1)),
                Quest("range", "range", badRange),
                badFail };
            foreach (QuestData quest in broken) Quests.AddQuestDataToList(quest);
            // Still six, so none of the eight broken quests was added.
            Assert.Equal(6, Quests.GetQuests().Count);

            // Even with the replace flag, a replacement without goals is rejected and the loaded
            // quest stays.
            Quests.AddQuestDataToList(Quest("first_quest", "first_quest"), true);
            Assert.Same(first, Quests.GetQuests().Single(q => q.fileName == "first_quest"));
            QuestData newer = Quest("first_quest", "first_quest", Goal("var", "met_manager"));
            // A valid replacement with the flag set takes the catalogue slot.
            Quests.AddQuestDataToList(newer, true);
            Assert.Same(newer, Quests.GetQuests().Single(q => q.fileName == "first_quest"));
        }

        [Fact]
        public void Q2_QuestSave_RelinksSavedQuestsAfterTheDataChanged()
        {
            Boot();
            // Setting the variable to 0 before the start means the later change to 1 is what
            // completes the first goal.
            SetVar("met_manager", 0);
            Quests.StartQuest(Hash("first_quest"));
            SetVar("met_manager", 1);
            // Saved by an older version of the data: a goal more than first_quest has now, and a
            // quest whose file is gone.
            Active("first_quest").activeGoals.Add(new ActiveGoal { currentStatus = GoalStatus.Incomplete });
            Quests.GetActiveQuests().Add(new ActiveQuest { idHash = Hash("retired_quest") });
            StarProtoBufSerialization.Instance.SaveAll();

            // Reload with the save kept: the third goal, which the data lacks, is dropped, goals
            // are relinked to the current definitions, and the quest with no file is removed.
            Boot(keepSaves: true);
            ActiveQuest quest = Active("first_quest");
            Assert.Equal(new[] { GoalStatus.Complete, GoalStatus.Incomplete }, Statuses(quest));
            Assert.Equal(1, quest.activeGoals[0].progressCount);
            Assert.Equal("sign_contract", quest.activeGoals[1].linkedGoal.goalName);
            Assert.Same(Quests.GetQuests().Single(q => q.fileName == "first_quest"), quest.linkedQuest);
            Assert.Null(Active("retired_quest"));
        }

        [Fact]
        public void Q3_StartAndRemoveQuest_ByTodoEventsKeyedByFileAndSaved()
        {
            Boot();
            Quests.AddQuestDataToList(Quest("Studio Tour", "studio_tour", Goal("var", "tour_a"), Goal("var", "tour_b", 0)));
            Event("TODO", "Studio Tour");
            ActiveQuest tour = Active("studio_tour");
            // A reveal index of 0 makes the second goal start hidden.
            Assert.Equal(new[] { GoalStatus.Incomplete, GoalStatus.Hidden }, Statuses(tour));
            Assert.Contains(gtSingleton<QuestUIManager>.Instance.m_goals, e => e.goalData == tour);
            Quests.StartQuest(Hash("studio_tour"));
            Quests.StartQuest(Hash("no_such_quest"));
            // Starting an active quest again, or a hash with no quest, adds nothing.
            Assert.Single(Quests.GetActiveQuests());

            SetVar("tour_a", 1);
            // Restarting index 0 replaces the active quest with a new one whose goals are reset,
            // even though tour_a had completed the first goal, and the HUD list follows the new
            // object.
            Quests.reStartQuest(0);
            Assert.NotSame(tour, Active("studio_tour"));
            Assert.Equal(new[] { GoalStatus.Incomplete, GoalStatus.Hidden }, Statuses(Active("studio_tour")));
            Assert.Same(Active("studio_tour"), gtSingleton<QuestUIManager>.Instance.m_goals.Single().goalData);

            // A cleared quest leaves the goals list, so its timer no longer finishes its goal.
            QuestGoalData call = Goal("time", "3600");
            // The outcome variable shows whether the timer goal ever completed.
            call.goalCompletionOutcome.outcomeVarChanges.Add(new QuestVarChangeData("call_taken", 1, VarChangeType.Set));
            Quests.AddQuestDataToList(Quest("call", "call", call));
            Event("TODO", "call");
            Event("clear_todo", "call");
            Event("finish_timer", "call");
            Assert.DoesNotContain(gtSingleton<QuestUIManager>.Instance.m_goals, e => e.goalData.linkedQuest.fileName == "call");
            Assert.Equal(0, gtUnity.gtVariableTable.GetValue("call_taken"));

            Event("TODO", "first_quest");
            StarProtoBufSerialization.Instance.SaveAll();
            Event("clear_todo", "first_quest");
            Assert.Null(Active("first_quest"));
            // The second save overwrites the one made while the quest was active, so the reload
            // does not bring it back.
            StarProtoBufSerialization.Instance.SaveAll();
            Boot(keepSaves: true);
            Assert.Null(Active("first_quest"));
        }

        [Fact]
        public void Q4_GoalProgress_OnlyTheFirstOpenGoalCountsAndOutcomesApply()
        {
            Boot();
            // Resetting manager_contract means a later 1 can come only from the second goal's
            // outcome.
            SetVar("manager_contract", 0);
            Quests.StartQuest(Hash("first_quest"));
            ActiveQuest quest = Active("first_quest");
            ActiveQuest completed = null;
            Quests.AddQuestCompleteCallback(q => completed = q);

            // The second goal's variable arrives while the first goal is still open, so it is not
            // counted.
            SetVar("contract_signed", 1);
            Assert.Equal(0, quest.activeGoals[1].progressCount);
            SetVar("met_manager", 1);
            Assert.Equal(new[] { GoalStatus.Complete, GoalStatus.Incomplete }, Statuses(quest));
            // The same value set a second time still counts, once the second goal is the first
            // open one.
            SetVar("contract_signed", 1);
            Assert.Equal(new[] { GoalStatus.Complete, GoalStatus.Complete }, Statuses(quest));
            Assert.Equal(1, gtUnity.gtVariableTable.GetValue("manager_contract"));
            Assert.Same(quest, completed);

            // A goal is addressed by quest hash, goal type hash and hash value hash; a reset
            // clears both its status and its count.
            Quests.ResetGoal(quest.idHash, Hash("var"), Hash("contract_signed"));
            Assert.Equal(GoalStatus.Incomplete, quest.activeGoals[1].currentStatus);
            Assert.Equal(0, quest.activeGoals[1].progressCount);

            QuestGoalData fans = Goal("var", "fan_count");
            fans.goalValueRangeMin = 5;
            fans.goalValueRangeMax = 10;
            Quests.AddQuestDataToList(Quest("fans", "fans", fans));
            Quests.StartQuest(Hash("fans"));
            // 11 lies outside 5 to 10 and leaves the goal open; 7 lies inside and completes it.
            SetVar("fan_count", 11);
            Assert.Equal(GoalStatus.Incomplete, Active("fans").activeGoals[0].currentStatus);
            SetVar("fan_count", 7);
            Assert.Equal(GoalStatus.Complete, Active("fans").activeGoals[0].currentStatus);
        }

        [Fact]
        public void Q5_CollectQuest_PaysTheSuccessOutcomeOnceEveryGoalIsDone()
        {
            Boot();
            StarGoalsHud bar = GoalsHud();
            Quests.StartQuest(Hash("first_quest"));
            Quests.AddQuestDataToList(Quest("next_up", "next_up", Goal("var", "next_a")));
            Quests.StartQuest(Hash("next_up"));
            int cash = StarPlayerInfo.Instance.m_Cash;
            // Waits, up to the limit of 60, until the bar shows first_quest with a goal text.
            Run(() => bar.m_QuestName.text == Active("first_quest").linkedQuest.localizedName && bar.m_GoalName.text.Length > 0, 60);
            // A click while goals are still open does not collect the quest.
            bar.OnClick();
            Assert.NotNull(Active("first_quest"));

            SetVar("met_manager", 1);
            SetVar("contract_signed", 1);
            // With both goals done, the click collects first_quest, and the HUD list moves on to
            // next_up.
            bar.OnClick();
            Assert.Null(Active("first_quest"));
            Assert.Same(Active("next_up"), gtSingleton<QuestUIManager>.Instance.m_goals.Single().goalData);
            // The bar shows the next quest: its goal (no short hand) at 0/1, none of its goals done.
            Assert.Equal((" 0/1", 0f), (bar.m_GoalName.text, bar.m_GoalBar.fillAmount));
            gtRewardManager.Instance.TriggerAllRewards();
            // The success outcome's 100 cash is paid only once the rewards are triggered.
            Assert.Equal(cash + 100, StarPlayerInfo.Instance.m_Cash);
        }

        [Fact]
        public void Q6_QuestTimers_TimeGoalsWaitOutTheirTimeAndExpiredQuestsFail()
        {
            Boot();
            GoalsHud();
            Quests.StartQuest(Hash("first_quest"));
            Quests.StartQuest(Hash("studio_session"));
            ActiveQuest session = Active("studio_session");
            // A quest without a time limit reports uint.MaxValue.
            Assert.Equal(uint.MaxValue, Quests.GetQuestTimeRemaining(Active("first_quest")));
            // The session has one day, 86400 seconds, and its first goal 1800; each range allows
            // up to two seconds to pass during the test.
            Assert.InRange(Quests.GetQuestTimeRemaining(session), 86398u, 86400u);
            Assert.InRange(Quests.GetGoalTimeRemaining(session.activeGoals[0], session.startTime), 1798u, 1800u);

            // The device clock is put back a minute after the start.
            session.startTime += 60;
            UnityHost.RunFrames(60);
            Assert.Equal(GoalStatus.Incomplete, session.activeGoals[0].currentStatus);
            // Net start shift: +60 - 60 - 1800 = -1800, so exactly 1800 seconds have passed and
            // the first time goal completes.
            session.startTime -= 60 + 1800;
            Run(() => session.activeGoals[0].currentStatus == GoalStatus.Complete, 60);
            Assert.Equal(1, gtUnity.gtVariableTable.GetValue("studio_session_call"));

            // Another day back puts the quest past its 86400-second limit, so it fails, sets the
            // missed variable and is removed, while first_quest stays.
            session.startTime -= 86400;
            Run(() => Active("studio_session") == null, 60);
            Assert.Equal(1, gtUnity.gtVariableTable.GetValue("studio_session_missed"));
            Assert.NotNull(Active("first_quest"));
        }

        [Fact]
        public void Q7_ProjectTimeGoals_TakeTheRoleTimeInEachQuestAndKeepTheDefinition()
        {
            Boot();
            QuestData session = Quests.GetQuests().Single(q => q.fileName == "studio_session");
            Quests.StartQuest(Hash("studio_session"));
            // The active copy holds 3600 where the definition says project_time, and the catalogue
            // definition keeps project_time unchanged.
            Assert.Equal(new[] { "1800", "3600", "studio_recording" }, Active("studio_session").activeGoals.Select(g => g.linkedGoal.goalHashValue1));
            Assert.Equal(new[] { "1800", "project_time", "studio_recording" }, session.questGoals.Select(g => g.goalHashValue1));

            // A restart takes the same 3600 again from the untouched definition.
            Quests.reStartQuest(0);
            Assert.Equal(new[] { "1800", "3600", "studio_recording" }, Active("studio_session").activeGoals.Select(g => g.linkedGoal.goalHashValue1));
        }

        [Fact]
        public void Q8_FixBrokenPromo_TheHudClockDropsAPromoQuestWhoseProjectIsGone()
        {
            Boot();
            StarGoalsHud goals = GoalsHud();
            Quests.AddQuestDataToList(Quest("promo", "promo", Goal("var", "promo_a"), Goal("var", "promo_b"), Goal("project", "procedural_promo_project_1")));
            Quests.StartQuest(Hash("promo"));
            ActiveQuest promo = Active("promo");

            // While var goals remain open, the promo quest is kept although its project does not
            // exist.
            UnityHost.RunFrames(60);
            Assert.Same(promo, Active("promo"));
            SetVar("promo_a", 1);
            SetVar("promo_b", 1);
            // Once only the project goal is left, the HUD clock removes the quest, empties the
            // goal list and resets the bar.
            Run(() => Active("promo") == null, 60);
            Assert.Empty(gtSingleton<QuestUIManager>.Instance.m_goals);
            Assert.Equal(0f, goals.m_GoalBar.fillAmount);
        }

        [Fact]
        public void Q9_EvergreenReminder_IsScheduledTenMinutesBeforeTheUnlockOnPause()
        {
            Boot();
            uint unlock = gtHelpers.GetCurrentTimeSeconds() + 7200;
            QuestData meetup = Quest("evergreen_meetup", "evergreen_meetup", Goal("time", unlock.ToString()));
            // With absoluteTime set, the goal's time value is read as the unlock time in seconds,
            // here now plus 7200.
            meetup.absoluteTime = true;
            // A time value that is not a number must not stop the reminder for the other quest.
            QuestData broken = Quest("evergreen_broken", "evergreen_broken", Goal("time", "soon"));
            broken.absoluteTime = true;
            Quests.AddQuestDataToList(meetup);
            Quests.AddQuestDataToList(broken);
            Quests.StartQuest(Hash("evergreen_meetup"));
            Quests.StartQuest(Hash("evergreen_broken"));

            UnityHost.Pause(true);
            StarNotificationManager.Notification reminder = StarGameManager.Instance.GetComponent<StarNotificationManager>().m_Notifications.Single(n => n.type == "evergreen");
            // Exactly one evergreen reminder is scheduled, at unlock - 600, that is ten minutes
            // early.
            Assert.Equal(unlock - 600, reminder.fireTime);
        }

        [Fact]
        public void Q10_Rewards_GiveRewardEventPaysAndInspirationWaitsWhileRecording()
        {
            Boot();
            StarPlayerInfo player = StarPlayerInfo.Instance;
            int cash = player.m_Cash;
            Event("give_reward", "cash", "25");
            // A give_reward event only queues the reward; the cash changes when the rewards are
            // triggered.
            gtRewardManager.Instance.TriggerAllRewards();
            Assert.Equal(cash + 25, player.m_Cash);

            player.m_CurInsp = 0;
            // While recording_started is 1, the triggered inspiration leaves the player at 0.
            gtUnity.gtVariableTable.SetValue("recording_started", 1);
            Event("give_reward", "inspiration", "10");
            gtRewardManager.Instance.TriggerAllRewards();
            Assert.Equal(0, player.m_CurInsp);
            gtUnity.gtVariableTable.SetValue("recording_started", 0);
            Event("give_reward", "inspiration", "10");
            gtRewardManager.Instance.TriggerAllRewards();
            // After two inspiration rewards of 10, the player has 10.
            Assert.Equal(10, player.m_CurInsp);
        }

        [Fact]
        public void S7_QuestOutcomeEvents_ReachTheirHandlerThroughHandledGameEvent()
        {
            Boot();
            QuestEventData handled = null;
            // The probe stands in for one of the game's handlers until the next boot registers it again.
            StarQuestEventHandler.RegisterQuestEvent("refresh_chats", e => handled = e);
            QuestGoalData goal = Goal("var", "probe_done");
            QuestEventData outcomeEvent = new QuestEventData { eventType = "refresh_chats", eventParams = { "a", "b" } };
            goal.goalCompletionOutcome.outcomeEvents.Add(outcomeEvent);
            Quests.AddQuestDataToList(Quest("probe", "probe", goal));
            // The probe goal's completion outcome carries the refresh_chats event with its
            // parameters.
            Quests.StartQuest(Hash("probe"));

            SetVar("probe_done", 1);
            // HandledGameEvent builds the event the game handles from the name and parameters.
            Assert.NotSame(outcomeEvent, handled);
            // The handler receives the parameters in their original order.
            Assert.Equal(new[] { "a", "b" }, handled.eventParams);
        }
    }
}
