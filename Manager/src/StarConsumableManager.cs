using UnityEngine;
using gtUnity.Objects;
using gtUnity;
using gtUnity.GameSystems;
using gtUnity.Manager;
using UnityEngine.UI;

/// <summary>
/// Window for buying or using a project bonus item. The description and asset arrays are indexed by
/// ConsumableType, so their order must follow the enum.
/// </summary>
public class StarConsumableManager : MonoBehaviour 
{
	public delegate string	consumableBannerDescription();
	public delegate string	consumableInlineDescription(SProjectRole role);
	/// <summary>
	/// Count is the number of real entries and sizes the arrays, so new types must go before it.
	/// </summary>
	public enum ConsumableType { None = 0, Hangout, Date, Professional, Promotional, Count };

	
	//bonus values
	public static readonly float kProfessionalBonus	= 1.15f;
	public static readonly float kHangoutBonus		= 1.5f;

	//hardcoded values
	public static readonly int	 kConsumableCost		= 5;

	//perfume logo/ bottle asset names
	static string[] bottleAssetNames = { "noConsumable",	//ConsumableType.None
										 "bPerIntimate",		//ConsumableType.Hangout
										 "bPerMidnight",		//ConsumableType.Date,
										 "bPerFantasy",		//ConsumableType.Professional,
										 "bPerPrivate"		//ConsumableType.Promotional
									   };
	static string[] logoAssetNames =   { "noConsumable",	//ConsumableType.None
										 "bLogoIntimate",	//ConsumableType.Hangout
										 "bLogoMidnight",	//ConsumableType.Date,
										 "bLogofantasy",		//ConsumableType.Professional,
										 "Private_Show_Logo"		//ConsumableType.Promotional
									   };


	/// <summary>
	/// Entries follow enum order from None to Promotional; the array length is fixed at Count.
	/// </summary>
	private consumableBannerDescription[] bannerDescriptions = new consumableBannerDescription[ (int)ConsumableType.Count ]{
																								   noneDesc_banner,
																								   hangoutDesc_banner,
																								   dateDesc_banner,
																								   profDesc_banner,
																								   promoDesc_banner
																								 };

	private consumableInlineDescription[] inlineDescriptions = new consumableInlineDescription[ (int)ConsumableType.Count ]{
																								   noneDesc_inline,
																								   hangoutDesc_inline,
																								   dateDesc_inline,
																								   profDesc_inline,
																								   promoDesc_inline
																								 };


	//PUBLIC REFERENCES
	public GameObject		consumableWindowBox;
	public Text				inlineDescription;
	public Text				bannerDescription;
	public Text				costText;
	public Text				stockText;					
	public Button			buyButton;
	public Button			useButton;
	public GameObject[]		consumableHeaders = new GameObject[ (int)ConsumableType.Count ];
	//loaders for the bottle and logo icon of each consumable type
	public StarSpriteBundleLoader[] bottleIconLoaders = new StarSpriteBundleLoader[ (int)ConsumableType.Count ];
	public StarSpriteBundleLoader[] logoIconLoaders = new StarSpriteBundleLoader[ (int)ConsumableType.Count ];


	//USER SET VALUES
	int	currConsumableCost_prem	= kConsumableCost;

	//PRIVATE VARS
	bool							isOpened;
	private ProjectInstance			currProjectInst;
	ConsumableType					currConsumable;
	/// <summary>
	/// Sales scale for the promotion bonus: 0 sales gives +50%, 40,000,000 or more gives +3%.
	/// </summary>
	private static readonly float	kMaxPlayerSales				 = 40000000f;
	private static readonly float	kMaxSalesBonus				 = 0.5f;
	private static readonly float	kMinSalesBonus				 = 0.03f;

	public ConsumableNotifier		notifier;



	#region PROMOTIONS HELPERS
	public static float promoSalesBonus
	{
		get
		{
			// InverseLerp clamps to 0..1, e.g. 20,000,000 sales gives t = 0.5 and a bonus of
			// 1.265.
			float salesT = Mathf.InverseLerp( 0f, kMaxPlayerSales, StarSongSales.GetPlayerBaseSales() );
			return 1f + Mathf.Lerp( kMaxSalesBonus, kMinSalesBonus, salesT );
		}
	}
	#endregion



