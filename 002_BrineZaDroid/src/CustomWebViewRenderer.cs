/*
 * Hosts the custom web view on Android: when an element with a non-blank Url is attached, the
 * renderer turns on JavaScript and DOM storage, installs a SafeWebViewClient and loads that Url
 * into the native view.
 */
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using BrineZa.Controls;
using BrineZa.Droid.Renderers;
using PdfViewer;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AWebView = Android.Webkit.WebView;
using CustomWebView = BrineZa.Controls.CustomWebView;

[assembly: ExportRenderer(typeof(BrineZa.Controls.CustomWebView), typeof(BrineZa.Droid.CustomWebViewRenderer))]

namespace BrineZa.Droid
{
    public class CustomWebViewRenderer : WebViewRenderer
    {
        Context _context;
        public CustomWebViewRenderer(Context context) : base(context)
        {
            _context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);
            // NewElement is null when the renderer is being detached, so nothing is configured in
            // that case.
            if (e.NewElement != null)
            {
                var customWebView = e.NewElement as CustomWebView;

                // A null, empty or whitespace Url leaves the native view as the base renderer set
                // it up, with no page loaded.
                if (!string.IsNullOrWhiteSpace(customWebView.Url))
                {
                    var webSettings = Control.Settings;

                    webSettings.JavaScriptEnabled = true;
                    webSettings.DomStorageEnabled = true;

                    customWebView.Navigated += (s, n) =>
                    {


                    };

                    customWebView.Navigating += (s, p) =>
                    {

                    };

                    SafeWebViewClient safe = new SafeWebViewClient();
                    
                    // The client is installed before LoadUrl so that it already handles the first
                    // navigation.
                    Control.SetWebViewClient(safe);
                    Control.LoadUrl(customWebView.Url);
                }
            }
        }
    }
}
