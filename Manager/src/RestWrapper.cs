using AppProtos;

/// <summary>
/// Base of the Rest* calls: a success hands the call itself (PayloadSent, PayloadReply) to the
/// Success callback, a failure hands the server's error to the Failure callback. Either may be null.
/// </summary>
public class RestWrapper<TSelf, TRequest, TResponse> : GenericRestCall<TRequest, TResponse> where TSelf : RestWrapper<TSelf, TRequest, TResponse>
{
    public delegate void Success(TSelf restCall);
    public delegate void Failure(Error error);

    private Success m_Success;
    private Failure m_Failure;

    public RestWrapper(TRequest request, string path, Success success, Failure failure)
        : base(request, path, null)
    {
        m_Success = success;
        m_Failure = failure;
    }

    public override void Done(TResponse response, bool success, Error error)
    {
        base.Done(response, success, error);

        if (success)
        {
            if (m_Success != null)
                m_Success((TSelf)this);
        }
        else if (m_Failure != null)
        {
            m_Failure(error);
        }
    }
}
