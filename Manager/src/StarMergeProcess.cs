using AppProtos;

/// <summary>
/// Joins this client's user into another one it found (/api/merge): the device and social ids go to
/// the selected user, and the client continues as that user from a wiped local save.
/// </summary>
public class StarMergeProcess
{
    public static void Merge(string selectedZenmetorId, string currentZenmetorId, bool keepLocalFriends)
    {
        MergeRequest request = new MergeRequest();
        request.selectedZenmetorId = selectedZenmetorId;
        request.currentZenmetorId = currentZenmetorId;

        GenericRestCall<MergeRequest, MergeResponse> restCall = new GenericRestCall<MergeRequest, MergeResponse>(request, "/api/merge", (response, success, error) =>
        {
            if (!success || response.payloadSecurity == null)
            {
                string message = error != null ? error.message.ToString() : string.Empty;
                StarGameManager.Instance.SetupDialogError(string.Empty, "Merge Fail \n" + message, "Okay", DialogOkay, null);
                return;
            }

            StarLoginProcess.SetUser(response.payloadSecurity);
            StarGameManager.Instance.WipeSave(keepLocalFriends);
        });
        NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall));
    }

    static void DialogOkay(object empty)
    {
        StarDialogManager.Instance.Hide();
    }
}
