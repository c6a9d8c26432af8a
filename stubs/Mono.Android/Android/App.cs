// Stand-in for android.app (Mono.Android): activities, services and the application, and
// AndroidHost, the phone they run on. What a user would see is kept on the activity and the host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Views;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public string Label { get; set; }
        public string Icon { get; set; }
        public string RoundIcon { get; set; }
        public string Theme { get; set; }
        public bool HardwareAccelerated { get; set; }
        public bool MainLauncher { get; set; }
        public ConfigChanges ConfigurationChanges { get; set; }
        public LaunchMode LaunchMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions)
        {
            Actions = actions;
        }

        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
        public string DataPathPrefix { get; set; }
        public bool AutoVerify { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
    }

    [Register("android/app/Activity", DoNotGenerateAcw = true)]
    public class Activity : Context
    {
        public ScreenOrientation RequestedOrientation { get; set; } = ScreenOrientation.Unspecified;

        public Window Window { get; } = new Window();

        public bool IsFinishing { get; private set; }

        /// <summary>
        /// Each permission request the app made, with its request code.
        /// </summary>
        public List<(string[] permissions, int requestCode)> RequestedPermissions { get; } = new List<(string[], int)>();

        protected virtual void OnCreate(Bundle savedInstanceState)
        {
        }

        protected virtual void OnResume()
        {
        }

        protected virtual void OnPause()
        {
        }

        protected virtual void OnNewIntent(Intent intent)
        {
        }

        protected virtual void OnDestroy()
        {
        }

        /// <summary>
        /// The default back action closes the activity.
        /// </summary>
        public virtual void OnBackPressed()
        {
            Finish();
        }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
        }

        public virtual void OnConfigurationChanged(Configuration newConfig)
        {
        }

        public void RequestPermissions(string[] permissions, int requestCode)
        {
            RequestedPermissions.Add((permissions, requestCode));
        }

        public void Finish()
        {
            IsFinishing = true;
        }

        internal void PerformCreate(Bundle savedInstanceState) => OnCreate(savedInstanceState);

        internal void PerformResume() => OnResume();

        internal void PerformPause() => OnPause();

        internal void PerformDestroy() => OnDestroy();

        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);
    }

    [Register("android/app/Application", DoNotGenerateAcw = true)]
    public class Application : Context
    {
        static Application current;

        /// <summary>
        /// The application's context, alive for the whole process.
        /// </summary>
        public static Context Context => current ?? (current = new Application());
    }

    [Register("android/app/Service", DoNotGenerateAcw = true)]
    public abstract class Service : Context
    {
        public abstract IBinder OnBind(Intent intent);
    }

    /// <summary>
    /// A dialog window: its content comes from a layout of the app's own files, and the views it
    /// finds must be in that layout, as on a phone.
    /// </summary>
    public class Dialog : Java.Lang.Object
    {
        static readonly System.Xml.Linq.XNamespace android = "http://schemas.android.com/apk/res/android";

        readonly Dictionary<int, object> views = new Dictionary<int, object>();
        System.Xml.Linq.XDocument layout;

        public Dialog(Context context)
        {
            Context = context;
        }

        public Context Context { get; }

        public Window Window { get; } = new Window();

        public bool IsShowing { get; private set; }

        /// <summary>
        /// The name of the layout shown, such as "layout/webviewer".
        /// </summary>
        public string ContentLayout { get; private set; }

        public void SetContentView(int layoutResID)
        {
            ContentLayout = AppResources.Name(layoutResID);
            layout = AppResources.Xml(ContentLayout);
            views.Clear();
        }

        /// <summary>
        /// The layout's view with this id, null when it has none; a view of another class fails
        /// the cast.
        /// </summary>
        public T FindViewById<T>(int id) where T : View
        {
            if (views.TryGetValue(id, out object found))
                return (T)found;
            string name = AppResources.Name(id);
            var element = layout?.Root.DescendantsAndSelf().FirstOrDefault(e => ((string)e.Attribute(android + "id"))?.Replace("@+", "@") == "@" + name);
            if (element == null)
                return null;
            string javaClass = typeof(T).GetCustomAttribute<RegisterAttribute>()?.Name.Replace('/', '.');
            if (javaClass != element.Name.LocalName)
                throw new InvalidCastException("Unable to convert instance of type '" + element.Name.LocalName + "' to type '" + typeof(T).FullName + "'.");
            T view = Java.Interop.JniHost.GetObject<T>(Java.Interop.JniHost.NewObject(element.Name.LocalName.Replace('.', '/')));
            views[id] = view;
            return view;
        }

        public void Show()
        {
            IsShowing = true;
            AndroidHost.ShownDialogs.Add(this);
        }
    }

    /// <summary>
    /// The host's part: the phone the app runs on (its configuration, density, storage, granted
    /// permissions, installed apps), starting an activity and running its lifecycle, bringing up
    /// the services the app bound, and what the app started, bound, granted and showed. Tests and
    /// examples/DroidHost drive it.
    /// </summary>
    public static class AndroidHost
    {
        public static Configuration Configuration { get; set; } = new Configuration();
        public static float Density { get; set; } = 3f;
        public static string StorageRoot { get; set; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-storage");
        public static HashSet<string> GrantedPermissions { get; } = new HashSet<string>();
        public static List<string> InstalledPackages { get; } = new List<string>();
        public static List<Intent> StartedServices { get; } = new List<Intent>();
        public static List<Intent> StartedActivities { get; } = new List<Intent>();
        public static List<(Intent service, IServiceConnection connection)> BindRequests { get; } = new List<(Intent, IServiceConnection)>();
        public static List<(string package, Android.Net.Uri uri, ActivityFlags flags)> UriGrants { get; } = new List<(string, Android.Net.Uri, ActivityFlags)>();
        public static List<Dialog> ShownDialogs { get; } = new List<Dialog>();
        static readonly List<Activity> running = new List<Activity>();

        /// <summary>
        /// A new phone: the activities still running are destroyed; default configuration and
        /// device, nothing granted, started or bound.
        /// </summary>
        public static void Reset()
        {
            foreach (Activity activity in running.ToArray())
                Destroy(activity);
            Configuration = new Configuration();
            Density = 3f;
            StorageRoot = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-storage-" + Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(System.IO.Path.Combine(StorageRoot, Android.OS.Environment.DirectoryDownloads));
            Build.Manufacturer = "Google";
            Build.VERSION.SdkInt = BuildVersionCodes.Tiramisu;
            GrantedPermissions.Clear();
            InstalledPackages.Clear();
            StartedServices.Clear();
            StartedActivities.Clear();
            BindRequests.Clear();
            UriGrants.Clear();
            ShownDialogs.Clear();
        }

        /// <summary>
        /// Launches the activity as Android does: the resources its Activity attribute names must
        /// exist, then OnCreate and OnResume run.
        /// </summary>
        public static T Start<T>(Bundle savedInstanceState = null) where T : Activity, new()
        {
            AppResources.AppAssembly = typeof(T).Assembly;
            ActivityAttribute activity = typeof(T).GetCustomAttribute<ActivityAttribute>();
            AppResources.Require(activity?.Theme);
            AppResources.Require(activity?.Icon);
            AppResources.Require(activity?.RoundIcon);
            T started = new T();
            started.PerformCreate(savedInstanceState);
            started.PerformResume();
            running.Add(started);
            return started;
        }

        /// <summary>
        /// The activity is destroyed, as when the user backs out of it; the process lives on.
        /// </summary>
        public static void Destroy(Activity activity)
        {
            running.Remove(activity);
            activity.PerformDestroy();
        }

        public static void Pause(Activity activity) => activity.PerformPause();

        public static void Resume(Activity activity) => activity.PerformResume();

        public static void NewIntent(Activity activity, Intent intent) => activity.PerformNewIntent(intent);

        public static void BackPressed(Activity activity) => activity.OnBackPressed();

        public static void PermissionsResult(Activity activity, int requestCode, string[] permissions, Permission[] grantResults) =>
            activity.OnRequestPermissionsResult(requestCode, permissions, grantResults);

        /// <summary>
        /// The phone's configuration changes (night mode, font scale, screen) while the activity
        /// runs; it handles the change itself.
        /// </summary>
        public static void ChangeConfiguration(Activity activity, Configuration configuration)
        {
            Configuration = configuration;
            activity.OnConfigurationChanged(configuration);
        }

        /// <summary>
        /// A service comes up: each connection that asked to bind it (by its package, or by its
        /// class) hears of it, with the binder the service gives.
        /// </summary>
        public static void ConnectService(Service service)
        {
            foreach (var (intent, connection) in Bound(service))
                connection.OnServiceConnected(new ComponentName(service.PackageName, service.GetType().FullName), service.OnBind(intent));
        }

        /// <summary>
        /// The service goes away: its connections hear of it.
        /// </summary>
        public static void DisconnectService(Service service)
        {
            foreach (var (intent, connection) in Bound(service))
                connection.OnServiceDisconnected(new ComponentName(service.PackageName, service.GetType().FullName));
        }

        static IEnumerable<(Intent, IServiceConnection)> Bound(Service service) =>
            BindRequests.Where(b => (b.service.Package ?? b.service.Component?.PackageName) == service.PackageName
                && (b.service.Component == null || b.service.Component.ClassName == service.GetType().FullName)).ToArray();
    }
}
