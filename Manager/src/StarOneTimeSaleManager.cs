using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using gtUnity;
using gtUnity.Objects;

/// <summary>
/// The one-time sales and brand promotions of the "one_time_sales" list, on the game manager. A
/// sale runs between its start and end dates (UTC), and for a player at most "hours" from when it
/// was first shown. After each scene change the first running sale not yet bought, cancelled or
/// offered this session opens its popup. What the player did with a sale is kept in the save
/// (StarPlayerInfo.m_OneTimeSales).
/// </summary>
public class StarOneTimeSaleManager : MonoBehaviour
{
	public class Event
	{
		public enum ECurrencyType
		{
			Cash,
			Prem,
			Unobtanium,
			Iap
		}

		public class RewardItem
		{
			public string rewardBoy;
			public string rewardGirl;
			public long rewardCurrency;
		}

		// The columns of the list; int and bool cells may not be empty.
		public string key;
		public string desc;
		public string bannerInfo;
		public string currency;
		public string analytics_price;
		public string iap_id;
		public string originalPrice;
		public string percentOff;
		public int playerLevelMin;
		public string start;
		public string end;
		public int hours;
		public string rewards;
		public string hideSlots;
		public bool isImmediateChoice;
		public string middleButton_stringkey;
		public string middleButton_link;
		public string specialSaleInfo;
		public string specialSaleDesc;
		public string specialSaleBanner;
		public string brandPromoBanner;
		public string brandPromoOptions;

		// From "rewards": "<boy item>|<girl item>|<amount>" separated by ','; an item "currency_<type>"
		// gives amount of that currency.
		public List<RewardItem> rewardItems = new List<RewardItem>();

		// When the sale ends for this player; set once it is offered.
		public DateTime? endTime;

		public ECurrencyType CurrencyType
		{
			get { return (ECurrencyType)Enum.Parse(typeof(ECurrencyType), currency, true); }
		}

		// A special sale unlocks a music video, named in specialSaleInfo as "<file>,<url>".
		public bool IsSpecialSale
		{
			get { return !string.IsNullOrEmpty(specialSaleInfo); }
		}

		// iap_id: "<sku>", or "<sku>;<country>:<sku>;..." for countries priced with a sku of their own.
		public string GetIapId(string countryCode)
		{
			string[] ids = iap_id.Split(';');
			foreach (string countryId in ids.Skip(1))
			{
				string[] pair = countryId.Split(':');
				if (pair[0] == countryCode)
					return pair[1];
			}
			return ids[0];
		}

		public bool IsBrandPromo
		{
			get { return !string.IsNullOrEmpty(brandPromoBanner); }
		}
	}

	// Seconds before a sale's end that its reminder is due.
	private const int kNotifyBeforeEnd = 3600;

	public static StarOneTimeSaleManager Instance
	{
		get { return gtStaticComponent<StarOneTimeSaleManager>.Instance; }
	}

	private List<Event> m_Events;
	private HashSet<string> m_OfferedThisSession = new HashSet<string>();
	private bool m_CheckForSale = false;

	void Start()
	{
		StarGameManager.Instance.EventHandler.AddCallback(ESceneTransition_Type.PostSceneChange, OnPostSceneChange, null, true);
	}

	void OnPostSceneChange(gtEvent evt)
	{
		string sceneName = (string)evt.UserData;
		m_CheckForSale = sceneName != "loadscene" && !StarGameManager.Instance.IsSpecialScene(sceneName);
	}

	// The popup waits until the new scene is in view and no other popup is up.
	void Update()
	{
		if (!m_CheckForSale || StarGameManager.Instance.IsLoading || StarOneTimeSaleMenu.Instance != null || StarBrandPromoMenu.Instance != null)
			return;
		if (StarDialogManager.Instance != null && StarDialogManager.Instance.isOpened)
			return;

		m_CheckForSale = false;
		// An IAP sale is not shown before the store lists its product (StarOneTimeSaleMenu); it is
		// marked offered, and its clock starts, only when it is shown.
		Event sale = GetRunningEvents().FirstOrDefault(e => !m_OfferedThisSession.Contains(e.key) && (e.IsSpecialSale || e.IsBrandPromo || (StarPlayerInfo.Instance.m_CurLevel >= e.playerLevelMin && (e.CurrencyType != Event.ECurrencyType.Iap || AIAPManager.Instance.ValidProducts.ContainsKey(e.GetIapId(gtDevice.GetDeviceCountryCode()))))));
		if (sale == null)
			return;

		m_OfferedThisSession.Add(sale.key);
		PlayerSave.OneTimeSale save = GetOneTimeSaleSave(sale.key, true);
		if (save.startTime == 0)
		{
			save.startTime = gtHelpers.GetCurrentTimeSeconds();
			save.endTime = (long)(EndTime(sale, save) - gtHelpers.epoch).TotalSeconds;
			StarGameManager.Instance.DemandSave(true);
		}
		sale.endTime = gtHelpers.FromUnixTime(save.endTime);

		if (sale.IsBrandPromo)
			StarBrandPromoMenu.SetupDialog(sale);
		else
			StarOneTimeSaleMenu.SetupDialog(sale);
	}

