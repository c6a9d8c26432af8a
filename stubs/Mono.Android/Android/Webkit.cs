// Stand-in for android.webkit (Mono.Android): no browser engine. A web view keeps its settings,
// its client and the URL it loaded; a page renders nothing (ContentHeight 0) unless the host says
// otherwise, and a reload finishes the page again through the client, as on a phone.
using System;
using Android.Content;
using Android.Runtime;

namespace Android.Webkit
{
    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
    }

    [Register("android/webkit/WebResourceRequest", "", "")]
    public interface IWebResourceRequest : IJavaObject
    {
        Android.Net.Uri Url { get; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request) => false;

        /// <summary>
        /// The default handling of a finished page: the view counts it as finished.
        /// </summary>
        public virtual void OnPageFinished(WebView view, string url)
        {
            view.FinishedLoads++;
        }
    }

    public class WebView : Android.Views.View
    {
        public WebView(Context context)
        {
        }

        public WebSettings Settings { get; } = new WebSettings();

        public WebViewClient WebViewClient { get; private set; }

        public string Url { get; private set; }

        /// <summary>
        /// The height of what the page rendered; set by the host.
        /// </summary>
        public int ContentHeight { get; set; }

        public int Reloads { get; private set; }

        /// <summary>
        /// How many finished loads reached the default client handling.
        /// </summary>
        public int FinishedLoads { get; internal set; }

        public void SetWebViewClient(WebViewClient client) => WebViewClient = client;

        public void LoadUrl(string url) => Url = url;

        public void Reload()
        {
            Reloads++;
            WebViewClient?.OnPageFinished(this, Url);
        }
    }
}
