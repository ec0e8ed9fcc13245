using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI.WebControls;
using EvriRen.Modules.LanraVexRotator.Entities;
using EvriRen.Modules.LanraVexRotator.Library;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator.Gallery
{
    /// <summary>
    /// The gallery module's categories, galleries and instances as the rotator uses them, and
    /// the module's own gallery choices and content.
    /// </summary>
    public static class GalleryContentDB
    {
        private static List<ListItem> ToListItems(string sql, params object[] parameters)
        {
            var items = new List<ListItem>();
            foreach (DataRow row in DataProvider.ExecuteDataSet(sql, parameters).Tables[0].Rows)
                items.Add(new ListItem((string)row["Text"], row["Value"].ToString()));
            return items;
        }

        /// <summary>
        /// The portal's gallery categories the module has not picked (Text, Value).
        /// </summary>
        public static List<ListItem> GetNotSelectedCategories(int portalId, int moduleId)
        {
            return ToListItems("SELECT CategoryName AS Text, CategoryID AS Value FROM Gallery_Categories WHERE PortalID = @PortalID " +
                "AND CategoryID NOT IN (SELECT CategoryID FROM LanraVexRotator_GalleryCategories WHERE ModuleID = @ModuleID) ORDER BY CategoryName",
                "@PortalID", portalId, "@ModuleID", moduleId);
        }

        /// <summary>
        /// The portal's gallery categories the module has picked (Text, Value).
        /// </summary>
        public static List<ListItem> GetSelectedCategories(int portalId, int moduleId)
        {
            return ToListItems("SELECT CategoryName AS Text, CategoryID AS Value FROM Gallery_Categories WHERE PortalID = @PortalID " +
                "AND CategoryID IN (SELECT CategoryID FROM LanraVexRotator_GalleryCategories WHERE ModuleID = @ModuleID) ORDER BY CategoryName",
                "@PortalID", portalId, "@ModuleID", moduleId);
        }

        /// <summary>
        /// The galleries of the comma-separated categories (Text = name, Value = id).
        /// </summary>
        public static List<ListItem> GetGalleriesBySelectedCategories(string categoryIds)
        {
            return ToListItems("SELECT GalleryName AS Text, GalleryID AS Value FROM Gallery_Galleries " +
                "WHERE instr(',' || @CategoryIDs || ',', ',' || CategoryID || ',') > 0 ORDER BY GalleryName", "@CategoryIDs", categoryIds);
        }

        public static void InsertGalleryCategoryItems(int moduleId, int categoryId)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO LanraVexRotator_GalleryCategories (ModuleID, CategoryID) VALUES (@ModuleID, @CategoryID)",
                "@ModuleID", moduleId, "@CategoryID", categoryId);
        }

        public static void DeleteGalleryCategoryItems(int moduleId)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM LanraVexRotator_GalleryCategories WHERE ModuleID = @ModuleID", "@ModuleID", moduleId);
        }

        /// <summary>
        /// Gallery module instances of the portal: NewsTitle (page name), ModuleTitle, Link
        /// (module id), TabModuleID.
        /// </summary>
        public static DataSet GetGravityGalleryInstances(int portalId)
        {
            return HTMLRotatorData.GetModuleInstances(ModuleFrendlyName.Gallery, portalId);
        }

        /// <summary>
        /// The gallery instances of sharedPortalId when it shares its galleries with portalId.
        /// </summary>
        public static DataSet GetGravityGalleryInstancesByPortalSharingSettings(int portalId, int sharedPortalId)
        {
            return HTMLRotatorData.GetModuleInstancesBySharing(ModuleFrendlyName.Gallery, "Gallery_PortalSharing", portalId, sharedPortalId);
        }

        /// <summary>
        /// The gallery whose images the module rotates, or 0.
        /// </summary>
        public static int GetRotatorGalleryID(int moduleId)
        {
            return Convert.ToInt32(DataProvider.ExecuteScalar("SELECT GalleryID FROM LanraVexRotator_GalleryBridge WHERE ModuleID = @ModuleID LIMIT 1", "@ModuleID", moduleId));
        }

        /// <summary>
        /// Takes the first count images of the gallery into the module (replacing its earlier
        /// choice) and returns them as content rows for GalleryContentController; contentType
        /// is stored as their content type.
        /// </summary>
        public static DataTable InsertToRotatorGalleryBridgeAndGetContent(int moduleId, int galleryId, int contentType, int count)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM LanraVexRotator_GalleryBridge WHERE ModuleID = @ModuleID; " +
                "INSERT INTO LanraVexRotator_GalleryBridge (ModuleID, GalleryID, ImageID) SELECT @ModuleID, GalleryID, ImageID FROM Gallery_Images WHERE GalleryID = @GalleryID ORDER BY ImageOrder LIMIT @Count",
                "@ModuleID", moduleId, "@GalleryID", galleryId, "@Count", count);
            return DataProvider.ExecuteDataSet("SELECT i.ImageID AS ItemID, i.Title, i.Description, @ContentType AS ContentType, i.FileLocation, i.FileName, i.FileExtension, i.ImageOrder, i.LocaleCode " +
                "FROM LanraVexRotator_GalleryBridge b JOIN Gallery_Images i ON i.ImageID = b.ImageID WHERE b.ModuleID = @ModuleID ORDER BY i.ImageOrder",
                "@ModuleID", moduleId, "@ContentType", contentType.ToString()).Tables[0];
        }

        public static void DelItemFromRotatorGalleryBridgeByID(int moduleId)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM LanraVexRotator_GalleryBridge WHERE ModuleID = @ModuleID", "@ModuleID", moduleId);
        }

        /// <summary>
        /// The gallery content built for the module.
        /// </summary>
        public static DataTable GetCreatedGalleryContent(int moduleId)
        {
            return RotatorContentDB.GetContentTable(moduleId, "Gallery", null);
        }

        /// <summary>
        /// Deletes the module's gallery content rows and, with deleteBridge, its gallery choice.
        /// </summary>
        public static void DelGalleryTempContentAndBridge(int moduleId, bool deleteBridge)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM LanraVexRotator_Content WHERE ModuleID = @ModuleID AND Source = 'Gallery'", "@ModuleID", moduleId);
            if (deleteBridge)
                DelItemFromRotatorGalleryBridgeByID(moduleId);
        }

        /// <summary>
        /// The module's gallery content, at most count items, by orderBy or at random.
        /// </summary>
        public static List<RotatorItem> SelectGalleryLocContent(int moduleId, int count, string orderBy, string localeCode, bool randomize)
        {
            return RotatorContentDB.GetContent(moduleId, "Gallery", null, count, orderBy, localeCode, randomize, false);
        }
    }
}
