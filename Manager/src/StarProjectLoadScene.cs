/*
 * Drives the startup loading screen as a numbered stage machine. `m_CurrentLoadingStage` holds the
 * current stage. `LoadingProcess` runs that stage, and `NextLoadStage` increments it and runs
 * `LoadingProcess` again, either at once or later from a coroutine, callback or outside process.
 * `Start` registers `OnSceneLoad` for the fade-in event, and `OnSceneLoad` checks connectivity
 * before starting the machine. Failed stages show a Retry dialog that re-enters `OnSceneLoad`,
 * which reruns the same stage. A coroutine cycles loading tips until the last stage, and the
 * `LoadLevel` stage clears the singleton and hands off to the saved location.
 */
using gtUnity;
using gtUnity.Objects;
using gtUnity.Manager;
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;

using Object = UnityEngine.Object;
using UnityEngine.UI;

public class StarProjectLoadScene : MonoBehaviour
{
	/// <summary>
	/// Stages run in ascending numeric order because `NextLoadStage` adds one, so member values
	/// must stay consecutive; `LoadClothing` (9) therefore runs before `LoadGameData` (10).
	/// `Disabled` is entered only by explicit assignment.
	/// </summary>
	public enum ELoadStage
	{
		Wait = 0,
	    InitUI = 1,
        CheckDiskSpace = 2,
		CallGlobalEndpoint = 3,								// Pull Endpoints from Global Server
		InitNetwork = 0x4,									// Set Base System URL to Production, Qa, or Local Dev
        LogIn = 0x5,                                        // Logs in player to the download server
        CheckForLocalBundles = 0x6,
        CheckForUpdates = 0x7,                              // Check for new updates
		DownloadUpdates = 0x8,								// Download updates (Bundles, Config...)
		LoadClothing = 0x9,									// Check if Clothing Bundle Download Completed
        LoadGameData = 0xA,
		LoadAlbum = 0xB,									// Download Album Cover for current song/album for player
		LoadTestCases = 0xC,
		ApplyTestCases = 0xD,
		LastStage = 0xE,
        Video = 0xF,
		LoadLevel = 0x10,
		Finished = 0x11,									// Transitioning to gameplay					
        Disabled = -1
	}

    /// <summary>
    /// Kept as an int so it can be incremented. Because it is static it outlives this object, which
    /// is why `Start` resets it.
    /// </summary>
    public static int m_CurrentLoadingStage = (int)ELoadStage.InitUI;

	public string FirstScene = string.Empty;

	private enum EMovieState
	{
		CheckForMovie = 0,
		PlayingMovie,		
		FinishedMovie,
		Disabled = 99
	}

	protected static StarProjectLoadScene s_PLInstance = null;
	/// <summary>
	/// Logs a warning when no instance exists but still returns null, so callers must check.
	/// </summary>
	public static StarProjectLoadScene Instance
	{
		get
		{
			if( s_PLInstance == null )
			{
				gtLogger.LogWarning( "objects", "Singleton never created: load scene" );
			}
			return s_PLInstance;
		}
	}
	
	/// <summary>
	/// Defaults to true, which skips the clothing bundle and manifest downloads unless it is turned
	/// off on the scene object.
	/// </summary>
	public bool m_IgnoreAssetBundles = true;
	
	public Text loadingText;
	public Text tipText;

	public GameObject m_VideoFeed;
	public GameObject m_BackgroundCover;
	
	public bool doLoadTest;
	
	bool m_SceneLoaded = false;
	
	/// <summary>
	/// Cache of localized load-status lines; null means not loaded yet, and `Awake` clears it so
	/// each load scene reads the file again.
	/// </summary>
	static string[] loadTextArray;
		
