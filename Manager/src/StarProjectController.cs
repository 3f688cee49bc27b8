/*
 * Runs the game-specific hooks that the project system calls on `DefaultProjectController` during
 * a project's life. Most hooks do nothing or return false. Real work happens in four places:
 * placing NPCs registers invited guests, keyed by the project's `uniqueId`; completion fires
 * rewards, sound and date-chain logic, then records the project and drops its guests; stage 2 and
 * 3 set scene variables; and a scene load attaches NPC components to named anchors. State is
 * shared through `gtVariableTable` and `StarPlayerInfo`, so guests added in `HandlePlacedNpcs`
 * must still exist when `ProjectCompleted` reads them for a date.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using gtUnity;
using gtUnity.GameSystems;
using gtUnity.Collections;
using gtUnity.Manager;
using gtUnity.Objects;

using Object = UnityEngine.Object;

public class StarProjectController : DefaultProjectController
{

	/// <summary>
	/// Returns false for every project definition, so this hook never asks for a project to be
	/// loaded.
	/// </summary>
	public override bool ProjectShouldBeLoaded( int projectDefName )
	{
		return false;
	}

	public override void StartController()
	{
	
	}

	public override void PresentProjectRewards( ProjectInstance projectInstance )
	{
		return;
	}

	private void GenerateProjectReward( object data )
	{
	}

	public override void PresentAuditionBonusPoints( ProjectInstance projectInstance, SProjectStage stage )
	{ 
		// The rating is set to a fixed 0.2 whatever the stage, and no bonus points are computed.
		projectInstance.basicData.performanceRating = 0.2f;
	}

	public override bool HandleUnknownStage( ProjectInstance projectInstance, int stageID )
	{
		return false;
	}

	public override void HandleTutorialProjectsCreation( ProjectInstance projectInstance )
	{
	}

	public override void LoadProjectLocation( ProjectInstance projectInstance, SProjectStageScene loc )
	{
	}

	/// <summary>
	/// The variable is keyed by the hash of the definition name, so every instance of the same
	/// definition resets that shared value to 0 when created.
	/// </summary>
	public override void ProjectInstanceCreated( ProjectInstance projectInstance )
	{
		// Added variable for controlling project variables
		gtVariableTable.SetValue( gtHelpers.Hash(projectInstance.projectDef.name), 0 );
	}

	public override void ProjectStarted( ProjectInstance projectInstance )
	{
		
	}

	/// <summary>
	/// Guest lookup for dates happens before `RemoveGuests` at the end; reversing that order would
	/// leave the date branch with no invited guests to read.
	/// </summary>
	public override void ProjectCompleted( ProjectInstance newProjectInstance, EProjectType project, SProjectStage stage )
	{
		// Reward Finish
		gtRewardManager.Instance.TriggerAllRewards();
		// A gig of this project ends with it
		StarGigsManager.Instance.OnProjectComplete( newProjectInstance );

		// Performance projects choose an ambient cue by the current scene: a fixed
		// small-performance cue when the scene name contains `restaurant_starbeans`, otherwise the
		// location's first music track. Other platforms pass their own platform type string as the
		// sound name.
		if( newProjectInstance.basicData.platformType.Equals( "performance" ) )
		{
			if( gtGameManager.currentLocation.SceneName.Contains("restaurant_starbeans") )
				StarSFXManager.TriggerSFX( sfxTriggerEvent.OnProjectComplete, "AMB_Performance_Small" );
			else
				StarSFXManager.TriggerSFX( sfxTriggerEvent.OnProjectComplete, StarMusicManager.getFirstLocationTrack(gtGameManager.currentLocation.SceneName) );
		}
		else
		{
			StarSFXManager.TriggerSFX( sfxTriggerEvent.OnProjectComplete, newProjectInstance.basicData.platformType );
		}

		if( newProjectInstance.basicData.platformType.Equals( "date" ) )
		{
			// Assumes the date has at least one invited guest under this project's `uniqueId`, and
			// treats the first one as the dated contact.
			List<StarNPCManager.NPCDefinition> invitedNPCs = StarPlayerInfo.Instance.GetInvitedGuests( newProjectInstance.basicData.uniqueId );
			StarContactManager.ContactDefinition datedContact = StarGameManager.Instance.GetComponent<StarContactManager>().FindContact(invitedNPCs[0].npcDef.index);

			if( DateChainController.ShouldDateChain( datedContact, newProjectInstance ) )
			{
				// The stored name is what `OnApplicationPause` later reports as the previous date
				// if the player leaves mid-chain.
				gtVariableTable.SetString( "prev_date_chain_project", newProjectInstance.projectDef.name );
				StarAnalyticsEvents.DateChainEvent( StarAnalyticsEvents.DateChainOutcome.TRIGGERED, datedContact, newProjectInstance.projectDef.name );

				DateChainController.SetupNextDateChain( datedContact );
			}
			else
			{
				// This is the last date so reset chain variables
				if( newProjectInstance.projectDef.name.Contains("date_house") )
				{
					// A date that does not chain resets progress only when its name contains
					// `date_house`; any other non-chaining date leaves the chain state as it is.
					DateChainController.ResetDateChainProgress();
				}
			}
		}

		StarPlayerInfo.Instance.AddCompletedProject( newProjectInstance );
		StarPlayerInfo.Instance.RemoveGuests( newProjectInstance.basicData.uniqueId );
	}

	/// <summary>
	/// Acts only when pausing while `date_chain_chat_open` equals 1. It reports a missed chain with
	/// reason `app_exit`, clears the chain, and reloads the scene without a project. Resuming does
	/// nothing.
	/// </summary>
	public void OnApplicationPause( bool isPausing )
	{
		// Check to see if the player quit during a date chain
		if( isPausing && gtUnity.gtVariableTable.GetValue( "date_chain_chat_open" ) == 1 )
		{
			StarContactManager.ContactDefinition datedContact = StarGameManager.Instance.GetComponent<StarContactManager>().FindContact(gtUnity.gtVariableTable.GetValue("date_chain_npc"));
			StarAnalyticsEvents.DateChainEvent( StarAnalyticsEvents.DateChainOutcome.MISSED, datedContact, gtUnity.gtVariableTable.GetString("prev_date_chain_project"), "app_exit" );

			DateChainController.ResetDateChainProgress();
			StarGameManager.reloadSceneWOProject();
		}
	}

	public override void ShowStarnewItem( ProjectInstance projectInstance, SProjectStage stage )
	{
		return;
	}

	public override void EmotionateRoom( ProjectInstance projectInstance, int emotion, bool includePc )
    {
		return;
	}

    public override void CalculateTotalPoints( ProjectInstance activeProject )
	{
		return;
	}

	public override void HandlePlacedNpcs( ProjectInstance activeProject, SProjectStage stage )
	{
		// Each placed NPC becomes an invited guest of this project. A location equal to the hash
		// of "none" falls back to the first scene of the working stage. A name already registered
		// for the same project is skipped, so repeated calls add no duplicates.
		for( int i = 0; i < stage.numPlacedNpcs; ++i )
		{
			string specificNpcName = activeProject.projectDef.pNpcs[stage.pPlacedNpcs[i].npcIndex].npcTypeName;
			StarPlayerInfo.InvitedGuest npc = new StarPlayerInfo.InvitedGuest();
			npc.entityName = specificNpcName;
			npc.location = stage.pPlacedNpcs[i].location != gtHelpers.Hash("none") ? stage.pPlacedNpcs[i].location : activeProject.projectDef.workingStage.scenes[0].hashName;
			npc.anchor = stage.pPlacedNpcs[i].anchorNodeName;
			npc.projectId = activeProject.basicData.uniqueId;
			if( !StarPlayerInfo.Instance.IsAlreadyGuest(specificNpcName,npc.projectId) )
				StarPlayerInfo.Instance.AddGuest( npc );
		}
	}
	
	public override void SetSceneVariablesForProject( ProjectInstance projectInstance )
	{
		// Stage 2 is the audition stage, as in `OnLevelWasLoaded`. Style equal to the threshold
		// counts as above it. An empty intro string falls back to the default intro token, which
		// `FillInString` expands.
		if ( projectInstance.basicData.stage == 2 )
        {
            if (StarGameManager.Instance.m_Player.m_CurStyle >= projectInstance.basicData.auditionBonusThreshold)
            {
                if (projectInstance.basicData.aboveStyleIntro == string.Empty)
                    gtUnity.gtVariableTable.SetString("audition_intro", gtVariableTable.FillInString("%above_style_intro_01%"));
                else
                    gtUnity.gtVariableTable.SetString("audition_intro", gtVariableTable.FillInString(projectInstance.basicData.aboveStyleIntro));
                gtUnity.gtVariableTable.SetString("start_audition_details", gtVariableTable.GetString("start_w_bonus"));
            }
            else
            {
                if (projectInstance.basicData.belowStyleIntro == string.Empty)
                    gtUnity.gtVariableTable.SetString("audition_intro", gtVariableTable.FillInString("%below_style_intro_01%"));
                else
                    gtUnity.gtVariableTable.SetString("audition_intro", gtVariableTable.FillInString(projectInstance.basicData.belowStyleIntro));
                gtUnity.gtVariableTable.SetString("start_audition_details", gtVariableTable.GetString("start_wo_bonus"));
            }
        }
		else if ( projectInstance.basicData.stage == 3 && projectInstance.projectDef.platform == "recording" )
		{
			// Reset Inspiration so player will earn fame & influence during this project
			StarPlayerInfo.Instance.SetCurrency( gtHelpers.Hash("inspiration"), 0);
		}
	}

	/// <summary>
	/// Example: level 5, fame 100, modifier 20 gives 120. With `fameMin` 100 and `fameMax` 150 the
	/// fame test passes, and the role is chosen only if the level and time requirements also hold.
	/// </summary>
	public override bool SelectRandomRole( SProjectRole role, int minTime, float fameModifier )
	{
		int curLevel = StarGameManager.Instance.m_Player.m_CurLevel;
        float curFame = StarGameManager.Instance.m_Player.m_CurFame;
        // A fameMax of 0 means no upper limit.
        return curLevel >= role.levelReq && role.timeSeconds >= minTime && (curFame + fameModifier) >= role.fameMin &&
            (role.fameMax == 0 || (curFame + fameModifier) <= role.fameMax);
	}

    /// <summary>
    /// Same level and fame-window test as `SelectRandomRole`, without the time requirement.
    /// </summary>
    public override bool SelectRandomPrefix(SProjectPrefix prefix, float fameModifier)
    {
        int curLevel = StarGameManager.Instance.m_Player.m_CurLevel;
        float curFame = StarGameManager.Instance.m_Player.m_CurFame;
        return curLevel >= prefix.levelReq && (curFame + fameModifier) >= prefix.fameMin &&
            (prefix.fameMax == 0 || (curFame + fameModifier) <= prefix.fameMax);
    }

    /// <summary>
    /// Matches only a threshold whose level equals the player's level exactly; on false the ref
    /// values are left unchanged.
    /// </summary>
    public override bool HandleAuditionThreshold( SAuditionThreshold auditionThreshold, SProjectDef projectDef, ref int minProficiency, ref int maxProficiency)
    {
        int curLevel = StarGameManager.Instance.m_Player.m_CurLevel;

        if (auditionThreshold.level == curLevel)
        {
            minProficiency = auditionThreshold.minProfessional;
            maxProficiency = auditionThreshold.maxProfessional;
            return true;
        }

        return false;
    }
	
	public override void SetupFakeTweet( ProjectInstance projectInstance )
	{
	}

	/// <summary>
	/// Names are compared by hash. `project_guest_not_allowed` is accepted with no effect, and
	/// unknown names are ignored. Finish events and vars go on the definition, the rest on the
	/// instance; the style intros are later read by `SetSceneVariablesForProject`.
	/// </summary>
	public override void HandleProjectVariable( ProjectInstance projectInstance, int varName, string varValue )
	{
		if( varName == gtHelpers.Hash("project_guest_not_allowed") )
		{
		}
		else if( varName == gtHelpers.Hash("finish_events") )
		{
			projectInstance.projectDef.finishEvents = varValue;
		}
		else if( varName == gtHelpers.Hash("finish_vars") )
		{
			projectInstance.projectDef.finishVars = varValue;
		}
		else if(varName == gtHelpers.Hash("delay_tweet_info") )
		{
			projectInstance.basicData.delayTweeterListInfo = varValue;
		}
		else if(varName == gtHelpers.Hash("instant_tweet_info") )
		{
			projectInstance.basicData.instantTweeterListInfo = varValue;
		} 
		else if(varName == gtHelpers.Hash("above_style_intro") )
		{
			projectInstance.basicData.aboveStyleIntro = varValue;
		}
		else if(varName == gtHelpers.Hash("below_style_intro") )
		{
			projectInstance.basicData.belowStyleIntro = varValue;
		}
	}

	public override void CompletedProjectSerializedIn( ProjectInstance projectInstance )
    {
	}

	public override bool ShouldProjectSetPrefix(gtUnity.GameSystems.ProjectInstance projectInstance, gtUnity.GameSystems.SProjectPrefix prefix)
	{
		return false;
	}

	/// <summary>
	/// After any scene load, rebuilds the visible NPCs for the active project's current stage. A
	/// stage other than 2 or 3 leaves `stage` null and nothing is placed.
	/// </summary>
	void OnLevelWasLoaded( int level )
	{
		ProjectInstance project = ProjectManager.Instance.CurrActiveProject;
		if (project == null)
		{
			return;
		}
		
		SProjectStage stage = null;
		if (project.basicData.stage == 3)
		{
			stage = project.projectDef.workingStage;
		}
		else if (project.basicData.stage == 2)
		{
			stage = project.projectDef.auditionStage;
		}
		

		if (stage != null)
		{
			for(int i = 0; i < stage.numPlacedNpcs; i++)
			{
				string specificNpcName = project.projectDef.pNpcs[stage.pPlacedNpcs[i].npcIndex].npcTypeName;
				// Anchors are found by GameObject name in the loaded scene; a placed NPC whose
				// anchor is absent is skipped.
				GameObject anchor = GameObject.Find(stage.pPlacedNpcs[i].anchorNodeName);
				if (anchor == null)
				{
					continue;
				}

				string npcType = specificNpcName;
				StarNPCManager npcManager = StarGameManager.Instance.GetComponent<StarNPCManager>();
				StarNPCManager.NPCDefinition npc = null;
				bool isSpecific = false;
				int npcIndex = -1;
				// For example, `npc_specific_12` parses to index 12 in `npcList`. That NPC's
				// gender picks the generic `npc_girl` or `npc_boy` prefab type.
				if (specificNpcName.Contains("npc_specific_"))
				{
					npcIndex = int.Parse(specificNpcName.Substring("npc_specific_".Length));
					npc = npcManager.npcList[npcIndex];
					if (npc.gender == StarNPCManager.NPCDefinition.GenderType.Female)
					{
						npcType = "npc_girl";
					}
					else
					{
						npcType = "npc_boy";
					}
					isSpecific = true;
				}
						
				StarNPCPrefabManager.NPCPrefab npcPrefab = StarGameManager.Instance.GetComponent<StarNPCPrefabManager>().GetNPCPrefab(npcType);
				if (npcPrefab == null)
				{
					continue;
				}
				// An anchor that already has a component keeps its first display; only the first
				// NPC reaching it adds and starts a new one.
				StarNPCComponent npcComponent = anchor.GetComponent<StarNPCComponent>();
				// Check for duplicate NPCs because they will show up twice
				if (npcComponent == null)
				{
					npcComponent = anchor.AddComponent<StarNPCComponent>();
					npcComponent.NPCUniqueId = specificNpcName;
					npcComponent.DisplayPrefab = npcPrefab.prefab;
					npcComponent.Start();
				}

				StarChatWindow chatWindow = anchor.GetComponent<StarChatWindow>();
				if (chatWindow != null)
				{
					chatWindow.m_HasChar = true;
				}
				// Prefab name and fame are set first, then replaced below by the specific NPC's
				// own values.
				npcComponent.NPC_Name = npcPrefab.name;
				npcComponent.NPC_FameAmount = npcPrefab.fameRank;

				if (isSpecific)
				{
					// The anchor's last child is taken as the one carrying the spine component,
					// and the NPC manager's stored customizations for this index are applied to
					// it.
					StarSpineComponent spineComponent = anchor.transform.GetChild(anchor.transform.childCount-1).GetComponent<StarSpineComponent>();
					if (npc == null)
					{
						continue;
					}
					gtHashTable<StarPlayerInfo.Customization> customizations = npcManager.GetNPCCustomizations(npcIndex);
					
					spineComponent.UpdateCustomizations(customizations);
					
					npcComponent.NPC_Name = npc.GetFullName();
					npcComponent.NPC_FameAmount = npc.fame;
				}
				
				
			}
		}
	}
}