	#region PER BOTTLE DESCRIPTION HELPERS
	//***************************************************************
	//	Description helpers:
	//		return the localized banner and inline description
	//		for each consumable type
	//***************************************************************
	public static string noneDesc_banner()
	{
		return "No bonus";
	}
	public static string noneDesc_inline( SProjectRole role )
	{
		return "No inline description";
	}


	public static string hangoutDesc_banner()
	{
		return gtVariableTable.FillInString("%consumable_offer_relationship_banner%");
	}
	public static string hangoutDesc_inline( SProjectRole role)
	{
		// Extra relationship points, e.g. a max of 10 gives (1.5 - 1) * 10 = 5.
		float points = ( kHangoutBonus - 1f ) * role.relationRewardMax;
		gtVariableTable.SetString("bonus_relationship_points", points.ToString( "0" ));
		return gtVariableTable.FillInString("%consumable_offer_relationship_inline%");
	}


	public static string dateDesc_banner()
	{
		return gtVariableTable.FillInString("%consumable_offer_datechain_banner%");
	}

	public static string dateDesc_inline( SProjectRole role )
	{
		return gtVariableTable.FillInString("%consumable_offer_datechain_inline%");
	}


	public static string profDesc_banner()
	{
		return gtVariableTable.FillInString("%consumable_offer_fans_banner%");
	}
	public static string profDesc_inline( SProjectRole role )
	{
		float baseFame		= StarPlayerInfo.Instance.m_CurFame;
		float fansBase		= StarUtilities.GetNumFans( baseFame + role.fameRewardMax );
		// Bonus fans are the fans at current fame plus 1.15 times the fame reward, minus the fans
		// at current fame plus the plain reward. Both are computed because fan count is not linear
		// in fame.
		float fansBonus		= StarUtilities.GetNumFans( baseFame + ( role.fameRewardMax * kProfessionalBonus ) );
		float deltaFans		= fansBonus - fansBase;

		gtVariableTable.SetString("bonus_fans_from_consumable", deltaFans.ToString( "0" ));
		return gtVariableTable.FillInString("%consumable_offer_fans_inline%");
	}

	public static string promoDesc_banner()
	{
		return gtVariableTable.FillInString("%consumable_offer_sales_banner%");
	}
	public static string promoDesc_inline( SProjectRole role )
	{
		float bonus = promoSalesBonus;
		// e.g. a bonus of 1.265 shows "+27%" under the current culture's percent format.
		return "+" + ( bonus - 1f ).ToString( "P0" ) + " " + gtVariableTable.FillInString("%consumable_bonus_sales%");
	}
	#endregion

	//***************************************************************
	//	GetInlineDescription:
	//		returns the localized inline description for the
	//      consumable type and project role.
	//***************************************************************
	public string GetInlineDescription( ConsumableType p_consType, SProjectRole p_projRole )
	{
		// No range check: Count or values outside the enum throw IndexOutOfRange.
		return inlineDescriptions[ (int)p_consType ]( p_projRole );
	}

	//***************************************************************
	//	GetBannerDescription:
	//		returns the localized banner description for the
	//      consumable type.
	//***************************************************************
	public string GetBannerDescription( ConsumableType p_consType )
	{
		return bannerDescriptions[ (int)p_consType ]();
	}



	//***********************
	//	GetPerfumeBottleAssetName:
	//		returns corresponding bottle asset name for asset bundle manager
	//***********************
	public static string GetPerfumeBottleAssetName( ConsumableType cType )
	{
		// None and Count return a placeholder name instead of indexing the array.
		if ( cType == ConsumableType.Count || cType == ConsumableType.None )
			return "invalidConsumableType";

		return bottleAssetNames[ (int) cType ];
	}
	//***********************
	//	GetPerfumeLogoAssetName:
	//		returns corresponding bottle logo asset name for asset bundle manager
	//***********************
	public static string GetPerfumeLogoAssetName( ConsumableType cType )
	{
		if ( cType == ConsumableType.Count || cType == ConsumableType.None )
			return "invalidConsumableType";
		
		return logoAssetNames[ (int)cType ];
	}




