// Stand-in for Xamarin.Essentials on Android: the platform hooks MainActivity calls, and the device
// and display read from the host phone (AndroidHost, Build).
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content.PM;
using Android.OS;

namespace Xamarin.Essentials
{
    public static class Platform
    {
        public static Activity CurrentActivity { get; private set; }

        /// <summary>
        /// The permission results the activity handed on, oldest first.
        /// </summary>
        public static List<(int requestCode, string[] permissions, Permission[] grantResults)> PermissionResults { get; } = new List<(int, string[], Permission[])>();

        public static void Init(Activity activity, Bundle bundle)
        {
            CurrentActivity = activity;
        }

        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            PermissionResults.Add((requestCode, permissions, grantResults));
        }
    }

    public static class DeviceInfo
    {
        public static string Manufacturer => Build.Manufacturer;
    }

    public static class DeviceDisplay
    {
        public static DisplayInfo MainDisplayInfo => new DisplayInfo(AndroidHost.Density);
    }

    public readonly struct DisplayInfo
    {
        public DisplayInfo(double density)
        {
            Density = density;
        }

        public double Density { get; }
    }

    public class PermissionException : UnauthorizedAccessException
    {
        public PermissionException(string message) : base(message)
        {
        }
    }
}
