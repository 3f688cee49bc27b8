/// <summary>
/// An album another player shared with this user, waiting in the album feed; msgID is the
/// notification to ack once it has been shown.
/// </summary>
public class AlbumFeedMsg
{
    public enum DeliveryType
    {
        ServerMessage
    }

    public string msgID;
    public string senderID;
    public string albumID;
    public DeliveryType deliveryType;

    public AlbumFeedMsg(string msgID, string senderID, string albumID, DeliveryType deliveryType)
    {
        this.msgID = msgID;
        this.senderID = senderID;
        this.albumID = albumID;
        this.deliveryType = deliveryType;
    }
}
