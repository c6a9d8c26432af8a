// Stand-in for android.os, android.net, android.locations, android.graphics.Color, android.view's
// Window, java.io.File and the Manifest permissions (Mono.Android).
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Android
{
    /// <summary>
    /// The framework's own resources (android.R).
    /// </summary>
    public sealed class Resource
    {
        public sealed class Color
        {
            public const int Transparent = 0x0106000d;
        }
    }

    public sealed class Manifest
    {
        public sealed class Permission
        {
            public const string AccessCoarseLocation = "android.permission.ACCESS_COARSE_LOCATION";
            public const string AccessFineLocation = "android.permission.ACCESS_FINE_LOCATION";
            public const string Camera = "android.permission.CAMERA";
            public const string PostNotifications = "android.permission.POST_NOTIFICATIONS";
            public const string RecordAudio = "android.permission.RECORD_AUDIO";
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
        }
    }
}

namespace Android.OS
{
    public enum BuildVersionCodes
    {
        M = 23,
        N = 24,
        O = 26,
        S = 31,
        Tiramisu = 33,
        UpsideDownCake = 34,
    }

    /// <summary>
    /// The device: set by the host.
    /// </summary>
    public static class Build
    {
        /// <summary>
        /// Manufacturer and SdkInt can be set here and start as "Google" and Tiramisu; on Android,
        /// Build.Manufacturer and Build.VERSION.SdkInt are read-only and report the device.
        /// </summary>
        public static string Manufacturer { get; set; } = "Google";

        public static class VERSION
        {
            public static BuildVersionCodes SdkInt { get; set; } = BuildVersionCodes.Tiramisu;
        }
    }

    public class Bundle : Java.Lang.Object
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public void PutString(string key, string value) => values[key] = value;

        public string GetString(string key) => values.TryGetValue(key, out string value) ? value : null;
    }

    public sealed class PowerManager : Java.Lang.Object
    {
        public sealed class WakeLock : Java.Lang.Object
        {
            public bool IsHeld { get; private set; }

            /// <summary>
            /// Acquire and Release only set a flag, with no count, so two acquires and one release
            /// leave IsHeld false; Android's wake locks are reference-counted by default and throw
            /// when released while not held.
            /// </summary>
            public void Acquire() => IsHeld = true;

            public void Release() => IsHeld = false;
        }
    }

    public sealed class Looper : Java.Lang.Object
    {
        public static Looper MainLooper { get; } = new Looper();
    }

    public class Handler : Java.Lang.Object
    {
        public Handler()
        {
        }

        public Handler(Looper looper)
        {
        }

        public virtual void HandleMessage(Message msg)
        {
        }
    }

    public sealed class Message : Java.Lang.Object
    {
        public int What { get; set; }
        public int Arg1 { get; set; }
        public int Arg2 { get; set; }
        public Messenger ReplyTo { get; set; }
        public Bundle Data { get; set; } = new Bundle();

        /// <summary>
        /// h is ignored, so the message gets no target handler, and a new message is made each
        /// time; Android's Obtain sets h as the target and reuses messages from a pool.
        /// </summary>
        public static Message Obtain(Handler h, int what, int arg1, int arg2) => new Message { What = what, Arg1 = arg1, Arg2 = arg2 };
    }

    /// <summary>
    /// Sends messages to a handler, in this process or behind a service's binder.
    /// </summary>
    public sealed class Messenger : Java.Lang.Object
    {
        public Messenger(IBinder target)
        {
            Binder = target;
        }

        public Messenger(Handler target)
        {
            Binder = new HandlerBinder(target);
        }

        public IBinder Binder { get; }

        /// <summary>
        /// Delivers the message at once on the calling thread, and only to a Messenger made from a
        /// Handler; for one made from any other binder, the message is dropped. On Android, the
        /// message is queued to the handler's thread, and a remote binder carries it to another
        /// process.
        /// </summary>
        public void Send(Message message)
        {
            (Binder as HandlerBinder)?.Handler.HandleMessage(message);
        }

        sealed class HandlerBinder : Binder
        {
            public HandlerBinder(Handler handler)
            {
                Handler = handler;
            }

            public Handler Handler { get; }
        }
    }

    public static class Environment
    {
        public const string DirectoryDownloads = "Download";

        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(System.IO.Path.Combine(Android.App.AndroidHost.StorageRoot, type));
    }

    [Register("android/os/IBinder", "", "")]
    public interface IBinder : IJavaObject
    {
        bool IsBinderAlive { get; }
    }

    public class Binder : Java.Lang.Object, IBinder
    {
        public virtual bool IsBinderAlive => true;
    }
}

