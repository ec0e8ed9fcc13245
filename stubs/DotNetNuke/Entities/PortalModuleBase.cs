// Stand-in for DotNetNuke: the base of module controls. The host page sets ModuleId, TabId and
// UserInfo after LoadControl and before adding the control; PortalSettings is the request's.
using System.IO;
using System.Web.UI;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Entities.Users;

namespace DotNetNuke.Entities.Modules
{
    public class PortalModuleBase : UserControl
    {
        public int ModuleId { get; set; }

        public int TabId { get; set; }

        public UserInfo UserInfo { get; set; }

        public int UserId
        {
            get { return UserInfo.UserID; }
        }

        public PortalSettings PortalSettings
        {
            get { return PortalController.GetCurrentPortalSettings(); }
        }

        public int PortalId
        {
            get { return PortalSettings.PortalId; }
        }

        /// <summary>The folder of the control's .ascx with a trailing "/", e.g. "/DesktopModules/X/".</summary>
        public string ControlPath
        {
            get { return TemplateSourceDirectory + "/"; }
        }

        /// <summary>ControlPath + "App_LocalResources/" + the .ascx file name (no ".resx").</summary>
        public string LocalResourceFile
        {
            get { return ControlPath + "App_LocalResources/" + Path.GetFileName(AppRelativeVirtualPath); }
        }
    }
}
