// Stand-in for Xamarin.Forms' Android renderers: the renderer Forms.Init registered for an element
// is created with a context and given the element, as the platform does when it shows it.
using System;
using Android.Content;
using Xamarin.Forms.Internals;
using AWebView = Android.Webkit.WebView;

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer : IRegisterable
    {
        VisualElement Element { get; }

        void SetElement(VisualElement element);
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement oldElement, TElement newElement)
        {
            OldElement = oldElement;
            NewElement = newElement;
        }

        public TElement OldElement { get; }

        public TElement NewElement { get; }
    }

    /// <summary>
    /// Shows a Forms WebView in an Android WebView (Control), made when the first element comes.
    /// </summary>
    public class WebViewRenderer : IVisualElementRenderer
    {
        public WebViewRenderer(Context context)
        {
            Context = context;
        }

        protected Context Context { get; }

        public AWebView Control { get; private set; }

        public WebView Element { get; private set; }

        VisualElement IVisualElementRenderer.Element => Element;

        public void SetElement(VisualElement element)
        {
            WebView old = Element;
            Element = (WebView)element;
            OnElementChanged(new ElementChangedEventArgs<WebView>(old, Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<WebView> e)
        {
            if (e.NewElement != null && Control == null)
                Control = new AWebView(Context);
        }
    }

    public static class Platform
    {
        /// <summary>
        /// The host's part: shows the element through the renderer exported for its type.
        /// </summary>
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            Type rendererType = Registrar.Registered.GetHandlerType(element.GetType());
            if (rendererType == null)
                throw new InvalidOperationException("No renderer is registered for " + element.GetType());
            var renderer = (IVisualElementRenderer)Activator.CreateInstance(rendererType, context);
            renderer.SetElement(element);
            return renderer;
        }
    }
}
