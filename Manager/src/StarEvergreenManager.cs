using System.Collections.Generic;
using System.Globalization;
using System.IO;
using gtUnity;
using gtUnity.GameSystems;
using gtUnity.Manager;
using gtUnity.Objects;
using UnityEngine;

/// <summary>
/// The endless content after the story: social and professional projects picked from the lists
/// "evergreen_social" and "evergreen_pro" (column project), recording auditions from
/// "evergreen_record" (project, level) and the procedural promo of the current song. Each comes
/// with a todo: a copy of a template quest of the catalogue (file "evergreen_social",
/// "evergreen_pro", "evergreen_promo_" and the promo type) filled in with the project and started
/// under the template's name and "_todo" (for the promo also its number). A todo counts its time
/// goals from the epoch (start time 0), so their values are clock times; a template's time goal
/// gives the seconds from the todo's creation. A "project_time" goal is a duration, so it does not
/// fit a todo. The procedural promo rewrites its project definition (role, location, the NPCs of
/// the list "evergreen_promo_npcs": type, npc, anchor) and is saved as "EGSD".
/// </summary>
public class StarEvergreenManager : MonoBehaviour
{
    private const string kSaveKey = "EGSD";
    private const string kSaveGroup = "EVERGREEN_MANAGER_DATA";
    private const string kSocialTemplate = "evergreen_social";
    private const string kProTemplate = "evergreen_pro";
    private const string kPromoTemplate = "evergreen_promo_";
    private const string kTodoSuffix = "_todo";

    private class SSaveData : StarSaveManager.ProtoSave
    {
        public PlayerSave.EvergreenPromo promo = new PlayerSave.EvergreenPromo();

        public override void Save(ref MemoryStream m)
        {
            StarProtoBufSerialization.PlayerSerializer.Serialize(m, promo);
            base.Save(ref m);
        }

        public override void Load(MemoryStream m)
        {
            promo = (PlayerSave.EvergreenPromo)StarProtoBufSerialization.PlayerSerializer.Deserialize(m, new PlayerSave.EvergreenPromo(), typeof(PlayerSave.EvergreenPromo));
        }
    }

    private SSaveData m_SaveData = new SSaveData();

    /// <summary> Loads the promo and puts it back into its project definition, which the lists have just made afresh. </summary>
    public void Initialize()
    {
        if (StarProtoBufSerialization.Exists())
            StarProtoBufSerialization.Instance.RegisterAndLoadSaveData(kSaveKey, kSaveGroup, m_SaveData);

        if (m_SaveData.promo.currentProjectName.Length > 0)
            ApplyPromo();
    }

    /// <summary> Starts the todo of the current song's next promo project, whose definition takes the promo's type, role, location and NPCs. </summary>
    public void AdvanceProceduralPromo()
    {
        StarPlayerInfo.SongInfo song = StarPlayerInfo.Instance.GetCurrentSong();
        if (song == null || song.m_ProjectCycle.Count == 0)
            return;

        PlayerSave.PromoProject next = song.m_ProjectCycle[0];
        PlayerSave.EvergreenPromo promo = m_SaveData.promo;
        promo.currentTemplate = kPromoTemplate + next.type;
        promo.currentProjectType = next.type;
        promo.currentProjectLocation = next.locationName;
        promo.currentProjectName = next.projectName;
        promo.currentRole = next.role;
        promo.currentProjectIndex++;
        promo.evergreenNPCs.Clear();
        for (int i = 0; i < gtVariableTable.ListManager.GetListSize("evergreen_promo_npcs:type"); i++)
        {
            if (gtVariableTable.ListManager.GetItemAtIndex("evergreen_promo_npcs:type", i) != next.type)
                continue;

            PlayerSave.EvergreenNPC npc = new PlayerSave.EvergreenNPC();
            npc.npc = gtVariableTable.ListManager.GetItemAtIndex("evergreen_promo_npcs:npc", i);
            npc.anchor = gtVariableTable.ListManager.GetItemAtIndex("evergreen_promo_npcs:anchor", i);
            promo.evergreenNPCs.Add(npc);
        }
        m_SaveData.markForSave = true;

        ApplyPromo();
        // Numbered, as the todo that asks for the next promo is still running while it does.
        StartTodo(promo.currentTemplate, promo.currentTemplate + kTodoSuffix + promo.currentProjectIndex);
    }

