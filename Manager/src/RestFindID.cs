using System.Collections.Generic;
using AppProtos;

/// <summary>
/// Finds the players behind social ids (/api/findids); unknown ids are left out of the reply.
/// </summary>
public class RestFindID : RestWrapper<RestFindID, FindZenmetorIdsRequest, FindZenmetorIdsResponse>
{
    public RestFindID(List<SocialId> socialIds, Success success, Failure failure)
        : base(new FindZenmetorIdsRequest(), "/api/findids", success, failure)
    {
        PayloadSent.socialIds.AddRange(socialIds);
    }
}
