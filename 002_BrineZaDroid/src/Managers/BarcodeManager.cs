using Android.Content;

namespace BrineZa.Managers
{
    /// <summary>
    /// Barcode reading: works in the application context it was initialised with.
    /// </summary>
    public static class BarcodeManager
    {
        public static Context Context { get; private set; }

        public static void Init(Context context)
        {
            Context = context;
        }
    }
}