    private void ApplyPromo()
    {
        PlayerSave.EvergreenPromo promo = m_SaveData.promo;
        SProjectDef projectDef = ProjectManager.Instance.GetProjectDefByName(gtHelpers.Hash(promo.currentProjectName));
        if (projectDef == null)
        {
            gtLogger.LogWarning("evergreen", "No project " + promo.currentProjectName + " for the promo");
            return;
        }

        projectDef.genre = promo.currentProjectType;
        if (promo.currentRole.Length > 0)
            projectDef.roleName = gtHelpers.Hash(promo.currentRole);
        projectDef.auditionStage = LocationStage(promo.currentProjectLocation);
        projectDef.workingStage = LocationStage(promo.currentProjectLocation);
        projectDef.pNpcs.Clear();
        foreach (PlayerSave.EvergreenNPC evergreenNpc in promo.evergreenNPCs)
        {
            PlayerSave.ProjectNpc npc = new PlayerSave.ProjectNpc();
            npc.uniqueId = projectDef.pNpcs.Count;
            npc.npcTypeName = evergreenNpc.npc;
            projectDef.pNpcs.Add(npc);

            PlayerSave.ProjectPlacedNpc placedNpc = new PlayerSave.ProjectPlacedNpc();
            placedNpc.npcIndex = npc.uniqueId;
            placedNpc.anchorNodeName = evergreenNpc.anchor;
            placedNpc.location = gtHelpers.Hash(promo.currentProjectLocation);
            projectDef.workingStage.pPlacedNpcs.Add(placedNpc);
        }

        gtVariableTable.SetString("evergreen_promo_project", promo.currentProjectName);
        gtVariableTable.SetString("evergreen_promo_location", promo.currentProjectLocation);
    }

    private static SProjectStage LocationStage(string location)
    {
        SProjectStage stage = new SProjectStage();
        SProjectStageScene scene = new SProjectStageScene();
        scene.name = location;
        scene.hashName = gtHelpers.Hash(location);
        stage.scenes.Add(scene);
        return stage;
    }

    #region Todos

    private static ActiveQuest GetTodo(string template)
    {
        return gtSingleton<QuestDataManager>.Instance.GetActiveQuestById(gtHelpers.Hash(template + kTodoSuffix));
    }

    /// <summary> The project of the running todo of that template, "" when there is none. </summary>
    private static string TodoProjectName(string template)
    {
        ActiveQuest todo = GetTodo(template);
        ActiveGoal projectGoal = (todo != null) ? todo.activeGoals.Find(g => g.linkedGoal.goalTypeName == "project") : null;
        return (projectGoal != null) ? projectGoal.linkedGoal.goalHashValue1 : string.Empty;
    }

