// Stand-in for Plugin.FirebasePushNotification (Android): no Firebase here. The host delivers a
// push with DeliverNotification, which reaches the app as the plug-in's OnNotificationReceived.
using System;
using System.Collections.Generic;
using Android.Content;

namespace Plugin.FirebasePushNotification
{
    public delegate void FirebasePushNotificationDataEventHandler(object source, FirebasePushNotificationDataEventArgs e);

    public class FirebasePushNotificationDataEventArgs : EventArgs
    {
        public FirebasePushNotificationDataEventArgs(IDictionary<string, object> data)
        {
            Data = data;
        }

        public IDictionary<string, object> Data { get; }
    }

    public interface IFirebasePushNotification
    {
        event FirebasePushNotificationDataEventHandler OnNotificationReceived;
    }

    public static class CrossFirebasePushNotification
    {
        public static IFirebasePushNotification Current => FirebasePushNotificationManager.Instance;
    }

    public sealed class FirebasePushNotificationManager : IFirebasePushNotification
    {
        internal static readonly FirebasePushNotificationManager Instance = new FirebasePushNotificationManager();

        public static string DefaultNotificationChannelId { get; set; }
        public static string DefaultNotificationChannelName { get; set; }
        public static bool IsInitialized { get; private set; }

        public event FirebasePushNotificationDataEventHandler OnNotificationReceived;

        public static void Initialize(Context context, bool resetToken, bool createDefaultNotificationChannel = true, bool autoRegistration = true)
        {
            IsInitialized = true;
        }

        /// <summary>
        /// The host's part: a push arrives while the app runs; it reaches the app only once the
        /// plug-in is initialised.
        /// </summary>
        public static void DeliverNotification(IDictionary<string, object> data)
        {
            if (IsInitialized)
                Instance.OnNotificationReceived?.Invoke(Instance, new FirebasePushNotificationDataEventArgs(data));
        }
    }
}
