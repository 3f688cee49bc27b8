using AppProtos;

public class StarReportProcess
{
    
    public static bool InProgress = false;
    
    public static void ReportID(string zenmetorID)
    {
        InProgress = true;
        RestReport restFindID = new RestReport(zenmetorID, SuccessReportZenmetorID, FailureReportZenmetorID);
        StarGameManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restFindID));
    }

    public static void SuccessReportZenmetorID(RestReport restFindID)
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
