// Stands in for the maker's AStatsManager analytics plug-in: events are kept in memory, nothing is sent.
using System.Collections.Generic;

public static class AStatsManager
{
    public static readonly List<string> LoggedEvents = new List<string>();
    static bool initialized;

    public static void Init()
    {
        initialized = true;
    }

    public static void LogEvent(string name, string value)
    {
        if (initialized)
            LoggedEvents.Add(name + ":" + value);
    }
}
