using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.UI.WebControls;
using DotNetNuke.Services.Localization;
using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.Modules.LanraVexRotator.Library;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        #region State

        /// <summary>
        /// No extra parameter: the close links and Save &amp; Close go back to the module's page.
        /// </summary>
        private readonly string closeUrlParameter = "";

        /// <summary>
        /// The extension of the configuration files the load list offers.
        /// </summary>
        private const string rotatorXmlFullExtension = ".xml";

        /// <summary>
        /// CSS classes of the preset list, for one vertical column or several horizontal ones.
        /// </summary>
        private const string CSS_VERTICAL_CONFIG_LIST = "ConfigListVertical";
        private const string CSS_HORIZONTAL_CONFIG_LIST = "ConfigListHorizontal";

        /// <summary>
        /// The theme folder each type's picker case binds its themes and templates from.
        /// </summary>
        private static readonly Dictionary<RotatorType, string> ThemeFolders = new Dictionary<RotatorType, string>
        {
            { RotatorType.Chameleon, "lanravexslider" },
            { RotatorType.Advanced, "crossfadeslider" },
            { RotatorType.FlashCube, "rssslider" },
            { RotatorType.Carousel, "nivoslider" },
            { RotatorType.PokerCarousel, "default" },
            { RotatorType.NewsTicker, "multirotator" },
            { RotatorType.SizeShifter, "lightbox" },
            { RotatorType.MultiRowCarousel, "lightslider" },
            { RotatorType.Parallax, "griddislay" },
            { RotatorType.ContentGrid, "masonry" },
            { RotatorType.ImageGalleryGrid, "lrb" },
            { RotatorType.ImageGalleryMasonry, "mwb" },
            { RotatorType.ImageGallery, "mbl5" },
            { RotatorType.ImageGalleryFlow, "mbl6" },
            { RotatorType.CarouselSwiper, "CarouselSwiper" }
        };

        /// <summary>
        /// The settings row being saved, the stored row read before the save, and the stored row
        /// read at Page_Init.
        /// </summary>
        private RotatorModuleController.LanraVexRotatorModule currentModule;
        private RotatorModuleController.LanraVexRotatorModule rotatorModule;
        private RotatorModuleController.LanraVexRotatorModule rotatorModuleSettings;
        private RotatorSourceType contentSourceType;
        private CategoryTreeView categoryTree;
        private DataSet rotatorDataSet;
        private ListItem selectedListItem;

        private bool isAdminUser;
        private bool hasModuleSettings;
        private bool HasGalleryModule;
        private bool HasNewsModule;
        private bool HasPortalSharing;
        private bool isGallerySharingEnabled;
        private bool isSharingEnabled;
        private bool hasLocales;
        private bool isNewsSource;
        private bool isGallerySource;
        private bool isGravitySource;
        private bool isListSource;
        private bool isCategoryTreeBuilt;
        private bool isPermissionChanged;
        private bool isMainWidthRelative;
        private bool isMainHeightRelative;

        private int currentPortalId;
        /// <summary>
        /// The portal whose galleries the gravity source shows (the stored gallery sharing portal).
        /// </summary>
        private int currentPortalSharingID;
        private int? storedListId;
        private int galleryId;
        private int PortalIDforNewsPhotos;
        private int numToRotate;
        private int queryAuthorId;
        private int queryGroupId;
        private List<int> selectedSharingPortalIds;
        private List<int> sharingPortalIds;

        /// <summary>
        /// The sizes LoadSizeFields reads from the selected type's boxes (fields, as they are
        /// passed as out arguments), and the stored sizes PictureW, PictureH, ThumbW, ThumbH.
        /// </summary>
        private int mainPictureWidth;
        private int mainPictureHeight;
        private int thumbWidth;
        private int thumbHeight;
        private int jpegQuality;
        private int[] pictureAndThumbSizes;

        private string socialInstanceKey;
        private string statusText;
        private string exportFileName;
        private string importFileContent;
        /// <summary>
        /// The query string appended to news article links; empty for none.
        /// </summary>
        private string urlEncodedDate = "";

        private string ENDNNR_NoPermission
        {
            get { return Localization.GetString("NoPermission", LocalResourceFile); }
        }

        #endregion

        #region Events

        protected void cbUseScheduler_CheckedChanged(object sender, EventArgs e)
        {
            pnlScheduleCleanUptime.Visible = cbUseScheduler.Checked;
        }

        /// <summary>
        /// Binds the galleries of the picked gallery category, as BindGalleryDropDowns does for a
        /// stored gallery; the settings show once there is a gallery to pick.
        /// </summary>
        protected void ddlGalleryCategorySelect_SelectedIndexChanged(object sender, EventArgs e)
        {
            DataSet galleries = HTMLRotatorData.GetAllGalleriesByCategory(Convert.ToInt32(ddlGalleryCategorySelect.SelectedValue));
            ddlGalleryGalleriesSelect.Items.Clear();
            ddlGalleryGalleriesSelect.DataSource = galleries;
            ddlGalleryGalleriesSelect.DataTextField = "Category_Name";
            ddlGalleryGalleriesSelect.DataValueField = "Gallery_ListID";
            ddlGalleryGalleriesSelect.DataBind();
            ddlGalleryGalleriesSelect.Enabled = ddlGalleryGalleriesSelect.Items.Count > 0;
            if (!ddlGalleryGalleriesSelect.Enabled)
            {
                ddlGalleryGalleriesSelect.Items.Insert(0, new ListItem(Localization.GetString("Select_List_WithNoSubItems.Text", LocalResourceFile), "0"));
            }
            pnlRotatorSettings.Visible = ddlGalleryGalleriesSelect.Enabled;
            lblCategoryGallerySelectInfo.Visible = !ddlGalleryGalleriesSelect.Enabled;
            galleries.Dispose();
        }

        /// <summary>
        /// Fills the module instances the news permissions can be taken from (value: module id);
        /// the list is shown for permission source "2" only.
        /// </summary>
        protected void rblPermissionSource_SelectedIndexChanged(object sender, EventArgs e)
        {
            ddlPermFromModuleInstance.DataSource = LoadNewsItemsFormatted(false, currentPortalId);
            ddlPermFromModuleInstance.DataTextField = "Text";
            ddlPermFromModuleInstance.DataValueField = "Value";
            ddlPermFromModuleInstance.DataBind();
            ddlPermFromModuleInstance.Visible = rblPermissionSource.SelectedValue == "2";
        }

        protected void cbExportSettings_CheckedChanged(object sender, EventArgs e)
        {
            pnlExportSettings.Visible = cbExportSettings.Checked;
        }

        /// <summary>
        /// Binds the CSS classes and the HTM templates of the selected theme, from the theme
        /// folder of the selected type, and shows the option rows of the template now selected.
        /// </summary>
        protected void ddlRotatorTheme_SelectedIndexChanged(object sender, EventArgs e)
        {
            string folder;
            ThemeFolders.TryGetValue((RotatorType)Convert.ToInt16(rblSelectViewType.SelectedValue), out folder);
            BindCssClasses(folder, ddlRotatorTheme.SelectedValue, ddlCssClassSelect.SelectedValue);
            LoadTemplateList(folder, Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
            ddlHtmTemplate_SelectedIndexChanged(sender, e);
        }

        #endregion

        #region Helpers

        /// <summary>
        /// Binds the CSS classes of the selected theme of the type folder, selecting
        /// selectedClass, and selects the crop method the type starts with.
        /// </summary>
        private void BindTemplateOptions(string folder, string cropMethod, string selectedClass)
        {
            BindCssClasses(folder, ddlRotatorTheme.SelectedValue, selectedClass);
            if (rblCropMethod.Items.FindByValue(cropMethod) != null)
            {
                rblCropMethod.SelectedValue = cropMethod;
            }
        }

        /// <summary>
        /// The folder (under the portal's settings folder) of this module's configuration files.
        /// </summary>
        private string GetSettingsFolderPath()
        {
            return ModuleId.ToString();
        }

        /// <summary>
        /// The name of today's export folder, e.g. "2024-05-31".
        /// </summary>
        private string GetDateFolderName()
        {
            return DateTime.Now.ToString("yyyy-MM-dd");
        }

        #endregion
    }
}
