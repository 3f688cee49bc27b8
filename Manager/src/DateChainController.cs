/*
 * Runs a chain of follow-up dates with one contact, keeping all chain state in global variable
 * table entries such as date_chain_progress and date_chain_npc. After a date, ShouldDateChain
 * decides whether to offer the next stage, and SetupNextDateChain advances progress and hooks a
 * one-shot pre-scene-change check that resets the chain if the offer is still open.
 * LoadToDateScene then picks the house or bedroom scene from the progress value.
 * PlayDateChainFinalAnimation adds a procedural call chat tree and chains a post-scene then
 * pre-scene callback that clears the completion flags and removes that tree.
 */
using UnityEngine;

public class DateChainController
{
	/// <summary>
	/// Serves both as the generated tree's name and as the key passed to RemoveChatTree, so the two
	/// must keep the same value.
	/// </summary>
	private static string chatTreeName = "Date Chain Complete";

	// ======================================================================
	public static bool ShouldDateChain(StarContactManager.ContactDefinition datedContact, gtUnity.GameSystems.ProjectInstance previousDateProject)
	{
		// determine if chain is currently active
		int chainProgress = gtUnity.gtVariableTable.GetValue("date_chain_progress");

		// A progress above zero means a chain is under way, and only the contact stored in
		// date_chain_npc may continue it.
		if( chainProgress > 0 )
		{
			// chain already started - only chain if current npc was the npc we started the chain with
			if( datedContact.npcIndex != gtUnity.gtVariableTable.GetValue("date_chain_npc") )
			{
				return false;
			}
		}

		// Only reached for the stored contact. At progress 1 this method always returns false,
		// whatever the rating or consumable.
		if( chainProgress == 1 )
		{
			// it will get reset soon, but for now just up our saucymetre level while the project is still availible
			datedContact.numSexyTimes++;
			// Saves so the incremented counter on the contact is kept.
			StarGameManager.Instance.DemandSave(false);
			return false;
		}

		// if chain is currently active or possible, determine if next stage should happen
		if( gtUnity.gtVariableTable.GetValue("allow_date_chain") == 0 )
		{
			// chaining not allowed
			return false;
		}

		// did they plan the date? they got free chaining
		if( previousDateProject.usedConsumable == StarConsumableManager.ConsumableType.Date )
		{
			// A planned date skips both the rating check and the chance roll.
			return true;
		}

		// was the date rating ok?
		if( previousDateProject.basicData.performanceRating >= 1.0f )
		{
			// determine based on relationship with dating npc
			int relIndex = datedContact.GetRelationshipLevelIndex() - 1;
			// The chance list is chosen by progress and indexed by relationship level minus one.
			// For example, progress 0 with level index 3 reads item 2 of "date_chain:chance0".
			string chanceStr = gtUnity.gtVariableTable.ListManager.GetItemAtIndex("date_chain:chance" + chainProgress.ToString(), relIndex);
			float chanceVal = 0.0f;
			// A missing item or text that is not a float gives no chain instead of a default
			// chance.
			if( chanceStr == null || !float.TryParse(chanceStr, out chanceVal) )
			{
				// bad list index or variable
				return false;
			}

			// roll for probability of chain
			float dice = Random.value;
			// Random.value is at least 0, so a chance of 0.25 chains about a quarter of the time
			// and a chance of 0 never chains.
			if( dice < chanceVal )
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		else
		{
			// date fail
			return false;
		}
	}

	// ----------------------------------------------------------------------
	public static void SetupNextDateChain(StarContactManager.ContactDefinition datedContact)
	{
		// The current value is read first so the stored progress is one higher than before the
		// call.
		int chainProgress = gtUnity.gtVariableTable.GetValue("date_chain_progress");

		// advance chain, store relevant values
		gtUnity.gtVariableTable.SetValue("date_chain_progress", chainProgress + 1);
		// Stores the contact that ShouldDateChain later requires for every further stage.
		gtUnity.gtVariableTable.SetValue("date_chain_npc", datedContact.npcIndex);

		gtUnity.gtVariableTable.SetValue("invite_date_is_talked_to", 1);
		gtUnity.gtVariableTable.SetValue("date_completed", 2);
		// A value of 1 marks the offer as pending. The scene-change handler treats a still-pending
		// offer as missed.
		gtUnity.gtVariableTable.SetValue("date_chain_chat_open", 1);

		// The handler removes itself, so each setup registers it for exactly one scene change.
		StarGameManager.Instance.EventHandler.AddCallback(gtUnity.ESceneTransition_Type.PreSceneChange, ResetDateChainProgressOnSceneTransition, null, true);
	}

	// ----------------------------------------------------------------------
	public static void ResetDateChainProgressOnSceneTransition( gtUnity.gtEvent sceneChangeEvt )
	{
		// if the chat was open, this was a missed opportunity
		if( gtUnity.gtVariableTable.GetValue("date_chain_chat_open") == 1 )
		{
			// Looks the contact up again by the stored index, because the event carries no
			// contact.
			StarContactManager.ContactDefinition datedContact = StarGameManager.Instance.GetComponent<StarContactManager>().FindContact(gtUnity.gtVariableTable.GetValue("date_chain_npc"));
			StarAnalyticsEvents.DateChainEvent(StarAnalyticsEvents.DateChainOutcome.MISSED, datedContact, gtUnity.gtVariableTable.GetString("prev_date_chain_project"), "scene_change");

			// Clears all chain state, so the next date by any contact is judged as a fresh chain.
			ResetDateChainProgress();
		}
		// Removal happens whether or not the offer was pending, so the check never runs on a
		// second scene change.
		StarGameManager.Instance.EventHandler.RemoveCallbacks(gtUnity.ESceneTransition_Type.PreSceneChange, ResetDateChainProgressOnSceneTransition);
	}

	// ----------------------------------------------------------------------
	public static void ResetDateChainProgress()
	{
		// With progress back at 0, ShouldDateChain no longer restricts chaining to the stored
		// contact.
		gtUnity.gtVariableTable.SetValue("date_chain_progress", 0);
		gtUnity.gtVariableTable.SetValue("date_chain_chat_open", 0);
		gtUnity.gtVariableTable.SetValue("date_completed", 0);
		gtUnity.gtVariableTable.SetValue("date_house_active", 0);
	}

	// ----------------------------------------------------------------------
	public static void IfAppropriateInviteDateChainContactToProject(gtUnity.GameSystems.SProjectDef projectDef, gtUnity.GameSystems.ProjectInstance project)
	{
		// Only the two house date projects receive the chained contact as a guest; any other
		// project is ignored.
		if( projectDef.name == "date_house_player" || projectDef.name == "date_house_player_bedroom" )
		{
			int chainNpcIndex = gtUnity.gtVariableTable.GetValue("date_chain_npc");
			gtUnity.Manager.ProjectManager.Instance.SetNextProjectID(project.projectDef.nameHash);

			StarPlayerInfo.InvitedGuest guest = new StarPlayerInfo.InvitedGuest();
			guest.entityName = "npc_specific_" + chainNpcIndex;
			// Dropping the first five characters turns "date_house_player" into "house_player" and
			// "date_house_player_bedroom" into "house_player_bedroom", the same names
			// LoadToDateScene loads.
			string location = projectDef.name.Substring(5);
			guest.location = gtHelpers.Hash(location);
			guest.anchor = "invite_date";
			guest.projectId = project.basicData.uniqueId; // this is what makes a project have this guest in it
			StarPlayerInfo.Instance.AddGuest(guest);
		}
	}

	// ----------------------------------------------------------------------
	public static void LoadToDateScene()
	{
		int chainProgress = gtUnity.gtVariableTable.GetValue("date_chain_progress");
		// Progress 1 loads the house and 2 loads the bedroom. Any other value starts no
		// transition.
		if( chainProgress == 1 )
		{
			gtUnity.Manager.gtGameManager.StartSceneTransition("house_player");
		}
		else if( chainProgress == 2 )
		{
			gtUnity.Manager.gtGameManager.StartSceneTransition("house_player_bedroom");
		}
	}

	// ----------------------------------------------------------------------
	public static void PlayDateChainFinalAnimation()
	{
		// If the effect object is not found at this path, the effect is skipped but the call chat
		// is still added.
		GameObject animObj = GameObject.Find("/GameManager/fade_object(Clone)/DateChainEffect");
		if( animObj != null )
		{
			animObj.SetActive(true);
		}

		gtUnity.Objects.gtSingleton<gtUnity.Manager.ChatDataManager>.Instance.AddChatTreeToList(GenerateFinalDateChainCall(), false);

		// The post-scene handler then decides whether a reset is still needed.
		StarGameManager.Instance.EventHandler.AddCallback(gtUnity.ESceneTransition_Type.PostSceneChange, PrepResetFinalChatVars, null, true);
	}

	// ----------------------------------------------------------------------
	static gtUnity.Manager.ChatTreeData GenerateFinalDateChainCall()
	{
		int chainNpcIndex = gtUnity.gtVariableTable.GetValue("date_chain_npc");
		StarNPCManager npcMan = StarGameManager.Instance.GetComponent<StarNPCManager>();

		gtUnity.Manager.ChatTreeData treeData = new gtUnity.Manager.ChatTreeData();
		treeData.name = chatTreeName;
		treeData.isProcedural = true;

		gtUnity.Manager.ChatNodeData node = new gtUnity.Manager.ChatNodeData();
		node.priority = -1;
		node.isCall = true;
		node.chatTreeName = chatTreeName;

		// With these values the call is tied to both completion flags and to progress being back
		// at 0, which follows ResetDateChainProgress.
		node.requirements.Add(new gtUnity.Manager.ChatRequirementItem("date_house_completed", 1, 1));
		node.requirements.Add(new gtUnity.Manager.ChatRequirementItem("date_chain_complete", 1, 1));
		node.requirements.Add(new gtUnity.Manager.ChatRequirementItem("date_chain_progress", 0, 0));
		node.style = "romance";
		node.locationName = "house_player";

		// Without the NPC manager the node gets no speaker or text but still receives its option.
		if( npcMan != null )
		{
			node.entityName = "npc_specific_" + chainNpcIndex.ToString();

			// Builds a list name from the personality, for example
			// "npc_dialogue_<personality>:npc_chat_date_bedroom_complete", and then fills
			// variables into one random line from that list.
			string moodDialogueList = "npc_dialogue_" + npcMan.npcList[chainNpcIndex].details.personality + ":npc_chat_date_bedroom_complete";
			string randCallText = gtUnity.gtVariableTable.ListManager.GetRandomItem(gtHelpers.Hash(moodDialogueList));
			node.text.Add(gtUnity.gtVariableTable.FillInString(randCallText));
		}

		node.options.Add(MakeCallOption(node));
		treeData.nodes.Add(node);

		return treeData;
	}

	// ----------------------------------------------------------------------
	static gtUnity.Manager.ChatOptionData MakeCallOption( gtUnity.Manager.ChatNodeData ownerNode )
	{
		gtUnity.Manager.ChatOptionData optionData = new gtUnity.Manager.ChatOptionData();

		optionData.text = gtUnity.gtVariableTable.FillInString("%date_chain_call_option%");
		// Choosing the option sets the same three completion flags to 0 that ResetFinalChatVars
		// clears, so the call's own requirements stop matching.
		optionData.onSelectOutcome.outcomeVarChanges.Add( new gtUnity.Manager.QuestVarChangeData("date_bedroom_complete", 0, gtUnity.Manager.VarChangeType.Set ) );
		optionData.onSelectOutcome.outcomeVarChanges.Add( new gtUnity.Manager.QuestVarChangeData("date_chain_complete", 0, gtUnity.Manager.VarChangeType.Set ) );
		optionData.onSelectOutcome.outcomeVarChanges.Add( new gtUnity.Manager.QuestVarChangeData("date_house_completed", 0, gtUnity.Manager.VarChangeType.Set ) );
		optionData.ownerNode = ownerNode;
		optionData.targetNodeIndex = 0;

		return optionData;
	}

	// ----------------------------------------------------------------------
	static void PrepResetFinalChatVars(gtUnity.gtEvent sceneChangeEvent)
	{
		// Unhooks itself first, so it runs once per final animation.
		StarGameManager.Instance.EventHandler.RemoveCallbacks( gtUnity.ESceneTransition_Type.PostSceneChange, PrepResetFinalChatVars );

		// if the date scene occured, and the normal scene transition from the car or the chat call occured, and we somehow didnt reset the vars, get them out of the chat tree
		if( gtUnity.gtVariableTable.GetValue("date_bedroom_complete") != 0 || gtUnity.gtVariableTable.GetValue("date_chain_complete") != 0 )
		{
			// The final reset is deferred to the next pre-scene change, and only if either flag is
			// still set.
			StarGameManager.Instance.EventHandler.AddCallback(gtUnity.ESceneTransition_Type.PreSceneChange, ResetFinalChatVars, null, true);
		}
	}

	// ----------------------------------------------------------------------
	static void ResetFinalChatVars(gtUnity.gtEvent sceneChangeEvent)
	{
		// Unhooks itself before clearing, so the reset happens a single time.
		StarGameManager.Instance.EventHandler.RemoveCallbacks( gtUnity.ESceneTransition_Type.PreSceneChange, ResetFinalChatVars );

		gtUnity.gtVariableTable.SetValue("date_bedroom_complete", 0);
		gtUnity.gtVariableTable.SetValue("date_chain_complete", 0);
		gtUnity.gtVariableTable.SetValue("date_house_completed", 0);
		gtUnity.gtVariableTable.SetValue("date_house_active", 0);
		gtUnity.gtVariableTable.SetValue("date_bedroom_active", 0);

		// Removes the tree by the same name GenerateFinalDateChainCall gave it.
		gtUnity.Objects.gtSingleton<gtUnity.Manager.ChatDataManager>.Instance.RemoveChatTree(chatTreeName);
	}

	// ----------------------------------------------------------------------
	public static void LogDateChainAcceptedAnalytics(gtUnity.Manager.QuestEventData eventData)
	{
		// Logs ACCEPTED using the stored contact and previous project name rather than anything
		// from the quest event.
		StarContactManager.ContactDefinition datedContact = StarGameManager.Instance.GetComponent<StarContactManager>().FindContact(gtUnity.gtVariableTable.GetValue("date_chain_npc"));
		StarAnalyticsEvents.DateChainEvent(StarAnalyticsEvents.DateChainOutcome.ACCEPTED, datedContact, gtUnity.gtVariableTable.GetString("prev_date_chain_project"), string.Empty);
	}

	// ----------------------------------------------------------------------
	public static void LogDateChainRejectedAnalytics(gtUnity.Manager.QuestEventData eventData)
	{
		StarContactManager.ContactDefinition datedContact = StarGameManager.Instance.GetComponent<StarContactManager>().FindContact(gtUnity.gtVariableTable.GetValue("date_chain_npc"));
		// Same lookup as the accepted case, with the DECLINED outcome.
		StarAnalyticsEvents.DateChainEvent(StarAnalyticsEvents.DateChainOutcome.DECLINED, datedContact, gtUnity.gtVariableTable.GetString("prev_date_chain_project"), string.Empty);
	}
}
