/*
 * Builds a request for the current outfits of the given players, sent by NetworkManager.RestCall.
 */
using System.Collections.Generic;
using AppProtos;

/// <summary>
/// The outfits players wear now (/api/findcurrentclothing).
/// </summary>
public class RestFindCurrentClothing : RestWrapper<RestFindCurrentClothing, FindCurrentClothingRequest, FindCurrentClothingResponse>
{
    public RestFindCurrentClothing(List<string> zenmetorIds, Success success, Failure failure)
        : base(new FindCurrentClothingRequest(), "/api/findcurrentclothing", success, failure)
    {
        // The ids go into the message's gluIds list as given, in their order.
        PayloadSent.gluIds.AddRange(zenmetorIds);
    }
}
