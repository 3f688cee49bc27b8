using System.Collections.Generic;
using AppProtos;

/// <summary>
/// The server's settings for this game (/api/serverconfig), asked once at boot from the server the
/// setting names. Without them the game runs on its defaults, so boot moves on either way.
/// </summary>
public class StarServerEndpoint
{
    static Dictionary<string, string> serverConfig = new Dictionary<string, string>();

    public static void CallServerConfig()
    {
        if (StarGameManager.Instance.disableNetwork)
        {
            StarProjectLoadScene.NextLoadStage();
            return;
        }

        // An empty map asks for every value.
        GenericRestCall<DataMap, DataMap> restCall = new GenericRestCall<DataMap, DataMap>(new DataMap(), "/api/serverconfig", ServerConfigDone);
        NetworkManager.Instance.StartCoroutine(NetworkManager.Instance.RestCall(restCall, NetworkManager.ServerUrl));
    }

    static void ServerConfigDone(DataMap response, bool success, Error error)
    {
        if (success)
        {
            foreach (MapEntry entry in response.entries)
            {
                serverConfig[entry.key] = entry.value;
            }
        }

        StarProjectLoadScene.NextLoadStage();
    }

    /// <summary>
    /// string.Empty for a key the server did not set.
    /// </summary>
    public static string GetServerConfigValue(string key)
    {
        string value;
        if (serverConfig.TryGetValue(key, out value))
            return value;

        return string.Empty;
    }
}
