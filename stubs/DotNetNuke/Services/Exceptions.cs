// Stand-in for DotNetNuke: module load errors are logged and shown in place of the module.
using System;
using System.Web;
using System.Web.UI;
using DotNetNuke.Entities.Modules;

namespace DotNetNuke.Services.Exceptions
{
    public static class Exceptions
    {
        /// <summary>
        /// Writes the exception to the server's error log and replaces the module's content with an
        /// error box; the page goes on rendering.
        /// </summary>
        public static void ProcessModuleLoadException(PortalModuleBase ctrl, Exception exc)
        {
            Console.Error.WriteLine(exc);
            ctrl.Controls.Clear();
            ctrl.Controls.Add(new LiteralControl("<div class=\"dnnFormMessage dnnFormValidationSummary\">Error: "
                + HttpUtility.HtmlEncode(ctrl.GetType().BaseType.Name) + " is currently unavailable. "
                + HttpUtility.HtmlEncode(exc.Message) + "</div>"));
        }
    }
}
