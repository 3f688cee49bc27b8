using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using UnityEngine;
using gtUnity.Collections;
using gtUnity.GameSystems;
using gtUnity.Objects;

namespace gtUnity.Manager {

/// <summary>
/// The player's projects: the definitions and roles of the game data (see SProjectDef, SProjectRole),
/// the instances taken on, saved as "PJSD", and the one active in the scene. An instance is started,
/// auditioned, worked on for its role's time and then waits until the next scene load finishes it.
/// The project of a new scene is the one SetNextProjectID names, unless the variable hide_project is
/// set; the variable has_project says whether one is active. The game's DefaultProjectController on
/// the same object is called at each step.
/// </summary>
public class ProjectManager : MonoBehaviour
{
    /// <summary> Rating of three of the five stars, from which a consumable can be used. </summary>
    public const float kConsumableThreshold = 0.6f;

    private const string kSaveKey = "PJSD";
    private const string kSaveGroup = "PROJECT_MANAGER_DATA";
    private const string kHasProject = "has_project";
    private const string kHideProject = "hide_project";

    private class SSaveData : StarSaveManager.ProtoSave
    {
        public PlayerSave.ProjectSaveData saveData = new PlayerSave.ProjectSaveData();
        public List< ProjectInstance > projects;

        public override void Save( ref MemoryStream m )
        {
            saveData.projectTable.Clear();
            foreach( ProjectInstance project in projects )
            {
                PlayerSave.ProjectInstanceSerializeData data = new PlayerSave.ProjectInstanceSerializeData();
                data.basicData = project.basicData;
                data.projectDefName = project.projectDef.nameHash;
                data.roleId = project.role.id;
                data.prefixId = ( project.prefix != null ) ? project.prefix.id : 0;
                saveData.projectTable.Add( data );
            }
            StarProtoBufSerialization.PlayerSerializer.Serialize( m, saveData );

            base.Save( ref m );
        }

        public override void Load( MemoryStream m )
        {
            saveData = (PlayerSave.ProjectSaveData)StarProtoBufSerialization.PlayerSerializer.Deserialize( m, new PlayerSave.ProjectSaveData(), typeof( PlayerSave.ProjectSaveData ) );
        }
    }

    private gtHashTable< SProjectDef > m_projectDefs = new gtHashTable< SProjectDef >();
    private gtHashTable< SProjectRole > m_roles = new gtHashTable< SProjectRole >();
    private gtHashTable< SProjectPrefix > m_prefixes = new gtHashTable< SProjectPrefix >();
    private List< ProjectInstance > m_projects = new List< ProjectInstance >();
    private ProjectInstance m_activeProject;
    private int m_nextProjectID;
    private SSaveData m_saveData = new SSaveData();
    private DefaultProjectController m_controller;

    public static ProjectManager Instance
    {
        get { return gtStaticComponent< ProjectManager >.Instance; }
    }

    public static bool Exists()
    {
        return gtStaticComponent< ProjectManager >.Exists();
    }

    /// <summary> The project of the current scene, or null. </summary>
    public ProjectInstance CurrActiveProject
    {
        get { return m_activeProject; }
    }

    void Awake()
    {
        m_controller = GetComponent< DefaultProjectController >();
        m_saveData.projects = m_projects;
    }

    #region Definitions

    /// <summary> Reads the definitions, starts the controller and brings back the saved projects. </summary>
    public void ProjectSaveInit()
    {
        LoadDefinitions();
        m_controller.StartController();

        if( StarProtoBufSerialization.Exists() )
        {
            StarProtoBufSerialization.Instance.RegisterAndLoadSaveData( kSaveKey, kSaveGroup, m_saveData );
        }

        m_projects.Clear();
        foreach( PlayerSave.ProjectInstanceSerializeData data in m_saveData.saveData.projectTable )
        {
            // A project whose definition has left the game data is dropped.
            SProjectDef projectDef = GetProjectDefByName( data.projectDefName );
            if( projectDef == null ) continue;

            ProjectInstance project = new ProjectInstance();
            project.projectDef = projectDef;
            project.role = GetRoleById( data.roleId );
            m_prefixes.TryGetValue( data.prefixId, out project.prefix );
            project.basicData = data.basicData;
            // The variables are handed over again for what the save does not keep.
            HandleVariables( project );
            m_projects.Add( project );

            if( project.basicData.stage == (int)EProjectStage.Working && gtHelpers.GetCurrentTimeSeconds() >= WorkEndTime( project ) )
            {
                SetStage( project, EProjectStage.WaitForWorkingFinished );
                m_controller.CompletedProjectSerializedIn( project );
            }
        }
    }

