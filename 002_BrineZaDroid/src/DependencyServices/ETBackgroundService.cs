using Android.App;
using Android.Content;
using Android.OS;

namespace BrineZa.Droid.DependencyServices
{
    /// <summary>
    /// The background service MainActivity.StartMyRequestService starts; it is started, not bound.
    /// </summary>
    [Service]
    public class ETBackgroundService : Service
    {
        public override IBinder OnBind(Intent intent)
        {
            return null;
        }
    }
}
