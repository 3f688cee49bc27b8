using System;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using UnityEngine;

/// <summary> Small helpers shared by the whole game: name hashing, clock, device checks. </summary>
public static class gtHelpers
{
    public enum IpVersion
    {
        None,
        IPv4,
        IPv6
    }

    public static readonly DateTime epoch = new DateTime( 1970, 1, 1, 0, 0, 0, DateTimeKind.Utc );
    public const uint daySeconds = 24 * 60 * 60;

    /// <summary> Set when the game is paused, reset to epoch on quit. </summary>
    public static DateTime pauseTime = epoch;

    /// <summary> Result of the last GetCurrentIpVersion. </summary>
    public static IpVersion currentIpVersion = IpVersion.None;

    /// <summary>
    /// Names are hashed to ints for every table lookup. The hash is case sensitive and the same on
    /// every run (FNV-1a over the characters), so hashes may be saved; null hashes to 0.
    /// </summary>
    public static int Hash( string name )
    {
        if( name == null ) return 0;

        uint hash = 2166136261;
        for( int i = 0; i < name.Length; i++ )
        {
            hash ^= name[ i ];
            hash *= 16777619;
        }
        return (int)hash;
    }

    #region Time

    public static DateTime GetCurrentTimeDateTime()
    {
        return DateTime.UtcNow;
    }

    /// <summary> Seconds since the Unix epoch (UTC). </summary>
    public static uint GetCurrentTimeSeconds()
    {
        return (uint)( GetCurrentTimeDateTime() - epoch ).TotalSeconds;
    }

    /// <summary> Milliseconds since the Unix epoch (UTC). </summary>
    public static long GetCurrentTimeMilliSeconds()
    {
        return (long)( GetCurrentTimeDateTime() - epoch ).TotalMilliseconds;
    }

    /// <summary> Unix time in seconds to a UTC date. </summary>
    public static DateTime FromUnixTime( long unixTime )
    {
        return epoch.AddSeconds( unixTime );
    }

    /// <summary>
    /// True once the date in the string (read as UTC, e.g. "2016-03-01" or "2016-03-01 18:00") has
    /// been reached. A string that is no date is never past.
    /// </summary>
    public static bool IsPastStringDate( string date )
    {
        DateTime parsed;
        if( !DateTime.TryParse( date, CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal, out parsed ) )
            return false;

        return GetCurrentTimeDateTime() >= parsed;
    }

    #endregion Time

    #region Random

    /// <summary> Reseeds Unity's random generator from the clock. </summary>
    public static void Random_Seed()
    {
        UnityEngine.Random.seed = (int)DateTime.Now.Ticks;
    }

    /// <summary> Random whole number from min to max, both included. </summary>
    public static int Random_NextInt( int min, int max )
    {
        return UnityEngine.Random.Range( min, max + 1 );
    }

    #endregion Random

    #region Device

    public static bool isDeviceConnected()
    {
        return Application.internetReachability != NetworkReachability.NotReachable;
    }

    /// <summary> High resolution screens use the 2x art. </summary>
    public static bool GetIs2xDevice()
    {
        return Mathf.Max( Screen.width, Screen.height ) > 1280;
    }

    /// <summary> Devices with less than 1 GB of memory get the low quality settings. </summary>
    public static bool GetIsLowEndDevice()
    {
        return SystemInfo.systemMemorySize < 1024;
    }

    /// <summary>
    /// Looks at the addresses of this device: IPv4 when it has one, IPv6 when it only has IPv6
    /// addresses. The answer is kept in currentIpVersion.
    /// </summary>
    public static IpVersion GetCurrentIpVersion()
    {
        currentIpVersion = IpVersion.None;
        try
        {
            foreach( IPAddress address in Dns.GetHostAddresses( Dns.GetHostName() ) )
            {
                if( address.AddressFamily == AddressFamily.InterNetwork )
                {
                    currentIpVersion = IpVersion.IPv4;
                    break;
                }
                if( address.AddressFamily == AddressFamily.InterNetworkV6 )
                    currentIpVersion = IpVersion.IPv6;
            }
        }
        catch( SocketException )
        {
        }
        return currentIpVersion;
    }

    #endregion Device
}