	void Start () 
	{
		// Shows the default cost until SetupCostText loads the cost from the table.
		costText.text = kConsumableCost.ToString();
	}

	//***************************************************************
	//	isDialogOpened:
	//		returns whether the dialog is visible
	//***************************************************************
	public bool isDialogOpened()
	{
		return consumableWindowBox.activeSelf;
	}

	//***************************************************************
	//	Show:
	//		sets the dialog visible to true
	//***************************************************************
	private void Show()
	{
		consumableWindowBox.SetActive( true );

		StarAnalyticsEvents.ConsumableMenuOpenedEvent();
	}



	//***************************************************************
	//	Hide:
	//		sets the dialog visible to false
	//***************************************************************
	private void Hide()
	{
		// Refreshes the notifier icon on every close, since stock or project use may have changed.
		consumableWindowBox.SetActive( false );
		notifier.UpdateIcon();
	}



	//***************************************************************
	//	DismissWindowButton:
	//		button event that hides the window.
	//***************************************************************
	public void DismissWindowButton()
	{
		Hide();
	}


	//***************************************************************
	//	UseConsumableButton:
	//		button event that uses an owned consumable on the project.
	//***************************************************************
	public void UseConsumableButton()
	{
		//set the consumable char of curr project instance
		currProjectInst.usedConsumable = currConsumable;

		// Sets the project's consumable before spending from stock. No check here that stock is
		// above zero; the window shows this button only when it is.
		StarPlayerInfo.Instance.UseConsumable( currConsumable );

		StarAnalyticsEvents.ItemSinkEvent("consumable",
			GetConsumableCurrencyName( currConsumable ),
			1, 
			currProjectInst.projectDef.name);

		//close window
		Hide();
	}


	//***************************************************************
	//	BuyUseConsumableButton:
	//		button event that buys the consumable with premium currency.
	//***************************************************************
	public void BuyUseConsumableButton()
	{
		//perform the purchase
		if ( StarPlayerInfo.Instance.CheckCost( gtHelpers.Hash( "prem" ), currConsumableCost_prem ) )
		{
			StarPlayerInfo.Instance.SpendCost( gtHelpers.Hash( "prem" ), currConsumableCost_prem, onPurchaseCallback, "consumable" );
		}

	}

	//***************************************************************
	//	onPurchaseCallback:
	//		callback from purchase, if transaction wasn't successful. do nothing
	//***************************************************************
	private void onPurchaseCallback( bool successful, System.Object callbackObject )
	{
		//do nothing if transacation was not sucessful
		if ( !successful )
			return;

		//yes? set the consumable char of curr project instance
		currProjectInst.usedConsumable = currConsumable;

		Hide();

		string currency =  GetConsumableCurrencyName( currConsumable );
		StarAnalyticsEvents.ItemSourceEvent("consumable",
			"game",
			"purchased",
			currency, 
			1,
			"player");


		StarAnalyticsEvents.ItemSinkEvent("consumable",
			currency, 
			1, 
			currProjectInst.projectDef.name);

		StarAnalyticsEvents.SinkEvent("prem",
			"consumable",
			"consumable",
			currency,
			1,
			currProjectInst.projectDef.name);
	}

	//***************************************************************
	//	AssignConsumableToProject:
	//		handles the logic to assign consumable to project
	//***************************************************************
	private void AssignConsumableToProject()
	{
		//set the consumable char of curr project instance
		currProjectInst.usedConsumable = currConsumable;

		Hide();
	}



	//***************************************************************
	//	setupConfirmButton:
	//		sets up the button to either use or buy flow
	//***************************************************************
	void SetupConfirmButton( ConsumableType cType )
	{
		bool has = StarPlayerInfo.Instance.NumConsumables( cType ) > 0;

		//sets the button representing the use action
		useButton.gameObject.SetActive( has );

		//sets the button representing the buy action
		buyButton.gameObject.SetActive( !has );
	}


	//***************************************************************
	//	SetupStockText:
	//		Sets the text representing the number of consump owned
	//***************************************************************
	private void SetupStockText( ConsumableType cType )
	{
		//get stock
		int numOfConsump = StarPlayerInfo.Instance.NumConsumables( cType );

		//set stock text
		stockText.text = numOfConsump.ToString();

		//change color for when 0
		if ( 0 == numOfConsump )
		{
			stockText.color = Color.red;
		}
		else
		{
			stockText.color = Color.white;
		}
	}




