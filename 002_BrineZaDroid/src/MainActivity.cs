/*
 * Hosts the Xamarin.Forms app as the launcher activity, which the two VIEW intent filters below
 * can also open. OnCreate installs the splash screen, initialises Essentials, Forms and many
 * plugins and services, checks permissions, wires push and location handlers, and finally loads
 * the Forms App, so that App exists only after everything else is set up. OnDestroy takes those
 * push and location handlers off again. OnNewIntent builds a fresh App with the page named in the
 * intent. The Resources override ignores the system font scale, and a theme change recolours the
 * status and navigation bars.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Content; 
using Android.Locations; 
using Android.Util; 
using Android.Content.Res;
using Android.Runtime;
using Android.Views;  
using AndroidX.Core.SplashScreen;
using BrineZa.Droid.DependencyServices;
using BrineZa.DependencyServices;
using Android;
using Android.Widget;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Plugin.CurrentActivity;
using Plugin.FirebasePushNotification;
using ZXing.Mobile;
using BrineZa.Droid.Services;
using Android.Graphics;
using DDNXamarin;
using DDNXamarin.Droid;
using BrineZa.Managers;
using Plugin.DownloadManager;
using Xamarin.Essentials;
using Xamarin.Forms.Platform.Android;

namespace BrineZa.Droid
{
    /// <summary>
    /// SingleTop sends a new intent for a running instance to OnNewIntent instead of creating a
    /// second activity. The listed configuration changes, such as rotation or a switch to dark
    /// mode, don't recreate the activity, so OnCreate and its subscriptions run once per instance.
    /// </summary>
    [Activity(Label = "brineZa", Icon = "@drawable/icon", Theme = "@style/Theme.App.Starting", HardwareAccelerated =true, RoundIcon ="@drawable/iconRound" , MainLauncher = true, ConfigurationChanges = ConfigChanges.ScreenSize | ConfigChanges.Orientation | ConfigChanges.UiMode | ConfigChanges.ScreenLayout | ConfigChanges.SmallestScreenSize, LaunchMode = Android.Content.PM.LaunchMode.SingleTop)]
    [Android.App.IntentFilter(new[] { Android.Content.Intent.ActionView},
                              Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
                             DataScheme = "https",  DataPathPrefix = "",   DataHost = "app.example", AutoVerify = true)]
    [Android.App.IntentFilter(new[] { Android.Content.Intent.ActionView},
                              Categories = new[] { Android.Content.Intent.CategoryDefault, Android.Content.Intent.CategoryBrowsable },
                             DataScheme = "callapp", DataHost = "brineza" , AutoVerify = true )]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            // The AndroidX splash screen has to be installed before base.OnCreate, which is when
            // the starting theme in the attribute gets replaced.
            SplashScreen.InstallSplashScreen(this);

            base.OnCreate(savedInstanceState);

            // Only phones are locked to portrait. Tablets, and every Huawei device as decided by
            // IsPad, keep free rotation.
            if (!IsPad(this))
            {
                RequestedOrientation = ScreenOrientation.Portrait;
            }

            // Essentials is initialised before Forms and before the fingerprint resolver below,
            // which reads Platform.CurrentActivity.
            Xamarin.Essentials.Platform.Init(this, savedInstanceState);
            LabelHtml.Forms.Plugin.Droid.HtmlLabelRenderer.Initialize();

            // Forms flags only take effect when set before Forms.Init, so this call has to stay
            // above it.
            Xamarin.Forms.Forms.SetFlags("Disable_Accessibility_Experimental");

            global::Xamarin.Forms.Forms.Init(this, savedInstanceState);
            Plugin.Fingerprint.CrossFingerprint.SetCurrentActivityResolver(() => Xamarin.Essentials.Platform.CurrentActivity);

            Rg.Plugins.Popup.Popup.Init(this);
            FFImageLoading.Forms.Platform.CachedImageRenderer.Init(true);
            CrossCurrentActivity.Current.Init(this, savedInstanceState);

            ZXing.Net.Mobile.Forms.Android.Platform.Init();

           
          
            // Each plugin start-up below sits in its own try, so a failure is reported through
            // App.TrackError and the rest of OnCreate still runs.
            try
            {
                MediaManager.MediaManagerExtensions.Init(MediaManager.CrossMediaManager.Current, this);
            }
            catch (Exception ex)
            {
                App.TrackError(ex);
            }
            // These services keep this activity as a static context, so they see the current
            // instance only after OnCreate has run.
            DocService.CTX = this;
            KeyboardService.CTX = this;
            LocService.CTX = this;

            try
            {
                (CrossDownloadManager.Current as Plugin.DownloadManager.DownloadManagerImplementation).IsVisibleInDownloadsUi = true;
            }
            catch (Exception ex) { App.TrackError(ex); }

            try
            { 
                PlaySoundService.Init(this);
            }
            catch (Exception ex) { App.TrackError(ex); }

            try
            {
                PTVNavigator.Init(this);
            }
            catch (Exception ex) { App.TrackError(ex); }

            try
            {
                Xam.Shell.Badge.Droid.BottomBar.Init();
            }
            catch (Exception ex) { App.TrackError(ex); }
             


            Xamarin.FormsMaps.Init(this, savedInstanceState);

            try
            {
                BarcodeManager.Init(ApplicationContext);
            }
            catch (Exception ex) { App.TrackError(ex); }

            // This runs before LoadApplication, so the permission dialogs are requested while the
            // Forms app is still starting.
            CheckPermissions() ;

            try
            {
                PTVNavigatorService.Init(this);

            }
            catch (Exception ex) { App.TrackError(ex); }


            // Android 8 (API 26) and later need a notification channel, so a default id and name
            // are set before Initialize.
            if (Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.O) {
                FirebasePushNotificationManager.DefaultNotificationChannelId = "FirebasePushNotificationChannel";
                FirebasePushNotificationManager.DefaultNotificationChannelName = "General";
            }
            FirebasePushNotificationManager.Initialize(this, false, true, true);

            // Starts from fixed default texts and replaces them with the "body" and "title"
            // entries of the payload when they are present. Every key except "title" is copied
            // into the data dictionary before App.CheckPushData receives the three values. The
            // handler is kept in a field so OnDestroy can remove the same delegate.
            notificationReceived = (s, p) =>
            {
                try
                {
                    string notif_text = "attenzione";
                    string notif_title = "New message";
                    Dictionary<string, string> data = new Dictionary<string, string>();
                    if (p.Data != null)
                    { 
                        foreach (var key in p.Data)
                        {
                            if (key.Key.Equals("body"))
                            {
                                notif_text = key.Value?.ToString();
                            }
                            if(key.Key.Equals("title"))
                            {
                                notif_title = key.Value?.ToString();
                            }
                            else
                            {  
                                data.Add(key.Key, key.Value?.ToString());
                            }
                        }
                    }
                    App.CheckPushData(notif_title, notif_text, data);
                }
                catch (Exception ex)
                {
                    App.TrackError(ex);
                }
            }; 
            CrossFirebasePushNotification.Current.OnNotificationReceived += notificationReceived;

            try
            {
                // LocationService is reached through the connection event, so LocationChanged is
                // subscribed only once the service has connected.
                locationServiceConnected = (object sender, ServiceConnectedEventArgs e) =>
                {
                    System.Console.WriteLine("ServiceConnected Event Raised");
                    MainLocation.Current.LocationService.LocationChanged += LocationService_LocationChanged;
                };
                MainLocation.Current.LocationServiceConnected += locationServiceConnected;
            }
            catch (Exception ex) { App.TrackError(ex); }

            // With DYNAMSOFTENABLED the App gets the three DCV objects, otherwise nulls. The last
            // argument is the page to open, null on a normal launch.
            if (App.DYNAMSOFTENABLED)
                LoadApplication(new App(new DCVCameraEnhancer(this), new DCVDocumentNormalizer(), new DCVLicenseManager(this), null));
            else
                LoadApplication(new App(null,null,null, null));
            // This is attached after LoadApplication because Application.Current is the App just
            // created.
            Xamarin.Forms.Application.Current.RequestedThemeChanged += Current_RequestedThemeChanged;
            // GetDimension returns pixels, and dividing by the display density gives
            // device-independent units. For example, 168 px at density 3 stores 56. When the
            // resource isn't found the id is 0 and TabbedBarHeight stays unchanged.
            int resourceId = this.Resources.GetIdentifier("design_bottom_navigation_height", "dimen", this.PackageName);
            if (resourceId > 0)
            {
                var tabBarHeight = this.Resources.GetDimension(resourceId);

                var density = DeviceDisplay.MainDisplayInfo.Density;
                App.TabbedBarHeight = tabBarHeight / density;
            }
             
        }

        private void Current_RequestedThemeChanged(object sender, Xamarin.Forms.AppThemeChangedEventArgs e)
        {
            SetStatusBarColor();
        }

        void SetStatusBarColor()
        {
            // Dark theme paints both system bars with App.BlackColor, and any other theme uses
            // App.PrimaryColor.
            if (App.CurTheme == EN_THEME_MODE.DARK)
            {
                Window.SetStatusBarColor(App.BlackColor.ToAndroid());
                Window.SetNavigationBarColor(App.BlackColor.ToAndroid());
            }
            else
            {
                Window.SetStatusBarColor(App.PrimaryColor.ToAndroid());
                Window.SetNavigationBarColor(App.PrimaryColor.ToAndroid());
            }
        }

        private void LocationService_LocationChanged(object sender, LocationChangedEventArgs e)
        {
        }
        // Forwarding the result to Essentials lets its pending permission requests complete.
        public override void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults)
        {
            Xamarin.Essentials.Platform.OnRequestPermissionsResult(requestCode, permissions, grantResults);

            base.OnRequestPermissionsResult(requestCode, permissions, grantResults);
        }

        // The permissions CheckPermissions checks one by one and then requests together with code
        // 1000.
        readonly string[] Permissions =
        {
            Manifest.Permission.WriteExternalStorage,
            Manifest.Permission.AccessCoarseLocation,
            Manifest.Permission.AccessFineLocation,
            Manifest.Permission.Camera ,
            Manifest.Permission.RecordAudio
            };


        // SendBackPressed receives base.OnBackPressed as the fallback for when no popup handles
        // the key. When it returns true, the top popup is popped instead.
        public override async void OnBackPressed()
        {
            if (Rg.Plugins.Popup.Popup.SendBackPressed(() => base.OnBackPressed()))
            {
                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
            }
        }


        PowerManager.WakeLock wakeLock = null;

        // The wake lock is acquired on resume and released in OnPause, and only when it isn't
        // null.
        protected override void OnResume()
        {
            base.OnResume();
            wakeLock?.Acquire();
        }


        public void StartMyRequestService()
        {
            try
            {
                // Starts ETBackgroundService through a plain StartService call.
                Intent i = new Intent(this, typeof(BrineZa.Droid.DependencyServices.ETBackgroundService));
                StartService(i);
            }
            catch (Exception e)
            {
            }
        }


        protected override void OnPause()
        {
            base.OnPause();
            wakeLock?.Release();
        }

        FirebasePushNotificationDataEventHandler notificationReceived;
        EventHandler<ServiceConnectedEventArgs> locationServiceConnected;

        // The push and location objects outlive the activity, so a destroyed activity takes its
        // handlers off them.
        protected override void OnDestroy()
        {
            CrossFirebasePushNotification.Current.OnNotificationReceived -= notificationReceived;
            try
            {
                MainLocation.Current.LocationServiceConnected -= locationServiceConnected;
                if (MainLocation.Current.LocationService != null)
                    MainLocation.Current.LocationService.LocationChanged -= LocationService_LocationChanged;
            }
            catch (Exception ex) { App.TrackError(ex); }
            base.OnDestroy();
        }


        // A link or notification reaching the running activity lands here because of SingleTop.
        // The "type" extra becomes the page the new App opens, and RequestedThemeChanged is
        // attached again because Application.Current is now the new App.
        protected override void OnNewIntent(Intent intent)
        {
            try
            {
                base.OnNewIntent(intent);
                string pageToOpen = intent.GetStringExtra("type");
                if (App.DYNAMSOFTENABLED)
                    LoadApplication(new App(new DCVCameraEnhancer(this), new DCVDocumentNormalizer(), new DCVLicenseManager(this), pageToOpen));
                else
                    LoadApplication(new App(null, null, null, pageToOpen));
                Xamarin.Forms.Application.Current.RequestedThemeChanged += Current_RequestedThemeChanged;
            }
            catch (Exception ex)
            {
                App.TrackError(ex);
            }
           
        }

        // Any font scale other than 1 is ignored. For example, a system scale of 1.3 returns
        // resources from a context built on a default configuration, so text keeps its unscaled
        // size. At scale 1 the base resources are returned unchanged.
        public override Resources Resources
        {
            get
            {

                float fontScale = base.Resources.Configuration.FontScale;
                if (fontScale == 1f)
                {
                    return base.Resources;
                }

                Android.Content.Res.Configuration configuration = new Android.Content.Res.Configuration();
                configuration.SetToDefaults();
                Context createConfigurationContext = CreateConfigurationContext(configuration);
                return createConfigurationContext.Resources;
            }
        }

        public static bool IsPad(Context context)
        {
            // Huawei, as reported by App.MANUFACTORER, counts as a pad without the screen size
            // being checked.
            if (App.MANUFACTORER == EN_MANUFACTORER.Huawei )
            {
                return true;
            }

            // The masked screen-layout size is compared against SizeLarge, so large and
            // extra-large screens count as pads and small or normal ones don't.
            return (context.Resources.Configuration.ScreenLayout & Android.Content.Res.ScreenLayout.SizeMask) >= Android.Content.Res.ScreenLayout.SizeLarge;
        }

        private void CheckPermissions()
        {
            try
            {
                // This stays true only if every listed permission is already granted. One missing
                // permission is enough to request the whole list again.
                bool granted = true;
                foreach (string p in Permissions)
                {
                    if (Android.OS.Build.VERSION.SdkInt > BuildVersionCodes.M)
                        {
                            if (CheckSelfPermission(p) != Android.Content.PM.Permission.Granted)
                            {
                                granted = false;
                            }
                        }
                        else
                        {
                            if (ContextCompat.CheckSelfPermission(this, p) != Android.Content.PM.Permission.Granted)
                            {
                                granted = false;
                            }
                        }

                }

                // On Android 13 (Tiramisu) and later, notification permission is requested
                // separately with code 0 at every launch, whatever the other results.
                if(Android.OS.Build.VERSION.SdkInt >= BuildVersionCodes.Tiramisu)
                {
                    ActivityCompat.RequestPermissions(this, new String[] { Manifest.Permission.PostNotifications }, 0);
                }

                if (!granted)
                    RequestPermissions(Permissions, 1000);
            }
            catch (Xamarin.Essentials.PermissionException eex)
            {
                // permission denied
            }
            catch (Exception ex)
            {
            }
        }
    }
}
