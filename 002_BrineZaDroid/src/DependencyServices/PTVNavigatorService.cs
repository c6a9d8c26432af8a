using System;
using System.IO;
using System.Text;
using Android.OS;
using Android.Content;
using AndroidX.Core.Content;
using Android.Util;
using System.Linq;
using Android.App;
using Android.Content.PM;
using static BrineZa.Droid.MainActivity;
using Xamarin.Forms;

namespace BrineZa.Droid.DependencyServices
{
    /// <summary>
    /// Implementing IServiceConnection lets this object be passed to a bind call, and the
    /// Java.Lang.Object base lets Android call it back.
    /// </summary>
    public class PTVNavigatorService : Java.Lang.Object, IServiceConnection
    {

        /// <summary>
        /// Lazy creates one instance on the first read of Instance, and that creation is
        /// thread-safe by default.
        /// </summary>
        static readonly Lazy<PTVNavigatorService> lazy =
                new Lazy<PTVNavigatorService>(() => new PTVNavigatorService());

        /// <summary>
        /// Set only by Init. CreateFileToExport uses it for the FileProvider URI and the permission
        /// grant, so before Init that method ends in its catch and returns null.
        /// </summary>
        private static Context Ctx;
        public static PTVNavigatorService Instance { get { return lazy.Value; } }

        /// <summary>
        /// Raised only at the end of OnServiceConnected, after both Messengers exist, and not
        /// raised if that setup throws.
        /// </summary>
        public event EventHandler<EventArgs> Connected;
        private MainActivity mainActivity;
        private Binder Binder;
        private Messenger serviceMessenger;
        /// <summary>
        /// Set as ReplyTo on every outgoing message, so the service's answers go to IncomingHandler
        /// on the main thread.
        /// </summary>
        private Messenger clientMessenger;

        public bool IsConnected { get; private set; }

        public static void Init(Context ctx)
        {
            Ctx = ctx;
        }

        public void OnServiceConnected(ComponentName name, IBinder service)
        {
            try
            {
                // True only for a non-null binder that is still alive.
                IsConnected = service != null && service.IsBinderAlive;
                serviceMessenger = new Messenger(service);
                clientMessenger = new Messenger(new IncomingHandler(Looper.MainLooper));
                App.DebugLog("Service " + name.ClassName + " connected: " + IsConnected.ToString(), "[PTV]");
                Connected?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                App.DebugLog("Error Con Service " + ex.Message, "[PTV]");
            }
        }

        public void OnServiceDisconnected(ComponentName name)
        {
            // clientMessenger is kept here, and a later reconnection replaces it in
            // OnServiceConnected.
            IsConnected = false;

            serviceMessenger = null;

            App.DebugLog("Service " + name + " disconnected ", "[PTV]");
        }

        public void SendMessage()
        {

            // The message has what 702, no target handler, and both args 0. Its bundle carries a
            // "Profile" string of "Truck16".
            Message msg = Message.Obtain(null, 702, 0, 0);
            msg.ReplyTo = clientMessenger;
            Bundle bundle = new Bundle();
            bundle.PutString("Profile", "Truck16");
            msg.Data = bundle;
            serviceMessenger.Send(msg);
        }

        public void SendBcrMessage(string filecontent)
        {
            // When file creation fails, CreateFileToExport returns null and nothing is sent.
            Android.Net.Uri path = CreateFileToExport(filecontent, "route1.bcr");

            if (path != null)
            {

                Message msg = Message.Obtain(null, 303, 0, 0);
                msg.ReplyTo = clientMessenger;
                Bundle bundle = new Bundle();
                // This sends the path part of the content URI, not the location of the file on
                // disk.
                bundle.PutString("FileName", path.Path);
                msg.Data = bundle;
                serviceMessenger.Send(msg);
                App.DebugLog("Msg sent to service FileName:" + path.Path, "[PTV]");
            }

        }

        public void OpenBcrFile()
        {
            // The method does not write this file, so it must already exist at this fixed
            // location.
            string path = "/storage/emulated/0/route.bcr";
            string uriPath = "file://" + path;
            var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, Android.Net.Uri.Parse(uriPath));
            // This keeps the same URI and declares the content as generic binary.
            intent.SetDataAndType(intent.Data, "application/octet-stream");
            intent.AddFlags(ActivityFlags.ReorderToFront);
            intent.AddFlags(ActivityFlags.NewTask);

            Android.App.Application.Context.StartActivity(intent);
        }

