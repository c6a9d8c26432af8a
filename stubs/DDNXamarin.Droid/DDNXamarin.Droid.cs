// Stand-in for the scanning SDK's Xamarin.Forms wrapper, Android part (DDNXamarin.Droid): each
// object is built over the binding classes of Droid_Dce, Droid_Normalizer and Droid_Core, so its
// calls go to the SDK's Java side (which is not here: see stubs/Mono.Android).
using Android.Content;
using Com.Dynamsoft.Dce;
using Com.Dynamsoft.Ddn;

namespace DDNXamarin.Droid
{
    public class DCVCameraEnhancer : IDCVCameraEnhancer
    {
        public DCVCameraEnhancer(Context context)
        {
            CameraEnhancer = new CameraEnhancer(context);
        }

        public CameraEnhancer CameraEnhancer { get; }
    }

    public class DCVDocumentNormalizer : IDCVDocumentNormalizer
    {
        public DocumentNormalizer DocumentNormalizer { get; } = new DocumentNormalizer();
    }

    /// <summary>
    /// Holds the context the SDK's licence check runs in (Com.Dynamsoft.Core.LicenseManager).
    /// </summary>
    public class DCVLicenseManager : IDCVLicenseManager
    {
        public DCVLicenseManager(Context context)
        {
            Context = context;
        }

        public Context Context { get; }
    }
}