    /// <summary>
    /// A copy of the template quest, filled in now, with its time goals turned into clock times,
    /// started under todoName. The running todo keeps its copy, so the catalogue does not.
    /// </summary>
    private static void StartTodo(string template, string todoName)
    {
        QuestDataManager quests = gtSingleton<QuestDataManager>.Instance;
        QuestData source = quests.GetQuests().Find(q => q.fileName == template);
        if (source == null)
        {
            gtLogger.LogWarning("evergreen", "No quest template " + template);
            return;
        }

        uint now = gtHelpers.GetCurrentTimeSeconds();
        QuestData todo = new QuestData();
        todo.questName = source.questName;
        todo.localizedName = gtVariableTable.FillInString(source.localizedName);
        todo.fileName = todoName;
        todo.failTime = (source.failTime == 0) ? 0 : (int)now + source.failTime;
        todo.absoluteTime = true;
        todo.successOutcome = source.successOutcome;
        todo.failOutcome = source.failOutcome;
        foreach (QuestGoalData goal in source.questGoals)
        {
            QuestGoalData copy = goal.Copy();
            copy.goalHashValue1 = gtVariableTable.FillInString(goal.goalHashValue1);
            uint seconds;
            if (copy.goalTypeName == "time" && uint.TryParse(copy.goalHashValue1, out seconds))
                copy.goalHashValue1 = (now + seconds).ToString();
            todo.questGoals.Add(copy);
        }

        quests.AddQuestDataToList(todo);
        quests.StartQuest(gtHelpers.Hash(todoName));
        quests.GetQuests().Remove(todo);
        ActiveQuest active = quests.GetActiveQuestById(gtHelpers.Hash(todoName));
        if (active != null)
            active.startTime = 0;
    }

    /// <summary> A project of the list's column "project" with no instance yet, picked at random; "" when all are taken. </summary>
    private static string PickProject(string table)
    {
        List<string> free = new List<string>();
        for (int i = 0; i < gtVariableTable.ListManager.GetListSize(table + ":project"); i++)
        {
            string projectName = gtVariableTable.ListManager.GetItemAtIndex(table + ":project", i);
            if (ProjectManager.Instance.GetProjectInstanceByName(projectName) == null)
                free.Add(projectName);
        }
        if (free.Count == 0)
        {
            gtLogger.LogWarning("evergreen", "No free project in " + table);
            return string.Empty;
        }
        return free[gtHelpers.Random_NextInt(0, free.Count - 1)];
    }

    /// <summary> The strings prefix + "_project" and prefix + "_project_desc" that the templates fill in. </summary>
    private static void SetProjectStrings(string prefix, string projectName)
    {
        gtVariableTable.SetString(prefix + "_project", projectName);
        gtVariableTable.SetString(prefix + "_project_desc", ProjectManager.Instance.GetProjectDefByName(gtHelpers.Hash(projectName)).nameDesc);
    }

    private static void StartAudition(string projectName)
    {
        if (projectName.Length == 0)
        {
            gtLogger.LogWarning("evergreen", "No project for the audition");
            return;
        }

        QuestEventData auditionEvent = new QuestEventData();
        auditionEvent.eventType = "start_audition";
        auditionEvent.eventParams.Add(projectName);
        ProjectManager.startAudition(auditionEvent);
    }

    #endregion Todos

    #region Quest events

    /// <summary> "date_string": the string named by the first parameter becomes the date in the number of days of the second (none: today), e.g. "March 3". </summary>
    public static void dateString(QuestEventData eventData)
    {
        int days = 0;
        if (eventData.eventParams.Count > 1)
            int.TryParse(eventData.eventParams[1], out days);
        gtVariableTable.SetString(eventData.eventParams[0], gtHelpers.GetCurrentTimeDateTime().AddDays(days).ToString("MMMM d", CultureInfo.InvariantCulture));
    }

    /// <summary> "create_evergreen_social_todo": unless one runs, a todo for a free social project. </summary>
    public static void createEvergreenSocialTodo(QuestEventData eventData)
    {
        if (GetTodo(kSocialTemplate) != null)
            return;

        string projectName = PickProject("evergreen_social");
        if (projectName.Length == 0)
            return;

        SetProjectStrings("evergreen_social", projectName);
        StartTodo(kSocialTemplate, kSocialTemplate + kTodoSuffix);
    }

    public static void startEvergreenSocialAudition(QuestEventData eventData)
    {
        StartAudition(TodoProjectName(kSocialTemplate));
    }

