/*
 * Static entry point that starts the plugin managers in a fixed order across Unity's Awake and
 * Start, then sends user data once the game is ready. InitPluginsInAwake sets up AJavaTools once,
 * then IAP and ads, links the Playhaven placement to IAP, and starts notifications and push
 * registration. InitPluginsInStart brings up stats, social, customer support and the back key.
 * UpdatePluginsInfo depends on both having run, because it uses ACSManager.Instance, which is null
 * before ACSManager.Init.
 */
using System;
using Zenmetor.Plugins.ANotificationManager;
using Zenmetor.Plugins.ACustomerSupport;
using Zenmetor.Plugins.AAds;
using Zenmetor.Plugins.AInAppPurchase;

public static class APluginManager
{
	public static bool Exist = false;
	public static AInAppPurchaseZenmetorAnalyticsIntegration mAInAppPurchaseZenmetorAnalyticsIntegration;
	public static ASocialZenmetorAnalyticsIntegration mASocialZenmetorAnalyticsIntegration;
	
	public static string gcmToken = string.Empty;
	
	public static string ABTestCode = string.Empty;

	public static void InitPluginsInAwake()
	{
		// Exist guards only AJavaTools.Init. The manager Init calls below rely on their own null
		// checks when called again.
		if (!Exist)
		{
			AJavaTools.Init(null);
			Exist = true;
		}
		
		AIAPManager.Init();
		AAdsManager.Init();
		
		PlayhavenAInAppPurchaseIntegration.Integrate(AAdsManager.Instance.allAds.Playhaven);	
		
        mAInAppPurchaseZenmetorAnalyticsIntegration = AInAppPurchaseZenmetorAnalyticsIntegration.Integrate();
        ANotificationManager.Init();
        RegisterToGCM();
	}
	
	//! should be called in in Start	
    public static void InitPluginsInStart()
	{
		AStatsManager.Init();
        ASocialManager.Init();		
        mASocialZenmetorAnalyticsIntegration = ASocialZenmetorAnalyticsIntegration.Integrate();  
		ACSManager.Init();
        BackKeyManager.Init();
	}	
	
	public static void UpdatePluginsInfo()
	{
        // Hooks QueryOwnedItems to the end of the fade-in. Its own flag limits the restore to a
        // single run.
        StarGameManager.Instance.EventHandler.AddCallback(gtUnity.ESceneTransition_Type.FadeInComplete, AIAPManager.Instance.QueryOwnedItems, null, true);
		
		//Starging the plugin Initialization Sequence
		AIAPManager.InitGWallet();
		
       	// ACSManager.Instance is not created on demand, so InitPluginsInStart must have run before
       	// this.
       	ACSManager.Instance.SetUserId();
		ACSManager.Instance.SetUserData();
		ACSManager.Instance.QueryNotifications();
        AAdsManager.Instance.RequestPreloadVideoAds();
		ASocialManager.Instance.UpdateAllAchievements();		
	}
	
	public static void OnResume()
	{
		if (ACSManager.Exists)
		{
			// Checked with Exists because ACSManager.Instance stays null until Init.
			ACSManager.Instance.QueryNotifications();
		}
	}
	
	// Shortcut method to retrieve Asset Bundle URL
	public static string getAssetBundlePath(string baseURL)
	{
		// For example, base B with build type "store" and version code 42 gives
		// B/Jalvizo/Android/STORE/Prod/42.
		string url = baseURL + "/Jalvizo/Android";
		url = url + "/" + AJavaTools.Properties.GetBuildType().ToUpper();
		url = url + "/Prod";
		url = url + "/" + AJavaTools.GameInfo.GetVersionCode();

		return url;
	}

	private static void RegisterToGCM()
	{
		ANotificationManager.RegisteredWithGcm += OnRegisteredWithGcm;
		ANotificationManager.RegisterWithGcm();
	}

	private static void OnRegisteredWithGcm(object sender, RegisteredEventArgs e)
	{
		// Only the latest token is kept, and gcmToken stays empty until this event fires.
		gcmToken = e.Token;
	}
}
