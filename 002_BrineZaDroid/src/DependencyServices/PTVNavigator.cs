using Android.Content;
using Android.OS;
using BrineZa.Droid.DependencyServices;

namespace BrineZa.DependencyServices
{
    /// <summary>
    /// Binds the PTV navigator's messenger service; PTVNavigatorService.Instance hears when it
    /// connects and then sends it routes.
    /// </summary>
    public static class PTVNavigator
    {
        public static void Init(Context context)
        {
            Intent intent = new Intent();
            intent.SetPackage(PTVConstants.ComponentName);
            context.BindService(intent, PTVNavigatorService.Instance, Bind.AutoCreate);
        }
    }
}

namespace BrineZa.Droid.DependencyServices
{
    public static class PTVConstants
    {
        /// <summary>
        /// The navigator app: it reads the route files the app grants it.
        /// </summary>
        public const string PackageName = "com.ptvag.navigator.app";

        /// <summary>
        /// The package whose components take routes: the navigator's messenger service and the
        /// activity that opens a route file.
        /// </summary>
        public const string ComponentName = "com.ptvag.navigator.app";
    }

    /// <summary>
    /// Receives the navigator's replies on the main thread.
    /// </summary>
    public class IncomingHandler : Handler
    {
        public IncomingHandler(Looper looper) : base(looper)
        {
        }

        public override void HandleMessage(Message msg)
        {
            App.DebugLog("Reply from service: " + msg.What, "[PTV]");
        }
    }
}
