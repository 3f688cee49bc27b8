/*
 * Binds string event names to callback methods on many managers by calling
 * StarQuestEventHandler.RegisterQuestEvent once per pair, so quest data can start game actions by
 * name. Every target must match the QuestEventCallback delegate signature. A name resolves only
 * after RegisterQuestEvent has run, so it has to be called before any event is dispatched. The
 * keys are literals, so renaming one here breaks any quest data that still uses the old name.
 */
using gtUnity;
using gtUnity.Manager;
using UnityEngine;

public class StarQuestEvents
{
	/// <summary>
	/// Registers 73 events in one pass and keeps no state; every key in the list is unique.
	/// </summary>
	public static void RegisterQuestEvents()
	{
		// Scene loading and reloading, with separate "wo_project" keys bound to their own
		// StarGameManager methods.
		StarQuestEventHandler.RegisterQuestEvent("load_scene", new StarQuestEventHandler.QuestEventCallback(StarGameManager.loadScene));
		StarQuestEventHandler.RegisterQuestEvent("scene_wo_project", new StarQuestEventHandler.QuestEventCallback(StarGameManager.sceneWOproject));
		StarQuestEventHandler.RegisterQuestEvent("reload_scene", new StarQuestEventHandler.QuestEventCallback(StarGameManager.reloadScene));
		StarQuestEventHandler.RegisterQuestEvent("reload_scene_wo_project", new StarQuestEventHandler.QuestEventCallback(StarGameManager.reloadSceneWOProject));
		// Entrance and travel-window refreshes live on different classes, so each key names the
		// class that owns the refresh.
		StarQuestEventHandler.RegisterQuestEvent("refresh_entrances", new StarQuestEventHandler.QuestEventCallback(StarGameManager.refreshEntrances));
		StarQuestEventHandler.RegisterQuestEvent("refresh_travelwindow", new StarQuestEventHandler.QuestEventCallback(StarTravelWindow.refreshTravelWindow));
		// Both redress and the later gift and availability keys go to StarPlayerInfo, which owns
		// the player's clothing and colors.
		StarQuestEventHandler.RegisterQuestEvent("redress", new StarQuestEventHandler.QuestEventCallback(StarPlayerInfo.redressEvent));
		StarQuestEventHandler.RegisterQuestEvent("popup_dialog", new StarQuestEventHandler.QuestEventCallback(StarDialogManager.popupDialog));
		// The tip bar is switched with a pair of keys that are registered separately.
		StarQuestEventHandler.RegisterQuestEvent("enable_tip", new StarQuestEventHandler.QuestEventCallback(StarTipBar.enableTip));
		StarQuestEventHandler.RegisterQuestEvent("disable_tip", new StarQuestEventHandler.QuestEventCallback(StarTipBar.disableTip));
		// date_string goes to StarEvergreenManager.dateString, not to any date helper, even though
		// the name suggests a generic one.
		StarQuestEventHandler.RegisterQuestEvent("date_string", new StarQuestEventHandler.QuestEventCallback(StarEvergreenManager.dateString));
		StarQuestEventHandler.RegisterQuestEvent("finish_task", new StarQuestEventHandler.QuestEventCallback(QuestDataManager.finishTask));
		StarQuestEventHandler.RegisterQuestEvent("refresh_chats", new StarQuestEventHandler.QuestEventCallback(StarChatUIManager.refreshChats));
		// Project and audition lifecycle keys go to ProjectManager; the procedural promo audition
		// has its own entry point.
		StarQuestEventHandler.RegisterQuestEvent("set_talked_to", new StarQuestEventHandler.QuestEventCallback(ProjectManager.setTalkedTo));
		StarQuestEventHandler.RegisterQuestEvent("start_project", new StarQuestEventHandler.QuestEventCallback(ProjectManager.startProject));
		StarQuestEventHandler.RegisterQuestEvent("start_audition", new StarQuestEventHandler.QuestEventCallback(ProjectManager.startAudition));
		StarQuestEventHandler.RegisterQuestEvent("start_procedural_promo_audition", new StarQuestEventHandler.QuestEventCallback(ProjectManager.startProceduralPromoAudition));
		StarQuestEventHandler.RegisterQuestEvent("finish_audition", new StarQuestEventHandler.QuestEventCallback(ProjectManager.finishAudition));
		StarQuestEventHandler.RegisterQuestEvent("start_evergreen_social_audition", new StarQuestEventHandler.QuestEventCallback(StarEvergreenManager.startEvergreenSocialAudition));
		StarQuestEventHandler.RegisterQuestEvent("create_evergreen_social_todo", new StarQuestEventHandler.QuestEventCallback(StarEvergreenManager.createEvergreenSocialTodo));
		StarQuestEventHandler.RegisterQuestEvent("reset_evergreen_social_timer", new StarQuestEventHandler.QuestEventCallback(StarEvergreenManager.resetEvergreenSocialTimer));
		StarQuestEventHandler.RegisterQuestEvent("create_evergreen_pro_project", new StarQuestEventHandler.QuestEventCallback(StarEvergreenManager.createEvergreenProProject));
		StarQuestEventHandler.RegisterQuestEvent("create_evergreen_pro_todo", new StarQuestEventHandler.QuestEventCallback(StarEvergreenManager.createEvergreenProTodo));
		StarQuestEventHandler.RegisterQuestEvent("start_evergreen_pro_audition", new StarQuestEventHandler.QuestEventCallback(StarEvergreenManager.startEvergreenProAudition));
		// Animation and sound effects are dispatched straight to their component and manager
		// classes.
		StarQuestEventHandler.RegisterQuestEvent("play_animation", new StarQuestEventHandler.QuestEventCallback(StarSpineComponent.playAnimation));
		StarQuestEventHandler.RegisterQuestEvent("play_sfx", new StarQuestEventHandler.QuestEventCallback(StarSFXManager.playSfx));
		// Four contact-adding variants exist, plain, silent, forced and forced by index, and each
		// maps to its own method.
		StarQuestEventHandler.RegisterQuestEvent("add_contact", new StarQuestEventHandler.QuestEventCallback(StarContactManager.addContact));
		StarQuestEventHandler.RegisterQuestEvent("add_contact_silent", new StarQuestEventHandler.QuestEventCallback(StarContactManager.addContactSilent));
		StarQuestEventHandler.RegisterQuestEvent("add_contact_forced", new StarQuestEventHandler.QuestEventCallback(StarContactManager.addContactForced));
		StarQuestEventHandler.RegisterQuestEvent("add_contact_byindex_forced", new StarQuestEventHandler.QuestEventCallback(StarContactManager.addContactByIndexForced));
		StarQuestEventHandler.RegisterQuestEvent("manage_contacts", new StarQuestEventHandler.QuestEventCallback(StarContactManager.manageContacts));
		// Gifting and making available are separate keys for clothing and for color, so one can
		// happen without the other.
		StarQuestEventHandler.RegisterQuestEvent("gift_clothing", new StarQuestEventHandler.QuestEventCallback(StarPlayerInfo.giftClothing));
		StarQuestEventHandler.RegisterQuestEvent("gift_color", new StarQuestEventHandler.QuestEventCallback(StarPlayerInfo.giftColor));
		StarQuestEventHandler.RegisterQuestEvent("make_clothing_available", new StarQuestEventHandler.QuestEventCallback(StarPlayerInfo.makeClothingAvailable));
		StarQuestEventHandler.RegisterQuestEvent("make_color_available", new StarQuestEventHandler.QuestEventCallback(StarPlayerInfo.makeColorAvailable));
		// cancel_date goes to StarEvergreenManager, whereas cancel_date_hangout further down goes
		// to ProjectManager.
		StarQuestEventHandler.RegisterQuestEvent("cancel_date", new StarQuestEventHandler.QuestEventCallback(StarEvergreenManager.cancelDate));
		StarQuestEventHandler.RegisterQuestEvent("give_reward", new StarQuestEventHandler.QuestEventCallback(StarRewardManager.giveReward));
		// Notification access is requested through StarInterstitialAds, and the app review key
		// opens StarDialogManager.appReviewDialog.
		StarQuestEventHandler.RegisterQuestEvent("request_notification_access", new StarQuestEventHandler.QuestEventCallback(StarInterstitialAds.requestNotificationAccess));
		StarQuestEventHandler.RegisterQuestEvent("request_app_review", new StarQuestEventHandler.QuestEventCallback(StarDialogManager.appReviewDialog));
		StarQuestEventHandler.RegisterQuestEvent("show_tweeter", new StarQuestEventHandler.QuestEventCallback(StarHudTweeter.showTweeter));
		// The three relationship keys work on StarContactManager; restoring a deleted relationship
		// has its own method.
		StarQuestEventHandler.RegisterQuestEvent("breakup_relationship", new StarQuestEventHandler.QuestEventCallback(StarContactManager.breakupRelationship));
		StarQuestEventHandler.RegisterQuestEvent("restore_relationship", new StarQuestEventHandler.QuestEventCallback(StarContactManager.restoreRelationship));
		StarQuestEventHandler.RegisterQuestEvent("restore_deleted_relationship", new StarQuestEventHandler.QuestEventCallback(StarContactManager.restoreDeletedRelationship));
		// set_string writes through gtVariableTable.setString, the same variable table other code
		// here reads flags from.
		StarQuestEventHandler.RegisterQuestEvent("set_string", new StarQuestEventHandler.QuestEventCallback(gtVariableTable.setString));
		// These StarFTUEGuide keys steer scrolling, pointing and HUD progression; clear_point_tos
		// below also targets this class.
		StarQuestEventHandler.RegisterQuestEvent("scroll_to", new StarQuestEventHandler.QuestEventCallback(StarFTUEGuide.scrollTo));
		StarQuestEventHandler.RegisterQuestEvent("stop_scrolling", new StarQuestEventHandler.QuestEventCallback(StarFTUEGuide.stopScrolling));
		StarQuestEventHandler.RegisterQuestEvent("point_to", new StarQuestEventHandler.QuestEventCallback(StarFTUEGuide.pointTo));
		StarQuestEventHandler.RegisterQuestEvent("enable_next_hud", new StarQuestEventHandler.QuestEventCallback(StarFTUEGuide.enableNextHud));
		// The record audition is registered apart from the earlier evergreen block but belongs to
		// the same manager.
		StarQuestEventHandler.RegisterQuestEvent("start_evergreen_record_audition", new StarQuestEventHandler.QuestEventCallback(StarEvergreenManager.startEvergreenRecordAudition));
		// The song loop keys cover start, recording, promo, finish, procedural promo advance, chat
		// variables and the review popup, all on StarPlayerInfo.
		StarQuestEventHandler.RegisterQuestEvent("song_loop_start", new StarQuestEventHandler.QuestEventCallback(StarPlayerInfo.songLoopStart));
		StarQuestEventHandler.RegisterQuestEvent("song_recording_start", new StarQuestEventHandler.QuestEventCallback(StarPlayerInfo.songRecordingStart));
		StarQuestEventHandler.RegisterQuestEvent("song_promo_start", new StarQuestEventHandler.QuestEventCallback(StarPlayerInfo.songPromoStart));
		StarQuestEventHandler.RegisterQuestEvent("song_loop_finish", new StarQuestEventHandler.QuestEventCallback(StarPlayerInfo.songLoopFinish));
		StarQuestEventHandler.RegisterQuestEvent("advance_procedural_promo", new StarQuestEventHandler.QuestEventCallback(StarPlayerInfo.advanceProceduralPromo));
		StarQuestEventHandler.RegisterQuestEvent("song_loop_chat_vars", new StarQuestEventHandler.QuestEventCallback(StarPlayerInfo.songLoopChatVars));
		StarQuestEventHandler.RegisterQuestEvent("song_review_popup", new StarQuestEventHandler.QuestEventCallback(StarPlayerInfo.songReviewPopup));
		// open_store goes to StarGameManager rather than a store class.
		StarQuestEventHandler.RegisterQuestEvent("open_store", new StarQuestEventHandler.QuestEventCallback(StarGameManager.openStore));
		StarQuestEventHandler.RegisterQuestEvent("finish_timer", new StarQuestEventHandler.QuestEventCallback(QuestDataManager.finishTimer));
		StarQuestEventHandler.RegisterQuestEvent("enter_name", new StarQuestEventHandler.QuestEventCallback(StarNameEntry.enterName));
		StarQuestEventHandler.RegisterQuestEvent("TODO", new StarQuestEventHandler.QuestEventCallback(QuestDataManager.TODOEvent));
		StarQuestEventHandler.RegisterQuestEvent("clear_todo", new StarQuestEventHandler.QuestEventCallback(QuestDataManager.RemoveQuestByName));
		// The quest and tutorial keys only forward to StarAnalyticsEvents.
		StarQuestEventHandler.RegisterQuestEvent("quest_start", new StarQuestEventHandler.QuestEventCallback(StarAnalyticsEvents.questStart));
		StarQuestEventHandler.RegisterQuestEvent("quest_finish", new StarQuestEventHandler.QuestEventCallback(StarAnalyticsEvents.questFinish));
		StarQuestEventHandler.RegisterQuestEvent("tutorial_step", new StarQuestEventHandler.QuestEventCallback(StarAnalyticsEvents.tutorialStep));
		// The key name differs from the method, SendPlacement_TutorialEnd, so search by key when
		// tracing it.
		StarQuestEventHandler.RegisterQuestEvent("send_tutorial_placements", new StarQuestEventHandler.QuestEventCallback(StarInterstitialAds.SendPlacement_TutorialEnd));
		StarQuestEventHandler.RegisterQuestEvent("clear_point_tos", new StarQuestEventHandler.QuestEventCallback(StarFTUEGuide.clearPointToQueue));
		StarQuestEventHandler.RegisterQuestEvent("set_home_location", new StarQuestEventHandler.QuestEventCallback(StarPlayerInfo.setHomeLocation));
		// Here key and method also differ: cancel_date_hangout cancels the current project, and
		// cancel_audition cancels a project by name.
		StarQuestEventHandler.RegisterQuestEvent("cancel_date_hangout", new StarQuestEventHandler.QuestEventCallback(ProjectManager.cancelCurProject));
		StarQuestEventHandler.RegisterQuestEvent("cancel_audition", new StarQuestEventHandler.QuestEventCallback(ProjectManager.cancelProjectByName));
		// rank_e_popup plays the rank E animation on StarLevelUpDialog.
		StarQuestEventHandler.RegisterQuestEvent("rank_e_popup", new StarQuestEventHandler.QuestEventCallback(StarLevelUpDialog.playRankEAnimation));
		// Accepting or declining a date chain only logs analytics through DateChainController.
		StarQuestEventHandler.RegisterQuestEvent("accept_date_chain", new StarQuestEventHandler.QuestEventCallback(DateChainController.LogDateChainAcceptedAnalytics));
		StarQuestEventHandler.RegisterQuestEvent("decline_date_chain", new StarQuestEventHandler.QuestEventCallback(DateChainController.LogDateChainRejectedAnalytics));
		// The key is written without underscores, unlike the rest, and must be used that way.
		StarQuestEventHandler.RegisterQuestEvent("giveconsumableforslot", new StarQuestEventHandler.QuestEventCallback(HousePartyInviteButton.GiveConsumableForPartySlot));
	}
}
