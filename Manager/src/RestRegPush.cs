using System;
using AppProtos;

/// <summary>
/// Registers the device's push token (/api/regpush). The platform is a DeviceType name in any
/// case; another name leaves the message's default.
/// </summary>
public class RestRegPush : RestWrapper<RestRegPush, RegPushRequest, RegPushResponse>
{
    public RestRegPush(string platform, string pushToken, Success success, Failure failure)
        : base(new RegPushRequest(), "/api/regpush", success, failure)
    {
        DeviceType deviceType;
        if (Enum.TryParse(platform, true, out deviceType))
            PayloadSent.deviceType = deviceType;
        PayloadSent.deviceToken = pushToken;
    }
}
