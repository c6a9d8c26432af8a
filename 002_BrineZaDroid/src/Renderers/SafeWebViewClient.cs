using Android.Webkit;

namespace BrineZa.Droid.Renderers
{
    /// <summary>
    /// The client of the app's web views: links keep loading inside the view, as a WebViewClient
    /// does by default.
    /// </summary>
    public class SafeWebViewClient : WebViewClient
    {
    }
}
