/*
 * Checks MainActivity's start-up and runtime behaviour by launching it on a simulated device. Each
 * test resets the host, lets a setup action shape the device, then starts the activity. It then
 * drives lifecycle events such as new intents, back presses, configuration changes and permission
 * results. Parallel test runs are off for the assembly because tests share static state: the host,
 * App's static fields, Console.Out, the popup stack and the push manager.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.OS;
using BrineZa.Droid.DependencyServices;
using BrineZa.Droid.Services;
using DDNXamarin.Droid;
using Plugin.FirebasePushNotification;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Platform.Android;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BrineZa.Droid.Tests
{
    /// <summary>
    /// MainActivity's jobs, started and driven as the phone does it (AndroidHost).
    /// </summary>
    public class MainActivityTests
    {
        /// <summary>
        /// The action runs after the reset and before the launch, so any device property it sets is
        /// what the activity sees while it is being created.
        /// </summary>
        static MainActivity Start(Action phone = null) => Phone.Start(phone);

        static App AppOf(MainActivity activity) => (App)activity.LoadedApplication;

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void StartLoadsTheAppWithTheScannerOnlyWhenEnabled(bool enabled)
        {
            // A static flag read when the app is built; the finally block puts it back to true, so
            // a failing case cannot leave later tests without the scanner.
            App.DYNAMSOFTENABLED = enabled;
            try
            {
                App app = AppOf(Start());

                Assert.Equal(enabled, app.CameraEnhancer is DCVCameraEnhancer);
                Assert.Equal(enabled, app.DocumentNormalizer is DCVDocumentNormalizer);
                Assert.Equal(enabled, app.LicenseManager is DCVLicenseManager);
                Assert.Null(app.PageToOpen);
            }
            finally
            {
                App.DYNAMSOFTENABLED = true;
            }
        }

        [Fact]
        public void OnlyPhonesAreLockedToPortrait()
        {
            var phone = Start();
            // A large screen layout, the listed manufacturer string, or a large layout with a 1.3
            // font scale each leave the orientation unspecified; only the default device is
            // expected in portrait.
            var tablet = Start(() => AndroidHost.Configuration.ScreenLayout = ScreenLayout.SizeLarge);
            var huawei = Start(() => Build.Manufacturer = "HUAWEI");
            var largeFontTablet = Start(() => { AndroidHost.Configuration.ScreenLayout = ScreenLayout.SizeLarge; AndroidHost.Configuration.FontScale = 1.3f; });

            Assert.Equal(ScreenOrientation.Portrait, phone.RequestedOrientation);
            Assert.Equal(ScreenOrientation.Unspecified, tablet.RequestedOrientation);
            Assert.Equal(ScreenOrientation.Unspecified, huawei.RequestedOrientation);
            Assert.Equal(ScreenOrientation.Unspecified, largeFontTablet.RequestedOrientation);
        }

        [Fact]
        public void MissingPermissionsAskedWith1000AndNotificationsWith0FromApi33()
        {
            string[] all = { Manifest.Permission.WriteExternalStorage, Manifest.Permission.AccessCoarseLocation, Manifest.Permission.AccessFineLocation, Manifest.Permission.Camera, Manifest.Permission.RecordAudio };

            // With every permission but the first granted, the activity still makes one request
            // with code 1000 that names all five, not just the missing one. Before it comes a
            // notification request with code 0. On API 32 with everything granted, nothing is
            // requested at all.
            var oneMissing = Start(() => AndroidHost.GrantedPermissions.UnionWith(all.Skip(1)));
            var allGranted = Start(() => { AndroidHost.GrantedPermissions.UnionWith(all); Build.VERSION.SdkInt = (BuildVersionCodes)32; });

            Assert.Equal(new[] { 0, 1000 }, oneMissing.RequestedPermissions.Select(r => r.requestCode));
            Assert.Equal(new[] { Manifest.Permission.PostNotifications }, oneMissing.RequestedPermissions[0].permissions);
            Assert.Equal(all, oneMissing.RequestedPermissions[1].permissions);
            Assert.Empty(allGranted.RequestedPermissions);
        }

        [Fact]
        public void TabbedBarHeightIsTheDimensionsPixelsOverTheDensity()
        {
            // Set to -1 first so that a value left by an earlier test cannot pass. With density
            // 2.5, the expected 56 means the dimension resolves to 140 pixels, since 140 / 2.5 =
            // 56. The comparison uses three decimal places.
            App.TabbedBarHeight = -1;

            Start(() => AndroidHost.Density = 2.5f);

            Assert.Equal(56, App.TabbedBarHeight, 3);
        }

        [Fact]
        public void PushReachesCheckPushDataAsTheHandlerMapsIt()
        {
            var activity = Start();

            // The payload's title and body become the alert, and its type becomes the page to
            // open; a push with no data falls back to the fixed title and message.
            FirebasePushNotificationManager.DeliverNotification(new Dictionary<string, object> { ["title"] = "Stop 3", ["body"] = "Gate closed", ["type"] = "messages" });
            var withData = activity.Alerts.Last();
            FirebasePushNotificationManager.DeliverNotification(null);
            var withoutData = activity.Alerts.Last();

            Assert.Equal(("Stop 3", "Gate closed"), (withData.Title, withData.Message));
            Assert.Equal("messages", AppOf(activity).PageToOpen);
            Assert.Equal(("New message", "attenzione"), (withoutData.Title, withoutData.Message));
        }

        [Fact]
        public void RelaunchedActivityHandlesEachPushAndLocationConnectionOnce()
        {
            // The destroyed activity and the relaunched one share the host with no reset in
            // between. The test checks that one push and one location connection each give one
            // alert and one logged line, rather than one per launch.
            AndroidHost.Destroy(Start());
            var relaunched = AndroidHost.Start<MainActivity>();
            var console = new StringWriter();
            TextWriter standard = Console.Out;
            // Console output is captured so the log line can be counted, and it is restored in the
            // finally block even if delivery throws.
            Console.SetOut(console);
            try
            {
                FirebasePushNotificationManager.DeliverNotification(null);
                MainLocation.Current.OnServiceConnected(new ComponentName(relaunched.PackageName, typeof(LocationService).FullName), new LocationService().OnBind(null));
            }
            finally
            {
                Console.SetOut(standard);
            }

            Assert.Single(relaunched.Alerts);
            Assert.Single(console.ToString().Split('\n'), line => line.Contains("ServiceConnected Event Raised"));
        }

        [Fact]
        public void NewIntentOpensTheTypeExtraInANewApp()
        {
            var activity = Start();
            App first = AppOf(activity);

            // A new intent with a type extra must replace the loaded App rather than reuse it, and
            // the new App carries that type as its page to open.
            AndroidHost.NewIntent(activity, new Intent().PutExtra("type", "orders"));

            Assert.NotSame(first, AppOf(activity));
            Assert.Equal("orders", AppOf(activity).PageToOpen);
        }

        [Fact]
        public void BackClosesOnlyTheTopPopupElseRunsTheDefault()
        {
            var activity = Start();
            var under = new PopupPage();
            PopupNavigation.Instance.PushAsync(under);
            PopupNavigation.Instance.PushAsync(new PopupPage());

            // With two popups open, back removes only the top one and the activity keeps running;
            // once the stack is empty, back falls through to the default and the activity
            // finishes.
            AndroidHost.BackPressed(activity);
            var left = PopupNavigation.Instance.PopupStack.ToArray();
            bool finishedWithPopup = activity.IsFinishing;
            PopupNavigation.Instance.PopAsync();
            AndroidHost.BackPressed(activity);

            Assert.Equal(new[] { under }, left);
            Assert.False(finishedWithPopup);
            Assert.True(activity.IsFinishing);
        }

        [Fact]
        public void FontScaleOtherThanOneGivesDefaultConfigurationResources()
        {
            var normal = Start();
            // At font scale 1 the resources use the device's own Configuration object. At 1.3 they
            // get a configuration with scale 1, while the device keeps 1.3.
            bool normalIsTheDevices = ReferenceEquals(AndroidHost.Configuration, normal.Resources.Configuration);
            var large = Start(() => AndroidHost.Configuration.FontScale = 1.3f);

            Assert.True(normalIsTheDevices);
            Assert.Equal(1f, large.Resources.Configuration.FontScale);
            Assert.Equal(1.3f, AndroidHost.Configuration.FontScale);
        }

        [Fact]
        public void ThemeChangeColoursTheBars()
        {
            var activity = Start();

            AndroidHost.ChangeConfiguration(activity, new Configuration { UiMode = UiMode.NightYes });
            var dark = (activity.Window.StatusBarColor, activity.Window.NavigationBarColor);
            AndroidHost.ChangeConfiguration(activity, new Configuration { UiMode = UiMode.NightNo });
            var light = (activity.Window.StatusBarColor, activity.Window.NavigationBarColor);
            // After a new intent, switching to night mode must still turn both bars black, so the
            // theme handling keeps working once the app has been reloaded.
            AndroidHost.NewIntent(activity, new Intent());
            AndroidHost.ChangeConfiguration(activity, new Configuration { UiMode = UiMode.NightYes });
            var darkAfterNewIntent = (activity.Window.StatusBarColor, activity.Window.NavigationBarColor);

            Assert.Equal((Android.Graphics.Color.Black, Android.Graphics.Color.Black), dark);
            Assert.Equal((App.PrimaryColor.ToAndroid(), App.PrimaryColor.ToAndroid()), light);
            Assert.Equal(dark, darkAfterNewIntent);
        }

        [Fact]
        public void PermissionResultsReachEssentials()
        {
            var activity = Start();
            string[] permissions = { Manifest.Permission.Camera };
            Permission[] results = { Permission.Granted };

            // The request code, permissions and results must reach Xamarin.Essentials unchanged.
            AndroidHost.PermissionsResult(activity, 1000, permissions, results);

            Assert.Equal((1000, permissions, results), Xamarin.Essentials.Platform.PermissionResults.Last());
        }

        [Fact]
        public void StartMyRequestServiceStartsTheBackgroundService()
        {
            var activity = Start();

            activity.StartMyRequestService();

            Assert.Equal(typeof(ETBackgroundService).FullName, AndroidHost.StartedServices.Single().Component.ClassName);
        }
    }
}