	/// <summary>
	/// The first instance becomes the singleton. A later copy on a different GameObject destroys
	/// that GameObject; a second copy on the same GameObject just returns.
	/// </summary>
	public void Awake()
    {
		if( s_PLInstance != null )
		{
			if( s_PLInstance.gameObject != gameObject ) // if this is a different gameobject then kill it! (this doesn't kill components...)
			{
				DestroyImmediate( gameObject ); 
			}
			return;
		}
		s_PLInstance = this;

		// This is a hacky way to prevent the scene transition handler from adding the
		// load scene init method as a callback for the fade out complete event.
		if( StarGameManager.Instance != null && StarGameManager.Instance.EventHandler != null )
		{
			// Callbacks are removed here so that only the `OnSceneLoad` registered in `Start`
			// remains for the fade-in event.
			StarGameManager.Instance.EventHandler.RemoveCallbacks( ESceneTransition_Type.FadeInComplete );
		}
		
        loadTextArray = null;
        
        

		// Screens wider than about 16:9 (aspect 1.78) get the background enlarged by 4.5% in each
		// dimension. Any exception, such as a missing `Level/BG` object, leaves the background
		// unchanged.
		if ( UnityEngine.Camera.main.aspect > 1.78f )
		{
			try
			{
				RectTransform backgroundRect = GameObject.Find("Level/BG").GetComponent<RectTransform>();
				backgroundRect.sizeDelta = new Vector2(backgroundRect.rect.width * 1.045f, backgroundRect.rect.height * 1.045f);
			}
			catch (Exception)
			{
				
			}
		}

	}
	
	void OnDestroy()
	{
		// A copy destroyed in Awake leaves the live loader and its loading screen as they are.
		if( s_PLInstance != null && s_PLInstance != this )
			return;
		s_PLInstance = null;
		// Lets the back key behave normally again once the loader is gone.
		BackKeyManager.Instance.IsLoadingScreenActive = false;
	}
	
	public void Start()
    {
		// Read the IP info headers to see if its IPV4 or IPV6
		gtHelpers.GetCurrentIpVersion();
		
		// The static stage survives scene reloads, so a restarted load scene must begin again from
		// `InitUI`.
		m_CurrentLoadingStage = (int)ELoadStage.InitUI;
		
		// Set the default scene to load to the one listed in the load scene
		StarGameManager.Instance.defaultSceneName = FirstScene;
		
		if( StarGameManager.Instance != null && StarGameManager.Instance.EventHandler != null )
		{
			// `OnSceneLoad` removes itself on its first call, so this registration starts the
			// machine only once.
			StarGameManager.Instance.EventHandler.AddCallback( ESceneTransition_Type.FadeInComplete, OnSceneLoad );
		}
		
		// Disable Load from Bundle - For Testing Purposes!
		gtGameManager.instance.ignoreAssetBundlesScenes = false;
		gtGameManager.instance.ignoreAssetBundlesGameData = false;
		
		//Init analytics plugin
		PZAndroid.Init( "YOUR_ANALYTICS_APP_KEY", "YOUR_ANALYTICS_APP_SECRET" );
		APluginManager.InitPluginsInStart();
		//forces the android back key to escape the game out
		BackKeyManager.Instance.IsLoadingScreenActive = true;

		if( gtHelpers.GetIsLowEndDevice() )
		{
			// Low-end devices drop to quality level 1 before any loading begins.
			QualitySettings.SetQualityLevel(1);
		}

		StarGameDataDownload.SetupDataObject();
            
        // Tips run in their own coroutine alongside the stage machine and stop by themselves at
        // `LastStage`.
        StartCoroutine( SetTips() );

		UpdateLoadText("Start Load" , 0 , 0);
	}
	
	/// <summary>
	/// Tips are lines of a per-language resource file. Without that file the tip text is cleared
	/// and the coroutine ends.
	/// </summary>
	public IEnumerator SetTips()
	{
		string[] tipArray = null;
		
		string filePath = "LoadScreneText/LoadingTips_" + gtLocalizationManager.GetCurrentLanguageCode();
		TextAsset tipsFile = Resources.Load<TextAsset>( filePath );
		if( tipsFile != null )
		{
			tipArray = tipsFile.text.Split( '\n' );
		}
		else
		{
			tipText.text = string.Empty;
			yield break;
		}
		
		// Set the tip array into the store array
		StarGameManager.Instance.SetTipText( tipArray );
		
		// Get a random tip for the first time
		int randomTipIndex = UnityEngine.Random.Range( 0 , tipArray.Length );

		// Every 5 seconds it shows the current tip and picks a different index, unless there is
		// only one tip. The check runs only between waits, so the loop ends on the first check
		// that finds the stage exactly at `LastStage`.
		while( m_CurrentLoadingStage != (int)ELoadStage.LastStage )
		{
			tipText.text = tipArray[ randomTipIndex ];
			
			// Generate anotherone as long as we have more than one tip and its different from the current
			int randomTipIndex2 = UnityEngine.Random.Range(0 , tipArray.Length );
			while( randomTipIndex == randomTipIndex2 && tipArray.Length != 1 )
			{
				randomTipIndex2 = UnityEngine.Random.Range(0 , tipArray.Length );
			}
			randomTipIndex = randomTipIndex2;
			yield return new WaitForSeconds( 5f );
		}
	}
    
