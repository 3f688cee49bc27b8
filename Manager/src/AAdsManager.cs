/*
 * Wraps the ad plugin's AllAds object in a singleton that is created on first use. Init builds
 * AllAds through XPlatformAdvertisingFactory and subscribes handlers to the offer wall, Playhaven
 * and rewarded video events. Each reward handler adds up the amounts of the rewards in an event
 * and confirms each one. It then passes the total as a uint to the StarVideoAds component on
 * StarGameManager, if that component is attached. When a video placement finishes, the next video
 * is preloaded for that component's rewardZone, so loading and showing keep going in turn. The
 * public methods pass placement names straight to the interstitial, rewarded video and offer wall
 * objects.
 */
using Zenmetor.Plugins.AAds;

public class AAdsManager
{
    private static AAdsManager mInstance;

    public static AAdsManager Instance
    {
        get
        {
            // Reading Instance before anyone has called Init creates the singleton on the spot, so
            // callers never get null from here.
            if (!Exists)
            {
                Init();
            }
            return mInstance;
        }
    }

    public static bool Exists
    {
        get { return mInstance != null; }
    }

    public AllAds allAds { get; private set; }

    public static void Init()
    {
        // A second call does nothing, so AllAds is built and each handler is subscribed only once
        // for the static instance.
        if (mInstance == null)
        {

            mInstance = new AAdsManager();

            // Plugin
            mInstance.allAds = new XPlatformAdvertisingFactory().CreateAllAds();

            mInstance.allAds.OfferWall.RewardsReceived += mInstance.OnOfferWallRewardsReceived;

			mInstance.allAds.Playhaven.RewardsReceived += mInstance.OnPlayHavenRewardsReceived;
			// An action that does not start with the scheme prefix checked below is treated as a
			// SKU and sent to AIAPManager.RequestPurchase. Actions with the prefix are ignored
			// here.
			mInstance.allAds.Playhaven.CustomActionReceived += (sender, e) => {

				if (!e.Action.StartsWith("zenmetor://"))
				{
					// process request on IAP side
					AIAPManager.Instance.RequestPurchase(e.Action); // sku = action
				}
			};
						
			// Video ads
			mInstance.allAds.RewardedVideo.RewardsReceived += mInstance.OnVideoAdsReward;
			mInstance.allAds.RewardedVideo.PlacementStatusChanged += mInstance.OnVideoAdStatusChanged;
        }
    }
	
	private static readonly string iapStore = "iap_store";
	
	public static readonly string StoreClosePlacement = "store_close";
	
	public static readonly string SceneChangePlacement = "scene_change";

    private void OnOfferWallRewardsReceived(object sender, RewardsReceivedEventArgs e)
    {
        // Every reward is confirmed whatever its amount. With an empty Rewards list the total
        // stays 0, and OnOfferwallReward is still called with 0.
        int currencyAmt = 0;
        foreach (IReward reward in e.Rewards)
        {
            int amount = reward.Amount;

            currencyAmt += amount;
            reward.Confirm();
        }

		// This is skipped when StarGameManager has no StarVideoAds component. The rewards above
		// are confirmed either way.
		StarVideoAds videoAds = StarGameManager.Instance.GetComponent<StarVideoAds>();
		if (videoAds != null)
		{
			videoAds.OnOfferwallReward((uint)currencyAmt);
		}
    }

	/// <summary>
	/// Does the same adding up and confirming as OnOfferWallRewardsReceived and credits through the
	/// same OnOfferwallReward call.
	/// </summary>
	private void OnPlayHavenRewardsReceived(object sender, RewardsReceivedEventArgs e)
	{
		int currencyAmt = 0;
		foreach (IReward reward in e.Rewards)
		{
			int amount = reward.Amount;
			string rewardName = reward.Item;
			currencyAmt += amount;
			reward.Confirm();
		}

		StarVideoAds videoAds = StarGameManager.Instance.GetComponent<StarVideoAds>();
		if (videoAds != null)
		{
			videoAds.OnOfferwallReward((uint)currencyAmt);
		}
	}
	
	/// <summary>
	/// Unlike the offer wall handlers, this one sends the total to StarVideoAds.OnReward. For
	/// example, rewards of 5 and 10 give OnReward(15).
	/// </summary>
	private void OnVideoAdsReward(object sender, RewardsReceivedEventArgs e)
	{
		int currencyAmt = 0;
		foreach (IReward reward in e.Rewards)
		{
			string message = string.Format("Video ad: network='{0}', item='{1}'", reward.Source, reward.Item);
			string transactionType = "CREDIT_IN_GAME_AWARD";
			switch (reward.Source) {
			case "adcolony":
				transactionType = "CREDIT_AD_COLONY_AWARD";
				break;
			}
			currencyAmt += reward.Amount;
			reward.Confirm();
		}
		
		StarVideoAds videoAds = StarGameManager.Instance.GetComponent<StarVideoAds>();
		if (videoAds != null)
		{
			videoAds.OnReward((uint)currencyAmt);
		}
		
	}

	/// <summary>
	/// Only Finished leads to any work. It calls RequestPreloadVideoAds, so a fresh video is loaded
	/// after each one is watched.
	/// </summary>
	private void OnVideoAdStatusChanged(object sender, PlacementStatusChangedEventArgs e)
	{
		switch (e.Status)
		{
		case PlacementStatus.Cancelled:
			// As of Jan 2014, StarVideoAds doesn't care if the video ad is cancelled
			break;
		case PlacementStatus.Failed:
			// As of Jan 2014, StarVideoAds doesn't care if the video ad fails
			break;
		case PlacementStatus.Finished:
			RequestPreloadVideoAds();
			break;
		}
	}

	// Method for loading Interstitial
	public void LoadInterstitial(string placement)
	{
		// This and the other forwarding methods use allAds, which is set only in Init, so reach
		// them through Instance.
		allAds.Interstitial.LoadInterstitial(placement);
	}

	// Method for loading showing Interstitial
	public void ShowInterstitial(string placement)
	{
		allAds.Interstitial.ShowInterstitial(placement);
	}

	// Method for for pre-loading Video ads for CSM
	public void PreloadVideoAds(string placement)
	{
		allAds.RewardedVideo.Load(placement);
	}
	
	// Method for checking whether or not Video ads are available
	public bool IsVideoAdsLoaded(string placement)
	{
		bool isLoaded = allAds.RewardedVideo.IsLoaded(placement);
		return isLoaded;
	}
	
	// Method for showing video ads
	public void ShowVideoAds(string placement)
	{
		allAds.RewardedVideo.Show(placement);
	}

	// Method for launching Offer Wall
	public void LaunchOfferWall()
	{
		allAds.OfferWall.LaunchOfferWall();
	}

	// Wrapper for querying rewards from Offer Wall
	public void OfferWallQueryRewards()
	{
		allAds.OfferWall.QueryRewards();
	}

	// Method for requeset preload video ads
	public void RequestPreloadVideoAds()
	{
		// The placement comes from StarVideoAds.rewardZone. Without that component nothing is
		// preloaded.
		StarVideoAds videoAds = StarGameManager.Instance.GetComponent<StarVideoAds>();
		if (videoAds != null)
		{
			PreloadVideoAds(videoAds.rewardZone);
		}
	}
}
