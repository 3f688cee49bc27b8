// Stands in for the maker's ACustomerSupport (HelpShift) plug-in: no support desk, so no new messages unless a test sets the count.
using System;
using System.Collections.Generic;

namespace Zenmetor.Plugins.ACustomerSupport
{
    public class NotificationReceivedEventArgs : EventArgs
    {
        public int NotificationCount { get; private set; }

        public NotificationReceivedEventArgs(int count)
        {
            NotificationCount = count;
        }
    }

    public static class CustomerSupport
    {
        public static event EventHandler<NotificationReceivedEventArgs> NotificationReceived;

        public static int NotificationCount { get; set; }
        public static string UserId { get; private set; }
        public static readonly Dictionary<string, string> UserData = new Dictionary<string, string>();

        public static void Init()
        {
        }

        public static void QueryNotifications()
        {
            if (NotificationReceived != null)
                NotificationReceived(null, new NotificationReceivedEventArgs(NotificationCount));
        }

        // Opening the support screen reads the waiting messages.
        public static void Launch()
        {
            NotificationCount = 0;
        }

        public static void SetUserId(string userId)
        {
            UserId = userId;
        }

        public static void SetUserData(IDictionary<string, string> data)
        {
            foreach (KeyValuePair<string, string> pair in data)
                UserData[pair.Key] = pair.Value;
        }
    }
}
