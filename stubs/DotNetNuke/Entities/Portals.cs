// Stand-in for DotNetNuke: portals and portal settings, answered from web.config appSettings and
// the request (the host page puts the current PortalSettings into HttpContext.Items).
using System.Configuration;
using System.Web;

namespace DotNetNuke.Entities.Portals
{
    public class PortalController
    {
        /// <summary>The current request's portal settings (HttpContext.Items["PortalSettings"]).</summary>
        public static PortalSettings GetCurrentPortalSettings()
        {
            return (PortalSettings)HttpContext.Current.Items["PortalSettings"];
        }

        /// <summary>appSetting "PortalName.&lt;id&gt;" names a portal; otherwise "Portal &lt;id&gt;".</summary>
        public PortalInfo GetPortal(int portalId)
        {
            PortalInfo portal = new PortalInfo();
            portal.PortalID = portalId;
            portal.PortalName = ConfigurationManager.AppSettings["PortalName." + portalId] ?? "Portal " + portalId;
            return portal;
        }
    }

    public class PortalInfo
    {
        public int PortalID { get; set; }

        public string PortalName { get; set; }
    }

    public class PortalSettings
    {
        public PortalSettings(int portalId)
        {
            PortalId = portalId;
            PortalName = new PortalController().GetPortal(portalId).PortalName;
            HomeDirectory = "/Portals/" + portalId + "/";
            AdministratorRoleName = "Administrators";
            DefaultLanguage = ConfigurationManager.AppSettings["DefaultLanguage"] ?? "en-US";
        }

        public int PortalId { get; private set; }

        public string PortalName { get; private set; }

        public string HomeDirectory { get; private set; }

        public string AdministratorRoleName { get; private set; }

        public string DefaultLanguage { get; private set; }
    }
}
