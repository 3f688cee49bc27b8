using gtUnity;
using UnityEngine;

// Credits what the ad networks pay: rewarded videos of the placement rewardZone and the offer
// wall (AAdsManager passes the sums on). The "video_ads" list holds zone, currency (paid for a
// video) and offerwallCurrency, on its first row.
public class StarVideoAds : MonoBehaviour
{
	private string m_RewardCurrency;

	private string m_OfferwallCurrency;

	public string rewardZone { get; private set; }

	// Reads the placement and currencies, then asks the offer wall for what it still owes.
	public void Init()
	{
		rewardZone = gtVariableTable.ListManager.GetItemAtIndex("video_ads:zone", 0);
		m_RewardCurrency = gtVariableTable.ListManager.GetItemAtIndex("video_ads:currency", 0);
		m_OfferwallCurrency = gtVariableTable.ListManager.GetItemAtIndex("video_ads:offerwallCurrency", 0);

		AAdsManager.Instance.OfferWallQueryRewards();
	}

	public void OnReward(uint amount)
	{
		Credit(m_RewardCurrency, "VIDEO", amount);
	}

	public void OnOfferwallReward(uint amount)
	{
		Credit(m_OfferwallCurrency, "OFFERWALL", amount);
	}

	// A sum that reads as zero or less (an empty list, or a negative sum wrapped by the caller's
	// cast) pays nothing.
	private void Credit(string currency, string source, uint amount)
	{
		int credit = (int)amount;
		if (credit <= 0 || string.IsNullOrEmpty(currency) || StarPlayerInfo.Instance == null)
		{
			return;
		}
		StarPlayerInfo.Instance.Reward(currency, credit);
		StarAnalyticsEvents.SourceEvent(currency, source, rewardZone, credit);
		StarGameManager.Instance.DemandSave(false);
	}
}
