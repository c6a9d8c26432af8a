// Stand-ins for the Android plug-ins MainActivity only initialises: FFImageLoading, Plugin.CurrentActivity,
// Plugin.Fingerprint, ZXing.Net.Mobile, MediaManager, Plugin.DownloadManager, Xam.Shell.Badge,
// Xamarin.Forms.Maps and LabelHtml. Each keeps what it was given.
using System;
using Android.App;
using Android.Content;
using Android.OS;

namespace FFImageLoading.Forms.Platform
{
    public static class CachedImageRenderer
    {
        public static bool Initialized { get; private set; }

        public static void Init(bool? enableFastRenderer)
        {
            Initialized = true;
        }
    }
}

namespace Plugin.CurrentActivity
{
    public interface ICurrentActivity
    {
        Activity Activity { get; }

        void Init(Activity activity, Bundle bundle);
    }

    public static class CrossCurrentActivity
    {
        public static ICurrentActivity Current { get; } = new CurrentActivityImplementation();

        sealed class CurrentActivityImplementation : ICurrentActivity
        {
            public Activity Activity { get; private set; }

            /// <summary>
            /// Only stores the activity; the real plug-in's Init also registers activity lifecycle
            /// callbacks so Activity follows whichever activity is current.
            /// </summary>
            public void Init(Activity activity, Bundle bundle) => Activity = activity;
        }
    }
}

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        public static Func<Activity> CurrentActivityResolver { get; private set; }

        public static void SetCurrentActivityResolver(Func<Activity> resolver) => CurrentActivityResolver = resolver;
    }
}

namespace ZXing.Net.Mobile.Forms.Android
{
    public static class Platform
    {
        public static bool Initialized { get; private set; }

        public static void Init() => Initialized = true;
    }
}

namespace ZXing.Mobile
{
    /// <summary>
    /// The scanner of ZXing.Net.Mobile; the app only names its namespace.
    /// </summary>
    public class MobileBarcodeScanner
    {
    }
}

namespace MediaManager
{
    public interface IMediaManager
    {
        Context Context { get; set; }
    }

    public static class CrossMediaManager
    {
        public static IMediaManager Current { get; } = new MediaManagerImplementation();

        sealed class MediaManagerImplementation : IMediaManager
        {
            public Context Context { get; set; }
        }
    }

    public static class MediaManagerExtensions
    {
        public static void Init(this IMediaManager mediaManager, Context context) => mediaManager.Context = context;
    }
}

namespace Plugin.DownloadManager
{
    public interface IDownloadManager
    {
    }

    public class DownloadManagerImplementation : IDownloadManager
    {
        public bool IsVisibleInDownloadsUi { get; set; }
    }

    public static class CrossDownloadManager
    {
        public static IDownloadManager Current { get; } = new DownloadManagerImplementation();
    }
}

namespace Xam.Shell.Badge.Droid
{
    public static class BottomBar
    {
        public static bool Initialized { get; private set; }

        public static void Init() => Initialized = true;
    }
}

namespace Xamarin
{
    public static class FormsMaps
    {
        public static bool IsInitialized { get; private set; }

        /// <summary>
        /// Only sets a flag; the real Xamarin.Forms.Maps Init also initialises the Google Maps SDK
        /// with the activity.
        /// </summary>
        public static void Init(Activity activity, Bundle bundle) => IsInitialized = true;
    }
}

namespace LabelHtml.Forms.Plugin.Droid
{
    public class HtmlLabelRenderer
    {
        public static bool Initialized { get; private set; }

        public static void Initialize() => Initialized = true;
    }
}
