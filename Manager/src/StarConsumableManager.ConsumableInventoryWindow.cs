/*
 * A modal picker for asking a recipient for a consumable. Open stores the recipient id, shows the
 * window and disables game input, and Close reverses both. A card's click reaches
 * OnRequestConsumable through SendMessageUpwards. That method saves slot info for the configured
 * slot, logs analytics, sends a party invite and shows a confirmation dialog. Open must run first
 * so the recipient id is set.
 */
using UnityEngine;
using gtUnity.Objects;
using gtUnity.UI;
using AppProtos;

public class ConsumableInventoryWindow : MonoBehaviour {
  private string recipientZenmetorId;
  void Start () {
  }
  void Update () {
  }

  public void Open( string destZenmetorId ) {
    // Kept until the next Open and used by every request made from this window.
    recipientZenmetorId = destZenmetorId;
    gameObject.SetActive(true);
    StarGameManager.Instance.GetComponent<StarInputHandler>().DisableAll();
  }

  public void Close() {
    StarGameManager.Instance.GetComponent<StarInputHandler>().EnableAll();
    gameObject.SetActive(false);
  }

  public void OnRequestConsumable( object consumableCard ) {
    // Close runs before the type check, so input is re-enabled and the window hidden even when the
    // argument is not a card.
    Close();
    if( !(consumableCard is ConsumableInventoryCard) ) {
      return;
    }

    StarConsumableManager.ConsumableType consumableType = (consumableCard as ConsumableInventoryCard).cardType;
    
    int consumableInvitationSlot = gtUnity.gtVariableTable.GetValue("party_invite_slot");
    HousePartyInviteButton.SaveSlotInfo(consumableInvitationSlot, recipientZenmetorId, consumableType );

    // Analytics gets the open-slot count plus one, read after SaveSlotInfo has run.
    int openSlotCount = HousePartyInviteButton.NumOpenSlots() + 1;
    StarAnalyticsEvents.ConsumableInviteEvent(StarConsumableManager.GetConsumableCurrencyName(consumableType), recipientZenmetorId, openSlotCount, consumableInvitationSlot );
    
    StarNoticeProcess.NotificationPartyInvite(SourceType.ORIGINAL, recipientZenmetorId, consumableType );

    gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupOkayDialog(
      gtUnity.gtVariableTable.FillInString( "%consumable_request_sent_title%" ),
      gtUnity.gtVariableTable.FillInString( "%consumable_request_sent_body%" ),
      -1, -1f, null);
    StarDialogManager.Instance.Show();
  }
}
