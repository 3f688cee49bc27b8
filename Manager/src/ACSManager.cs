/*
 * Singleton wrapper around the static CustomerSupport plugin. Init creates the instance, starts
 * the plugin and passes each NotificationReceived count on to subscribers of
 * onUpdateNotificationCount. Unlike the IAP and ads managers, Instance does not create itself and
 * stays null until Init is called.
 */
using System;
using System.Collections.Generic;

using Zenmetor.Plugins.ACustomerSupport;

public class ACSManager
{
    private static ACSManager mInstance;
	
	public event Action<int> onUpdateNotificationCount;
	
    public static ACSManager Instance
    {
        get { return mInstance; }
    }

    public static bool Exists
    {
        get { return mInstance != null;  }
    }

    public static void Init()
    {
        // Returning early stops the plugin from being started twice and the handler from being
        // added twice.
        if (Exists)
            return;

        mInstance = new ACSManager();

        Zenmetor.Plugins.ACustomerSupport.CustomerSupport.Init();

        Zenmetor.Plugins.ACustomerSupport.CustomerSupport.NotificationReceived += Instance.OnCustomerSupportNotificationReceived;
    }

    public int NotificationCount
    {
        get { return Zenmetor.Plugins.ACustomerSupport.CustomerSupport.NotificationCount; }
    }

    void OnCustomerSupportNotificationReceived(object sender, NotificationReceivedEventArgs e)
    {
        // With no subscribers the new count is dropped. NotificationCount still reads the current
        // value from the plugin.
        if (onUpdateNotificationCount != null)
        {
            onUpdateNotificationCount(e.NotificationCount);
        }
    }

    public void QueryNotifications()
    { 
        Zenmetor.Plugins.ACustomerSupport.CustomerSupport.QueryNotifications();
    }
	
    public void Launch()
    {
		Zenmetor.Plugins.ACustomerSupport.CustomerSupport.Launch();
	}
	
	public void SetUserId()
	{
		Zenmetor.Plugins.ACustomerSupport.CustomerSupport.SetUserId(NetworkUserProxy.Instance.ZenmetorId);
	}
	
	public void SetUserData()
	{
		// The Facebook and PGS entries are added only when those sign-ins are active, so the set
		// of attributes differs per user. Android_ID and Device_Tier are always sent.
		IDictionary<string, string> userAttributes = new Dictionary<string, string>();
		if (ASocialManager.Instance.IsFacebookLoggedIn())
		{
			userAttributes.Add("Facebook_ID", ASocialManager.Instance.getFacebookId());
		}
		userAttributes.Add("Android_ID", AJavaTools.DeviceInfo.GetAndroidID());
		userAttributes.Add("Device_Tier", AndroidQualitySettings.Quality.Tier.ToString());
		if (ASocialManager.Instance.isSignedInPGS())
		{
			userAttributes.Add("PGS_Player_Id", ASocialManager.Instance.getPGSPlayerId());
		}
		CustomerSupport.SetUserData(userAttributes);
	}
}
