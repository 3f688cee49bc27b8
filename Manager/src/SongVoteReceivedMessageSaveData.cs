// A saved message about new votes on one of the player's albums, read and acknowledged through
// the inbox. It works on the saved entry itself, so an acknowledgement is saved with it.
public class SongVoteReceivedMessageSaveData
{
	private PlayerSave.SongVoteReceivedMessage m_Data;

	public SongVoteReceivedMessageSaveData(PlayerSave.SongVoteReceivedMessage data)
	{
		m_Data = data;
	}

	public string AlbumID { get { return m_Data.albumID; } }
	public long DateCreated { get { return m_Data.dateCreated; } }
	public int NewVotesSinceLastMessage { get { return m_Data.newVotes; } }
	public int CurrentVotes { get { return m_Data.currentVotes; } }
	public long CurrentServerSalesFromVotes { get { return m_Data.currentServerSalesFromVotes; } }
	public bool SongExpired { get { return m_Data.songExpired; } }
	public bool Acknowledged { get { return m_Data.acknowledged; } set { m_Data.acknowledged = value; StarPlayerInfo.Instance.MarkVoteMessagesForSave(); } }
}
