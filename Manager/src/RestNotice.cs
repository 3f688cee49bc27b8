using AppProtos;

/// <summary>
/// Sends the notifications of the request to other players (/api/notification).
/// </summary>
public class RestNotice : RestWrapper<RestNotice, NotificationRequest, NotificationResponse>
{
    public RestNotice(NotificationRequest notificationRequest, Success success, Failure failure)
        : base(notificationRequest, "/api/notification", success, failure)
    {
    }
}