    public void Update()
    {
    }

    /// <summary>
    /// The bundle name depends on device density, for example `clothes.2x`. If the bundle is not
    /// loaded after the attempt, the Retry dialog leads back through `OnSceneLoad`, which reruns
    /// this stage and this download.
    /// </summary>
    public IEnumerator loadClothesBundle()
    {
        if (!gtGameManager.instance.disableNetwork && !m_IgnoreAssetBundles)
        {
            yield return StartCoroutine(StarAssetBundleManager.Instance.LoadAssetBundle("clothes." + (gtHelpers.GetIs2xDevice() ? "2x" : "1x"), true));
            if (StarAssetBundleManager.Instance.IsAssetBundleLoaded("clothes." + (gtHelpers.GetIs2xDevice() ? "2x" : "1x")))
            {
                NextLoadStage();
            }
            else
            {
                StarDialogManager.Instance.SetupDialog(string.Empty, "Failed to download clothing assets", "Retry", DialogOkayRestart);
				StarDialogManager.Instance.Show();
            }
        }
        else
        {
            NextLoadStage();
        }
    }

	/// <summary>
	/// Runs whatever the current stage needs. Synchronous stages call `NextLoadStage` and so
	/// recurse straight into the next case. Stages that start outside work return without advancing
	/// and rely on that work to call `NextLoadStage`.
	/// </summary>
	public void LoadingProcess()
	{
		switch( ((ELoadStage)m_CurrentLoadingStage) )
		{
			// Nothing happens until something else advances the stage.
			case ELoadStage.Wait: break;
			
			case ELoadStage.Disabled:
				gtLogger.Log( "managers", "LOAD_STAGE: Disabled Load\n" );
				// Seeds randomness and jumps to `LastStage` without running it; the next
				// `LoadingProcess` call does that.
				gtHelpers.Random_Seed();
				m_CurrentLoadingStage = (int)ELoadStage.LastStage;
				break;
			
			case ELoadStage.InitUI:
				NextLoadStage();
				break;
            
            case ELoadStage.CheckDiskSpace:
                // Check disk space
				ulong free = ulong.MaxValue;
				// 31457280 bytes is 30 MB. A reported free space of 0 is treated as unknown and
				// passes, while 20 MB would show the storage dialog, whose Retry checks again.
				free = (ulong)AJavaTools.DeviceInfo.GetFreeSpace(AJavaTools.DeviceInfo.GetExternalStorageDirectory());

				ulong requiredReserve = 31457280; // 1024 * 1024 * 30 (30 MB)

				if( free != 0 && free < requiredReserve )
                {
                    StarDialogManager.Instance.SetupDialog( string.Empty , "Your device is low on storage! Please make more space available to continue playing.", "Retry" , DialogOkayRestart );
					StarDialogManager.Instance.Show();
                }
                else
                {
                    NextLoadStage();
                }
                break;
                
			case ELoadStage.CallGlobalEndpoint:
				// This case does not advance the stage itself.
				StarServerEndpoint.CallServerConfig();
				break;
			
			case ELoadStage.InitNetwork:
				if( !gtGameManager.instance.disableNetwork )
				{
					// initialize analytics
					string appid = null;
					appid = AJavaTools.Properties.GetProperty( "apteligent.appId.PROD", null );
					if (appid != null)
					{
						ZenmetorCrittercism.Init(appid);
					}
					if (Debug.isDebugBuild)
					{
						ZenmetorCrittercism.SetValue("true", "isDebugBuild");
					}
					else
					{
						ZenmetorCrittercism.SetValue("false", "isDebugBuild");
					}

					// Load the Server Urls
					NetworkManager.Instance.SetUrl();
					
					// Initalize the Manifest file downloaded from the game downloader server
					StarGameDataDownload.Instance.InitManifestLoader();
					
					UpdateLoadText( "Initialize Network" , 1 , 0 );
					
					// Initialization is started only if it is not already running, so re-entering
					// this stage does not start it twice. The stage is not advanced here when the
					// network is on.
					if( !StarInitProcess.InProgress )
					{
						StarInitProcess.Init();
					}
				}
				else
				{
					NextLoadStage();
				}
				break;
			
			case ELoadStage.LogIn:
				if( !gtGameManager.instance.disableNetwork )
				{
					// Login is started once per run; re-entering while it is in progress only
					// waits.
					if( !StarLoginProcess.InProgress )
					{
						UpdateLoadText( "Log In" , 1 , 0 );
						StarLoginProcess.LogIn();
					}
				}
				else
				{
					NextLoadStage();
				}
                break;
				
			case ELoadStage.CheckForLocalBundles:
                NextLoadStage();
				break;
                
            case ELoadStage.CheckForUpdates:
                NextLoadStage();
                break;
			
			case ELoadStage.DownloadUpdates:
				StartCoroutine( InitAppManifest() );
				break;
				
            case ELoadStage.LoadGameData:
                UpdateLoadText( "Load Managers" , 2 , 0 );
	            // The stage is advanced by whatever the coroutine triggers, not by this case.
	            StartCoroutine( StarGameManager.Instance.LoadManagersCo() );
				break;
				
			case ELoadStage.LoadClothing:
				UpdateLoadText( "Load Clothing" , 2 , 30 );
				StartCoroutine(this.loadClothesBundle());
                break;
			
			case ELoadStage.LoadAlbum:
				// Cover art is downloaded only when recording has started and the saved texture
				// file is missing; the download callback then advances the stage.
				bool recordingStarted = gtVariableTable.GetValue( gtHelpers.Hash("recording_started") ) > 0;
				if( !recordingStarted )
				{
					NextLoadStage();
				}
				else if( !File.Exists( StarAlbumRenderer.GetActiveAlbumTextureFilePath() ) )
				{
					UpdateLoadText( "Load Cover Art" , 2 , 31 );
					StarAlbumRenderer.DownloadAndSaveMostRecentAlbum( () => {
						NextLoadStage();	
					});
				}
				else
				{
					NextLoadStage();
				}
				break;
			
			case ELoadStage.LoadTestCases:
				loadingText.text = "Load Test Cases";			
				string generalDataURL = NetworkManager.Instance.gameDataUrl+"/Jalvizo/IOS";
				
				// The URL passed on comes from the plugin's asset bundle path for the game data
				// URL.
				generalDataURL = APluginManager.getAssetBundlePath(NetworkManager.Instance.gameDataUrl);

				StarGameDataDownload.Instance.DownloadTestCases(generalDataURL);
				break;
			
			case ELoadStage.ApplyTestCases:
				// Products are cleared before validation so the validator starts from an empty
				// list.
				StarIAPValidator.Instance.ClearIapProducts();
				StarIAPValidator.Instance.ValidateProducts();
				NextLoadStage();
				break;
				
            case ELoadStage.LastStage:
				rewardDailyPrize ();
				
				// If Wipe Save comes after this position it doesn't work
				gtGameManager.wipeSave = false;
				gtGameManager.instance.restartGame = false; 
				
				if( !StarGameManager.Instance.disableNetwork )
				{
					StarInitProcess.Init();
				}

				if( GameObject.Find("WIPESAVE") != null)
				{
					DestroyImmediate(GameObject.Find("WIPESAVE"));
				}
				
				// Just setting the instance will check and see if the user exists after network init
				if( !StarGameManager.Instance.disableNetwork )
				{
					NetworkUserProxy x = NetworkUserProxy.Instance;
				}
				// The fade-out callback advances to `Video`, so that stage starts only after the
				// screen has faded.
				StarGameManager.Instance.FadeOutWithCallback( NextLoadStage );
                break;

            case ELoadStage.Video:
                StarGameManager.Instance.StartCoroutine(StarIntroVideo.PlayIntroVideo());
                break;
            
            case ELoadStage.LoadLevel:
                // With the singleton cleared, any later `NextLoadStage` call returns early, which
                // stops the machine.
                s_PLInstance = null;
            	gtGameManager.instance.FinishLoading();
				gtGameManager.instance.LoadLastSaveLocation();
                break;
		}
	}
	
	
	private IEnumerator InitLocalAssets()
	{
		if( !gtGameManager.instance.disableNetwork && !m_IgnoreAssetBundles )
		{
			// This is the same format as if we were reading from S3 Server
						string localAssetURL = string.Empty;
						localAssetURL = "jar:file://" + Application.dataPath + "!/assets/AssetBundles/";
						string dataManifestURL = "DataVersionManifest_" + gtApplication.GetAppVersion() + ".json";
						yield return StartCoroutine( StarGameDataDownload.Instance.DownloadDataManifest( localAssetURL , dataManifestURL ) );
						if( !string.IsNullOrEmpty( StarGameDataDownload.GameDataError ) )
						{
							StarGameDataDownload.GameDataError = string.Empty;
						}
		}
        // NEEDED TO ALLOW DIFFERENT URL METHODS FOR INIT ASSETS
        NextLoadStage();
		yield break;
	}

