using System.Web;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator.Library
{
    /// <summary>
    /// Drops what the module keeps in the ASP.NET cache once its settings or content change.
    /// </summary>
    public static class CacheWrappersController
    {
        /// <summary>
        /// Drops the module's cached rotator content and, with clearSettings, its cached settings.
        /// </summary>
        public static void edsClearCache(int portalId, int moduleId, bool clearSettings)
        {
            HttpRuntime.Cache.Remove("LanraVexRotatorContent_" + portalId + "_" + moduleId);
            if (clearSettings)
                edsClearSettingsCache(portalId, moduleId);
        }

        public static void edsClearSettingsCache(int portalId, int moduleId)
        {
            DataProvider.ClearSettingsCache(moduleId);
        }
    }
}
