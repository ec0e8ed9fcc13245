using System;
using System.Web;

namespace EvriRen.Modules.LanraVexRotator.Helpers
{
    public static class UrlHelpers
    {
        /// <summary>
        /// The absolute URL (scheme, host and port of the current request) of an application path.
        /// </summary>
        public static string GetResourceAbsoluteUrl(HttpContext context, string path)
        {
            return new Uri(context.Request.Url, VirtualPathUtility.ToAbsolute(path)).ToString();
        }
    }
}
