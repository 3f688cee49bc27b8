/*
 * A popup where the player types a friend code and sends a friend invite. The invite button stays
 * disabled until the field holds at least two characters. Submitting either shows a temporary-ban
 * dialog and stops, or sends the invite, starts the closing scale tween and logs an analytics
 * event. Opening and closing push and pop the window on the back-key stack, and the text is
 * cleared only once the shrink tween ends.
 */
using UnityEngine;
using UnityEngine.UI;
using gtUnity;
using gtUnity.UI;

using AppProtos;
using gtUnity.GameSystems;
using gtUnity.Objects;

public class FriendCodeEntryWindow : MonoBehaviour 
{
  public InputField inputField;
  public Button inviteButton; 
  
  void Start()
  {
    if( inputField != null )
    {
      // The listener ignores the new value and re-reads inputField.text in OnValueChange.
      inputField.onValueChange.AddListener( ( e ) => OnValueChange() );
    }
    if( inviteButton != null )
    {
      // Starts disabled until a value change re-evaluates the text length.
      inviteButton.interactable = false;
    }
  }
  
  public void OnSubmitFriendInviteClicked() 
  {
    // When banned, the dialog appears and the method returns, so no invite is sent and the window
    // stays open.
    if( StarGameManager.Instance.friendBan )
    {      
      gtUnity.Objects.gtStaticComponent<StarDialogManager>.Instance.SetupDialog(
        string.Empty, 
        string.Format( gtVariableTable.FillInString("%temporary_ban_string%" ), gtVariableTable.FillInString( "%general_friends%" )), 
        gtVariableTable.FillInString( "%general_okay%" ), 
        null, null, null, -1, -1f);
      gtStaticComponent<StarDialogManager>.Instance.Show();
      return;
    }
    
    StarNoticeProcess.NotificationFriendInvite(inputField.text, SourceType.ORIGINAL, null, null, false);
    CloseFriendEntryWindow();
    
    StarAnalyticsEvents.FriendInviteEvent( "FRIEND_CODE");
  }

  public void OpenFriendEntryWindow()
  {
    gtTweener.AddTween( GetComponent<gtImage>(), 100, gtTweener.EProgressStyle.Linear, true, false)
      .TweenScaleX( 1f )
      .TweenScaleY( 1f);
    // Lets the back key close the window through the same tween as the close path.
    BackKeyManager.Instance.AddToStack(gameObject, CloseFriendEntryWindow);
  }

  public void CloseFriendEntryWindow()
  {
    gtTweener.AddTween( gameObject.GetComponent<gtImage>(), 100, gtTweener.EProgressStyle.Linear, true, false)
      .TweenScaleX( 0f )
      .TweenScaleY( 0f)
      .WithCallback(CloseFriendEntryWindowFinished, null);
    BackKeyManager.Instance.RemoveFromStack(gameObject);
  }

  public void CloseFriendEntryWindowFinished( gtEvent data )
  {
    // Runs as the tween callback, so the old text stays visible while the window shrinks.
    inputField.text = string.Empty;
  }

  private void OnValueChange()
  {
    if( inviteButton != null )
    {
      // For example, "A" has length 1 and disables the button, while "AB" enables it.
      inviteButton.interactable = inputField.text.Length >= 2;
    }
  }
}
