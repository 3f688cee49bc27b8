/*
 * Runs the game's top-level lifecycle on top of gtGameManager: startup, frame updates, saving,
 * scene transitions, app pause and resume. OnFirstTimeStartup prepares caching and paths, then
 * OnLoadTimeStartup runs OnFirstLoad, which sets up every sibling manager in a fixed order while
 * updating the loading screen. The nested SSaveData holds the last location, last project ID,
 * previous location and previous scene, and is registered with the protobuf serializer.
 * PreSceneChange and OnFadeInComplete record those fields as scenes change, and
 * LoadLastSaveLocation and LoadPreviousLocation read them back to pick the next scene. OnUpdate
 * runs a periodic save timer that DemandSave can bring forward, and OnApplicationPause and
 * OnApplicationQuit force full saves.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using System;
using System.Linq;
using AppProtos;
using System.IO;
using ProtoBuf;
using ProtoBuf.Meta;
using Zenmetor.Plugins.AMiscUtils.Json;
using gtUnity;
using gtUnity.Manager;
using gtUnity.Objects;
using gtUnity.Social;
using gtUnity.GameSystems;

public class StarGameManager : gtGameManager
{
    #region Public variables

    public StarPlayerInfo m_Player;
		
	public enum EStoreType
	{
		Player = 0,
		NPC,
		Friend,
		CharacterCustomization,
		CharacterEditor
	};
	public EStoreType m_storeType;
	public string m_storeFriendZenmetorId;
    /// <summary>
    /// Index of the character the store works on; starts at -1 and is only declared here.
    /// </summary>
    public int m_storeCharacterIndex = -1;

    public int m_GameChar_Seed;

    public bool permanentBan;
    public bool albumBan;
    public bool chatBan;
    public bool friendBan;
    public bool partyBan;
    public bool giftBan;
    public bool guildBan;
    public bool feedBan;
    public bool leaderBoardBan;

    public string appUrl = string.Empty;

    public gtHelpers.IpVersion ipType;

    public int lastTimeViewedAlbumFeed;
    #endregion

    /// <summary>
    /// Count of objects still loading during a scene transition. AddLoadObject raises it,
    /// RemoveLoadObject lowers it, and PreSceneChange resets it to zero.
    /// </summary>
    int loadingObjects = 0;
    /// <summary>
    /// Set by LocationObjectLoaded and cleared by PreSceneChange. The transition can only end once
    /// this is true and loadingObjects is zero or less.
    /// </summary>
    bool LocationLoaded = false;

    /// <summary>
    /// Initialized partway through OnFirstLoad, after the command buffer controller is set.
    /// </summary>
    StarDebugCommandManager m_commandManager = new StarDebugCommandManager();

    /// <summary>
    /// Casts the base class singleton. This gives null while no instance exists, and throws if that
    /// instance is not a StarGameManager.
    /// </summary>
    public new static StarGameManager Instance { get { return (StarGameManager)gtGameManager.instance; } }
	Texture2D activeCoverArt;
	/// <summary>
	/// Drops only the cached texture, so the next read of activeAlbumCover reloads it from disk if
	/// the file exists.
	/// </summary>
	public void ClearActiveAlbumCoverTexture(){
		activeCoverArt = null;
	}

	public Texture2D activeAlbumCover
	{
		// Returns the cached texture first. Otherwise it loads activeAlbumCover.png from
		// persistentDataPath and caches it through the setter, or returns null when neither
		// exists.
		get{
			if(activeCoverArt != null)
				return activeCoverArt;
			if(File.Exists(Instance.persistentDataPath+"/activeAlbumCover.png")){
				// The 256x256 size is only a starting size; LoadImage resizes the texture to the
				// dimensions of the decoded image.
				Texture2D texture = new Texture2D(256, 256, TextureFormat.RGB24, false);
				texture.LoadImage(System.IO.File.ReadAllBytes(Instance.persistentDataPath+"/activeAlbumCover.png"));
				texture.name = "activeAlbumCover_texture2d";
				activeAlbumCover = texture;
				return activeAlbumCover;
			}
			return null;
		}
		set{
			activeCoverArt = value;
		}
	}

    /// <summary>
    /// Persisted game-manager state. Every setter sets markForSave, so any change, even to the same
    /// value, flags the block for the next SaveAll.
    /// </summary>
    private class SSaveData : StarSaveManager.ProtoSave
    {
        public PlayerSave.GameManagerSave saveData = new PlayerSave.GameManagerSave();

        public string lastLocation
        {
            get { return saveData.lastLocation; }
            set { markForSave = true; saveData.lastLocation = value; }
        }

        public int lastProjectID
        {
            get { return saveData.lastProjectID; }
            set { markForSave = true; saveData.lastProjectID = value; }
        }

        public string previousLocation
        {
            get { return saveData.previousLocation; }
            set { markForSave = true; saveData.previousLocation = value; }
        }

        public string previousScene
        {
            get { return saveData.previousScene; }
            set { markForSave = true; saveData.previousScene = value; }
        }

        public override void Save(ref System.IO.MemoryStream m)
        {
            // Writes this block's protobuf data to the stream before the base class adds its own
            // part.
            StarProtoBufSerialization.PlayerSerializer.Serialize(m, saveData);

            base.Save(ref m);
        }

        public override void Load(System.IO.MemoryStream m)
        {
            // Replaces saveData with the deserialized object, so any values set before loading are
            // discarded.
            saveData = (PlayerSave.GameManagerSave)StarProtoBufSerialization.PlayerSerializer.Deserialize(m, saveData, typeof(PlayerSave.GameManagerSave));
        }
    };

	public void WipeGameManagerSave()
	{
		// Resets the stored web-save timestamp that OnApplicationQuit otherwise writes as a
		// millisecond time.
		PlayerPrefs.SetString("lastWebSave_string", "0");
        if (m_saveData != null)
        {
            // The setters mark the block for saving, so the cleared values are written on the next
            // save. The project manager is also told to start from project ID 0.
            m_saveData.lastLocation = null;
            m_saveData.lastProjectID = 0;

            gtStaticComponent<ProjectManager>.Instance.SetNextProjectID(m_saveData.lastProjectID);

            m_saveData.previousLocation = null;
        }
	}

    [HideInInspector] public string persistentDataPath;

    public TripleDESCryptoServiceProvider tdes;

    public int iapStoreContext;

    /// <summary>
    /// On quit, pauseTime is set to gtHelpers.epoch and a timestamp five seconds ahead is stored.
    /// Then every registered save block is saved with the web-save flag set.
    /// </summary>
    void OnApplicationQuit()
    {
        //No serialization instance means we reached here not by running the game,
        //but by force killing the editor.
        //don't save anythings (esp not cloudsave).
        if (StarProtoBufSerialization.Instance == null)
            return;

        gtHelpers.pauseTime = gtHelpers.epoch;

        //pass a fake ~couple of seconds elapsed then save to cloudsave
        var now = gtHelpers.GetCurrentTimeMilliSeconds();
        now += 5000;
        PlayerPrefs.SetString("lastWebSave_string", now.ToString());
        PlayerPrefs.Save();

        StarProtoBufSerialization.Instance.SaveAll(true);
    }

	public void SetupMessageTesting(){
	}
	
	void UpdateMessageTesting(){
	}

    protected override void OnFirstTimeStartup()
    {
        StarQuestEvents.RegisterQuestEvents();

        // 400 * 1024 * 1024 = 419,430,400 bytes is the disk limit for Unity's asset cache.
        int maxAvailableCacheSpace = 400 * 1024 * 1024;
        Caching.maximumAvailableDiskSpace = maxAvailableCacheSpace;

        persistentDataPath = Application.persistentDataPath;
        persistentDataPath = AJavaTools.GameInfo.GetExternalFilesPath();

		// Outside play mode, setup stops here, so base startup and the rest of this method never
		// run.
		if(!Application.isPlaying)
			return;
			
        base.OnFirstTimeStartup();

        tdes = new TripleDESCryptoServiceProvider();
        byte[] iv = new byte[8];
        byte[] key = new byte[16];
        for (int i = 0; i < 8; ++i)
            iv[i] = (byte)i;
        for (int i = 0; i < 16; ++i)
            key[i] = (byte)i;

        tdes.Key = key;
        tdes.IV = iv;
    }

    /// <summary>
    /// OnFirstLoad has to finish before plugin info is updated and FinishLoading loads the first
    /// scene.
    /// </summary>
    protected override void OnLoadTimeStartup()
    {
        OnFirstLoad();

        APluginManager.UpdatePluginsInfo();

        FinishLoading();// load scene
    }

    /// <summary>
    /// Sets up each subsystem in a fixed order. Each step first updates the loading-screen text
    /// with stage 2 and steps 10 through 29. Most managers are optional components that are skipped
    /// when missing. The FTUE guide, reward manager, SDK settings and asset bundle manager are used
    /// without a null check.
    /// </summary>
    public void OnFirstLoad()
    {
        gtLogger.Log("Create Command buffer");

        if (gtStaticComponent<gtCommandBufferManager>.Exists())
        {
            gtStaticComponent<gtCommandBufferManager>.Instance.SetController<GameCommandBufferController>();
        }


        StarProjectLoadScene.UpdateLoadText("Initilize Command manager", 2, 10);

        m_commandManager.Init();

        StarProjectLoadScene.UpdateLoadText("Initilize Player info", 2, 11);
        
        //player info
        gtLogger.Log("Player info setup");
        m_Player.Setup();

        //task manage
		StarProjectLoadScene.UpdateLoadText("Setting Up Quest Task Markers", 2, 12);
		
        gtLogger.Log("gttaskmanager setup");
        if(gtStaticComponent<gtTaskManager>.Exists())
        {
            // The task manager is told about the current level before the quest task category
            // starts.
            gtStaticComponent<gtTaskManager>.Instance.OnPreSceneChange(Application.loadedLevelName);
            gtStaticComponent<gtTaskManager>.Instance.StartCategory(TaskTypes.Quest, gtHelpers.Hash("quest_task"));
        }
        
        //project manager && project strings


        StarProjectLoadScene.UpdateLoadText("Initilize Project Types", 2, 13);
        
        gtLogger.Log("initilize project Types");
        ProjectManager proj = GetGtComponent<ProjectManager>();
        if (proj != null)
        {
			// Runs the "project_setup" command list before the project manager initializes its
			// save data.
			StarCommandMethods.RunCommandList("project_setup", null);
            proj.ProjectSaveInit();
        }

        

        //quest manager && quest strings
		StarProjectLoadScene.UpdateLoadText("Initilize Quest Data", 2, 14);
        
        gtLogger.Log("initilize Quest manager");
        if (gtSingleton<QuestDataManager>.Exists())
        {
            gtSingleton<QuestDataManager>.Instance.Initialize();
        }
		      
        StarProjectLoadScene.UpdateLoadText("Create Quest UI Manager", 2, 15);
		// The quest UI singleton is created and then initialized. The chat UI singleton is only
		// created here and is destroyed again in OnRestart.
		gtSingleton<QuestUIManager>.Create ();
		gtSingleton<QuestUIManager>.Instance.Initialize ();
		gtSingleton<StarChatUIManager>.Create ();


        StarProjectLoadScene.UpdateLoadText("Initilize Game Manager", 2, 16);

        gtLogger.Log("initilize serialization manager");
        // m_saveData is only created when the serializer exists. Otherwise it stays null, and the
        // methods that null-check it fall back to defaults.
        if (StarProtoBufSerialization.Exists())
        {
            m_saveData = new SSaveData();
            // Registering the block also loads it, so the saved location fields are ready before
            // LoadLastSaveLocation runs.
            StarProtoBufSerialization.Instance.RegisterAndLoadSaveData("GMSD", "GAME_MANAGER_DATA", m_saveData);
        }

        
      

        StarProjectLoadScene.UpdateLoadText("Initilize NPC Manager", 2, 17);

        gtLogger.Log("initilize npc manager");
        StarNPCManager npcManager = this.GetComponent<StarNPCManager>();
        if (npcManager != null)
            npcManager.PopulateNPCList();
        
        
        StarProjectLoadScene.UpdateLoadText("Initilize Contact Manager", 2, 18);

        gtLogger.Log("initilize contact manager");
        StarContactManager contactManager = this.GetComponent<StarContactManager>();
        if (contactManager != null)
            contactManager.PopulateContactsList();

		StarProjectLoadScene.UpdateLoadText("Setup Scenes", 2, 19);
		
        gtLogger.Log("setup the scenes in build");
        gtGameScenes.SetupScenesInBuild();

		StarProjectLoadScene.UpdateLoadText("Setup Fame", 2, 20);
		
        // Command lists run in this order: fame ranks first, then variable setters.
        StarCommandMethods.RunCommandList("fame_ranks", null);
		
		StarCommandMethods.RunCommandList("var_setter", null);
		
		StarProjectLoadScene.UpdateLoadText("Setup Music Manager", 2, 21);
		
        StarMusicManager musicManager = this.GetComponent<StarMusicManager>();
        if (musicManager != null)
		{
			musicManager.Init();
			
			// When audio is disabled, the music manager is still initialized but starts muted.
			if(disableAudio)
				musicManager.muted = true;
		}
		
		StarProjectLoadScene.UpdateLoadText("Setup Evergreen Manager", 2, 22);
		
        StarEvergreenManager evergreenManager = this.GetComponent<StarEvergreenManager>();
        if (evergreenManager != null)
            evergreenManager.Initialize();
		
		StarProjectLoadScene.UpdateLoadText("Setup Notification Manager", 2, 23);
		
        StarNotificationManager notManager = this.GetComponent<StarNotificationManager>();
        if (notManager != null)
            notManager.Initialize();
		
		StarProjectLoadScene.UpdateLoadText("Setup SFX Manager", 2, 24);
		
        StarSFXManager sfxManager = this.GetComponent<StarSFXManager>();
        if (sfxManager != null)
            sfxManager.Setup();

		StarProjectLoadScene.UpdateLoadText ("Verifying IAP Products", 2, 25);
		
		StarIAPValidator iap = this.GetComponent<StarIAPValidator>();
		if (iap != null)
			iap.InitIAP();

        StarProjectLoadScene.UpdateLoadText("Setup Offers", 2, 26);
		
        StarVideoAds supersonicVideo = this.GetComponent<StarVideoAds>();
        if (supersonicVideo != null)
			supersonicVideo.Init();
		
        StarProjectLoadScene.UpdateLoadText("Setup HelpShift", 2, 27);
		
        HelpShiftHandler helpshift = this.gameObject.GetComponent<HelpShiftHandler>();
        if (helpshift != null)
            helpshift.Init();
		
        StarProjectLoadScene.UpdateLoadText("Setup Interstitials", 2, 28);
		
        StarInterstitialAds interstitials = gameObject.GetComponent<StarInterstitialAds>();
        if (interstitials != null)
            interstitials.Init();
		
		StarProjectLoadScene.UpdateLoadText ("Setup Adjust", 2, 29);
		
        SDKSettings sdkSettings = SingletonAsset<SDKSettings>.Instance;
        Zenmetor.ZenmetorAdjust.Init(sdkSettings.AdjustToken_App, false);

        StarFTUEGuide ftue = this.GetComponent<StarFTUEGuide>();
        ftue.Init();

        StarAnalyticsEvents.AppStartEvent();
        StarAnalyticsEvents.SessionStartEvent();
        StarAnalyticsEvents.GamePlayerInfoEvent();

        gtStaticComponent<gtRewardManager>.Instance.initRewardPool();
        m_Player.FinalSetup();
		
		// Builds a version string from the app and asset bundle versions; for example, app "1.2"
		// and bundle 7 give "V1.2 A7P".
		gtVariableTable.SetString("version_info", "V"+gtApplication.GetAppVersion()+" A"+StarAssetBundleManager.Instance.GetAssetBundleVersion()+"P");

        // Friend IDs kept across a save wipe are added to the new player's local friends. The list
        // is then cleared so a later load cannot add them twice.
        if (gtGameManager.wipeSaveKeepLocalFriends != null && gtGameManager.wipeSaveKeepLocalFriends.Count > 0)
        {
            StarPlayerInfo.Instance.LocalFriendPlayerZenmetorIDs.AddRange(gtGameManager.wipeSaveKeepLocalFriends);
            gtGameManager.wipeSaveKeepLocalFriends.Clear();
        }

        // The save interval in seconds comes from the first item of the designer list. TryParse
        // leaves 0 when the item does not parse, and 0 falls back to 30.
        int.TryParse(gtVariableTable.ListManager.GetItemAtIndex("designer_variables:save_time", 0), out saveTimer);
        if (saveTimer == 0)
        {
            saveTimer = 30;
        }
    }


    protected override void OnStart()
    {
        base.OnStart();
       
    }

    /// <summary>
    /// Autosave interval in seconds, checked in OnUpdate. OnFirstLoad may replace it from designer
    /// data.
    /// </summary>
    public int saveTimer = 30;

    protected override void OnUpdate(bool isLoading)
    {
        base.OnUpdate(isLoading);

        // Tasks update only when not loading. Play time grows only once a player has been created.
        if (!isLoading && gtStaticComponent<gtTaskManager>.Instance)
            gtStaticComponent<gtTaskManager>.Instance.Update();

		if(StarPlayerInfo.Instance != null && StarPlayerInfo.Instance.PlayerCreated()){
            StarPlayerInfo.Instance.m_GameTime += Time.deltaTime;
		}

        if (StarProtoBufSerialization.Instance == null)
            return;

        // A demanded web save pulls the timer up to saveTimer-1. The save then fires once the
        // truncated time exceeds saveTimer. With 30, the timer jumps to 29 and saves when it
        // reaches 31, about two seconds later.
        if (demandSave && secondsSinceLastSave < saveTimer-1)
            secondsSinceLastSave = saveTimer-1;
        else if ((int)secondsSinceLastSave > saveTimer)
        {
            // While a sync is running, the timer is not reset, so the save is tried again each
            // frame until the sync finishes.
            if (!StarSyncProcess.InProgress)
            {
                StartCoroutine(SaveGame(true));
                secondsSinceLastSave = 0.0f;
                demandSave = false;
            }
        }
        else if (!SceneManager.GetActiveScene().name.Equals("loadscene"))
        {
            secondsSinceLastSave += Time.deltaTime;
        }

		// The demand flag only lasts for the frame it is checked in; it is always cleared here.
		demandSave = false;
    }

    /// <summary>
    /// A web save is only flagged and left for the OnUpdate timer. A local save starts right away
    /// through SaveGame with the web flag off.
    /// </summary>
    public void DemandSave(bool WebSave = false)
    {
        if (WebSave)
            demandSave = true;
        else
            StartCoroutine(SaveGame(false));
    }

    float secondsSinceLastSave = 0.0f;
    bool demandSave = false;

    /// <summary>
    /// Logs, but does not stop on, a missing user ID. It waits for the end of the frame before
    /// saving every registered block.
    /// </summary>
    IEnumerator SaveGame(bool WebSave = false)
    {
		if (string.IsNullOrEmpty (NetworkUserProxy.Instance.ZenmetorId)) {
			Debug.LogException (new System.Exception ("Missing ZenmetorID while saving"));
		}

        yield return new WaitForEndOfFrame();

        StarProtoBufSerialization.Instance.SaveAll(WebSave);
    }

    /// <summary>
    /// Returns "loadscene" as the scene to restart into. When the object is being destroyed, the
    /// chat UI singleton is also destroyed.
    /// </summary>
    protected override string OnRestart(bool destroyObject)
    {

        if (destroyObject)
        {
			gtSingleton<StarChatUIManager>.Destroy ();
        }

        return "loadscene";
    }

    /// <summary>
    /// Clears NPC saves and this manager's save before the base wipe. Saved album thumbnails are
    /// removed afterwards.
    /// </summary>
    public override void WipeSave(bool keepLocalFriends)
    {
        Instance.GetComponent<StarNPCManager>().WipeSaves();
        WipeGameManagerSave();
        base.WipeSave(keepLocalFriends);

		//Delete the saved covers for the offline album feed
		StarAlbumRenderer.DeleteAllAlbumThumbnails();
    }

    /// <summary>
    /// Takes an unused callback argument so it can be passed where a callback with object data is
    /// expected.
    /// </summary>
    public void SoftRestart(object callBackData = null)
    {
        Restart();
    }

    protected override void PreSceneChange(string sceneName)
    {
		if(gtVariableTable.GetValue("save_logging") == 1){
			Debug.Log("saving because of pre-scene-change("+sceneName+")");
		}
		// Each scene change starts an immediate local save before any transition state is reset.
		Instance.DemandSave ();


        base.PreSceneChange(sceneName);

        // Resets the load tracking so the next scene's LocationObjectLoaded and load counts start
        // fresh.
        LocationLoaded = false;
        loadingObjects = 0;

        EventHandler.Raise(new gtEvent(ESceneTransition_Type.PreSceneChange, sceneName));

        // With no current location, both history fields are cleared to empty strings.
        if (currentLocation == null)
        {
            Instance.m_saveData.previousLocation = string.Empty;
            Instance.m_saveData.previousScene = string.Empty;
            return;
        }

        // Moves to or from "loadscene" leave the history unchanged.
        if (currentLocation.SceneName == "loadscene" || sceneName == "loadscene")
        {
            //this is a comparison between the current and the new scene
            return;
        }
		
		// Special scenes only update previousScene. For example, leaving "album_feed" sets
		// previousScene to "album_feed" but keeps the earlier previousLocation.
		if (!IsSpecialScene(currentLocation.SceneName))
        	Instance.m_saveData.previousLocation = currentLocation.SceneName;

        Instance.m_saveData.previousScene = currentLocation.SceneName;

        //Make sure nothing is left disabled
        Instance.GetComponent<StarInputHandler>().EnableAll();
    }

    protected override void PostSceneChange(string sceneName)
    {
        base.PostSceneChange(sceneName);
    }

    protected override void OnFadeInComplete(gtEvent evnt)
    {
        base.OnFadeInComplete(evnt);

        EventHandler.RaiseEvent(ESceneTransition_Type.FadeInComplete);


        // After the fade-in, a scene other than "loadscene" becomes lastLocation, together with
        // the project manager's next project ID.
        if (currentLocation != null && Instance.m_saveData != null)
        {
            if (currentLocation.SceneName != "loadscene")
            {
                Instance.m_saveData.lastLocation = currentLocation.SceneName;
                Instance.m_saveData.lastProjectID = gtStaticComponent<ProjectManager>.Instance.GetNextProjectID();
            }
        }
    }

    /// <summary>
    /// A transition counts as active only when a transition object exists, it is not fading out,
    /// and its image object is active.
    /// </summary>
    public bool IsTransitionActive()
    {
        if (transitionObject == null || transitionType == TransitionType.FadeOut)
            return false;

        return transitionObject.image.gameObject.activeSelf;
    }



    /// <summary>
    /// Does nothing without a transition or during fade-out, so the count only tracks loads during
    /// an incoming transition.
    /// </summary>
    public void AddLoadObject()
    {
        if (transitionObject == null || transitionType == TransitionType.FadeOut)
            return;

        loadingObjects++;
    }

    public void RemoveLoadObject()
    {
        if (transitionObject == null || transitionType == TransitionType.FadeOut)
            return;

        loadingObjects--;

        // Whichever of RemoveLoadObject and LocationObjectLoaded meets the conditions last ends
        // the transition. For example, after two AddLoadObject calls and LocationObjectLoaded, the
        // second RemoveLoadObject brings the count to 0 and ends it. An open error dialog keeps
        // the transition up.
        if (LocationLoaded && loadingObjects <= 0 && !transitionObject.IsErrorDialogUp())
            EndSceneTransition();
    }

    public void LocationObjectLoaded()
    {
        if (transitionObject == null || transitionType == TransitionType.FadeOut)
            return;

        LocationLoaded = true;
		if(gtVariableTable.GetValue("save_logging") == 1){
			Debug.Log("saving because of location-object-loaded("+SceneManager.GetActiveScene().name+")");
		}
        // Reaching a loaded location starts an immediate local save, except in "loadscene".
        if (SceneManager.GetActiveScene().name != "loadscene")
            DemandSave();

        if (LocationLoaded && loadingObjects <= 0 && !transitionObject.IsErrorDialogUp())
            EndSceneTransition();
    }

    public void SetTipText(string[] tipArray)
    {
        if (transitionObject == null || transitionType == TransitionType.FadeOut)
            return;

        transitionObject.tipArray = tipArray;
    }
	
	/// <summary>
	/// Scenes listed here are never stored as previousLocation. When one is the saved lastLocation,
	/// LoadLastSaveLocation returns to previousLocation instead.
	/// </summary>
	public bool IsSpecialScene(string sceneName)
	{
		//levels that are not saved as previous levels
		return sceneName == "store" || sceneName == "options_menu" || sceneName == "iap_store" ||
				sceneName == "album_feed" || sceneName == "album_maker" || sceneName == "loadlevel" ||
				sceneName == "leaderboard" || sceneName == "daily_spin" || sceneName == "watch_video";
	}

    /// <summary>
    /// Chooses the startup scene in priority order: deep link, then no saved location, then redress
    /// or a pending "purchase_spin" key, then a previous location of store or next-morning, then a
    /// special last location, then the last location itself. It returns false only while already
    /// loading.
    /// </summary>
    public override bool LoadLastSaveLocation()
    {
		if(gtVariableTable.GetValue("save_logging") == 1){
			Debug.Log("Preparing to shift scenes...(here's the callstack)");
		}
        if (IsLoading)
            return false;

        if (StarDeepLinkController.appWasOpenedFromDeepLink){
            StarDeepLinkController.HandleDeepLink();
        }
        else if (m_saveData == null || string.IsNullOrEmpty(m_saveData.lastLocation))
        {
            // With no saved location, the project ID is reset to 0 and the default scene loads.
            if (m_saveData != null)
                m_saveData.lastProjectID = 0;
            gtStaticComponent<ProjectManager>.Instance.SetNextProjectID(0);

            StartSceneTransition(defaultSceneName);
            return true; //we are still loading a level
        }
        else if (StarPlayerInfo.Instance.ShouldRedress() || PlayerPrefs.HasKey("purchase_spin"))
        {
            GoToDailySpin();
            return true;
        }
        else if (m_saveData.previousLocation == "store" || m_saveData.previousLocation == "nextmorningtrasition") { //nextmorning check
            // When coming back from the store or the next-morning transition, the project ID is
            // reset and the player goes home.
            m_saveData.lastProjectID = 0;
            gtStaticComponent<ProjectManager>.Instance.SetNextProjectID(m_saveData.lastProjectID);

            StartSceneTransition(StarPlayerInfo.Instance.m_HomeLocation);
            return true;
        }
		else if (IsSpecialScene(m_saveData.lastLocation))
		{
			StartSceneTransition(m_saveData.previousLocation);
			return true;
		}
        else
        {
            // The saved project ID is restored before the transition so the same project reopens
            // in the last location.
            gtStaticComponent<ProjectManager>.Instance.SetNextProjectID(m_saveData.lastProjectID);
			
            StartSceneTransition(m_saveData.lastLocation);
			return true;
        }

		
        return true;
    }

    /// <summary>
    /// Returns false while loading or when there is no previous location. A previous location equal
    /// to the last location is treated as stuck: the project ID is reset and the player's home
    /// location is used instead.
    /// </summary>
    public override bool LoadPreviousLocation()
    {
        if (IsLoading || m_saveData == null || string.IsNullOrEmpty(m_saveData.previousLocation))
        {
            return false;
        }
        else if (m_saveData.previousLocation == m_saveData.lastLocation)
        {
            //It got stuck somewhere it wasn't meant to, wipe the save
            m_saveData.lastProjectID = 0;
            gtStaticComponent<ProjectManager>.Instance.SetNextProjectID(m_saveData.lastProjectID);

            m_saveData.previousLocation = StarPlayerInfo.Instance.m_HomeLocation;
        }

        StartSceneTransition(m_saveData.previousLocation);

        return true;
    }
	
	public string GetPreviousLocation(){
		return m_saveData.previousLocation;
	}
	
	public string GetPreviousScene(){
		return m_saveData.previousScene;
	}
    /// <summary>
    /// Falls back to defaultSceneName when there is no save data or no saved location.
    /// </summary>
    public string GetLastLocation()
    {
        if (m_saveData == null || string.IsNullOrEmpty(m_saveData.lastLocation))
            return defaultSceneName;

        return m_saveData.lastLocation;
    }
	
	public int GetLastProject()
	{
		if (m_saveData == null)
            return 0;

		return m_saveData.lastProjectID;
	}

    /// <summary>
    /// Only replaces a location that is already saved, so it cannot set the first location.
    /// </summary>
    public void SetLastLocation(string newLocation)
    {
        if (m_saveData == null || string.IsNullOrEmpty(m_saveData.lastLocation))
            return;

        m_saveData.lastLocation = newLocation;
    }

	public void GoToHomeLocation(){
		StartSceneTransition(m_Player.m_HomeLocation);
	}

	public void GoToDailySpin(){
		// The transition only starts when the dialog manager exists and no dialog is open.
		if(gtStaticComponent<StarDialogManager>.Instance!=null && !gtStaticComponent<StarDialogManager>.Instance.isOpened)
			StartSceneTransition("daily_spin");
	}
		
	SSaveData m_saveData;

    void OnSave(gtEvent pEvent)
    {
        gtTimer.AddDelay(5000d, gtHelpers.Hash("save_timer"), this, new gtEventHandler.CallbackFunction(OnSave), null, 5000d, false);
    }

	public bool FacebookSignIn()
	{
        return ASocialManager.Instance.IsFacebookLoggedIn();
	}

	public void FetchFacebookFriends(gtFacebook.FriendResponse callback)
	{
	}
		
	void FacebookResponse(gtFacebook.EFBResponseType type, gtFacebook.SFacebookUser user, string error, FBResult result)
	{
	}

	public void AddFacebookResponseCallback(gtFacebook.FacebookResponse fbResponse)
	{
	}

    /// <summary>
    /// Forwards the event as quest event data. Cast&lt;string&gt; throws when any parameter is not
    /// a string; null entries pass through.
    /// </summary>
    public override void HandledGameEvent(string eventName, List<object> eventParams)
    {
        QuestEventData eventData = new QuestEventData();
		eventData.eventType = eventName;
        List<string> listOfStrings = eventParams.Cast<string>().ToList();
        eventData.eventParams = listOfStrings;

        StarQuestEventHandler.QuestEvent(eventData);
    }

    public void SetupDialogError(string title, string main, string btnText, StarDialogManager.ButtonClicked btnCallback, object btnCallbackData, string sfxKey = null)
    {
        // During an active transition, the error is also shown on the transition screen if no
        // error dialog is already there. Separately, it is shown through the dialog manager when
        // no dialog is open.
        if (IsTransitionActive() && !transitionObject.IsErrorDialogUp())
        {
            transitionObject.ShowErrorDialog(title, main, btnText, btnCallback, btnCallbackData);
        }

        if (gtStaticComponent<StarDialogManager>.Instance != null && !gtStaticComponent<StarDialogManager>.Instance.isOpened)
        {
            gtStaticComponent<StarDialogManager>.Instance.SetupDialog(title, main, btnText, btnCallback, btnCallbackData, sfxKey);
            gtStaticComponent<StarDialogManager>.Instance.Show();
        }
    }

    /// <summary>
    /// The two-button form only uses the dialog manager and does nothing while a dialog is already
    /// open.
    /// </summary>
    public void SetupDialogError(string title, string main, string btnText1, string btnText2, StarDialogManager.ButtonClicked btnCallback1, StarDialogManager.ButtonClicked btnCallback2, object btnCallbackData, string sfxKey = null)
    {
        if (gtStaticComponent<StarDialogManager>.Instance != null && !gtStaticComponent<StarDialogManager>.Instance.isOpened)
        {
            gtStaticComponent<StarDialogManager>.Instance.SetupDialogDoubleButton(title, main, btnText1, btnText2, btnCallback1, btnCallback2, btnCallbackData, sfxKey);
            gtStaticComponent<StarDialogManager>.Instance.Show();
        }
    }

    public void OnApplicationPause(bool isPaused)
    {
		// Pause and resume are ignored in "loadscene", and the base handler is not called there
		// either.
		if(SceneManager.GetActiveScene().name == "loadscene")
			return;

        if (isPaused)
        {
            // On pause, the pause time is recorded, rewards are triggered, and a full web save
            // runs once player data exists.
            gtHelpers.pauseTime = System.DateTime.Now;

            gtRewardManager reward = gtStaticComponent<gtRewardManager>.Instance;
            if (reward != null)
                reward.TriggerAllRewards();

            if (StarProtoBufSerialization.Instance != null && StarPlayerInfo.Instance.m_PlayerDataExists)
                StarProtoBufSerialization.Instance.SaveAll(true);

            if (StarAnalytics.exists() && StarPlayerInfo.Instance.m_PlayerDataExists)
            {
                StarAnalyticsEvents.SessionStopEvent();
                StarAnalyticsEvents.GamePlayerInfoEvent();
            }

            StarNotificationManager notificationsManager = this.GetComponent<StarNotificationManager>();
			if(notificationsManager != null && StarPlayerInfo.Instance.m_PlayerDataExists)
			{
				// All scheduled notifications are removed before the energy, inactivity, project,
				// evergreen and sale notifications are added, so each pause leaves one fresh set.
				notificationsManager.RemoveAllNotifications();

                notificationsManager.AddFullEnergyNotification();

                notificationsManager.AddInactiveNotification();

                gtStaticComponent<ProjectManager>.Instance.AddProjectNotifications();

                gtSingleton<QuestDataManager>.Instance.AddEvergreenNotification();

                StarOneTimeSaleManager.Instance.AddEventNotification();
            }
        }
        else
        {
            // On resume, init runs again unless a load is in progress or networking is disabled.
            // Pending notifications are then cleared because the player is back.
            if(!IsLoading && !disableNetwork)
                StarInitProcess.Init();

            if (StarAnalytics.exists() && StarPlayerInfo.Instance.m_PlayerDataExists)
            {
                StarAnalyticsEvents.SessionStartEvent();
            }

            if (gtSingleton<StarChatUIManager>.Instance != null)
            {
                gtSingleton<StarChatUIManager>.Instance.RefreshChatWindows();
            }

            StarNotificationManager notificationsManager = this.GetComponent<StarNotificationManager>();
			if(notificationsManager != null)
			{
				notificationsManager.RemoveAllNotifications();
			}

            APluginManager.OnResume();
        }

        // The base handler runs last for both pause and resume.
        base.OnApplicationPause(isPaused);
    }

    void onGWalletBalanceChanged()
    {
		// Balance changes are not forwarded while in "loadscene".
		if(!Application.loadedLevelName.Equals("loadscene"))
        	AIAPManager.Instance.onGWalletBalanceChanged();
    }

    #region "cross promo magic"
    public string EventValue { get; set; }

    private void OnEventFinished(string value)
    {
        // Parses the reply as JSON and keeps the second element of the "APK" array under "md5" as
        // EventValue.
        JsonResult eventResult = AJson.ParseString(value);
        EventValue = eventResult["md5"]["APK"][1].AsString();
    }
    #endregion

    public void shareSuccessCallback(string dest){
        StarAnalyticsEvents.iosShareToEvent (dest);
    }

    //quest methods that extend commandObj

    public static void loadScene(QuestEventData eventData)
    {
        // Quest command: the first event parameter is the scene to load.
        StartSceneTransition(eventData.eventParams[0]);
    }

	public static void sceneWOproject(QuestEventData eventData)
    {
        // Sets "hide_project" to 1 before the transition starts.
        gtVariableTable.SetValue("hide_project", 1);
        StartSceneTransition(eventData.eventParams[0]);
    }

    public static void reloadScene(QuestEventData eventData = null)
    {
        // Restores the last saved project ID and reloads the current level.
        gtStaticComponent<ProjectManager>.Instance.SetNextProjectID(Instance.GetLastProject());
        StartSceneTransition(Application.loadedLevelName);
    }

    public static void reloadSceneWOProject(QuestEventData eventData = null)
    {
        gtVariableTable.SetValue("hide_project", 1);
        StartSceneTransition(Application.loadedLevelName);
    }

    public static void refreshEntrances(QuestEventData eventData = null)
    {
        NavigationButton.RefreshAllNavButtons();
    }

    public static void openStore(QuestEventData eventData)
    {
        // Sets the store to the player's own store before opening the store scene.
        StarGameManager.Instance.m_storeType = StarGameManager.EStoreType.Player;
        StartSceneTransition("store");
    }
	
}