	//***************************************************************
	//	SetupCostText:
	//		Sets the text representing the perfume cost
	//***************************************************************
	private void SetupCostText()
	{
		// Table cost replaces the default of 5; int.Parse throws if the entry is not a number.
		currConsumableCost_prem = GetHCCost( currConsumable );
		Safe.SetText( costText, currConsumableCost_prem.ToString() );
	}
	


	//***************************************************************
	//	ShowConsumableWindow:
	//		sets the dialog visible to true
	//***************************************************************
	public void ShowConsumableWindow( ProjectInstance activeProject )
	{
		//set our member vars:
		currProjectInst			 = activeProject;
		// Always one of Date, Hangout, Promotional or Professional, so the None/Count guard below
		// never skips for a real project.
		currConsumable			 = GetConsumableTypeForProject( activeProject );

		// Button and cost are set before Show so the window opens with current values.
		SetupConfirmButton( currConsumable );
		SetupCostText();
		Show();

		if ( currConsumable != ConsumableType.None && currConsumable != ConsumableType.Count )
		{
			Safe.SetText(inlineDescription, GetInlineDescription( currConsumable, activeProject.role ) );
			Safe.SetText(bannerDescription, GetBannerDescription( currConsumable ) );
			SetupStockText( currConsumable );
			ShowConsumableHeader( currConsumable );
		}
	}

	private void ShowConsumableHeader( ConsumableType ct)
	{
		// Starts at 1 because index 0 is None, which has no header.
		for ( int i = 1; i < consumableHeaders.Length; i++)
		{
			Safe.SetActive( consumableHeaders[i], (i == (int)ct) );
		}

		if ( ct == ConsumableType.None || ct == ConsumableType.Count ) return;

		bottleIconLoaders[ (int)ct ].SetImage( "fragrance", GetPerfumeBottleAssetName( ct ), null, null, true );
		logoIconLoaders[ (int)ct ].SetImage( "fragrance", GetPerfumeLogoAssetName( ct ), null, null, true );
	}



	#region STATIC HELPERS
	//***************************************************************
	//	GetConsumableTypeForProject:
	//		getter to find out which bonus is requested for the project
	//***************************************************************
	public static ConsumableType GetConsumableTypeForProject( ProjectInstance activeProject )
	{
		string	projPlatform	= activeProject.basicData.platformType;

		// Platform type is checked first, so a date or hangout project never counts as
		// promotional, even for the current song.
		if ( projPlatform.Equals( "date", System.StringComparison.CurrentCultureIgnoreCase ) )
		{
			return ConsumableType.Date;
		}
		else if ( projPlatform.Equals( "hangout", System.StringComparison.CurrentCultureIgnoreCase ) )
		{
			return ConsumableType.Hangout;
		}
		else
		{
			//promotional?
			StarPlayerInfo.SongInfo	CurrentSong = StarPlayerInfo.Instance.GetCurrentSong();
			if ( null != CurrentSong )
			{
				// Promotional applies only when the project belongs to the player's current song.
				if ( CurrentSong.GetProjectName().Equals( activeProject.projectDef.name ) )
				{
					return ConsumableType.Promotional;
				}
			}
		}

		//professional, represents any remaining project type
		return ConsumableType.Professional;
	}



	//***********************
	//	GetHCCost:
	//***********************
	public static int GetHCCost( ConsumableType cType )
	{
		string cItem = gtVariableTable.ListManager.GetItemBasedOnKey( "consumable_costs:type", cType.ToString(), "consumable_costs:cost" );
		return int.Parse( cItem );
	}

	/// <summary>
	/// None and Count map to an empty currency name.
	/// </summary>
	public static string GetConsumableCurrencyName( ConsumableType type )
	{
		switch ( type )
		{
		case ConsumableType.Date:
			return "perfume_date";
		case ConsumableType.Hangout:
			return "perfume_hangout";
		case ConsumableType.Promotional:
			return "perfume_promo";
		case ConsumableType.Professional:
			return "perfume_prof";
		default:
			return string.Empty;
		}
	}
	#endregion

}
