/*
 * Sets up the rotator edit control when the page initializes and provides static helpers for the
 * portal-sharing and author/group selection controls. Page_Init first checks the user's rights and
 * stops early for non-admins. On a first load it redirects when the ctrl or moduleid query string
 * is missing. It then loads the stored module settings into shared fields and derives the
 * content-source flags from which News and Gallery modules are installed. When News is available,
 * InitPortalSharing resolves the selected sharing portals from the postback or the database before
 * the category tree is created from that selection.
 */
using System;
using System.Collections.Generic;
using System.Timers;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Framework;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Security;
using DotNetNuke.Common.Utilities;
using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.Modules.LanraVexRotator.Gallery;
using EvriRen.Modules.LanraVexRotator.Library;
using EvriRen.Modules.LanraVexRotator.NewsModule;
using EvriRen.Modules.LanraVexRotator.NewsModule.Occurrence;
using EvriRen.Modules.LanraVexRotator.Dynamic;
using EvriRen.Modules.LanraVexRotator.Helpers;
using DotNetNuke.Entities.Portals;
using System.Text;
using DotNetNuke.Services.Localization;
using System.Linq;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        #region Private
        /// <summary>
        /// Sets one Enabled value on every display, timing, transition, control-panel, timer and
        /// theme input listed below, so the whole set can be locked or unlocked in one call; no
        /// values or visibility change.
        /// </summary>
        private void SetControlsEnabled(bool val)
        {
            tbxRotatorNumToRotate.Enabled = val;
            tbxItemW.Enabled = val;
            tbxItemH.Enabled = val;
            tbxNumOfItems.Enabled = val;
            ddlAlignList.Enabled = val;
            ddlScrollingType.Enabled = val;
            cbImageRotationStart.Enabled = val;
            tbxDelay.Enabled = val;
            ddlTransition.Enabled = val;
            tbxTransitionSpeed.Enabled = val;
            tbxSizeBlock.Enabled = val;
            tbxSizeVStripe.Enabled = val;
            tbxSizeHStripe.Enabled = val;
            tbxDelayB.Enabled = val;
            tbxDelayVS.Enabled = val;
            tbxDelayHS.Enabled = val;
            cbAutoCenterImages.Enabled = val;
            cbDPlayButton.Enabled = val;
            cbDImageNum.Enabled = val;
            cbDisplayTimer.Enabled = val;
            cbDisplaySel.Enabled = val;
            cbDisplayThumb.Enabled = val;
            cbScrollVis.Enabled = val;
            cbRotationPause.Enabled = val;
            cbCPappears.Enabled = val;
            cbTBappears.Enabled = val;
            ddlTBtrans.Enabled = val;
            cbTISync.Enabled = val;
            ddlCPAlign.Enabled = val;
            ddlTimerAlign.Enabled = val;
            cbAutoAdjust.Enabled = val;
            cbShuffle.Enabled = val;
            cbPlayOnlyOnce.Enabled = val;
            tbTBW.Enabled = val;
            tbTBH.Enabled = val;
            tbPosTop.Enabled = val;
            tbPosLeft.Enabled = val;
            ddlRotatorTheme.Enabled = val;
        }
        #endregion

        #region capabilities detectors

        private void ApplyDataListLayout()
        {
            // The selected value must be a numeric string that fits in Int16, because
            // Convert.ToInt16 throws otherwise; the number is then cast to RotatorType.
            RotatorType viewType = (RotatorType)Convert.ToInt16(rblSelectViewType.SelectedValue);

            // Thumbnails get a single vertical column, and every other view type gets four columns
            // per row with the horizontal CSS class.
            if (viewType == RotatorType.Thumbnails)
            {
                dlPreSettingsLoad.RepeatColumns = 1;
                dlPreSettingsLoad.CssClass = CSS_VERTICAL_CONFIG_LIST;
            }
            else
            {
                dlPreSettingsLoad.RepeatColumns = 4;
                dlPreSettingsLoad.CssClass = CSS_HORIZONTAL_CONFIG_LIST;
            }
        }

        /// <summary>
        /// Initializes the portal sharing.
        /// </summary>
        /// <param name="PortalID">The portal ID.</param>
        /// <param name="ModuleID">The module ID.</param>
        /// <param name="IsPostBack">if set to <c>true</c> [is post back].</param>
        /// <param name="Page">The page.</param>
        /// <param name="Request">The request.</param>
        /// <param name="btnSharingPortal">The BTN sharing portal.</param>
        /// <param name="lbSharingPortalID">The lb sharing portal ID.</param>
        /// <param name="hfSelectedSharingPortalID">The hf selected sharing portal ID.</param>
        /// <param name="globalPortalSharingList">The global portal sharing list.</param>
        /// <returns></returns>
        public static List<int> InitPortalSharing(int PortalID, int ModuleID, bool IsPostBack, Page Page, System.Web.HttpRequest Request,
                                            Button btnSharingPortal, ListBox lbSharingPortalID, HiddenField hfSelectedSharingPortalID, List<int> globalPortalSharingList)
        {
            // An empty result means no sharing beyond the current portal; when no portal shares
            // content at all, it is returned at once without reading the request or the database.
            List<int> ret = new List<int>();
            if (globalPortalSharingList.Count == 0)
                return ret;
            if (IsPostBack)
            {
                // When the sharing button itself caused the postback, the list box's posted values
                // are used; a multi-select list box posts its selected values comma-joined, so
                // "0,3" becomes [0,3].
                if (ControlMethods.IsPostBackControl(Page, btnSharingPortal.ID))
                {
                    if (Request.Form[lbSharingPortalID.UniqueID] != null)
                    {
                        ret = StringHelpers.ToList(Request.Form[lbSharingPortalID.UniqueID], ',');

                        // A selection holding only the current portal counts as no sharing: with
                        // PortalID 0, a post of "0" yields [] while "0,3" stays [0,3].
                        if (ret.Count == 1 && ret[0] == PortalID)
                            ret.RemoveAt(0);
                    }
                }
                else
                {
                   // For any other postback the earlier selection is reread from the hidden field,
                   // and the same lone-current-portal rule applies.
                   if (Request[hfSelectedSharingPortalID.UniqueID] != null)
                    {
                        ret = StringHelpers.ToList(Request.Form[hfSelectedSharingPortalID.UniqueID].ToString(), ',');
                        if(ret.Count == 1 && ret[0] == PortalID)
                            ret.RemoveAt(0);

                   }
                }
            }
            else
            {
                // On first load the stored list for this portal and module is read, and a list
                // holding only the current portal becomes empty.
                ret = RotatorNewsDB.GetPortalSharingIdList(PortalID, ModuleID);
                if (ret.Count > 0 && ret.Count == 1 && ret[0] == PortalID)
                    ret.RemoveAt(0);
            }

            return ret;
        }

        /// <summary>
        /// Initializes the content of the portal sharing selection.
        /// </summary>
        /// <param name="PortalID">The portal ID.</param>
        /// <param name="LocalResourceFile">The local resource file.</param>
        /// <param name="globalPortalSharingList">The global portal sharing list.</param>
        /// <param name="trPortalSharing">The tr portal sharing.</param>
        /// <param name="lbSharingPortalID">The lb sharing portal ID.</param>
        public static void InitPortalSharingSelection(int PortalID, string LocalResourceFile, List<int> globalPortalSharingList,
                                                HtmlTableRow trPortalSharing, ListBox lbSharingPortalID)
        {
            // The sharing row is shown only when at least one portal shares content; otherwise it
            // is hidden and the list box is left untouched.
            if (globalPortalSharingList.Count > 0)
            {
                trPortalSharing.Visible = true;
                // Items are cleared first so repeated calls add no duplicates; the current portal
                // always comes first, labelled with CurrentPortal.Text or "Current portal" when
                // that resource is missing, followed by its ID.
                lbSharingPortalID.Items.Clear();
                string s = Localization.GetString("CurrentPortal.Text", LocalResourceFile);
                if (string.IsNullOrEmpty(s))
                    s = "Current portal";
                lbSharingPortalID.Items.Add(new ListItem(string.Format("{0} {1}", s, PortalID), PortalID.ToString()));


                // Instantiate the PortalController
                PortalController portals = new PortalController();

                // Every other portal is added with its name and ID as text and its ID as value;
                // the current portal is skipped because it is already listed. For example,
                // PortalID 0 with [0,2,4] gives items valued "0", "2" and "4".
                foreach (int item in globalPortalSharingList.Where(i=>i != PortalID))
                {
                    // Get the Portal Information for specified Portal ID
                    PortalInfo sharedPortal = portals.GetPortal(item);
                    lbSharingPortalID.Items.Add(new ListItem(string.Format("{0} {1}", sharedPortal.PortalName, sharedPortal.PortalID), item.ToString()));

                }
            }
            else
            {
                trPortalSharing.Visible = false;
            }

        }

        /// <summary>
        /// Sets the portal sharing settings.
        /// </summary>
        /// <param name="selectedPortalSharingIdList">The selected portal sharing id list.</param>
        /// <param name="lbSharingPortalID">The lb sharing portal ID.</param>
        /// <param name="rblCategoryPermissionSource">The RBL category permission source.</param>
        public static void SetPortalSharingSettings(List<int> selectedPortalSharingIdList, ListBox lbSharingPortalID, RadioButtonList rblCategoryPermissionSource)
        {
            // Nothing changes when no sharing portals are selected.
            if (selectedPortalSharingIdList.Count > 0)
            {
                // Each selected ID that matches a list item marks that item selected; IDs with no
                // matching item are ignored, and items that are already selected stay selected.
                foreach (int portalID in selectedPortalSharingIdList)
                    if (lbSharingPortalID.Items.FindByValue(portalID.ToString()) != null)
                        lbSharingPortalID.Items.FindByValue(portalID.ToString()).Selected = true;
                if (rblCategoryPermissionSource != null && rblCategoryPermissionSource.Items.FindByValue("9999-1") != null)
                {
                    // If "9999-1" is the current choice, the selection moves to "0-0" when that
                    // item exists before "9999-1" is disabled, so the list does not keep a
                    // disabled choice.
                    if (rblCategoryPermissionSource.SelectedValue == "9999-1" &&
                        rblCategoryPermissionSource.Items.FindByValue("0-0") != null)
                        rblCategoryPermissionSource.SelectedValue = "0-0";
                    rblCategoryPermissionSource.Items.FindByValue("9999-1").Enabled = false;
                }
            }
        }

        /// <summary>
        /// Initializes the group and authors.
        /// </summary>
        /// <param name="PortalID">The portal ID.</param>
        /// <param name="ModuleID">The module ID.</param>
        /// <param name="selectedPortalSharingIdList">The selected portal sharing id list.</param>
        /// <param name="treeView">The tree view.</param>
        public static void InitGroupAndAuthors(int PortalID, int ModuleID, List<int> selectedPortalSharingIdList, TreeView treeView)
        {
            treeView.Nodes.Clear();

            DataSet ds;
            // With no shared portals selected, the query covers the current portal alone.
            if (selectedPortalSharingIdList.Count == 0)
                ds = RotatorNewsDB.GetAuthorMenuScheme(PortalID, ModuleID, false, true, -1, new List<int> { PortalID });
            else
                ds = RotatorNewsDB.GetAuthorMenuScheme(PortalID, ModuleID, false, true, -1, selectedPortalSharingIdList);

            // This placeholder is never used as a parent: beforeFirstAuthor stays true until the
            // first author row replaces it.
            TreeNode authorNode = new TreeNode();

            bool beforeFirstAuthor = true;


            // Row order decides nesting, because a group row attaches to the most recent author
            // above it. For example, rows G1, A5, G2, A7, G3 give top-level G1, then A5 holding
            // G2, and A7 holding G3.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {

                // A row with a non-empty AuthorID is an author; a DBNull AuthorID converts to an
                // empty string, so that row is built as a group.
                if (dr["AuthorID"].ToString() != "")
                {
                    authorNode = new TreeNode();
                    authorNode.Text = dr["FirstName"].ToString() + " " + dr["LastName"].ToString();
                    // Author values carry a "0," prefix before the ID, so author 5 gives "0,5",
                    // while group values are the bare GroupID, which keeps the two kinds of node
                    // distinct.
                    authorNode.Value = "0," + dr["AuthorID"].ToString();
                    authorNode.ShowCheckBox = true;
                    authorNode.Collapse();
                    authorNode.SelectAction = TreeNodeSelectAction.None;
                    treeView.Nodes.Add(authorNode);
                    beforeFirstAuthor = false;
                }
                else
                {
                    TreeNode groupNode = new TreeNode();
                    groupNode.Text = dr["GroupName"].ToString();
                    groupNode.Value = dr["GroupID"].ToString();
                    groupNode.ShowCheckBox = true;
                    groupNode.Collapse();
                    groupNode.SelectAction = TreeNodeSelectAction.None;
                    // Groups that come before any author row stay at the top level.
                    if (!beforeFirstAuthor)
                        authorNode.ChildNodes.Add(groupNode);
                    else treeView.Nodes.Add(groupNode);
                }
            }
            // The DataSet is disposed once every row has been turned into a node.
            ds.Dispose();
        }

        #endregion

        #region Protected Methods

        protected void Page_Init()
        {

            // Because && binds tighter than ||, access goes to superusers, to members of the
            // administrator role, or to users who have both DNN edit permission and edit
            // permission from SettingsControllerDB.
            isAdminUser = (UserInfo.IsSuperUser) || (UserInfo.IsInRole(PortalSettings.AdministratorRoleName)) || this.HasDnnEditPermissions && SettingsControllerDB.HasPermission(UserInfo, PortalSettings.AdministratorRoleName, PermissionType.Edit);

            //check if user, have edit permissions for this module
           if (!isAdminUser) {
                // Users without access see only the no-permission message, the admin panel is
                // hidden, and none of the fields, flags or trees below are initialized.
                infoMessage.Text = ENDNNR_NoPermission;
                pnlAdmin.Visible = isAdminUser;
                return;
            }

            if (!Page.IsPostBack)
            {
                //first time load check Query strings    
                if (base.Request.QueryString["ctrl"] == null || base.Request.QueryString["moduleid"] == null)
                {
                    #region server side redirect to settings page
                    // Only a first load missing ctrl or moduleid is redirected; postbacks skip
                    // this check.
                    base.Redirect(RotatorSettingsURL);
                    #endregion
                }
            }
            SettingsControllerDB.HasPermission(UserInfo, PortalSettings.AdministratorRoleName, PermissionType.Admin);

            currentPortalId = base.PortalId;
            rotatorModuleSettings = RotatorModuleController.GetRotatorModuleSettings(base.ModuleId);
            
            // Each module counts as available only when its installed version passes the base
            // class's minimum-version check.
            HasGalleryModule = base.HasMinGalleryVersion(HTMLRotatorData.GetModuleVersion(ModuleFrendlyName.Gallery));

            HasNewsModule = base.HasMinNewsVersion(HTMLRotatorData.GetModuleVersion(ModuleFrendlyName.News));

            // Content Source Settings Import and LOCK
            pnlModuleVisibility.Visible = HasNewsModule;

            // Without stored settings, hasModuleSettings is false and no source flag is set.
            if (rotatorModuleSettings == null)
            {
                hasModuleSettings = false;
            }
            else
            {
                //Settings Valid

                //validate source
                hasModuleSettings = true;
                // The stored source byte selects one flag. Dynamic categories need no other
                // module, latest articles need News, and folder and gallery categories need
                // Gallery. When the required module is missing, hasModuleSettings is cleared so
                // the source is treated as locked.
                contentSourceType = (RotatorSourceType)rotatorModuleSettings.ListNewsGallery;
                if (rotatorModuleSettings.ListNewsGallery == (byte)RotatorSourceType.DynamicCategories)
                {
                    isListSource = true;
                }
                else if (rotatorModuleSettings.ListNewsGallery == (byte)RotatorSourceType.LatestArticles)
                {
                    if (HasNewsModule)
                    {
                        isNewsSource = true;
                    }
                    else
                    {
                        //LOCKED
                        hasModuleSettings = false;
                    }
                }
                else if (rotatorModuleSettings.ListNewsGallery == (byte)RotatorSourceType.Folder)
                {
                    if (HasGalleryModule)
                    {
                        isGallerySource = true;
                        // The gallery ID is looked up only for folder sources when Gallery is
                        // available.
                        galleryId = GalleryContentDB.GetRotatorGalleryID(base.ModuleId);
                    }
                    else
                    {
                        //LOCKED
                        hasModuleSettings = false;
                    }
                }
                else if (rotatorModuleSettings.ListNewsGallery == (byte)RotatorSourceType.GalleryCategories)
                {
                    if (HasGalleryModule)
                    {
                        isGravitySource = true;
                    }
                    else
                    {
                        //LOCKED
                        hasModuleSettings = false;
                    }
                }
                #region Populate values

                //set default values
                storedListId = rotatorModuleSettings.ListID;
                // pictureAndThumbSizes is positional: slots 0 and 1 hold picture width and height,
                // and slots 2 and 3 hold thumbnail width and height, so the array needs at least
                // four elements. These values are copied even when the source is locked.
                pictureAndThumbSizes[0] = rotatorModuleSettings.PictureW;
                pictureAndThumbSizes[1] = rotatorModuleSettings.PictureH;

                pictureAndThumbSizes[2] = rotatorModuleSettings.ThumbW;
                pictureAndThumbSizes[3] = rotatorModuleSettings.ThumbH;

                isMainWidthRelative = rotatorModuleSettings.MainWidthType;
                isMainHeightRelative = rotatorModuleSettings.MainHeightType;

                numToRotate = rotatorModuleSettings.NumToRotate;


            }
            #endregion

            // The second content-source option, the category tree and portal sharing are all set
            // up only when the News module is available.
            if (HasNewsModule)
            {
                // News Settings Import
                rblContentSourceSelection.Items[1].Enabled = true;

                #region group tree selection

                categoryTree = new CategoryTreeView(base.PortalId, base.ModuleId, phDinamicTreeView);

                // These IDs drive both the HasPortalSharing flag and the selection resolved below.
                sharingPortalIds = RotatorNewsDB.GetPortalSharingIDs(base.PortalId);

                if (sharingPortalIds.Count > 0)
                {
                    HasPortalSharing = true;
                }

                if (sharingPortalIds.Count > 0)
                {
                    HasPortalSharing = true;
                    // The selection is resolved only when sharing portals exist. Otherwise
                    // selectedSharingPortalIds keeps its current value when the tree is created.
                    selectedSharingPortalIds = InitPortalSharing(base.PortalId, base.ModuleId,
                                                                    this.IsPostBack, this.Page, this.Request, btnSharingPortal,
                                                                    lbSharingPortalID, hfSelectedSharingPortalID,
                                                                    sharingPortalIds);
                }
                // The tree is created only after the selection is resolved, so after a
                // sharing-button postback it uses the portal IDs that were just posted.
                categoryTree.Create(selectedSharingPortalIds, true);


                #endregion
            }
        }

        #endregion
    }
}
