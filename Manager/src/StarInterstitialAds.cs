using gtUnity;
using gtUnity.Manager;
using UnityEngine;

// Full-screen ads and content placements of the ad network. Leaving a scene shows the
// scene-change interstitial (the store-close one when leaving a store), except on the way in and
// out of the loader; each shown placement is loaded again for the next time. Quests show the
// notification-access and tutorial-end placements.
public class StarInterstitialAds : MonoBehaviour
{
	private const string kNotificationAccessPlacement = "request_notification_access";

	private const string kTutorialEndPlacement = "tutorial_end";

	public void Init()
	{
		AAdsManager.Instance.LoadInterstitial(AAdsManager.SceneChangePlacement);
		AAdsManager.Instance.LoadInterstitial(AAdsManager.StoreClosePlacement);
		AAdsManager.Instance.LoadInterstitial(kNotificationAccessPlacement);
		AAdsManager.Instance.LoadInterstitial(kTutorialEndPlacement);

		StarGameManager.Instance.EventHandler.AddCallback(ESceneTransition_Type.PreSceneChange, OnPreSceneChange, null, true);
	}

	private void OnPreSceneChange(gtEvent evnt)
	{
		string sceneName = (string)evnt.UserData;
		Location leaving = gtGameManager.currentLocation;
		if (leaving == null || leaving.SceneName == "loadscene" || sceneName == "loadscene")
		{
			return;
		}
		bool leavingStore = leaving.SceneName == "store" || leaving.SceneName == "iap_store";
		ShowPlacement(leavingStore ? AAdsManager.StoreClosePlacement : AAdsManager.SceneChangePlacement);
	}

	private static void ShowPlacement(string placement)
	{
		AAdsManager.Instance.ShowInterstitial(placement);
		AAdsManager.Instance.LoadInterstitial(placement);
	}

	// Quest event "request_notification_access".
	public static void requestNotificationAccess(QuestEventData eventData)
	{
		ShowPlacement(kNotificationAccessPlacement);
	}

	// Quest event "send_tutorial_placements".
	public static void SendPlacement_TutorialEnd(QuestEventData eventData)
	{
		ShowPlacement(kTutorialEndPlacement);
	}
}
