/*
 * Reports a player id to the server through a REST call run as a coroutine on the game manager.
 * InProgress is set before the request and cleared by either callback, so a failed report does not
 * leave it set.
 */
using AppProtos;

public class StarReportProcess
{
    
    public static bool InProgress = false;
    
    public static void ReportID(string zenmetorID)
    {
        InProgress = true;
        RestReport restReport = new RestReport(zenmetorID, SuccessReportZenmetorID, FailureReportZenmetorID);
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restReport));
    }

    public static void SuccessReportZenmetorID(RestReport restReport)
    {
        InProgress = false;
    }

    /// <summary>
    /// A failure shows no dialog.
    /// </summary>
    public static void FailureReportZenmetorID(Error error)
    {
        InProgress = false;
        string message = string.Empty;
        if (error != null)
            message = error.message.ToString();


    }
}