    /// <summary>
    /// Tables of the lists: "project_roles", "project_prefixes" and "projects" (one row each, columns named as the fields),
    /// "project_rewards" (role, currency, minReward, maxReward), "project_npcs" (project, stage
    /// "audition" or "working", npcTypeName, anchorNodeName, location or "none") and "project_vars"
    /// (project, name, value).
    /// </summary>
    private void LoadDefinitions()
    {
        m_roles.Clear();
        for( int i = 0; i < gtVariableTable.ListManager.GetListSize( "project_roles:name" ); i++ )
        {
            SProjectRole role = gtVariableTable.ListManager.GetRecord< SProjectRole >( "project_roles", "name", Item( "project_roles:name", i ) );
            role.id = gtHelpers.Hash( role.name );
            m_roles[ role.id ] = role;
        }

        m_prefixes.Clear();
        for( int i = 0; i < gtVariableTable.ListManager.GetListSize( "project_prefixes:name" ); i++ )
        {
            SProjectPrefix prefix = gtVariableTable.ListManager.GetRecord< SProjectPrefix >( "project_prefixes", "name", Item( "project_prefixes:name", i ) );
            prefix.id = gtHelpers.Hash( prefix.name );
            m_prefixes[ prefix.id ] = prefix;
        }

        for( int i = 0; i < gtVariableTable.ListManager.GetListSize( "project_rewards:role" ); i++ )
        {
            SProjectReward reward = new SProjectReward();
            reward.minReward = float.Parse( Item( "project_rewards:minReward", i ), CultureInfo.InvariantCulture );
            reward.maxReward = float.Parse( Item( "project_rewards:maxReward", i ), CultureInfo.InvariantCulture );
            m_roles[ gtHelpers.Hash( Item( "project_rewards:role", i ) ) ].projectRewards[ gtHelpers.Hash( Item( "project_rewards:currency", i ) ) ] = reward;
        }

        m_projectDefs.Clear();
        for( int i = 0; i < gtVariableTable.ListManager.GetListSize( "projects:name" ); i++ )
        {
            SProjectDef projectDef = gtVariableTable.ListManager.GetRecord< SProjectDef >( "projects", "name", Item( "projects:name", i ) );
            projectDef.nameHash = gtHelpers.Hash( projectDef.name );
            projectDef.roleName = gtHelpers.Hash( Item( "projects:role", i ) );
            projectDef.auditionStage = NewStage( Item( "projects:auditionScene", i ) );
            projectDef.workingStage = NewStage( Item( "projects:workingScene", i ) );
            m_projectDefs[ projectDef.nameHash ] = projectDef;
        }

        for( int i = 0; i < gtVariableTable.ListManager.GetListSize( "project_npcs:project" ); i++ )
        {
            SProjectDef projectDef = m_projectDefs[ gtHelpers.Hash( Item( "project_npcs:project", i ) ) ];
            PlayerSave.ProjectNpc npc = new PlayerSave.ProjectNpc();
            npc.uniqueId = projectDef.pNpcs.Count;
            npc.npcTypeName = Item( "project_npcs:npcTypeName", i );
            projectDef.pNpcs.Add( npc );

            PlayerSave.ProjectPlacedNpc placedNpc = new PlayerSave.ProjectPlacedNpc();
            placedNpc.npcIndex = npc.uniqueId;
            placedNpc.anchorNodeName = Item( "project_npcs:anchorNodeName", i );
            placedNpc.location = gtHelpers.Hash( Item( "project_npcs:location", i ) );
            SProjectStage stage = ( Item( "project_npcs:stage", i ) == "audition" ) ? projectDef.auditionStage : projectDef.workingStage;
            stage.pPlacedNpcs.Add( placedNpc );
        }

        for( int i = 0; i < gtVariableTable.ListManager.GetListSize( "project_vars:project" ); i++ )
        {
            m_projectDefs[ gtHelpers.Hash( Item( "project_vars:project", i ) ) ].variables.Add( new KeyValuePair< int, string >( gtHelpers.Hash( Item( "project_vars:name", i ) ), Item( "project_vars:value", i ) ) );
        }
    }

