using AppProtos;

/// <summary>
/// One request to the game server: the message sent to Path (an "/api/..." path) and the reply.
/// NetworkManager.RestCall calls Done once, with the reply on success or the server's error.
/// </summary>
public class GenericRestCall<TRequest, TResponse>
{
    public delegate void OnDone(TResponse response, bool success, Error error);

    public string Path { get; private set; }
    public TRequest PayloadSent { get; private set; }
    public TResponse PayloadReply { get; private set; }

    private OnDone m_OnDone;

    public GenericRestCall(TRequest request, string path, OnDone onDone)
    {
        PayloadSent = request;
        Path = path;
        m_OnDone = onDone;
    }

    public virtual void Done(TResponse response, bool success, Error error)
    {
        PayloadReply = response;

        if (m_OnDone != null)
            m_OnDone(response, success, error);
    }
}
