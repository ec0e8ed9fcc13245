using DotNetNuke.Entities.Portals;
using EvriRen.Modules.LanraVexRotator.Entities;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator.Library
{
    /// <summary>
    /// Builds a module's rotator content from the items of its rotator list.
    /// </summary>
    public static class RotatorContentController
    {
        private const string ListItemsSql =
            "SELECT ItemID, Title, Description, ContentType, DetailTypeData, FileLocation, FileName, FileExtension, ImageOrder, LocaleCode " +
            "FROM LanraVexList_Items WHERE ListID = @ListID ORDER BY ImageOrder";

        /// <summary>
        /// Replaces the module's list content with the items of the list it now uses.
        /// </summary>
        public static void CreateModuleContentByListID(PortalSettings portalSettings, RotatorModuleController.LanraVexRotatorModule module)
        {
            RotatorContentDB.DeleteContent(portalSettings, module.ModuleID, "List", null);
            if (module.ListID.HasValue)
                RotatorContentDB.AddContent(portalSettings, module.ModuleID, "List", module.ListID.Value,
                    DataProvider.ExecuteDataSet(ListItemsSql, "@ListID", module.ListID.Value).Tables[0]);
        }

        /// <summary>
        /// As above, but keeps the content when the module still uses the list it used before
        /// and the content is there.
        /// </summary>
        public static void CreateModuleContentByListID(PortalSettings portalSettings, RotatorModuleController.LanraVexRotatorModule module, RotatorModuleController.LanraVexRotatorModule previousModule)
        {
            if (previousModule != null && previousModule.ListID == module.ListID && module.ListID.HasValue
                && RotatorContentDB.GetContentTable(module.ModuleID, "List", module.ListID).Rows.Count > 0)
                return;
            CreateModuleContentByListID(portalSettings, module);
        }

        public static void DelPreviouslySelectedContentByListID(PortalSettings portalSettings, int moduleId, int listId)
        {
            RotatorContentDB.DeleteContent(portalSettings, moduleId, "List", listId);
        }
    }
}
