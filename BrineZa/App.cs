using System;
using System.Collections.Generic;
using DDNXamarin;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace BrineZa
{
    public enum EN_THEME_MODE { LIGHT, DARK }

    public enum EN_MANUFACTORER { Other, Huawei }

    /// <summary>
    /// The Forms application: it holds the scanner's objects (null when the scanner is off) and the
    /// page it opens, and shows pushes that arrive while it runs.
    /// </summary>
    public class App : Application
    {
        /// <summary>
        /// Whether the app uses the document scanner; when off, App is built without its objects.
        /// </summary>
        public static bool DYNAMSOFTENABLED = true;

        public static readonly Color BlackColor = Color.Black;

        public static readonly Color PrimaryColor = Color.FromHex("#1E5AA8");

        /// <summary>
        /// Height of the bottom tab bar in Forms units, as the platform reports it.
        /// </summary>
        public static double TabbedBarHeight { get; set; }

        /// <summary>
        /// DARK while the phone's theme is dark.
        /// </summary>
        public static EN_THEME_MODE CurTheme => Current?.RequestedTheme == OSAppTheme.Dark ? EN_THEME_MODE.DARK : EN_THEME_MODE.LIGHT;

        /// <summary>
        /// The device's maker, read from the device.
        /// </summary>
        public static EN_MANUFACTORER MANUFACTORER => string.Equals(DeviceInfo.Manufacturer, "Huawei", StringComparison.OrdinalIgnoreCase) ? EN_MANUFACTORER.Huawei : EN_MANUFACTORER.Other;

        public IDCVCameraEnhancer CameraEnhancer { get; }

        public IDCVDocumentNormalizer DocumentNormalizer { get; }

        public IDCVLicenseManager LicenseManager { get; }

        /// <summary>
        /// The page to open, named by a notification or a link; null opens the start page.
        /// </summary>
        public string PageToOpen { get; private set; }

        public App(IDCVCameraEnhancer cameraEnhancer, IDCVDocumentNormalizer documentNormalizer, IDCVLicenseManager licenseManager, string page)
        {
            CameraEnhancer = cameraEnhancer;
            DocumentNormalizer = documentNormalizer;
            LicenseManager = licenseManager;
            PageToOpen = page;
            // The app's pages were not shipped: a blank start page stands in for them.
            MainPage = new ContentPage();
        }

        public static void TrackError(Exception ex)
        {
            Console.WriteLine("[ERROR] " + ex);
        }

        public static void DebugLog(string message, string tag)
        {
            Console.WriteLine(tag + " " + message);
        }

        /// <summary>
        /// A push that arrives while the app runs: its title and text are shown to the driver, and
        /// a "type" in its data names the page to open.
        /// </summary>
        public static void CheckPushData(string title, string text, Dictionary<string, string> data)
        {
            if (!(Current is App app))
                return;
            if (data != null && data.TryGetValue("type", out string page) && !string.IsNullOrWhiteSpace(page))
                app.PageToOpen = page;
            _ = app.MainPage?.DisplayAlert(title, text, "OK");
        }
    }
}
