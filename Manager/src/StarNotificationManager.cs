using System.Collections.Generic;
using UnityEngine;
using gtUnity;

/// <summary>
/// Local notifications, scheduled when the game is paused and taken back when it resumes. The
/// plug-ins offer no local-notification service here, so the scheduled ones are kept in
/// m_Notifications, each with its text and the Unix time it is due. Texts come from the
/// "notifications" list (type, text, delay); delay is the seconds of absence for "inactive".
/// </summary>
public class StarNotificationManager : MonoBehaviour
{
    public class Notification
    {
        public string type;
        public string text;
        public long fireTime;
    }

    public List<Notification> m_Notifications = new List<Notification>();

    private int m_InactiveDelay;

    public void Initialize()
    {
        int.TryParse(gtVariableTable.ListManager.GetItemBasedOnKey("notifications:type", "inactive", "notifications:delay"), out m_InactiveDelay);
        RemoveAllNotifications();
    }

    public void RemoveAllNotifications()
    {
        m_Notifications.Clear();
    }

    /// <summary> Due when the energy is full again; nothing while it is full already. </summary>
    public void AddFullEnergyNotification()
    {
        StarPlayerInfo player = StarPlayerInfo.Instance;
        if (player.m_EnergyTime == 0)
            return;

        int missing = DesignVariables.GetValue<int>("MaxEnergy", 0) - player.m_CurEnergy;
        int regenSeconds = DesignVariables.GetValue<int>("EnergyRegenSeconds", 0);
        AddNotification("full_energy", player.m_EnergyTime + (missing - 1) * regenSeconds);
    }

    /// <summary> Reminds a player who stays away for the list's delay; none without a delay. </summary>
    public void AddInactiveNotification()
    {
        if (m_InactiveDelay > 0)
            AddNotification("inactive", gtHelpers.GetCurrentTimeSeconds() + m_InactiveDelay);
    }

    public void AddProjectNotification(int secondsFromNow)
    {
        AddNotification("project", gtHelpers.GetCurrentTimeSeconds() + secondsFromNow);
    }

    public void AddMagazineReviewNotification(int secondsFromNow)
    {
        AddNotification("magazine_review", gtHelpers.GetCurrentTimeSeconds() + secondsFromNow);
    }

    /// <summary> fireTime is a Unix time in seconds. </summary>
    public void AddEvergreenNotification(int fireTime)
    {
        AddNotification("evergreen", fireTime);
    }

    /// <summary> fireTime is a Unix time in seconds. </summary>
    public void AddOneTimeSaleNotification(long fireTime)
    {
        AddNotification("one_time_sale", fireTime);
    }

    /// <summary> A time already past is not scheduled, as the player is told nothing new. </summary>
    private void AddNotification(string type, long fireTime)
    {
        if (fireTime <= gtHelpers.GetCurrentTimeSeconds())
            return;

        Notification notification = new Notification();
        notification.type = type;
        notification.text = gtVariableTable.FillInString(gtVariableTable.ListManager.GetItemBasedOnKey("notifications:type", type, "notifications:text"));
        notification.fireTime = fireTime;
        m_Notifications.Add(notification);
        gtLogger.Log("notifications", type + " at " + gtHelpers.FromUnixTime(fireTime).ToString("u") + ": " + notification.text);
    }
}