namespace Android.Net
{
    public abstract class Uri : Java.Lang.Object
    {
        public abstract string Scheme { get; }
        public abstract string Path { get; }

        public static Uri Parse(string uriString) => new StringUri(uriString);

        sealed class StringUri : Uri
        {
            readonly string text;

            public StringUri(string text)
            {
                this.text = text;
            }

            public override string Scheme => text.Contains(":") ? text.Substring(0, text.IndexOf(':')) : null;

            public override string Path => System.Uri.TryCreate(text, UriKind.Absolute, out System.Uri uri) ? System.Uri.UnescapeDataString(uri.AbsolutePath) : text;

            public override string ToString() => text;
        }
    }
}

namespace Android.Locations
{
    public class Location : Java.Lang.Object
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}

namespace Android.Graphics
{
    public struct Color
    {
        public Color(int r, int g, int b, int a)
        {
            R = (byte)r;
            G = (byte)g;
            B = (byte)b;
            A = (byte)a;
        }

        public byte A { get; }
        public byte R { get; }
        public byte G { get; }
        public byte B { get; }

        public static Color Black => new Color(0, 0, 0, 255);

        public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;

        public override string ToString() => "#" + ToArgb().ToString("X8");
    }
}

namespace Android.Views
{
    [Register("android/view/View", DoNotGenerateAcw = true)]
    public class View : Java.Lang.Object
    {
        protected View()
        {
        }

        protected View(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        /// <summary>
        /// Runs the action after the delay, on a timer of the host.
        /// </summary>
        public bool PostDelayed(Action action, long delayMillis)
        {
            // Runs the action on a thread-pool thread once the delay ends, and always returns
            // true; Android queues it to the view's UI thread.
            System.Threading.Tasks.Task.Delay(TimeSpan.FromMilliseconds(delayMillis)).ContinueWith(_ => action());
            return true;
        }
    }

    [Register("android/view/ViewGroup", DoNotGenerateAcw = true)]
    public abstract class ViewGroup : View
    {
        protected ViewGroup()
        {
        }

        protected ViewGroup(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;
        }
    }

    [Flags]
    public enum SoftInput
    {
        AdjustResize = 0x10,
    }

    /// <summary>
    /// An activity's or a dialog's window: the bar colours and layout it was given.
    /// </summary>
    public class Window : Java.Lang.Object
    {
        public Android.Graphics.Color StatusBarColor { get; private set; }
        public Android.Graphics.Color NavigationBarColor { get; private set; }
        public SoftInput SoftInputMode { get; private set; }
        public (int width, int height) Layout { get; private set; }
        public int BackgroundDrawableResource { get; private set; }

        public void SetStatusBarColor(Android.Graphics.Color color) => StatusBarColor = color;

        public void SetNavigationBarColor(Android.Graphics.Color color) => NavigationBarColor = color;

        public void SetSoftInputMode(SoftInput mode) => SoftInputMode = mode;

        public void SetLayout(int width, int height) => Layout = (width, height);

        public void SetBackgroundDrawableResource(int resid) => BackgroundDrawableResource = resid;
    }
}

namespace Android.Widget
{
    [Register("android/widget/FrameLayout", DoNotGenerateAcw = true)]
    public class FrameLayout : Android.Views.ViewGroup
    {
        protected FrameLayout(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}

namespace Android.Util
{
    [Register("android/util/AttributeSet", "", "")]
    public interface IAttributeSet : IJavaObject
    {
    }
}

namespace Java.IO
{
    public class File : Java.Lang.Object
    {
        public File(string pathname)
        {
            Path = pathname;
        }

        public string Path { get; }

        public string AbsolutePath => System.IO.Path.GetFullPath(Path);
    }
}
