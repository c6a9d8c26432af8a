using Android.Webkit;

namespace BrineZa.Droid.Renderers
{
    /// <summary>
    /// The client of the app's web views: links keep loading inside the view.
    /// </summary>
    public class SafeWebViewClient : WebViewClient
    {
        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {
            return false;
        }
    }
}
