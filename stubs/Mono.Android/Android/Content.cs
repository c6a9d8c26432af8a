// Stand-in for android.content, android.content.pm and android.content.res (Mono.Android). A
// context answers from the phone AndroidHost keeps: its configuration, permissions, and what the
// app started, bound or granted.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;

namespace Android.Content
{
    [Register("android/content/Context", DoNotGenerateAcw = true)]
    public abstract class Context : Java.Lang.Object
    {
        protected Context()
        {
        }

        protected Context(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }

        public virtual Resources Resources => new Resources(AndroidHost.Configuration);

        /// <summary>
        /// The package of the app's AndroidManifest.xml.
        /// </summary>
        public virtual string PackageName => AppResources.PackageName;

        public virtual Context ApplicationContext => Android.App.Application.Context;

        public virtual PackageManager PackageManager => new PackageManager();

        /// <summary>
        /// As on a phone, the fields the override defines replace the device's; the others keep
        /// the device's values.
        /// </summary>
        public virtual Context CreateConfigurationContext(Configuration overrideConfiguration) => new ConfigurationContext(new Configuration
        {
            FontScale = overrideConfiguration.FontScale > 0 ? overrideConfiguration.FontScale : AndroidHost.Configuration.FontScale,
            ScreenLayout = overrideConfiguration.ScreenLayout != ScreenLayout.SizeUndefined ? overrideConfiguration.ScreenLayout : AndroidHost.Configuration.ScreenLayout,
            UiMode = overrideConfiguration.UiMode != UiMode.Undefined ? overrideConfiguration.UiMode : AndroidHost.Configuration.UiMode,
        });

        /// <summary>
        /// Only permissions listed in AndroidHost.GrantedPermissions count as granted here, even
        /// normal ones that Android grants at install.
        /// </summary>
        public virtual Permission CheckSelfPermission(string permission) => AndroidHost.GrantedPermissions.Contains(permission) ? Permission.Granted : Permission.Denied;

        public virtual ComponentName StartService(Intent service)
        {
            AndroidHost.StartedServices.Add(service);
            return service.Component;
        }

        /// <summary>
        /// The intent is only recorded. Nothing resolves it, so unlike Android there is no
        /// ActivityNotFoundException and no NewTask check for a non-activity context.
        /// </summary>
        public virtual void StartActivity(Intent intent)
        {
            AndroidHost.StartedActivities.Add(intent);
        }

        /// <summary>
        /// Kept until the host connects the service (AndroidHost.ConnectService).
        /// </summary>
        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags)
        {
            AndroidHost.BindRequests.Add((service, conn));
            // This always returns true, whereas Android returns false when no service matches the
            // intent.
            return true;
        }

        public virtual void GrantUriPermission(string toPackage, Android.Net.Uri uri, ActivityFlags modeFlags)
        {
            AndroidHost.UriGrants.Add((toPackage, uri, modeFlags));
        }

        /// <summary>
        /// The app's folder on external storage, under the host's storage root.
        /// </summary>
        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            // Unlike Android, this does not create the folder.
            string path = System.IO.Path.Combine(AndroidHost.StorageRoot, "Android", "data", PackageName, "files");
            return new Java.IO.File(type == null ? path : System.IO.Path.Combine(path, type));
        }

        sealed class ConfigurationContext : Context
        {
            readonly Configuration configuration;

            public ConfigurationContext(Configuration configuration)
            {
                this.configuration = configuration;
            }

            public override Resources Resources => new Resources(configuration);
        }
    }

    [Register("android/content/ServiceConnection", "", "")]
    public interface IServiceConnection : IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);

        void OnServiceDisconnected(ComponentName name);
    }

    [Flags]
    public enum Bind
    {
        AutoCreate = 1,
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 0x1,
        NewTask = 0x10000000,
        ReorderToFront = 0x20000,
    }

    public class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public string PackageName { get; }
        public string ClassName { get; }

        public override string ToString() => "ComponentInfo{" + PackageName + "/" + ClassName + "}";
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";

        readonly Dictionary<string, string> extras = new Dictionary<string, string>();

        public Intent()
        {
        }

        public Intent(string action)
        {
            Action = action;
        }

        public Intent(string action, Android.Net.Uri uri)
        {
            Action = action;
            Data = uri;
        }

        /// <summary>
        /// An explicit intent for a class of the app.
        /// </summary>
        public Intent(Context packageContext, Type type)
        {
            // A null context gives a null package here, whereas Android throws.
            Component = new ComponentName(packageContext?.PackageName, type.FullName);
        }

        public string Action { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public string Package { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public ComponentName Component { get; private set; }

        public Intent SetAction(string action)
        {
            Action = action;
            return this;
        }

        /// <summary>
        /// As on Android, setting the type clears the data.
        /// </summary>
        public Intent SetType(string type)
        {
            Data = null;
            Type = type;
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            Data = data;
            Type = type;
            return this;
        }

        public Intent SetPackage(string packageName)
        {
            Package = packageName;
            return this;
        }

        public Intent AddFlags(ActivityFlags flags)
        {
            Flags |= flags;
            return this;
        }

        public Intent PutExtra(string name, string value)
        {
            extras[name] = value;
            return this;
        }

        public string GetStringExtra(string name) => extras.TryGetValue(name, out string value) ? value : null;
    }
}

