using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using AppProtos;
using gtUnity;

/// <summary>
/// The client's line to the game server: RestCall POSTs a request message, encoded with
/// MySerializer, to the server url plus the call's "/api/..." path and decodes the reply message,
/// or the AppProtos.Error the server answers a refused request with. The server url is the setting
/// GAME_SERVER_URL (an environment variable), by default this machine's port 5080.
/// </summary>
public class NetworkManager : MonoBehaviour
{
    private const string ServerUrlSetting = "GAME_SERVER_URL";
    private const string DefaultServerUrl = "http://127.0.0.1:5080/";

    private static NetworkManager s_Instance;
    private static readonly MySerializer s_Serializer = new MySerializer();

    private string m_Url = string.Empty;

    /// <summary>
    /// Base of the game data downloads; the init reply may name another.
    /// </summary>
    public string gameDataUrl = string.Empty;

    public UserInfo userInfo = new UserInfo();

    public static NetworkManager Instance
    {
        get
        {
            return s_Instance;
        }
    }

    public static string ServerUrl
    {
        get
        {
            string setting = System.Environment.GetEnvironmentVariable(ServerUrlSetting);
            return string.IsNullOrEmpty(setting) ? DefaultServerUrl : setting;
        }
    }

    void Awake()
    {
        s_Instance = this;
    }

    void OnDestroy()
    {
        if (s_Instance == this)
            s_Instance = null;
    }

    public void SetUrl()
    {
        m_Url = ServerUrl;
        if (string.IsNullOrEmpty(gameDataUrl))
            gameDataUrl = m_Url.TrimEnd('/');
    }

    /// <summary>
    /// Coroutine. Puts the user's PayloadSecurity on the request when the message has one. A reply
    /// that carries an error counts as a failure; so does no answer at all (NO_INTERNET).
    /// baseUrl: another server than the one SetUrl chose.
    /// </summary>
    public IEnumerator RestCall<TRequest, TResponse>(GenericRestCall<TRequest, TResponse> restCall, string baseUrl = null) where TResponse : class, new()
    {
        PropertyInfo security = typeof(TRequest).GetProperty("payloadSecurity");
        if (security != null)
            security.SetValue(restCall.PayloadSent, NetworkUserProxy.Instance.PayloadSecurity, null);

        MemoryStream body = new MemoryStream();
        s_Serializer.Serialize(body, restCall.PayloadSent);
        Dictionary<string, string> headers = new Dictionary<string, string>();
        headers["Content-Type"] = "application/octet-stream";

        WWW www = new WWW((baseUrl ?? m_Url).TrimEnd('/') + restCall.Path, body.ToArray(), headers);
        yield return www;

        if (string.IsNullOrEmpty(www.error))
        {
            TResponse response = (TResponse)s_Serializer.Deserialize(new MemoryStream(www.bytes), null, typeof(TResponse)) ?? new TResponse();
            PropertyInfo errorField = typeof(TResponse).GetProperty("error");
            Error error = errorField != null ? (Error)errorField.GetValue(response, null) : null;
            restCall.Done(response, error == null, error);
        }
        else
        {
            // A reply from the server holds its Error; an empty one is the default, MINOR_ERROR.
            Error error = new Error();
            if (www.responseHeaders.Count > 0)
                error = (Error)s_Serializer.Deserialize(new MemoryStream(www.bytes), error, typeof(Error));
            else
                error.message = Error.ErrorMessage.NO_INTERNET;

            gtLogger.Log("network", restCall.Path + " failed: " + www.error + " " + error.message);
            restCall.Done(null, false, error);
        }
    }
}