    /// <summary> "reset_evergreen_social_timer": the social todo's first time goal waits again for its template's seconds from now. </summary>
    public static void resetEvergreenSocialTimer(QuestEventData eventData)
    {
        QuestDataManager quests = gtSingleton<QuestDataManager>.Instance;
        ActiveQuest todo = GetTodo(kSocialTemplate);
        QuestData source = quests.GetQuests().Find(q => q.fileName == kSocialTemplate);
        if (todo == null || source == null)
            return;

        for (int g = 0; g < todo.activeGoals.Count && g < source.questGoals.Count; g++)
        {
            ActiveGoal goal = todo.activeGoals[g];
            uint seconds;
            if (goal.linkedGoal.goalTypeName == "time" && uint.TryParse(source.questGoals[g].goalHashValue1, out seconds))
            {
                quests.ResetGoal(todo.idHash, gtHelpers.Hash("time"), gtHelpers.Hash(goal.linkedGoal.goalHashValue1));
                goal.linkedGoal.goalHashValue1 = (gtHelpers.GetCurrentTimeSeconds() + seconds).ToString();
                goal.evergreenGoal.goalHashValue1 = goal.linkedGoal.goalHashValue1;
                todo.evergreenQuest.questGoals[g].goalHashValue1 = goal.linkedGoal.goalHashValue1;
                return;
            }
        }
    }

    /// <summary> "cancel_date": the social todo's project is cancelled, which fails the todo. </summary>
    public static void cancelDate(QuestEventData eventData)
    {
        string projectName = TodoProjectName(kSocialTemplate);
        if (projectName.Length == 0)
            return;

        if (ProjectManager.Instance.GetProjectInstanceByName(projectName) != null)
        {
            QuestEventData cancelEvent = new QuestEventData();
            cancelEvent.eventType = "cancel_audition";
            cancelEvent.eventParams.Add(projectName);
            ProjectManager.cancelProjectByName(cancelEvent);
        }
        else
        {
            gtSingleton<QuestDataManager>.Instance.FailQuestAssociatedWithProject(projectName);
        }
    }

    /// <summary> "create_evergreen_pro_project": a free professional project is taken on, for the pro todo to name. </summary>
    public static void createEvergreenProProject(QuestEventData eventData)
    {
        string projectName = PickProject("evergreen_pro");
        if (projectName.Length == 0)
            return;

        SetProjectStrings("evergreen_pro", projectName);
        ProjectManager.Instance.CreateProjectInstance(ProjectManager.Instance.GetProjectDefByName(gtHelpers.Hash(projectName)), null, 0f);
    }

    /// <summary> "create_evergreen_pro_todo": unless one runs, the todo of the project taken on last. </summary>
    public static void createEvergreenProTodo(QuestEventData eventData)
    {
        if (GetTodo(kProTemplate) != null || gtVariableTable.GetString("evergreen_pro_project").Length == 0)
            return;

        StartTodo(kProTemplate, kProTemplate + kTodoSuffix);
    }

    public static void startEvergreenProAudition(QuestEventData eventData)
    {
        StartAudition(TodoProjectName(kProTemplate));
    }

    /// <summary> "start_evergreen_record_audition": the audition of the recording project of the highest level the player has reached. </summary>
    public static void startEvergreenRecordAudition(QuestEventData eventData)
    {
        string projectName = string.Empty;
        int bestLevel = int.MinValue;
        for (int i = 0; i < gtVariableTable.ListManager.GetListSize("evergreen_record:project"); i++)
        {
            int level;
            int.TryParse(gtVariableTable.ListManager.GetItemAtIndex("evergreen_record:level", i), out level);
            if (level <= StarPlayerInfo.Instance.m_CurLevel && level >= bestLevel)
            {
                bestLevel = level;
                projectName = gtVariableTable.ListManager.GetItemAtIndex("evergreen_record:project", i);
            }
        }
        StartAudition(projectName);
    }

    #endregion Quest events
}
