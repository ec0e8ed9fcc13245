// Stand-in for DotNetNuke: pages (tabs). Every tab id names a page of the host's portal.
using DotNetNuke.Entities.Portals;

namespace DotNetNuke.Entities.Tabs
{
    public class TabController
    {
        public TabInfo GetTab(int tabId, int portalId, bool ignoreCache)
        {
            TabInfo tab = new TabInfo();
            tab.TabID = tabId;
            tab.PortalID = portalId;
            return tab;
        }

        public TabInfo GetTab(int tabId)
        {
            return GetTab(tabId, PortalController.GetCurrentPortalSettings().PortalId, false);
        }
    }

    public class TabInfo
    {
        public int TabID { get; set; }

        public int PortalID { get; set; }
    }
}