	private List<Event> Events()
	{
		if (m_Events == null)
		{
			m_Events = new List<Event>();
			int count = gtVariableTable.ListManager.GetListSize("one_time_sales:key");
			for (int i = 0; i < count; ++i)
			{
				Event sale = gtVariableTable.ListManager.GetRecord<Event>("one_time_sales", "key", gtVariableTable.ListManager.GetItemAtIndex("one_time_sales:key", i));
				if (!string.IsNullOrEmpty(sale.rewards))
				{
					foreach (string reward in sale.rewards.Split(','))
					{
						string[] parts = reward.Split('|');
						Event.RewardItem item = new Event.RewardItem();
						item.rewardBoy = parts[0];
						item.rewardGirl = parts[1];
						item.rewardCurrency = long.Parse(parts[2]);
						sale.rewardItems.Add(item);
					}
				}
				m_Events.Add(sale);
			}
		}
		return m_Events;
	}

	// The list's end date, or "hours" after the sale was first shown if that comes sooner.
	private static DateTime EndTime(Event sale, PlayerSave.OneTimeSale save)
	{
		DateTime end = DateTime.Parse(sale.end, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal | System.Globalization.DateTimeStyles.AdjustToUniversal);
		if (sale.hours > 0 && save.startTime > 0)
		{
			DateTime personalEnd = gtHelpers.FromUnixTime(save.startTime).AddHours(sale.hours);
			if (personalEnd < end)
				end = personalEnd;
		}
		return end;
	}

	// Started, not ended, and neither bought nor cancelled.
	private IEnumerable<Event> GetRunningEvents()
	{
		return Events().Where(sale =>
		{
			PlayerSave.OneTimeSale save = GetOneTimeSaleSave(sale.key, false);
			if (save != null && save.purchased)
				return false;
			if (!gtHelpers.IsPastStringDate(sale.start))
				return false;
			return gtHelpers.GetCurrentTimeDateTime() < ((save != null && save.endTime > 0) ? gtHelpers.FromUnixTime(save.endTime) : EndTime(sale, new PlayerSave.OneTimeSale()));
		});
	}

	public static PlayerSave.OneTimeSale GetOneTimeSaleSave(string key, bool create)
	{
		List<PlayerSave.OneTimeSale> sales = StarPlayerInfo.Instance.m_OneTimeSales.oneTimeSales;
		PlayerSave.OneTimeSale save = sales.Find(s => s.name == key);
		if (save == null && create)
		{
			save = new PlayerSave.OneTimeSale();
			save.name = key;
			sales.Add(save);
		}
		return save;
	}

	// Cancelled by the player, or no longer sold by the store: it ends now for good.
	public void RemoveOneTimeSale(Event sale)
	{
		PlayerSave.OneTimeSale save = GetOneTimeSaleSave(sale.key, true);
		save.endTime = gtHelpers.GetCurrentTimeSeconds();
		sale.endTime = gtHelpers.FromUnixTime(save.endTime);
		StarGameManager.Instance.DemandSave(true);
	}

	/// <summary>
	/// Takes the price in the sale's currency; false, with nothing taken, when the player has too
	/// little.
	/// </summary>
	public bool AttemptNonIapPurchase(Event sale)
	{
		string currencyName = "cash";
		if (sale.CurrencyType == Event.ECurrencyType.Prem)
			currencyName = "prem";
		else if (sale.CurrencyType == Event.ECurrencyType.Unobtanium)
			currencyName = "third";

		int currency = gtHelpers.Hash(currencyName);
		int price = int.Parse(sale.analytics_price);
		if (!StarPlayerInfo.Instance.CheckCost(currency, price))
			return false;

		StarPlayerInfo.Instance.SpendCost(currency, price);
		return true;
	}

	// Gives the rewards for the player's gender and marks the sale bought.
	public void OnPackPurchaseComplete(Event sale)
	{
		foreach (Event.RewardItem item in sale.rewardItems)
		{
			string rewardKey = StarPlayerInfo.Instance.m_isBoy ? item.rewardBoy : item.rewardGirl;
			if (string.IsNullOrEmpty(rewardKey))
				continue;

			if (rewardKey.StartsWith("currency_"))
			{
				StarPlayerInfo.Instance.Reward(rewardKey.Substring("currency_".Length), (int)item.rewardCurrency);
				continue;
			}

			StarPlayerInfo.Customization customization = StarPlayerInfo.CreateCustomizationFromItemKey(rewardKey);
			if (customization != null)
				StarPlayerInfo.Instance.GiveCustomization(customization);
		}

		PlayerSave.OneTimeSale save = GetOneTimeSaleSave(sale.key, true);
		save.purchased = true;
		save.purchaseTime = gtHelpers.GetCurrentTimeSeconds();
		StarGameManager.Instance.DemandSave(true);
	}

	// The video of the special sale unlocked last; empty when there is none.
	public void GetLastBritneyVideoVars(out string fileName, out string url)
	{
		fileName = string.Empty;
		url = string.Empty;

		string lastVideo = StarPlayerInfo.Instance.m_OneTimeSales.lastUnlockedSpecialVideo;
		Event sale = Events().Find(e => e.key == lastVideo && e.IsSpecialSale);
		if (sale == null)
			return;

		string[] videoInfo = sale.specialSaleInfo.Split(',');
		if (videoInfo.Length != 2)
			return;

		fileName = videoInfo[0];
		url = videoInfo[1];
	}

	// A reminder before the end of each sale offered and still running.
	public void AddEventNotification()
	{
		StarNotificationManager notifications = StarGameManager.Instance.GetComponent<StarNotificationManager>();
		foreach (Event sale in GetRunningEvents())
		{
			PlayerSave.OneTimeSale save = GetOneTimeSaleSave(sale.key, false);
			if (save == null || save.endTime == 0)
				continue;

			notifications.AddOneTimeSaleNotification(save.endTime - kNotifyBeforeEnd);
		}
	}
}