    /// <summary>
    /// Downloads the client manifest, then the data manifest, as one unit. If either fails, it
    /// shows the error, waits until the dialog closes and restarts from the client manifest. It
    /// advances only after both succeed, or at once when the network is disabled or bundles are
    /// ignored.
    /// </summary>
    private IEnumerator InitAppManifest()
    {
        if (!gtGameManager.instance.disableNetwork && !m_IgnoreAssetBundles)
        {
            while (true)
            {
                UpdateLoadText("Check for Updates", 1, 0);

                if (NetworkManager.Instance.gameDataUrl == string.Empty)
                {
                    // An empty data URL is replaced with a fixed default before any path is built.
                    NetworkManager.Instance.gameDataUrl = "http://downloads.example/star-qa-public";
                }
                string cdnManifestURL = NetworkManager.Instance.gameDataUrl + "/Jalvizo/IOS";
                cdnManifestURL = APluginManager.getAssetBundlePath(NetworkManager.Instance.gameDataUrl);
        
                string clientFile = "/ClientManifest_" + gtApplication.GetAppVersion() + ".json";
                yield return StartCoroutine( StarGameDataDownload.Instance.DownloadClientManifest( cdnManifestURL + clientFile ) );

                if (!string.IsNullOrEmpty(StarGameDataDownload.GameDataError))
                {
                    StarDialogManager.Instance.SetupDialog(string.Empty, StarGameDataDownload.GameDataError, "retry", null);
					StarDialogManager.Instance.Show();
                    // The dialog's retry button closes it, and then the whole manifest download is
                    // tried again.
                    StarGameDataDownload.GameDataError = string.Empty;
                    while (StarDialogManager.Instance.isOpened)
                        yield return null;
                    continue;
                }

                // The data manifest name uses the asset bundle version, unlike the client
                // manifest, which uses the app version.
                string dataFile = "/DataVersionManifest_" + StarAssetBundleManager.Instance.GetAssetBundleVersion() + ".json";
                yield return StartCoroutine(StarGameDataDownload.Instance.DownloadDataManifest(cdnManifestURL, dataFile));

                if (!string.IsNullOrEmpty(StarGameDataDownload.GameDataError))
                {
                    StarDialogManager.Instance.SetupDialog(string.Empty, StarGameDataDownload.GameDataError, "retry", null);
					StarDialogManager.Instance.Show();
                    StarGameDataDownload.GameDataError = string.Empty;
                    while (StarDialogManager.Instance.isOpened)
                        yield return null;
                    continue;
                }
                break;
            }
        }
        NextLoadStage();
        yield break;
    }

