using UnityEngine;
using AppProtos;

/// <summary>
/// Who this client is on the server. The ids it logs in with are kept in PlayerPrefs, so the next
/// start logs in as the same user; PayloadSecurity is the session the last log-in opened, which
/// NetworkManager puts on every request.
/// </summary>
public class NetworkUserProxy
{
    private static NetworkUserProxy s_Instance;

    private PayloadSecurity m_PayloadSecurity = new PayloadSecurity();

    public static NetworkUserProxy Instance
    {
        get
        {
            if (s_Instance == null)
            {
                s_Instance = new NetworkUserProxy();
            }
            return s_Instance;
        }
    }

    public PayloadSecurity PayloadSecurity
    {
        get { return m_PayloadSecurity; }
        set { m_PayloadSecurity = value ?? new PayloadSecurity(); }
    }

    public string ZenmetorId
    {
        get { return PlayerPrefs.GetString("network_zenmetorId", string.Empty); }
        set { PlayerPrefs.SetString("network_zenmetorId", value ?? string.Empty); }
    }

    /// <summary>
    /// The user id the server gave at log-in; the next log-in sends it back.
    /// </summary>
    public string ClientLoginId
    {
        get { return PlayerPrefs.GetString("network_clientLoginId", string.Empty); }
        set { PlayerPrefs.SetString("network_clientLoginId", value ?? string.Empty); }
    }

    public string FacebookLoginId
    {
        get { return PlayerPrefs.GetString("network_facebookLoginId", string.Empty); }
        set { PlayerPrefs.SetString("network_facebookLoginId", value ?? string.Empty); }
    }

    public string FacebookToken
    {
        get { return PlayerPrefs.GetString("network_facebookToken", string.Empty); }
        set { PlayerPrefs.SetString("network_facebookToken", value ?? string.Empty); }
    }

    /// <summary>
    /// The player's guild, as saved with the player.
    /// </summary>
    public string GuildId
    {
        get { return StarPlayerInfo.Instance.m_GuildId; }
        set { StarPlayerInfo.Instance.m_GuildId = value; }
    }
}
