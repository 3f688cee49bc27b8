using AppProtos;

/// <summary>
/// Acknowledges one inbox message (/api/ack).
/// </summary>
public class RestAck : RestWrapper<RestAck, AckRequest, AckResponse>
{
    public RestAck(AckEntry ackEntry, Success success, Failure failure)
        : base(new AckRequest(), "/api/ack", success, failure)
    {
        PayloadSent.ackEntries.Add(ackEntry);
    }
}
