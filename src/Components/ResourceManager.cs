using System.Web.UI;
using System.Web.UI.HtmlControls;

namespace EvriRen.Modules.LanraVexRotator.Administration.Components
{
    /// <summary>
    /// Adds the module's style sheets and scripts to the page, each once.
    /// </summary>
    public class ResourceManager
    {
        /// <summary>
        /// DNN's folder of shared scripts, for jQuery plugins named by version.
        /// </summary>
        private const string SharedScriptsPath = "~/Resources/Shared/Scripts/";

        private readonly Page page;

        public ResourceManager(Page page)
        {
            this.page = page;
        }

        /// <summary>
        /// Adds a link to the style sheet at url to the page header.
        /// </summary>
        public void RegisterStyleSheet(string url)
        {
            string key = typeof(ResourceManager).FullName + url;
            if (page.Header == null || page.Items.Contains(key))
            {
                return;
            }
            page.Items[key] = true;
            HtmlLink link = new HtmlLink();
            link.Href = url;
            link.Attributes["rel"] = "stylesheet";
            link.Attributes["type"] = "text/css";
            page.Header.Controls.Add(link);
        }

        /// <summary>
        /// Adds a script include for url to the page.
        /// </summary>
        public void RegisterScript(string url)
        {
            page.ClientScript.RegisterClientScriptInclude(typeof(ResourceManager), url, page.ResolveUrl(url));
        }

        /// <summary>
        /// Adds a jQuery plugin: pathOrVersion is either the folder that holds fileName (it ends
        /// with "/") or the plugin's version, and then the shared copy of that version is used.
        /// </summary>
        public void RegisterJqueryScript(string fileName, string pathOrVersion)
        {
            if (pathOrVersion.EndsWith("/"))
            {
                RegisterScript(pathOrVersion + fileName);
            }
            else
            {
                RegisterScript(SharedScriptsPath + fileName + "?v=" + pathOrVersion);
            }
        }
    }
}
