using System.Data;
using DotNetNuke.Entities.Portals;
using EvriRen.Modules.LanraVexRotator.Entities;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator.Gallery
{
    /// <summary>
    /// Builds a module's rotator content from gallery images and stores its gallery settings.
    /// </summary>
    public static class GalleryContentController
    {
        public class GallerySettings
        {
            public int CleanUpTime { get; set; }
            public bool DisplayAllCategories { get; set; }
            public int? OpenInGalleryModuleID { get; set; }
            public int? OpenInTabID { get; set; }
            public string OrderBy { get; set; }
            public string OrderType { get; set; }
            public int? PortalSharingID { get; set; }
            public int RotatorModuleID { get; set; }
            public bool UseScheduler { get; set; }
        }

        /// <summary>
        /// The module's stored gallery settings, or null when none are stored.
        /// </summary>
        public static GallerySettings GetGallerySettings(int moduleId)
        {
            return DataProvider.LoadSettings<GallerySettings>(moduleId, nameof(GalleryContentController));
        }

        public static void IUGallerySettings(GallerySettings settings)
        {
            DataProvider.SaveSettings(settings.RotatorModuleID, nameof(GalleryContentController), settings);
        }

        /// <summary>
        /// Adds the images returned by GalleryContentDB.InsertToRotatorGalleryBridgeAndGetContent
        /// to the module's content.
        /// </summary>
        public static void CreateRotatorGalleryContent(PortalSettings portalSettings, RotatorModuleController.LanraVexRotatorModule module, DataTable content)
        {
            RotatorContentDB.AddContent(portalSettings, module.ModuleID, "Gallery", GalleryContentDB.GetRotatorGalleryID(module.ModuleID), content);
        }

        /// <summary>
        /// Deletes the files of the given content (from GalleryContentDB.GetCreatedGalleryContent)
        /// and the module's gallery content rows; with deleteBridge also its gallery choice.
        /// </summary>
        public static void DeleteRotatorGalleryContent(PortalSettings portalSettings, RotatorModuleController.LanraVexRotatorModule module, DataTable content, bool deleteBridge)
        {
            RotatorContentDB.DeleteFiles(portalSettings, module.ModuleID, content);
            GalleryContentDB.DelGalleryTempContentAndBridge(module.ModuleID, deleteBridge);
        }

        /// <summary>
        /// Builds the module's gallery content again unless it still rotates the same gallery
        /// with the same number of images as before.
        /// </summary>
        public static void CheckGalleryComparer(PortalSettings portalSettings, RotatorModuleController.LanraVexRotatorModule module, RotatorModuleController.LanraVexRotatorModule previousModule, int galleryId)
        {
            if (previousModule != null && previousModule.NumToRotate == module.NumToRotate && GalleryContentDB.GetRotatorGalleryID(module.ModuleID) == galleryId
                && GalleryContentDB.GetCreatedGalleryContent(module.ModuleID).Rows.Count > 0)
                return;
            DeleteRotatorGalleryContent(portalSettings, module, GalleryContentDB.GetCreatedGalleryContent(module.ModuleID), true);
            CreateRotatorGalleryContent(portalSettings, module, GalleryContentDB.InsertToRotatorGalleryBridgeAndGetContent(module.ModuleID, galleryId, 3, module.NumToRotate));
        }
    }
}
