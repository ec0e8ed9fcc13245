using System;
using System.Data;
using DotNetNuke.Services.Scheduling;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator.Library
{
    /// <summary>
    /// Look-ups of the rotator lists, galleries, news instances and installed modules the
    /// settings page offers, plus the module's saved configurations and schedule id.
    /// </summary>
    public static class HTMLRotatorData
    {
        // News or gallery module instances of a portal, as DNN places them on pages.
        private const string InstancesSql =
            "SELECT t.TabName AS NewsTitle, tm.ModuleTitle, m.ModuleID AS Link, tm.TabModuleID, t.TabID, m.ModuleID, t.TabName " +
            "FROM TabModules tm JOIN Tabs t ON t.TabID = tm.TabID JOIN Modules m ON m.ModuleID = tm.ModuleID " +
            "JOIN DesktopModules d ON d.DesktopModuleID = m.DesktopModuleID WHERE d.FriendlyName = @FriendlyName AND m.PortalID = @PortalID ORDER BY t.TabName, tm.ModuleTitle";

        private static DataSet NullWhenEmpty(DataSet dataSet)
        {
            return dataSet.Tables[0].Rows.Count == 0 ? null : dataSet;
        }

        /// <summary>
        /// Instances of the News or Gallery module on a portal: NewsTitle (page name),
        /// ModuleTitle, Link (module id), TabModuleID, TabID, ModuleID, TabName.
        /// </summary>
        internal static DataSet GetModuleInstances(ModuleFrendlyName module, int portalId)
        {
            return DataProvider.ExecuteDataSet(InstancesSql, "@FriendlyName", module.ToString(), "@PortalID", portalId);
        }

        /// <summary>
        /// The instances of a portal that shares its content with portalId; none when it does not.
        /// </summary>
        internal static DataSet GetModuleInstancesBySharing(ModuleFrendlyName module, string sharingTable, int portalId, int sharedPortalId)
        {
            return DataProvider.ExecuteDataSet(InstancesSql.Replace("ORDER BY",
                "AND EXISTS (SELECT 1 FROM " + sharingTable + " s WHERE s.PortalID = @SharingPortalID AND s.SharedPortalID = m.PortalID) ORDER BY"),
                "@FriendlyName", module.ToString(), "@PortalID", sharedPortalId, "@SharingPortalID", portalId);
        }

        /// <summary>
        /// The installed version of the News or Gallery module, or null when it is not installed.
        /// </summary>
        public static string GetModuleVersion(ModuleFrendlyName module)
        {
            return (string)DataProvider.ExecuteScalar("SELECT Version FROM DesktopModules WHERE FriendlyName = @FriendlyName", "@FriendlyName", module.ToString());
        }

        /// <summary>
        /// True when settings of the given kind are stored for any module.
        /// </summary>
        public static bool CheckForSettingsData(int kind)
        {
            return DataProvider.ExecuteScalar("SELECT 1 FROM LanraVexRotator_Settings WHERE Kind = @Kind LIMIT 1", "@Kind", kind.ToString()) != null;
        }

        /// <summary>
        /// The portals that share their galleries with portalId: column PortalID.
        /// </summary>
        public static DataSet GetGalleryPortalSharingByPortal(int portalId)
        {
            return DataProvider.ExecuteDataSet("SELECT SharedPortalID AS PortalID FROM Gallery_PortalSharing WHERE PortalID = @PortalID ORDER BY SharedPortalID", "@PortalID", portalId);
        }

        public static DataSet GetNewsInstances(int portalId)
        {
            return GetModuleInstances(ModuleFrendlyName.News, portalId);
        }

        public static DataSet GetNewsInstancesByPortalSharingSettings(int portalId, int sharedPortalId)
        {
            return GetModuleInstancesBySharing(ModuleFrendlyName.News, "News_PortalSharing", portalId, sharedPortalId);
        }

        /// <summary>
        /// The portal's list categories, names in the given locale where one is stored
        /// (Category_ID, Category_Name); null when the portal has none.
        /// </summary>
        public static DataSet GetAllLocCategoryOnPortal(int portalId, string localeCode)
        {
            return NullWhenEmpty(DataProvider.ExecuteDataSet(
                "SELECT c.CategoryID AS Category_ID, COALESCE(l.Name, c.CategoryName) AS Category_Name FROM LanraVexList_Categories c " +
                "LEFT JOIN LanraVexList_Localization l ON l.ItemType = 'Category' AND l.ItemID = c.CategoryID AND l.LocaleCode = @LocaleCode " +
                "WHERE c.PortalID = @PortalID ORDER BY Category_Name", "@PortalID", portalId, "@LocaleCode", localeCode));
        }

        /// <summary>
        /// The lists of a category, named in the given locale where a name is stored. Each row
        /// carries the name and id twice (Category_Name/Category_ListID and ListName/ListID) and
        /// IncludeImage (0 = a list without images).
        /// </summary>
        public static DataSet GetAllLocListsInCategory(int categoryId, string localeCode)
        {
            return DataProvider.ExecuteDataSet(
                "SELECT li.ListID AS Category_ListID, COALESCE(l.Name, li.ListName) AS Category_Name, li.ListID, COALESCE(l.Name, li.ListName) AS ListName, li.IncludeImage " +
                "FROM LanraVexList_Lists li LEFT JOIN LanraVexList_Localization l ON l.ItemType = 'List' AND l.ItemID = li.ListID AND l.LocaleCode = @LocaleCode " +
                "WHERE li.CategoryID = @CategoryID ORDER BY ListName", "@CategoryID", categoryId, "@LocaleCode", localeCode);
        }

        /// <summary>
        /// The category holding the list, or 0.
        /// </summary>
        public static int GetCategoryByListId(int? listId)
        {
            return Convert.ToInt32(DataProvider.ExecuteScalar("SELECT CategoryID FROM LanraVexList_Lists WHERE ListID = @ListID", "@ListID", listId));
        }

        /// <summary>
        /// The portal's gallery categories (Category_ID, Category_Name); null when it has none.
        /// </summary>
        public static DataSet GetAllGalleryCategoryOnPortal(int portalId)
        {
            return NullWhenEmpty(DataProvider.ExecuteDataSet(
                "SELECT CategoryID AS Category_ID, CategoryName AS Category_Name FROM Gallery_Categories WHERE PortalID = @PortalID ORDER BY CategoryName", "@PortalID", portalId));
        }

        /// <summary>
        /// The galleries of a category: Gallery_ListID and the gallery name as Category_Name.
        /// </summary>
        public static DataSet GetAllGalleriesByCategory(int categoryId)
        {
            return DataProvider.ExecuteDataSet(
                "SELECT GalleryID AS Gallery_ListID, GalleryName AS Category_Name FROM Gallery_Galleries WHERE CategoryID = @CategoryID ORDER BY GalleryName", "@CategoryID", categoryId);
        }

        /// <summary>
        /// The category holding the gallery, or 0.
        /// </summary>
        public static int GetCategoryByGalleryId(int galleryId)
        {
            return Convert.ToInt32(DataProvider.ExecuteScalar("SELECT CategoryID FROM Gallery_Galleries WHERE GalleryID = @GalleryID", "@GalleryID", galleryId));
        }

        /// <summary>
        /// The stored settings of the portal's modules of one rotator type, which the page offers
        /// to load: Name, ConfigurationSetting (the module id, -1 for the asked module itself)
        /// and ConfigurationIDX (the module id to load from).
        /// </summary>
        public static DataSet GetAllSettingsByRotatorType(int portalId, int moduleId, int rotatorType)
        {
            return DataProvider.ExecuteDataSet(
                "SELECT SettingsName AS Name, CASE WHEN ModuleID = @ModuleID THEN -1 ELSE ModuleID END AS ConfigurationSetting, ModuleID AS ConfigurationIDX " +
                "FROM LanraVexRotator_Module WHERE PortalID = @PortalID AND RotatorTypeID = @RotatorTypeID ORDER BY ModuleID",
                "@PortalID", portalId, "@ModuleID", moduleId, "@RotatorTypeID", rotatorType);
        }

        /// <summary>
        /// The id of the schedule item the module added, or null when none is stored.
        /// </summary>
        public static int? GetRotatorScheduleID()
        {
            var value = DataProvider.ExecuteScalar("SELECT ScheduleID FROM LanraVexRotator_Schedule WHERE ID = 1");
            return value == null ? (int?)null : Convert.ToInt32(value);
        }

        public static void InsertUpdateRotatorScheduleID(int scheduleId)
        {
            DataProvider.ExecuteNonQuery("INSERT OR REPLACE INTO LanraVexRotator_Schedule (ID, ScheduleID) VALUES (1, @ScheduleID)", "@ScheduleID", scheduleId);
        }

        /// <summary>
        /// True when DNN's scheduler still holds the schedule item.
        /// </summary>
        public static bool CheckIfSavedScheduleExist(int? scheduleId)
        {
            return scheduleId.HasValue && SchedulingProvider.Instance().GetSchedule(scheduleId.Value) != null;
        }
    }
}
