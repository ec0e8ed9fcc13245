// Stand-in for DotNetNuke: the friendly URL provider turns "key=value" pairs into path segments.
using System.Collections.Generic;
using DotNetNuke.Entities.Tabs;

namespace DotNetNuke.Services.Url.FriendlyUrl
{
    public class FriendlyUrlProvider
    {
        private static readonly FriendlyUrlProvider provider = new FriendlyUrlProvider();

        public static FriendlyUrlProvider Instance()
        {
            return provider;
        }

        public string FriendlyUrl(TabInfo tab, string path)
        {
            return FriendlyUrl(tab, path, "Default.aspx");
        }

        /// <summary>
        /// "/" + the path with each "key=value" pair written as "key/value" + "/" + pageName, and
        /// any "?query" of the path kept at the end; e.g. "ctl=Edit&amp;tabid=1" gives
        /// "/ctl/Edit/tabid/1/Default.aspx".
        /// </summary>
        public string FriendlyUrl(TabInfo tab, string path, string pageName)
        {
            string query = "";
            int queryStart = path.IndexOf('?');
            if (queryStart >= 0)
            {
                query = path.Substring(queryStart);
                path = path.Substring(0, queryStart);
            }
            List<string> segments = new List<string>();
            foreach (string pair in path.Split('&'))
            {
                if (pair != "")
                {
                    segments.Add(pair.Replace('=', '/').Trim('/'));
                }
            }
            return "/" + string.Join("/", segments) + "/" + pageName.TrimStart('/') + query;
        }
    }
}
