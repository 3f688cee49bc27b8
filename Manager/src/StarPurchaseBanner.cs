using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using gtUnity;

// The strip on a shop item of the album maker: the level that unlocks it, or its price with a buy
// button, or, once it can be used, its name.
public class StarPurchaseBanner : MonoBehaviour
{
	public Text bannerText;
	public StarOptionIconContainer costIcon;
	public Button buyButton;

	public void SetupLevelLock(int level)
	{
		costIcon.gameObject.SetActive(false);
		buyButton.gameObject.SetActive(false);
		bannerText.text = gtVariableTable.GetStringWithFailedLoc("general_level") + " " + level;
	}

	public void SetupCost(gtUnity.Manager.ChatCostItem cost, UnityAction onBuy)
	{
		bannerText.text = string.Empty;
		costIcon.gameObject.SetActive(true);
		costIcon.SetCost(cost.costName, cost.costValue, true);

		buyButton.gameObject.SetActive(true);
		buyButton.onClick.RemoveAllListeners();
		buyButton.onClick.AddListener(onBuy);
	}

	public void SetOwned(string displayName)
	{
		costIcon.gameObject.SetActive(false);
		buyButton.gameObject.SetActive(false);
		bannerText.text = displayName;
	}
}
