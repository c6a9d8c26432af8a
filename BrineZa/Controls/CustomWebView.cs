using Xamarin.Forms;

namespace BrineZa.Controls
{
    /// <summary>
    /// A web view showing the page at Url; the Android renderer loads it with scripts on.
    /// </summary>
    public class CustomWebView : WebView
    {
        public static readonly BindableProperty UrlProperty = BindableProperty.Create(nameof(Url), typeof(string), typeof(CustomWebView), default(string));

        public string Url
        {
            get { return (string)GetValue(UrlProperty); }
            set { SetValue(UrlProperty, value); }
        }
    }

    /// <summary>
    /// Shows the PDF file at Url (a path on the device) in a viewer dialog.
    /// </summary>
    public class CustomPdfViewer : WebView
    {
        public static readonly BindableProperty UrlProperty = BindableProperty.Create(nameof(Url), typeof(string), typeof(CustomPdfViewer), default(string));

        public string Url
        {
            get { return (string)GetValue(UrlProperty); }
            set { SetValue(UrlProperty, value); }
        }
    }
}