    /// <summary> A stage playing in the scenes of a comma separated list. </summary>
    private static SProjectStage NewStage( string sceneNames )
    {
        SProjectStage stage = new SProjectStage();
        foreach( string sceneName in sceneNames.Split( new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries ) )
        {
            SProjectStageScene scene = new SProjectStageScene();
            scene.hashName = gtHelpers.Hash( sceneName );
            stage.scenes.Add( scene );
        }
        return stage;
    }

    private static string Item( string listName, int index )
    {
        return gtVariableTable.ListManager.GetItemAtIndex( listName, index );
    }

    /// <summary> The definition of that name hash, or null. </summary>
    public SProjectDef GetProjectDefByName( int nameHash )
    {
        SProjectDef projectDef;
        m_projectDefs.TryGetValue( nameHash, out projectDef );
        return projectDef;
    }

    /// <summary> The role of that name hash, or null. </summary>
    public SProjectRole GetRoleById( int id )
    {
        SProjectRole role;
        m_roles.TryGetValue( id, out role );
        return role;
    }

    #endregion Definitions

    #region Instances

    /// <summary> The player's instance of the definition of that name, or null. </summary>
    public ProjectInstance GetProjectInstanceByName( string projectName )
    {
        return m_projects.Find( p => p.projectDef.name == projectName );
    }

    /// <summary>
    /// A new instance of projectDef, kept but not started. A null role is picked at random among the
    /// roles the controller allows the player (SelectRandomRole) that take at least the time of the
    /// definition's role, which is taken when none is allowed; the prefix is picked likewise
    /// (SelectRandomPrefix), none when none is allowed.
    /// </summary>
    public ProjectInstance CreateProjectInstance( SProjectDef projectDef, SProjectRole role, float performanceRating )
    {
        ProjectInstance project = new ProjectInstance();
        project.projectDef = projectDef;
        project.role = role ?? PickRole( GetRoleById( projectDef.roleName ) );
        project.prefix = PickPrefix();
        project.basicData.uniqueId = ++m_saveData.saveData.uniqueInstanceId;
        project.basicData.platformType = projectDef.platform;
        project.basicData.auditionBonusThreshold = projectDef.auditionBonusThreshold;
        project.basicData.workingStageDuration = (uint)project.role.timeSeconds;
        project.basicData.performanceRating = performanceRating;
        HandleVariables( project );
        m_projects.Add( project );
        m_saveData.markForSave = true;

        m_controller.ProjectInstanceCreated( project );
        return project;
    }

    private SProjectRole PickRole( SProjectRole definitionRole )
    {
        List< SProjectRole > roles = new List< SProjectRole >();
        foreach( SProjectRole role in m_roles.Values )
        {
            if( m_controller.SelectRandomRole( role, definitionRole.timeSeconds, 0f ) ) roles.Add( role );
        }
        return ( roles.Count > 0 ) ? roles[ gtHelpers.Random_NextInt( 0, roles.Count - 1 ) ] : definitionRole;
    }

    private SProjectPrefix PickPrefix()
    {
        List< SProjectPrefix > prefixes = new List< SProjectPrefix >();
        foreach( SProjectPrefix prefix in m_prefixes.Values )
        {
            if( m_controller.SelectRandomPrefix( prefix, 0f ) ) prefixes.Add( prefix );
        }
        return ( prefixes.Count > 0 ) ? prefixes[ gtHelpers.Random_NextInt( 0, prefixes.Count - 1 ) ] : null;
    }