	/// <summary>
	/// Reached from the fade-in event or directly from `DialogOkayRestart`. With the network
	/// enabled and no connection it shows a Retry dialog; otherwise it runs the current stage
	/// again.
	/// </summary>
	public void OnSceneLoad( gtEvent fadeOutEvt = null )
	{
		StarGameManager.Instance.EventHandler.RemoveCallbacks( ESceneTransition_Type.FadeInComplete, OnSceneLoad );

		if( !gtGameManager.instance.disableNetwork && !gtHelpers.isDeviceConnected() )
		{
			StarDialogManager.Instance.SetupDialog( string.Empty , "You must be connected to the internet. Please connect and retry" , "Retry", DialogOkayRestart );
			StarDialogManager.Instance.Show();
		}
		else
		{
			LoadingProcess();
		}
	}

	/// <summary>
	/// Retry handler shared by several stages: it hides the dialog and goes back through the
	/// connectivity check, so the failed stage reruns.
	/// </summary>
	public void DialogOkayRestart( object empty )
	{
		StarDialogManager.Instance.Hide();
		OnSceneLoad();
	}
	
	public static void UpdateLoadText(string UpdateText , int updatePhase , int updateStep )
	{
		int stepTotal = 20;
		ZenmetorCrittercism.LeaveBreadcrumb("loadstate: " + UpdateText );
		if( gtLocalizationManager.GetCurrentLanguageCode () != "en" )
		{
			if( loadTextArray == null )
			{	
				string filePath = "LoadScreneText/LoadingText_" + gtLocalizationManager.GetCurrentLanguageCode().ToLower();
				TextAsset loadTextFile = Resources.Load<TextAsset>( filePath );
				if( loadTextFile == null )
				{
					loadTextArray = new string[0];
				}
				else
				{
					loadTextArray = loadTextFile.text.Split( '\n' );
				}
			}
			
			if( loadTextArray.Length > updatePhase )
			{
				Instance.loadingText.text = string.Format( loadTextArray[ updatePhase ], updateStep.ToString(), stepTotal.ToString() );
			}
			else 
			{
				if( Instance != null )
				{
					Instance.loadingText.text = UpdateText;
				}
			}
		}
		else
		{
			if( Instance != null )
			{
				Instance.loadingText.text = UpdateText;
			}
		}
	}

