/*
 * Builds a report request naming one player, sent through NetworkManager.RestCall with the
 * callbacks from RestWrapper.
 */
using AppProtos;

/// <summary>
/// Reports a player (/api/report).
/// </summary>
public class RestReport : RestWrapper<RestReport, ReportRequest, ReportResponse>
{
    public RestReport(string zenmetorId, Success success, Failure failure)
        : base(new ReportRequest(), "/api/report", success, failure)
    {
        PayloadSent.zenmetorId = zenmetorId;
    }
}
