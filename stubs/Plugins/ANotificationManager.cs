// Stands in for the maker's ANotificationManager push plug-in: there is no GCM service here, so registration never completes.
using System;

namespace Zenmetor.Plugins.ANotificationManager
{
    public class RegisteredEventArgs : EventArgs
    {
        public string Token { get; private set; }

        public RegisteredEventArgs(string token)
        {
            Token = token;
        }
    }

    public static class ANotificationManager
    {
        public static event EventHandler<RegisteredEventArgs> RegisteredWithGcm;

        public static void Init()
        {
        }

        public static void RegisterWithGcm()
        {
        }
    }
}