	/// <summary>
	/// Increments and runs the new stage synchronously. Because its signature matches a `gtEvent`
	/// callback, it can be passed directly as one, as in the fade-out at `LastStage`.
	/// </summary>
	public static void NextLoadStage( gtEvent evt = null )
	{
		// This is initially called before this object has chance to finish its initialisation...
		if( Instance == null )
		{
			return;
		}
		m_CurrentLoadingStage ++;
		Instance.LoadingProcess();
	}

    /// <summary>
    /// Grants a prize saved in PlayerPrefs, only when both keys exist. `prizeInfo` is split on ';'.
    /// </summary>
    public void rewardDailyPrize()
    {
        if (!PlayerPrefs.HasKey("prizeType") || !PlayerPrefs.HasKey("prizeInfo"))
        {
            return;
        }

        string prizeType = PlayerPrefs.GetString("prizeType");
        string[] prizeInfo = PlayerPrefs.GetString("prizeInfo").Split(';');
		// For clothing, element 0's hash keys `m_OwnedCustomizations` (a list is created if
		// absent), and element 2 is a color name.
		if (prizeType == "clothing")
        {
            StarPlayerInfo.Customization rewardCustomization = new StarPlayerInfo.Customization(prizeInfo[1], prizeInfo[0]);
			rewardCustomization.customizationIndex = StarSpineInfo.ConvertCustomizationNameToIndex (StarPlayerInfo.Instance.m_isBoy ? "boy" : "girl", rewardCustomization.slotName, rewardCustomization.customizationName);
            rewardCustomization.SetColor(ColorUtil.ConvertColorNameToColor(prizeInfo[2]));
            if (StarPlayerInfo.Instance.m_OwnedCustomizations.ContainsKey(gtHelpers.Hash(prizeInfo[0])))
            {
                StarPlayerInfo.Instance.m_OwnedCustomizations[gtHelpers.Hash(prizeInfo[0])].Add(rewardCustomization);
            }
            else
            {
				StarPlayerInfo.Instance.m_OwnedCustomizations[gtHelpers.Hash(prizeInfo[0])] = new List<StarPlayerInfo.Customization>();
                StarPlayerInfo.Instance.m_OwnedCustomizations[gtHelpers.Hash(prizeInfo[0])].Add(rewardCustomization);
            }

            StarAnalyticsEvents.ItemSourceEvent("clothing", "daily_spin", "daily_spin_paid", rewardCustomization.customizationName, 1, "player");
        }
        else
        {
            // Other prize types treat element 0 as an integer amount; for example, "50" rewards 50
            // of `prizeType`.
            StarGameManager.Instance.m_Player.Reward(prizeType, int.Parse(prizeInfo[0]));
            StarAnalyticsEvents.SourceEvent(prizeType, "daily_spin", "daily_spin_paid", int.Parse(prizeInfo[0]));
        }

        // Both keys are removed after granting, so the same prize is not given again on the next
        // load.
        PlayerPrefs.DeleteKey("prizeType");
        PlayerPrefs.DeleteKey("prizeInfo");
    }
}
