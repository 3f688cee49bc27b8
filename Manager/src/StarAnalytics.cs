using System.Collections.Generic;
using gtUnity;

// Stands in for the analytics service that StarAnalyticsEvents reports to: every event is kept in
// memory and written to the game log; nothing is sent.
public static class StarAnalytics
{
    public class Event
    {
        public string name;
        public string category;
        public string type;
        public string subtype;
        public int progress;
        public int amount;
        public Dictionary<string, string> data;
    }

    public static readonly List<Event> s_Events = new List<Event>();

    /// <summary> The events describe the player, so they can be taken only once the player info is there. </summary>
    public static bool exists()
    {
        return StarPlayerInfo.Instance != null;
    }

    public static void AnalyticEvent(string name, string category, string type, int progress, int amount, Dictionary<string, string> data)
    {
        AnalyticEvent(name, category, type, string.Empty, progress, amount, data);
    }

    public static void AnalyticEvent(string name, string category, string type, string subtype, int progress, int amount, Dictionary<string, string> data)
    {
        Event analyticEvent = new Event();
        analyticEvent.name = name;
        analyticEvent.category = category;
        analyticEvent.type = type;
        analyticEvent.subtype = subtype;
        analyticEvent.progress = progress;
        analyticEvent.amount = amount;
        analyticEvent.data = data;
        s_Events.Add(analyticEvent);

        gtLogger.Log("analytics", category + " " + type + " " + name + " " + subtype + " progress=" + progress + " amount=" + amount + " " + string.Join(",", data));
    }

    /// <summary> A purchase, kept as an "IAP"/"PURCHASE" event whose amount is the cost in cents; the level, balances, play time and receipt join its data. </summary>
    public static void LogIAP(decimal costDollars, string packName, string level, string transactionId, string receipt, int prem, int cash, int gameTime, Dictionary<string, string> data)
    {
        data["level"] = level;
        data["prem"] = prem.ToString();
        data["cash"] = cash.ToString();
        data["game_time"] = gameTime.ToString();
        data["receipt"] = receipt;
        AnalyticEvent(packName, "IAP", "PURCHASE", transactionId, 0, (int)(costDollars * 100), data);
    }
}
