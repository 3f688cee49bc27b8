using UnityEngine;
using UnityEngine.UI;
using gtUnity.GameSystems;
using gtUnity.Manager;

// Each independent instance of this script maps to a piece of UI that represents a single perfume card user can request 
public class ConsumableInventoryCard : MonoBehaviour {
  public StarConsumableManager.ConsumableType cardType;
  public Text numOwned;
  public Text bannerDescription;
  public Button requestButton;
  public StarSpriteBundleLoader perfumeIcon;
  public StarSpriteBundleLoader perfumeLogo;

  private void UpdateCountDesc() {
    if (cardType != StarConsumableManager.ConsumableType.None) {
      Safe.SetText(numOwned, StarPlayerInfo.Instance.NumConsumables(cardType).ToString());
      Safe.SetText(bannerDescription, gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.consumableWindow.GetBannerDescription(cardType));
    }
  }

  /// <summary>
  /// Counts are refreshed in both Awake and Start so they reflect the player info available at each
  /// point.
  /// </summary>
  void Awake() {
    UpdateCountDesc();
    UpdatePerfumeImages();
  }
  // Use this for initialization
  void Start () {
    UpdateCountDesc();
  }

  // Update is called once per frame
  void Update () {
  }

  /// <summary>
  /// Bubbles up to a parent's OnRequestConsumable, such as ConsumableInventoryWindow, passing this
  /// card.
  /// </summary>
  public void OnClick() {
    SendMessageUpwards("OnRequestConsumable", this);
  }

  public void UpdatePerfumeImages() {
    string bottleName = StarConsumableManager.GetPerfumeBottleAssetName(cardType);
    string logoName = StarConsumableManager.GetPerfumeLogoAssetName(cardType);
    perfumeIcon.SetImage("fragrance", bottleName, null, null, true);
    perfumeLogo.SetImage("fragrance", logoName, null, null, true);
  }
}