        //Other options to send BCR file , by filename to service , by content via intent
        public void SendBcrToServiceByFile(string filecontent, string filename = "route.bcr")
        {
            try
            {
                // The file goes into the public Downloads folder, replacing any file with the same
                // name. Errors from writing or sending are swallowed.
                var extDir = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDownloads).Path;
                var filePath = System.IO.Path.Combine(extDir, filename);
                System.IO.File.WriteAllText(filePath, filecontent);
                string uriPath = "file://" + filePath;
                SendBcrByUrl(uriPath, filename);
            }
            catch (Exception ex)
            {

            }

        }
        //Create a file from string
        private Android.Net.Uri CreateFileToExport(string filecontent, string filename = "route1.bcr")
        {
            try
            {
                // GetExternalFilesDir(null) is the app's own external directory, and it is created
                // if missing.
                var extDir = Android.App.Application.Context.GetExternalFilesDir(null).AbsolutePath;
                if (!Directory.Exists(extDir))
                {
                    Directory.CreateDirectory(extDir);
                }

                var filePath = System.IO.Path.Combine(extDir, filename);
                if (System.IO.File.Exists(filePath))
                    System.IO.File.Delete(filePath);

                // ASCII encoding turns every character above 127 into '?'.
                File.WriteAllBytes(filePath, Encoding.ASCII.GetBytes(filecontent));

                Java.IO.File javaFile = new Java.IO.File(filePath);
                
                // The authority is the package name plus ".fileprovider", which must match a
                // provider declared in the manifest that covers this directory.
                var androidUri = FileProvider.GetUriForFile(Ctx, Ctx.ApplicationContext.PackageName + ".fileprovider", javaFile);
                // Read access is granted to the package named by PTVConstants.PackageName.
                Ctx.GrantUriPermission(PTVConstants.PackageName, androidUri, ActivityFlags.GrantReadUriPermission);
                App.DebugLog("File bcr created in" + filePath, "[PTV]");

                return androidUri;
            }
            catch (Exception ex)
            {
                // Any failure gives null. SendBcrMessage checks for it, while OpenBcrContent
                // passes it straight into the intent.
                return null;
            }
        }

        //Check if PTV app is installed on the device
        private bool PtvInstalled()
        {
            // Any installed package whose name contains "ptv", in any letter case, counts; for
            // example "com.example.PtvApp" matches.
            var apps = Android.App.Application.Context.PackageManager.GetInstalledApplications(PackageInfoFlags.MatchAll);

            if (apps != null)
                return apps.Any(p => !string.IsNullOrWhiteSpace(p.PackageName) && p.PackageName.Contains("ptv", StringComparison.OrdinalIgnoreCase));

            return false;
        }

        public void OpenBcrContent(string filecontent, string filename = "route.bcr")
        {
            try
            {
                // The content is always written to route1.bcr, the same file SendBcrMessage uses,
                // so each call overwrites it.
                var uri = CreateFileToExport(filecontent, "route1.bcr");
                var intent = new Android.Content.Intent(Android.Content.Intent.ActionView, uri);
                intent.SetAction(Android.Content.Intent.ActionView);
                // Only activities in the PTVConstants.ComponentName package can receive the
                // intent. If none can handle it, StartActivity throws and the catch swallows it.
                intent.SetPackage(PTVConstants.ComponentName);
                intent.AddFlags(ActivityFlags.ReorderToFront);
                intent.AddFlags(ActivityFlags.NewTask);
                // This flag lets the receiving activity read the content URI.
                intent.AddFlags(ActivityFlags.GrantReadUriPermission);

                  Android.App.Application.Context.StartActivity(intent);
            }
            catch (Exception ex)
            {

            }
        }
        //Sending bcr download Url to PTVNavigator so it can downlad the file from the url and open the route
        public void SendBcrByUrl(string fileUrl, string filename)
        {

            // Code 307 carries the URL, the file name, a prompt and three button labels for the
            // receiving service.
            Message msg = Message.Obtain(null, 307, 0, 0);
            msg.ReplyTo = clientMessenger;
            Bundle bundle = new Bundle();
            bundle.PutString("bcrUrl", fileUrl);
            bundle.PutString("bcrFileName", filename);           
            bundle.PutString("message", "Open route");
            bundle.PutString("positiveBtnTxt", "yes");
            bundle.PutString("negativeBtnTxt", "no");
            bundle.PutString("neutralBtnTxt", "cancel");
            msg.Data = bundle;
            serviceMessenger.Send(msg);
        }
    }
}
