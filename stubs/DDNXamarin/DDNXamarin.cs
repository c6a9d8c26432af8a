// Stand-in for the scanning SDK's Xamarin.Forms wrapper (DDNXamarin), shared part: what the shared
// code holds of the scanner. DDNXamarin.Droid implements these over the Android bindings.
namespace DDNXamarin
{
    public interface IDCVCameraEnhancer
    {
    }

    public interface IDCVDocumentNormalizer
    {
    }

    public interface IDCVLicenseManager
    {
    }
}
