namespace PelroLio.Server
{
    /// <summary>
    /// Where the clients send their requests. Every URL is settable, so a run can point the
    /// clients at another server.
    /// </summary>
    public static class ClientConstants
    {
        public static class BaseEndpoint
        {
            /// <summary>
            /// Login and data calls; also the address the availability check probes.
            /// </summary>
            public static string BaseApi = "https://api.brineza.example/api/";
            /// <summary>
            /// ver.php and sys.php.
            /// </summary>
            public static string FileVersionApi = "https://api.brineza.example/version/";
            public static string MediaApi = "https://api.brineza.example/media/";
        }

        public static class Login
        {
            public static class Resource
            {
                public static string ResourcePath = "login.php";
            }

            public static class HeaderKey
            {
                public static string Authorization = "Authorization";
            }
        }

        public static class Data
        {
            public static class Resource
            {
                public static string ResourcePath = "data.php";
            }

            public static class HeaderKey
            {
                public static string Authorization = "Authorization";
            }
        }

        public static class Media
        {
            public static class Resource
            {
                public static string ResourcePath = "media.php";
            }

            public static class HeaderKey
            {
                public static string Authorization = "Authorization";
            }
        }
    }
}
