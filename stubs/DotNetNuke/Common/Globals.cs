// Stand-in for DotNetNuke: Globals.NavigateURL builds links to the host page Default.aspx.
using System.Text;

namespace DotNetNuke.Common
{
    public static class Globals
    {
        public static string NavigateURL(int tabID)
        {
            return NavigateURL(tabID, "");
        }

        /// <summary>
        /// The URL of the page for tabID; a non-empty controlKey becomes "ctl=controlKey" and each
        /// non-empty "key=value" parameter is appended to the query.
        /// </summary>
        public static string NavigateURL(int tabID, string controlKey, params string[] additionalParameters)
        {
            StringBuilder url = new StringBuilder("/Default.aspx?tabid=" + tabID);
            if (!string.IsNullOrEmpty(controlKey))
            {
                url.Append("&ctl=" + controlKey);
            }
            foreach (string parameter in additionalParameters)
            {
                if (!string.IsNullOrEmpty(parameter))
                {
                    url.Append("&" + parameter);
                }
            }
            return url.ToString();
        }
    }
}