    private void HandleVariables( ProjectInstance project )
    {
        foreach( KeyValuePair< int, string > variable in project.projectDef.variables )
        {
            m_controller.HandleProjectVariable( project, variable.Key, variable.Value );
        }
    }

    /// <summary> Makes project the active one and starts it. </summary>
    public void BeginProject( ProjectInstance project )
    {
        SetActiveProject( project );
        SetStage( project, EProjectStage.Started );
        m_controller.ProjectStarted( project );
    }

    /// <summary> Name hash of the definition whose project the next scene shows; 0 for none. </summary>
    public void SetNextProjectID( int projectDefName )
    {
        m_nextProjectID = projectDefName;
    }

    public int GetNextProjectID()
    {
        return m_nextProjectID;
    }

    private void SetActiveProject( ProjectInstance project )
    {
        m_activeProject = project;
        gtVariableTable.SetValue( kHasProject, ( project != null ) ? 1 : 0 );
    }

    private void SetStage( ProjectInstance project, EProjectStage stage )
    {
        project.basicData.stage = (int)stage;
        project.basicData.stageStartedTime = gtHelpers.GetCurrentTimeSeconds();
        m_saveData.markForSave = true;
        m_controller.SetSceneVariablesForProject( project );
    }

    private static double WorkEndTime( ProjectInstance project )
    {
        return project.basicData.stageStartedTime + project.basicData.workingStageDuration;
    }

    /// <summary> The player's instance of the definition of that name, made and started when there is none, and made the project of the next scenes. </summary>
    private ProjectInstance StartProjectByName( string projectName )
    {
        ProjectInstance project = GetProjectInstanceByName( projectName );
        if( project == null )
        {
            BeginProject( CreateProjectInstance( GetProjectDefByName( gtHelpers.Hash( projectName ) ), null, 0f ) );
        }
        else
        {
            SetActiveProject( project );
        }
        SetNextProjectID( m_activeProject.projectDef.nameHash );
        return m_activeProject;
    }

    private void StartAudition( ProjectInstance project )
    {
        SetStage( project, EProjectStage.Audition );
        m_controller.HandlePlacedNpcs( project, project.projectDef.auditionStage );
    }

    private void FinishAudition( ProjectInstance project )
    {
        m_controller.PresentAuditionBonusPoints( project, project.projectDef.auditionStage );
        SetStage( project, EProjectStage.Working );
        m_controller.HandlePlacedNpcs( project, project.projectDef.workingStage );
    }

    /// <summary> Work done ends the Working stage; the project is finished at the next scene load. </summary>
    void Update()
    {
        foreach( ProjectInstance project in m_projects )
        {
            if( project.basicData.stage == (int)EProjectStage.Working && gtHelpers.GetCurrentTimeSeconds() >= WorkEndTime( project ) )
            {
                SetStage( project, EProjectStage.WaitForWorkingFinished );
            }
        }
    }

    void OnLevelWasLoaded( int level )
    {
        // The empty scene between two scenes is not a scene of the game: nothing happens in it.
        if( Application.loadedLevelName == gtGameManager.kLoadLevelScene ) return;
        foreach( ProjectInstance project in m_projects.FindAll( p => p.basicData.stage == (int)EProjectStage.WaitForWorkingFinished ) )
        {
            CompleteProject( project );
        }

        if( gtVariableTable.GetValue( kHideProject ) != 0 )
        {
            gtVariableTable.SetValue( kHideProject, 0 );
            SetActiveProject( null );
        }
        else
        {
            SetActiveProject( m_projects.Find( p => p.projectDef.nameHash == m_nextProjectID ) );
            if( m_activeProject != null ) m_controller.SetSceneVariablesForProject( m_activeProject );
        }
    }

