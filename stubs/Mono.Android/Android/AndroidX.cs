// Stand-in for the AndroidX libraries the app calls: core's compat helpers and the splash screen.
using System;
using System.IO;
using Android.App;
using Android.Content;
using Android.Content.PM;

namespace AndroidX.Core.App
{
    public static class ActivityCompat
    {
        public static void RequestPermissions(Activity activity, string[] permissions, int requestCode) => activity.RequestPermissions(permissions, requestCode);
    }
}

namespace AndroidX.Core.Content
{
    public static class ContextCompat
    {
        public static Permission CheckSelfPermission(Context context, string permission) => context.CheckSelfPermission(permission);
    }

    public class FileProvider : Java.Lang.Object
    {
        /// <summary>
        /// The content link of a file: the provider with this authority must be declared in
        /// AndroidManifest.xml and one of its paths must hold the file, else this throws as on a
        /// phone.
        /// </summary>
        public static Android.Net.Uri GetUriForFile(Context context, string authority, Java.IO.File file)
        {
            string target = file.AbsolutePath;
            foreach (var (tag, name, path) in AppResources.ProviderPaths(authority))
            {
                string root = tag == "external-files-path" ? context.GetExternalFilesDir(null).AbsolutePath
                    : tag == "external-path" ? AndroidHost.StorageRoot : null;
                if (root == null)
                    continue;
                string folder = Path.GetFullPath(Path.Combine(root, path)).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                if (target.StartsWith(folder, StringComparison.Ordinal))
                    return Android.Net.Uri.Parse("content://" + authority + "/" + name + "/" + target.Substring(folder.Length).Replace(Path.DirectorySeparatorChar, '/'));
            }
            throw new ArgumentException("Failed to find configured root that contains " + target);
        }
    }
}

namespace AndroidX.Core.SplashScreen
{
    /// <summary>
    /// The splash screen an activity installs before it draws.
    /// </summary>
    public sealed class SplashScreen : Java.Lang.Object
    {
        SplashScreen(Activity activity)
        {
            Activity = activity;
        }

        public Activity Activity { get; }

        public static SplashScreen InstallSplashScreen(Activity activity) => new SplashScreen(activity);
    }
}
