/*
 * Builds a client-side inbox notice about votes received for a song, from a saved vote record. The
 * body text depends on whether the song has expired. Vote and sales counts fill its placeholders
 * whenever the body is read. Acknowledging it marks the saved record as acknowledged and asks for
 * a save, and only then does the base class drop it from the inbox.
 */
using UnityEngine;

public class ClientMsgVotesReceived : ClientSideInboxMessage 
{
  private SongVoteReceivedMessageSaveData messageSaveData;



  public ClientMsgVotesReceived(SongVoteReceivedMessageSaveData message)
    : base("votes_received", "votes_receivedMSGID: "+message.AlbumID + message.DateCreated, "inbox_body_votes_received", "inbox_title_votes_received", message.DateCreated)
  {
    // Only an expired song changes the body tag: more than zero votes picks the finalized text,
    // and zero or fewer picks the zero-vote text. A song that has not expired keeps the tag passed
    // to the base.
    if (message.SongExpired)
    {
      if (message.CurrentVotes > 0)
      {
        this.messageBodyLocTag = "inbox_body_votes_received_songFinalized";
      }
      else
      {
        this.messageBodyLocTag = "inbox_body_votes_received_songFinalized_zero_votes";

      }
    }

    messageSaveData = message;
  }

  /// <summary>
  /// The index is ignored, so every button shows the same text.
  /// </summary>
  public override string LocalizedButtonText(int index)
  {
    return gtUnity.gtVariableTable.GetStringWithFailedLoc("votes_recieved_button");
  }

  public override string LocalizedBody
  {
    get
    {
      string message = base.LocalizedBody;
      string songName = StarGameManager.Instance.m_Player.FindAlbumName(messageSaveData.AlbumID);
      message = message.Replace("%single_song_title%", songName);
      message = message.Replace("%num_new_votes%", messageSaveData.NewVotesSinceLastMessage.ToString());
      message = message.Replace("%song_sales_from_votes%", CalculateNewSalesFromVotes().ToString());
      message = message.Replace("%total_song_sales_from_votes%", messageSaveData.CurrentServerSalesFromVotes.ToString());
      message = message.Replace("%total_num_votes%", messageSaveData.CurrentVotes.ToString());
      return message;
    }
  }

  protected override void AckSuccess(RestAck restAck)
  {
    // The flag is set and the save requested before the base call, so they are done by the time
    // the message leaves the inbox and the callbacks run.
    messageSaveData.Acknowledged = true;
    StarGameManager.Instance.DemandSave(false);
    base.AckSuccess(restAck);
  }


	/// <summary>
	/// Gives the sales gained since the previous vote message: current 500 and previous 320 give
	/// 180. With no previous message, the whole 500 is returned. It returns -1 only when no record
	/// is held.
	/// </summary>
	private long CalculateNewSalesFromVotes()
	{
		if ( null == messageSaveData )
		{
			return -1;
		}

		long lastMessageSalesFromVotes = 0L;
		SongVoteReceivedMessageSaveData lastMessage = StarGameManager.Instance.m_Player.PreviousVoteReceivedMessage( messageSaveData );
		if ( null != lastMessage )
		{
			lastMessageSalesFromVotes = lastMessage.CurrentServerSalesFromVotes;
		}

		return messageSaveData.CurrentServerSalesFromVotes - lastMessageSalesFromVotes;
	}

}
