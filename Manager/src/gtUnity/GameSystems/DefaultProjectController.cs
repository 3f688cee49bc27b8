/*
 * Declares only abstract callbacks, so every step of a project runs through the subclass;
 * ProjectManager calls them in the project's order: create, start, audition, work, completion.
 */
using UnityEngine;

namespace gtUnity.GameSystems {

/// <summary>
/// The game's side of the project system: ProjectManager finds it on its own object and calls it as
/// projects are made, started, moved through their stages, restored from the save and finished.
/// </summary>
public abstract class DefaultProjectController : MonoBehaviour
{
    /// <summary>
    /// Called from ProjectSaveInit after the definitions are read and before the saved projects are
    /// rebuilt.
    /// </summary>
    public abstract void StartController();
    public abstract bool ProjectShouldBeLoaded( int projectDefName );
    public abstract void LoadProjectLocation( ProjectInstance projectInstance, SProjectStageScene loc );

    public abstract void ProjectInstanceCreated( ProjectInstance projectInstance );
    /// <summary>
    /// Called once per definition variable, both for a new instance and for each instance restored
    /// from the save.
    /// </summary>
    public abstract void HandleProjectVariable( ProjectInstance projectInstance, int varName, string varValue );
    public abstract void HandleTutorialProjectsCreation( ProjectInstance projectInstance );
    public abstract bool ShouldProjectSetPrefix( ProjectInstance projectInstance, SProjectPrefix prefix );
    /// <summary>
    /// PickRole passes the definition role's time as minTime and 0 as fameModifier; if no role
    /// returns true, the definition's own role is used.
    /// </summary>
    public abstract bool SelectRandomRole( SProjectRole role, int minTime, float fameModifier );
    /// <summary>
    /// PickPrefix passes 0 as fameModifier; if every prefix returns false, the instance has no
    /// prefix.
    /// </summary>
    public abstract bool SelectRandomPrefix( SProjectPrefix prefix, float fameModifier );
    public abstract void SetupFakeTweet( ProjectInstance projectInstance );

    public abstract void ProjectStarted( ProjectInstance projectInstance );
    /// <summary>
    /// Called after each stage change, with stage and start time already set, and on scene load for
    /// the new active project.
    /// </summary>
    public abstract void SetSceneVariablesForProject( ProjectInstance projectInstance );
    public abstract void HandlePlacedNpcs( ProjectInstance activeProject, SProjectStage stage );
    public abstract bool HandleAuditionThreshold( SAuditionThreshold auditionThreshold, SProjectDef projectDef, ref int minProficiency, ref int maxProficiency );
    public abstract void PresentAuditionBonusPoints( ProjectInstance projectInstance, SProjectStage stage );
    public abstract bool HandleUnknownStage( ProjectInstance projectInstance, int stageID );
    public abstract void ShowStarnewItem( ProjectInstance projectInstance, SProjectStage stage );
    public abstract void EmotionateRoom( ProjectInstance projectInstance, int emotion, bool includePc );

    /// <summary>
    /// CompleteProject calls this, then PresentProjectRewards, then ProjectCompleted, before
    /// removing the instance.
    /// </summary>
    public abstract void CalculateTotalPoints( ProjectInstance activeProject );
    public abstract void PresentProjectRewards( ProjectInstance projectInstance );
    public abstract void ProjectCompleted( ProjectInstance newProjectInstance, EProjectType project, SProjectStage stage );
    /// <summary>
    /// Called only while loading, for a Working project whose time has run out; its stage is
    /// already WaitForWorkingFinished.
    /// </summary>
    public abstract void CompletedProjectSerializedIn( ProjectInstance projectInstance );
}
}
