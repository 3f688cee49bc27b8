using System.Collections.Generic;
using AppProtos;

/// <summary>
/// Name, guild and online status of players (/api/finduserbase).
/// </summary>
public class RestFindUserBaseInfo : RestWrapper<RestFindUserBaseInfo, FindUserBaseInfoRequest, FindUserBaseInfoResponse>
{
    public RestFindUserBaseInfo(List<string> zenmetorIds, Success success, Failure failure)
        : base(new FindUserBaseInfoRequest(), "/api/finduserbase", success, failure)
    {
        PayloadSent.zenmetorIds.AddRange(zenmetorIds);
    }
}
