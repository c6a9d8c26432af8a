/*
 * Shows the app's custom web and PDF views through Platform.CreateRendererWithContext. That call
 * looks up the renderer registered for the element's type, builds it with the activity as context
 * and calls SetElement. So the renderer's element-changed setup has run before any assertion.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using Android.App;
using BrineZa.Controls;
using BrineZa.Droid.Renderers;
using PdfViewer;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace BrineZa.Droid.Tests
{
    /// <summary>
    /// The app's web and PDF views, shown through the renderers Forms.Init registered.
    /// </summary>
    public class RendererTests
    {
        [Fact]
        public void WebViewWithUrlLoadsItWithScriptsAndTheSafeClient()
        {
            var activity = Phone.Start();

            var shown = (CustomWebViewRenderer)Platform.CreateRendererWithContext(new CustomWebView { Url = "https://app.example/help" }, activity);
            // A whitespace-only URL counts as blank: no scripts, no client and nothing loaded.
            var blank = (CustomWebViewRenderer)Platform.CreateRendererWithContext(new CustomWebView { Url = " " }, activity);

            Assert.True(shown.Control.Settings.JavaScriptEnabled && shown.Control.Settings.DomStorageEnabled);
            Assert.IsType<SafeWebViewClient>(shown.Control.WebViewClient);
            Assert.Equal("https://app.example/help", shown.Control.Url);
            Assert.False(blank.Control.Settings.JavaScriptEnabled || blank.Control.Settings.DomStorageEnabled);
            Assert.Null(blank.Control.WebViewClient);
            Assert.Null(blank.Control.Url);
        }

        [Fact]
        public void PdfViewerShowsTheFileInTheLayoutsPdfViewDialog()
        {
            var activity = Phone.Start();

            // The renderer is not kept; the checks are on the dialog it shows, that dialog's
            // layout and the file its PdfView loaded.
            Platform.CreateRendererWithContext(new CustomPdfViewer { Url = "/storage/emulated/0/Download/ddt.pdf" }, activity);

            Dialog dialog = AndroidHost.ShownDialogs.Single();
            Assert.True(dialog.IsShowing);
            Assert.Equal("layout/webviewer", dialog.ContentLayout);
            Assert.Equal("/storage/emulated/0/Download/ddt.pdf", dialog.FindViewById<PdfView>(Resource.Id.pdfView).LoadedFile);
        }

        [Fact]
        public void BlankPageReloadedAtMostFourTimesThenTheBaseHandlerRuns()
        {
            var activity = Phone.Start();
            var renderer = (PdfViewRenderer)Platform.CreateRendererWithContext(new CustomPdfViewer { Url = "/storage/emulated/0/ddt.pdf" }, activity);
            var view = renderer.Control;

            // Plays the end of a page load. The reloads then run in the background, so the test
            // polls for up to ten seconds, in 50 ms steps, for the first finished load. It then
            // waits 400 ms more so that any extra reload would be counted.
            view.WebViewClient.OnPageFinished(view, "file:///storage/emulated/0/ddt.pdf");
            Stopwatch waited = Stopwatch.StartNew();
            while (view.FinishedLoads == 0 && waited.Elapsed < TimeSpan.FromSeconds(10))
                Thread.Sleep(50);
            Thread.Sleep(400);

            Assert.Equal(4, view.Reloads);
            Assert.Equal(1, view.FinishedLoads);
        }
    }
}
