// Stand-in for the Android PDF viewer binding (PdfViewer.PdfView): no rendering here; the view
// keeps the file it was asked to load.
using System;
using Android.Runtime;

namespace PdfViewer
{
    [Register("com/github/barteksc/pdfviewer/PDFView", DoNotGenerateAcw = true)]
    public class PdfView : Android.Views.View
    {
        protected PdfView(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
        }

        /// <summary>
        /// The path of the PDF shown.
        /// </summary>
        public string LoadedFile { get; private set; }

        public Configurator FromFile(Java.IO.File file) => new Configurator(this, file);

        public class Configurator
        {
            readonly PdfView view;
            readonly Java.IO.File file;

            internal Configurator(PdfView view, Java.IO.File file)
            {
                this.view = view;
                this.file = file;
            }

            public void Load() => view.LoadedFile = file.Path;
        }
    }
}