    private void CompleteProject( ProjectInstance project )
    {
        m_controller.CalculateTotalPoints( project );
        m_controller.PresentProjectRewards( project );
        EProjectType projectType = ( project.projectDef.platform == "date" ) ? EProjectType.Date :
                                   ( project.projectDef.platform == "hangout" ) ? EProjectType.Hangout : EProjectType.Professional;
        m_controller.ProjectCompleted( project, projectType, project.projectDef.workingStage );
        RemoveProject( project );
    }

    private void CancelProject( ProjectInstance project )
    {
        RemoveProject( project );
        StarPlayerInfo.Instance.RemoveGuests( project.basicData.uniqueId );
        if( gtSingleton< QuestDataManager >.Exists() )
        {
            gtSingleton< QuestDataManager >.Instance.FailQuestAssociatedWithProject( project.projectDef.name );
        }
    }

    private void RemoveProject( ProjectInstance project )
    {
        m_projects.Remove( project );
        if( m_activeProject == project ) SetActiveProject( null );
        if( m_nextProjectID == project.projectDef.nameHash ) m_nextProjectID = 0;
        m_saveData.markForSave = true;
    }

    /// <summary> A local notification for each project still at work, due when its work is done. </summary>
    public void AddProjectNotifications()
    {
        foreach( ProjectInstance project in m_projects )
        {
            int secondsLeft = (int)( WorkEndTime( project ) - gtHelpers.GetCurrentTimeSeconds() );
            if( project.basicData.stage == (int)EProjectStage.Working && secondsLeft > 0 )
            {
                gtStaticComponent< StarNotificationManager >.Instance.AddProjectNotification( secondsLeft );
            }
        }
    }

    #endregion Instances

    #region Quest events

    /// <summary> "start_project": the project named by the first parameter (see StartProjectByName). </summary>
    public static void startProject( QuestEventData eventData )
    {
        Instance.StartProjectByName( eventData.eventParams[ 0 ] );
    }

    /// <summary> "start_audition": the audition of the project named by the first parameter, else of the active one. </summary>
    public static void startAudition( QuestEventData eventData )
    {
        Instance.StartAudition( ( eventData.eventParams.Count > 0 ) ? Instance.StartProjectByName( eventData.eventParams[ 0 ] ) : Instance.m_activeProject );
    }

    /// <summary> "start_procedural_promo_audition": the audition of the current song's promo project. </summary>
    public static void startProceduralPromoAudition( QuestEventData eventData )
    {
        StarPlayerInfo.SongInfo song = StarPlayerInfo.Instance.GetCurrentSong();
        if( song != null )
        {
            Instance.StartAudition( Instance.StartProjectByName( song.GetProjectName() ) );
        }
    }

    /// <summary> "finish_audition": the active project gets its audition points and starts its work. </summary>
    public static void finishAudition( QuestEventData eventData )
    {
        if( Instance.m_activeProject != null ) Instance.FinishAudition( Instance.m_activeProject );
    }

    /// <summary> "set_talked_to": the active project's guest named by the first parameter, e.g. "npc_specific_3", was talked to. </summary>
    public static void setTalkedTo( QuestEventData eventData )
    {
        ProjectInstance project = Instance.m_activeProject;
        if( project == null ) return;

        foreach( StarPlayerInfo.InvitedGuest guest in StarPlayerInfo.Instance.m_Guests )
        {
            if( guest.projectId == project.basicData.uniqueId && guest.entityName == eventData.eventParams[ 0 ] ) guest.hasTalked = true;
        }
    }

    /// <summary> "cancel_date_hangout": the active project is dropped with its guests, and quests asking for it fail. </summary>
    public static void cancelCurProject( QuestEventData eventData )
    {
        if( Instance.m_activeProject != null ) Instance.CancelProject( Instance.m_activeProject );
    }

    /// <summary> "cancel_audition": the same for the project named by the first parameter. </summary>
    public static void cancelProjectByName( QuestEventData eventData )
    {
        ProjectInstance project = Instance.GetProjectInstanceByName( eventData.eventParams[ 0 ] );
        if( project != null ) Instance.CancelProject( project );
    }

    #endregion Quest events
}
}