namespace Android.Content.PM
{
    [Flags]
    public enum ConfigChanges
    {
        Orientation = 0x80,
        ScreenLayout = 0x100,
        UiMode = 0x200,
        ScreenSize = 0x400,
        SmallestScreenSize = 0x800,
    }

    public enum LaunchMode
    {
        Multiple = 0,
        SingleTop = 1,
    }

    public enum ScreenOrientation
    {
        Unspecified = -1,
        Landscape = 0,
        Portrait = 1,
    }

    public enum Permission
    {
        Denied = -1,
        Granted = 0,
    }

    [Flags]
    public enum PackageInfoFlags : long
    {
        MatchAll = 0x20000,
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string PackageName { get; set; }
    }

    /// <summary>
    /// The apps installed on the host phone.
    /// </summary>
    public class PackageManager : Java.Lang.Object
    {
        public IList<ApplicationInfo> GetInstalledApplications(PackageInfoFlags flags)
        {
            // The flags are ignored, and every package on the host's list is returned, without the
            // package visibility filtering of Android 11 and later.
            List<ApplicationInfo> apps = new List<ApplicationInfo> { new ApplicationInfo { PackageName = AppResources.PackageName } };
            foreach (string package in AndroidHost.InstalledPackages)
                apps.Add(new ApplicationInfo { PackageName = package });
            return apps;
        }
    }
}

namespace Android.Content.Res
{
    [Flags]
    public enum ScreenLayout
    {
        SizeUndefined = 0,
        SizeSmall = 1,
        SizeNormal = 2,
        SizeLarge = 3,
        SizeXlarge = 4,
        SizeMask = 15,
    }

    [Flags]
    public enum UiMode
    {
        Undefined = 0,
        TypeNormal = 1,
        NightNo = 0x10,
        NightYes = 0x20,
        NightMask = 0x30,
    }

    public class Configuration : Java.Lang.Object
    {
        /// <summary>
        /// Android's new Configuration is all undefined, with font scale 0. Here it starts as the
        /// device default, so an override built from it replaces all three fields in
        /// CreateConfigurationContext.
        /// </summary>
        public float FontScale { get; set; } = 1f;
        public ScreenLayout ScreenLayout { get; set; } = ScreenLayout.SizeNormal;
        public UiMode UiMode { get; set; } = UiMode.TypeNormal | UiMode.NightNo;

        public void SetToDefaults()
        {
            FontScale = 1f;
            ScreenLayout = ScreenLayout.SizeUndefined;
            UiMode = UiMode.Undefined;
        }
    }

    /// <summary>
    /// The app's resources under one configuration; ids and values come from the app's own files
    /// (AppResources).
    /// </summary>
    public class Resources : Java.Lang.Object
    {
        public Resources(Configuration configuration)
        {
            Configuration = configuration;
        }

        public Configuration Configuration { get; }

        /// <summary>
        /// 0 when the resource does not exist, as on a phone.
        /// </summary>
        public int GetIdentifier(string name, string defType, string defPackage) => AppResources.Identifier(defType, name);

        /// <summary>
        /// Only the library dimensions resolve. The app's own dimen resources throw
        /// NotFoundException here, where Android returns their value.
        /// </summary>
        public float GetDimension(int id) => AppResources.Dimension(id) * AndroidHost.Density;

        public int GetDimensionPixelSize(int id) => (int)Math.Round(GetDimension(id));

        public class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string message) : base(Java.Interop.JniHost.NewObject("android/content/res/Resources$NotFoundException", message), JniHandleOwnership.DoNotTransfer)
            {
            }
        }
    }
}
