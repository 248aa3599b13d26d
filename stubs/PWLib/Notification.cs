// Replaces PWLib's Notification for this project: posts error messages to the NotificationForms that listen.
using System;

namespace PWLib
{
    public static class Notification
    {
        public static event Action<string> ErrorPosted;

        public static void Error(string message)
        {
            ErrorPosted?.Invoke(message);
        }
    }
}
