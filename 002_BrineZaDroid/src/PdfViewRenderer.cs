/*
 * Shows a PDF for the custom PDF viewer element. It treats the element's Url as a local file path
 * and renders that file with a PdfView inside a pop-up Dialog, rather than in the renderer's own
 * web view. The native web view still gets JavaScript, DOM storage and a MyWebviewClient. When a
 * page in that view finishes with zero content height, the client reloads it, a limited number of
 * times.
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
using System;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using AWebView = Android.Webkit.WebView;

[assembly: ExportRenderer(typeof(BrineZa.Controls.CustomPdfViewer), typeof(BrineZa.Droid.PdfViewRenderer))]

namespace BrineZa.Droid
{
    public class PdfViewRenderer : WebViewRenderer
    {
        Context _context;
        public PdfViewRenderer(Context context) : base(context)
        {
            _context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);
            if (e.NewElement != null)
            {
                var customWebView = e.NewElement as CustomPdfViewer;

                // A blank Url means there is no file to open, so neither the client nor the dialog
                // is created.
                if (!string.IsNullOrWhiteSpace(customWebView.Url))
                {
                    var webSettings = Control.Settings;

                    webSettings.JavaScriptEnabled = true;
                    webSettings.DomStorageEnabled = true;

                    MyWebviewClient myWebviewClient = new MyWebviewClient();

                    Control.SetWebViewClient(myWebviewClient);
                    // The dialog is built on the Context given to the constructor, so that Context
                    // must be able to show a window.
                    var dialog = new Dialog(_context);
                    dialog.SetContentView(Resource.Layout.webviewer);
                    dialog.Window.SetSoftInputMode(SoftInput.AdjustResize);
                    // The dialog spans the full window width, and its height wraps the PDF view.
                    dialog.Window.SetLayout(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    dialog.Window.SetBackgroundDrawableResource(Android.Resource.Color.Transparent);
                    // The PdfView is looked up in the layout set on the dialog above, so
                    // SetContentView must run before this lookup.
                    var pdfView = dialog.FindViewById<PdfView>(Resource.Id.pdfView);
                    
                    // Url is passed to Java.IO.File, so it must be a file system path, not a web
                    // address.
                    pdfView.FromFile(new Java.IO.File(customWebView.Url))
                    .Load();
                    dialog.Show();
                }
            }
        }

        internal class MyWebviewClient : WebViewClient
        {
            /// <summary>
            /// The counter belongs to this client instance and is never reset, so it caps retries
            /// across all pages loaded through it.
            /// </summary>
            int attempts = 1;
            public MyWebviewClient() : base() { }
            public override bool ShouldOverrideUrlLoading(AWebView view, IWebResourceRequest request)
            {
                // Returning false lets the WebView load every requested URL itself.
                return false;
            }

            public override void OnPageFinished(AWebView view, string url)
            {
                    // With attempts starting at 1, an empty page is reloaded at attempts 1, 2, 3
                    // and 4. At 5 the check fails, so there are at most four reloads.
                    if (view != null && view.ContentHeight == 0 && attempts < 5)
                    {
                        System.Console.WriteLine("ERR: " + view.Url +
                                                     " not loaded (" + attempts + ")");
                        attempts += 1;
                        // The 200 ms delay gives the view a moment before the reload is posted to
                        // its message queue.
                        view.PostDelayed(() =>
                        {
                            view.Reload();
                        }, 200);
                    // Returning here skips the base handler, so it runs only once content has
                    // height or the retry limit is reached.
                    return;
                    }
                    else
                    {
                    base.OnPageFinished(view, url);
                }
            }
        }
    }
}
