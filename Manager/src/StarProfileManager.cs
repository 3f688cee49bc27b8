/*
 * Keeps per-name running totals of float times in a static dictionary shared by every caller;
 * AddToCumulative adds to them and ClearCumulativeTimes empties them. ProfileInfo records the
 * real-time clock at creation, with a name and a message.
 */
using System.Collections.Generic;
using UnityEngine;
using gtUnity.Collections;

public class StarProfileManager : MonoBehaviour
{
    /// <summary>
    /// Static, so all instances share it and totals remain until ClearCumulativeTimes runs.
    /// </summary>
    static Dictionary<string, float> CumulativeTimes = new Dictionary<string, float>();

    public class ProfileInfo
    {
        public float startTime;
        public string message;
        public string name;

        public ProfileInfo(string newName, string newMessage)
        {
            // Real time since startup is not affected by Time.timeScale.
            this.startTime = Time.realtimeSinceStartup;
            this.message = newMessage;
            this.name = newName;
        }
    }

    static gtHashTable<ProfileInfo> startTimes = new gtHashTable<ProfileInfo>();

    public static void StartProfile(string name, string message)
    {
    }

    public static void StopProfile(string name)
    {
    }

    public static void AddToCumulative(string name, float time)
    {
        // A new name starts at 0 before the add, so adding 0.5 then 0.25 under "load" gives 0.75.
        if (!CumulativeTimes.ContainsKey(name))
        {
            CumulativeTimes.Add(name, 0);
            CumulativeTimes[name] += time;
        }
        else
        {
            CumulativeTimes[name] += time;
        }
    }

    public static void GetCumulativeTimes()
    {
        foreach (string key in CumulativeTimes.Keys)
        {
        }
    }

    public static void ClearCumulativeTimes()
    {
        CumulativeTimes.Clear();
    }
}
