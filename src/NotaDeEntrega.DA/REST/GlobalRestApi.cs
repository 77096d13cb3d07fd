/*
 * Holds two username and password pairs and two base addresses in static properties that only Init
 * can set, so the whole process reads one shared copy after Init has run.
 */
namespace NotaDeEntrega.DA.REST
{
    /// <summary>
    /// Credentials and base addresses of the REST sources, kept for the REST data access to use.
    /// </summary>
    public static class GlobalRestApi
    {
        public static string SintiaApiUsername { get; private set; }
        public static string SintiaApiPassword { get; private set; }
        public static string PostMariaApiUsername { get; private set; }
        public static string PostMariaApiPassword { get; private set; }
        public static string RestApiBaseUrl { get; private set; }
        public static string SintiaApiBaseUrl { get; private set; }

        /// <summary>
        /// Until this runs, every property is null. A second call replaces all six values, and each
        /// argument is stored as given, whether it is null or empty.
        /// </summary>
        public static void Init(string SintiaApiUsername, string SintiaApiPassword, string PostMariaApiUsername, string PostMariaApiPassword, string RestApiBaseUrl, string SintiaApiBaseUrl)
        {
            // The class name is needed because each parameter has the same name as its property; a
            // bare assignment would set the parameter to itself and leave the property unset.
            GlobalRestApi.SintiaApiUsername = SintiaApiUsername;
            GlobalRestApi.SintiaApiPassword = SintiaApiPassword;
            GlobalRestApi.PostMariaApiUsername = PostMariaApiUsername;
            GlobalRestApi.PostMariaApiPassword = PostMariaApiPassword;
            GlobalRestApi.RestApiBaseUrl = RestApiBaseUrl;
            GlobalRestApi.SintiaApiBaseUrl = SintiaApiBaseUrl;
        }
    }
}
