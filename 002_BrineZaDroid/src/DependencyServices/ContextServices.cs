using Android.Content;

namespace BrineZa.Droid.DependencyServices
{
    /// <summary>
    /// Documents: works in the context MainActivity hands it.
    /// </summary>
    public class DocService
    {
        public static Context CTX { get; set; }
    }

    /// <summary>
    /// The soft keyboard: works in the context MainActivity hands it.
    /// </summary>
    public class KeyboardService
    {
        public static Context CTX { get; set; }
    }

    /// <summary>
    /// Location settings: works in the context MainActivity hands it.
    /// </summary>
    public class LocService
    {
        public static Context CTX { get; set; }
    }

    /// <summary>
    /// Sounds: plays in the context it was initialised with.
    /// </summary>
    public class PlaySoundService
    {
        public static Context Context { get; private set; }

        public static void Init(Context context)
        {
            Context = context;
        }
    }
}
