// Stand-in for DotNetNuke: host settings, read from the site's web.config appSettings.
using System.Configuration;

namespace DotNetNuke.Entities.Host
{
    public class Host
    {
        /// <summary>appSetting "UseFriendlyUrls" ("true"/"false"); false when absent.</summary>
        public static bool UseFriendlyUrls
        {
            get { return ConfigurationManager.AppSettings["UseFriendlyUrls"] == "true"; }
        }
    }
}
