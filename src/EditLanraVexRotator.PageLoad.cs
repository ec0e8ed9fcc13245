/*
 * Fills the module's settings editor, for admin users only, from stored settings and from what the
 * portal offers: locales, shared gallery portals and WebP support. Some work runs on every
 * request: the sharing-id hidden field, the close links, the localization panel, the gallery
 * sharing lookup, the localized strings and ResolveSocialInstanceFromQuery. The rest runs only on
 * the first request. When module settings exist, it restores the content source (news, gallery,
 * gravity or list), then picks the panel, template folder, theme folder and preset name that match
 * the stored rotator type. Several change handlers are called directly, in a set order, so
 * dependent controls end up as if the user had clicked them. Any exception inside the try ends in
 * the DNN module-load exception handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;

using DotNetNuke.Common;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Entities.Host;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Entities.Tabs;
using DotNetNuke.Security;
using DotNetNuke.Security.Roles;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Services.Localization;
using DotNetNuke.Services.Url.FriendlyUrl;
using DotNetNuke.UI.UserControls;

using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.Modules.LanraVexRotator.Gallery;
using EvriRen.Modules.LanraVexRotator.Helpers;
using EvriRen.Modules.LanraVexRotator.Library;
using EvriRen.Modules.LanraVexRotator.NewsModule;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        #region Events

        /// <summary>
        /// Set some settings on load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // For users who are not admins the method returns before anything is set, so none of
            // the controls below are filled or shown by this method.
            if (isAdminUser == false)
            {
                return;
            }
            // The hidden field gets the selected sharing portal ids as one comma-separated string, so
            // client script can read them. It is filled on every request, postbacks included.
            hfSelectedSharingPortalID.Value = StringHelpers.ToString(selectedSharingPortalIds, ',');
            // Everything from here on runs inside one try; an exception from any step, including
            // the helper calls, skips the remaining steps and goes to the catch at the end. The
            // hidden-field line above is outside this try.
            try
            {
                // Both close links get the same URL: the current tab plus closeUrlParameter. They
                // are set on every request, so postbacks keep a valid target.
                lbBottomClose.NavigateUrl = Globals.NavigateURL(TabId, "", closeUrlParameter);
                btnTopclose.NavigateUrl = Globals.NavigateURL(TabId, "", closeUrlParameter);

                //Check if locales exist
                if (new LocaleController().GetLocales(PortalId).Any())
                {
                    // Having any locale for the portal is recorded in hasLocales, not only shown
                    // by the localization panel.
                    hasLocales = true;

                    pnlLocalization.Visible = true;
                }
                else
                {
                    // With no locales the localization panel stays hidden, and hasLocales is not
                    // set here.
                    pnlLocalization.Visible = false;
                }

                // The multi-rotator dimensions row is shown for every admin request, whatever
                // rotator type is stored.
                rowMultiRDimensions.Visible = true;

                // The gallery-related content-source options are switched on by position, not by
                // value. Items at indexes 2 and 3 are enabled, so reordering the list items would
                // enable different options. The gallery and gravity branches below later select by
                // the values "3" and "5".
                if (HasGalleryModule)
                {
                    rblContentSourceSelection.Items[2].Enabled = true;
                    rblContentSourceSelection.Items[3].Enabled = true;

                    // The sharing rows are fetched on every request, so rotatorDataSet and
                    // isGallerySharingEnabled are also set on postbacks. The dropdown itself is
                    // built only on the first request.
                    rotatorDataSet = HTMLRotatorData.GetGalleryPortalSharingByPortal(PortalId);

                    // With no sharing rows, isGallerySharingEnabled is not set here, the sharing
                    // rows stay hidden and the dropdown is never bound by this method.
                    if (rotatorDataSet.Tables[0].Rows.Count > 0)
                    {
                        isGallerySharingEnabled = true;
                        if (!IsPostBack)
                        {
                            // Both sharing rows are made visible only here, on the first request;
                            // postbacks do not touch their visibility in this method.
                            trGalleryPortalSharing.Visible = true;
                            trPortalSharing.Visible = true;

                            // An extra text column is added to the first table to hold the display
                            // text built in the loop below. AcceptChanges commits the table's
                            // pending row state before the rows are written.
                            rotatorDataSet.Tables[0].Columns.Add("GalleryPortalShare");

                            rotatorDataSet.Tables[0].AcceptChanges();

                            var portalController = new PortalController();
                            var portalInfo = new PortalInfo();

                            // Each row is matched to its portal by its PortalID value through
                            // PortalController, one lookup per row.
                            for (int i = 0; i < rotatorDataSet.Tables[0].Rows.Count; i++)
                            {
                                portalInfo =
                                    portalController.GetPortal(Convert.ToInt32(rotatorDataSet.Tables[0].Rows[i]["PortalID"]));

                                // Example: a portal named Main with id 3 shows as "Main <span
                                // class="sharing-portal-id">&nbsp;[3]</span>". The markup is
                                // placed into the item text as is.
                                rotatorDataSet.Tables[0].Rows[i]["GalleryPortalShare"] = string.Format(
                                    "{0} <span class=\"sharing-portal-id\">&nbsp;[{1}]</span>", portalInfo.PortalName,
                                    portalInfo.PortalID);
                            }

                            // The whole DataSet is the data source, so the control binds to its
                            // first table, which now holds the GalleryPortalShare column.
                            ddlGalleryPortalSharing.DataSource = rotatorDataSet;
                            ddlGalleryPortalSharing.DataBind();

                            // The site-based entry is inserted after DataBind so that binding does
                            // not remove it and it stays first. Its value "0" is what the list
                            // falls back to when no stored sharing id matches an item.
                            ddlGalleryPortalSharing.Items.Insert(0,
                                new ListItem("--Site Based Content--", "0"));
                        }
                    }
                }

                // These localized strings are read from the control's resource file on every
                // request, postbacks included, and kept in properties of the page.
                LocalizationText = Localization.GetString("rbLocalizationText", LocalResourceFile);
                LoadText = Localization.GetString("rbLoadText", LocalResourceFile);
                HideSketch = Localization.GetString("rbHideSketch", LocalResourceFile);
                ShowSketch = Localization.GetString("rbShowSketch", LocalResourceFile);
                Effects = Localization.GetString("Effects", LocalResourceFile);
                Numberofstripes = Localization.GetString("NumberOfStripes", LocalResourceFile);
                Orientation = Localization.GetString("Orientation", LocalResourceFile);
                BacktoSketch = Localization.GetString("BackToSketch", LocalResourceFile);
                On = Localization.GetString("SwitchOn", LocalResourceFile);
                Off = Localization.GetString("SwitchOff", LocalResourceFile);

                lbSaveSettings.ToolTip = Localization.GetString("SaveSettings", LocalResourceFile);
                lbSaveAndClose.ToolTip = Localization.GetString("SaveAndClose", LocalResourceFile);
                lbBottomClose.ToolTip = Localization.GetString("CloseSetting", LocalResourceFile);

                // Everything inside this block runs only on the first request; on postbacks the
                // controls keep the values they already hold.
                if (!IsPostBack)
                {
                    // WebP support is tested against the ImageResizer.ashx handler under
                    // ControlPath, passed both as an absolute URL and as a physical path. Without
                    // support, the WebP checkbox is also unchecked, not just disabled, so a stored
                    // "on" value is not shown as active.
                    var isCapable =
                        WebpImageHelper.CheckWebpImage(
                            UrlHelpers.GetResourceAbsoluteUrl(Context, ControlPath + "ImageResizer.ashx"),
                            Server.MapPath(ControlPath + "ImageResizer.ashx"));
                    if (isCapable)
                    {
                        cbEnableWebpImages.Enabled = true;
                        tbxWebpImageQuality.Enabled = true;
                    }
                    else
                    {
                        cbEnableWebpImages.Enabled = false;
                        cbEnableWebpImages.Checked = false;
                        tbxWebpImageQuality.Enabled = false;
                    }

                    // When this check returns true, the settings wrapper is hidden. Superusers and
                    // portal administrators are redirected to the Edit control, and any other user
                    // only gets a message label.
                    if (HTMLRotatorData.CheckForSettingsData(8))
                    {
                        wrapperSettings.Visible = false;
                        if (UserInfo.IsSuperUser || UserInfo.IsInRole(PortalSettings.AdministratorRoleName))
                        {
                            // With friendly URLs the edit path is built by hand. For tab 42 and
                            // module 7 it is "ctl=Edit&tabid=42&mid=7", with no popUp parameter.
                            // The other branch builds a NavigateURL that adds popUp=true.
                            if (Host.UseFriendlyUrls)
                            {
                                Redirect(
                                    FriendlyUrlProvider.Instance()
                                        .FriendlyUrl(new TabController().GetTab(TabId),
                                            "ctl=Edit&tabid=" + TabId + "&mid=" + ModuleId));
                            }
                            else
                            {
                                Redirect(Globals.NavigateURL(TabId, "",
                                    "ctl=Edit", "popUp=true",
                                    "mid=" + ModuleId));
                            }
                        }
                        else
                        {
                            lblUseGeneralSettingsAll.Visible = true;
                            lblUseGeneralSettingsAll.Text =
                                "<br/>The General Settings can only be edited by the administrator, if you want to edit general settings please contact administrator.";
                        }
                    }

                    // Stored module settings exist, so each control is filled from
                    // rotatorModuleSettings. Without them, the else branch at the end shows
                    // defaults and a save-first message.
                    if (hasModuleSettings)
                    {
                        cbHideUnlocalizedItems.Checked = rotatorModuleSettings.HideUnlocalizedItems;
                        SettingsName = rotatorModuleSettings.SettingsName;
                        cbjsFallback.Checked = rotatorModuleSettings.Fallback;
                        tbxRotatorNumToRotate.Text = rotatorModuleSettings.NumToRotate.ToString();

                        pnlRotatorSettings.Visible = true;
                        pnlGlobalRotatorSettings.Visible = true;
                        pnlRotatorParametersContainer.Visible = true;
                        pnlExportXMLFuter.Visible = true;

                        // The rotator type is cast to its integer value and written as a string,
                        // because the radio list is keyed by those numeric strings.
                        rblSelectViewType.SelectedValue = ((int)rotatorModuleSettings.RotatorTypeID).ToString();
                        cbCacheContent.Checked = rotatorModuleSettings.CacheContent;

                        // Every stored value is first looked up with FindByValue, because in
                        // ASP.NET setting SelectedValue to a value that is not in the list throws.
                        // A stored value with no matching item leaves the list's current selection
                        // unchanged.
                        if (rblModuleVisibility.Items.FindByValue(rotatorModuleSettings.Visibility.ToString()) != null)
                        {
                            rblModuleVisibility.SelectedValue = rotatorModuleSettings.Visibility.ToString();
                        }

                        if (HasNewsModule)
                        {
                            if (rblModuleVisibility.Items.FindByValue(rotatorModuleSettings.Visibility.ToString()) !=
                                null)
                            {
                                rblModuleVisibility.SelectedValue = rotatorModuleSettings.Visibility.ToString();
                            }
                            // For a news source, the news panel replaces the rotator list panel,
                            // and the content source radio is set to "1".
                            if (isNewsSource)
                            {
                                upRotatorListContentSource.Visible = false;
                                upNewsContentSource.Visible = true;

                                rblContentSourceSelection.SelectedValue = "1";

                                var rotatorNewsSettings = RotatorNewsController.GetRotatorNewsSettings(ModuleId);
                                if (rotatorNewsSettings != null)
                                {
                                    // The order dropdowns are bound from the stored news settings.
                                    // When those settings are missing, they are bound with null
                                    // instead, which gives defaults. The events box is set first,
                                    // because the event start is offered only while it is checked.
                                    cbFilterByEvents.Checked = rotatorNewsSettings.OnlyEvents;
                                    BindOrderRotationDropdowns(rotatorNewsSettings);
                                    cbnsOnlyWithImages.Checked = rotatorNewsSettings.OnlyWithImages;
                                    cbDynamicallyFilterByCategory.Checked =
                                        rotatorNewsSettings.DynamicallyFilterByCategory;
                                    cbFilterByArticleTags.Checked = rotatorNewsSettings.FilterByArticleTags;

                                    // The author and group tree is filled for the current and
                                    // shared portals before the ShowAllAuthors state is applied.
                                    // BindAuthorAndGroupTree runs only when not all authors are
                                    // shown.
                                    InitGroupAndAuthors(PortalId, ModuleId, selectedSharingPortalIds,
                                        tvAuthorAndGroupSelection);

                                    cbShowAllAuthors.Checked = rotatorNewsSettings.ShowAllAuthors;
                                    // The change handler is called directly, with this method's
                                    // own sender and arguments, so controls that depend on the
                                    // checkbox are put in their post-click state.
                                    cbShowAllAuthors_CheckedChanged(sender, e);
                                    if (!rotatorNewsSettings.ShowAllAuthors)
                                    {
                                        BindAuthorAndGroupTree();
                                    }

                                    // The social-instance checkbox and its handler are touched
                                    // only when the stored flag is true. Otherwise the checkbox
                                    // keeps its markup state, and ResolveSocialInstanceFromQuery
                                    // still runs at the end of Page_Load.
                                    if (rotatorNewsSettings.IsSocialInstance)
                                    {
                                        cbIsSocialInstance.Checked = rotatorNewsSettings.IsSocialInstance;
                                        cbIsSocialInstance_CheckedChanged(sender, e);
                                        ResolveSocialInstanceFromQuery();
                                    }

                                    // The images-only option is enabled here only for the
                                    // CarouselSlider and NewsTicker types. For other types its
                                    // Enabled state is left as it was.
                                    if (rotatorModuleSettings.RotatorTypeID == RotatorType.CarouselSlider ||
                                        rotatorModuleSettings.RotatorTypeID == RotatorType.NewsTicker)
                                    {
                                        cbnsOnlyWithImages.Enabled = true;
                                    }

                                    // A stored date range selects option "1" and fills the day
                                    // count. Without one, option "0" is selected and the textbox
                                    // is hidden with an inline display:none style rather than
                                    // Visible=false, so it is still rendered in the page.
                                    if (rotatorNewsSettings.RestrictionByDateRange != null)
                                    {
                                        rblRestrictionByDateRange.SelectedValue = "1";
                                        tbxRestrictionByDateRange.Text =
                                            rotatorNewsSettings.RestrictionByDateRange.ToString();
                                    }
                                    else
                                    {
                                        rblRestrictionByDateRange.SelectedValue = "0";
                                        tbxRestrictionByDateRange.Style.Add("display", "none");
                                    }

                                    DoNothing();
                                    // The sharing portal list is built first, and only then is the
                                    // stored selection applied to it and to the permission source
                                    // list.
                                    InitPortalSharingSelection(PortalId, LocalResourceFile, sharingPortalIds,
                                        trPortalSharing, lbSharingPortalID);
                                    SetPortalSharingSettings(selectedSharingPortalIds, lbSharingPortalID,
                                        rblPermissionSource);

                                    // News modules of the current portal are bound here. The
                                    // stored NewsModuleToOpen is selected further down, once the
                                    // items exist.
                                    ddlSelectNewsLinkOpen.DataSource = LoadNewsItems(false, PortalId);
                                    ddlSelectNewsLinkOpen.DataTextField = "Text";
                                    ddlSelectNewsLinkOpen.DataValueField = "Value";
                                    ddlSelectNewsLinkOpen.DataBind();

                                    if (rblPermissionSource.Items.FindByValue(
                                            rotatorNewsSettings.PermissionSource.ToString()) != null)
                                    {
                                        rblPermissionSource.SelectedValue =
                                            rotatorNewsSettings.PermissionSource.ToString();
                                    }

                                    // For permission source 0 or 1 only the handler runs. For any
                                    // other value the handler runs first, so the module-instance
                                    // dropdown is filled before the stored PermissionModuleID is
                                    // looked up.
                                    if (rotatorNewsSettings.PermissionSource == 0 ||
                                        rotatorNewsSettings.PermissionSource == 1)
                                    {
                                        rblPermissionSource_SelectedIndexChanged(sender, e);
                                    }
                                    else
                                    {
                                        rblPermissionSource_SelectedIndexChanged(sender, e);
                                        if (
                                            ddlPermFromModuleInstance.Items.FindByValue(
                                                rotatorNewsSettings.PermissionModuleID.ToString()) != null)
                                        {
                                            ddlPermFromModuleInstance.SelectedValue =
                                                rotatorNewsSettings.PermissionModuleID.ToString();
                                        }
                                        else
                                        {
                                            // When the stored module is not offered, for example
                                            // source 2 with module id 15 not in the list, the
                                            // source falls back to "0". The handler then runs
                                            // again so the dependent controls match that fallback.
                                            rblPermissionSource.SelectedValue = "0";

                                            rblPermissionSource_SelectedIndexChanged(sender, e);
                                        }
                                    }

                                    if (rblNewsDescriptionSource.Items.FindByValue(
                                        rotatorNewsSettings.DescriptionSource.ToString()) != null)
                                        rblNewsDescriptionSource.SelectedValue =
                                            rotatorNewsSettings.DescriptionSource.ToString();

                                    cbFilterByArticles.Checked = rotatorNewsSettings.ShowArticles;

                                    // The events handler is called with null sender and arguments,
                                    // and before the past-events choice is restored, so the event
                                    // controls are set up by then.
                                    cbFilterByEvents_CheckedChanged(null, null);
                                    if (cbFilterByEvents.Checked)
                                    {
                                        // The stored flags map to options in order: ShowAllEvents
                                        // gives "0", otherwise ShowOnlyPastEvents gives "1",
                                        // otherwise "2" with the day limit. With both flags false
                                        // and LimitEventsByDay 30, "2" is selected and the box
                                        // shows "30".
                                        if (rotatorNewsSettings.ShowAllEvents)
                                        {
                                            if (rblLimitBackEvents.Items.FindByValue("0") != null)
                                            {
                                                rblLimitBackEvents.SelectedValue = "0";
                                            }
                                        }
                                        else if (rotatorNewsSettings.ShowOnlyPastEvents)
                                        {
                                            if (rblLimitBackEvents.Items.FindByValue("1") != null)
                                            {
                                                rblLimitBackEvents.SelectedValue = "1";
                                            }
                                        }
                                        else
                                        {
                                            if (rblLimitBackEvents.Items.FindByValue("2") != null)
                                            {
                                                rblLimitBackEvents.SelectedValue = "2";
                                                tbxPastEventLimit.Text = rotatorNewsSettings.LimitEventsByDay.ToString();
                                            }
                                        }
                                    }
                                    // This handler runs whether or not events are filtered, so the
                                    // past-event controls always reflect the current selection.
                                    rblLimitBackEvents_SelectedIndexChanged(null, null);
                                    cbUseScheduler.Checked = rotatorNewsSettings.UseScheduler;
                                    cbUseScheduler_CheckedChanged(sender, e);
                                    tbxNewsCleanUpTime.Text = rotatorNewsSettings.CleanUpTime.ToString();

                                    if (ddlSelectNewsLinkOpen.Items.FindByValue(
                                        rotatorNewsSettings.NewsModuleToOpen) != null)
                                        ddlSelectNewsLinkOpen.SelectedValue =
                                            rotatorNewsSettings.NewsModuleToOpen;

                                    cbDisplayfeaturedArticles.Checked = rotatorNewsSettings.FeaturedArticles;

                                    // CategoriesToDisplay true means all categories are shown, so
                                    // the category picker row is hidden. When it is false, the row
                                    // is shown and the tree's stored categories are selected.
                                    if (rotatorNewsSettings.CategoriesToDisplay)
                                    {
                                        rowNewsCategoriesSelect.Visible = false;
                                        cbDisplayAllCategories.Checked = true;
                                    }
                                    else
                                    {
                                        cbDisplayAllCategories.Checked = false;
                                        rowNewsCategoriesSelect.Visible = true;
                                        categoryTree.SelectCategories();
                                    }
                                    // A ViewPerCategory of 0 selects method "0" and fills the
                                    // per-category box with 7. Any other value selects "1" and
                                    // shows that value, so 5 gives "1" and "5".
                                    if (rotatorNewsSettings.ViewPerCategory == 0)
                                    {
                                        rblNewsSelectMethod.SelectedValue = "0";
                                        tbxNumOfNewsPerCat.Text = "7";
                                    }
                                    else
                                    {
                                        rblNewsSelectMethod.SelectedValue = "1";
                                        tbxNumOfNewsPerCat.Text = rotatorNewsSettings.ViewPerCategory.ToString();
                                    }

                                    rblNewsSelectMethod_SelectedIndexChanged(null, null);
                                }
                                else
                                {
                                    // Without stored news settings, only the order dropdowns are
                                    // bound, with their defaults, and the news controls keep their
                                    // markup state.
                                    BindOrderRotationDropdowns(null);
                                }
                            }
                            else
                            {
                                // When the saved source is not news, the content source
                                // falls back to "0". Order dropdowns are still bound with
                                // defaults.
                                BindOrderRotationDropdowns(null);
                                rblContentSourceSelection.SelectedValue = "0";
                            }
                        }

                        // Gallery and gravity sources are checked one after the other, so if both
                        // flags were set, the later selection, "5", would be the one that stays in
                        // the content source radio.
                        if (HasGalleryModule)
                        {
                            if (isGallerySource)
                            {
                                upGalleryContentSource.Visible = true;
                                upRotatorListContentSource.Visible = false;
                                rblContentSourceSelection.SelectedValue = "3";

                                // The gallery panel replaces the rotator list panel, and the
                                // gallery dropdowns are bound for source "3".
                                BindGalleryDropDowns();
                            }
                            else
                            {
                                upGalleryContentSource.Visible = false;
                            }

                            if (isGravitySource)
                            {
                                rblContentSourceSelection.SelectedValue = "5";

                                // Stored gallery settings are read again by module id. The sharing
                                // portal id is applied, and kept in currentPortalSharingID, only
                                // when it is non-null and the sharing dropdown holds it. That
                                // dropdown has items only when sharing rows existed on this first
                                // request.
                                var rotatorSettingsFromDb = GalleryContentController.GetGallerySettings(ModuleId);
                                if (rotatorSettingsFromDb != null)
                                {
                                    if (rotatorSettingsFromDb.PortalSharingID != null)
                                    {
                                        if (
                                            ddlGalleryPortalSharing.Items.FindByValue(
                                                rotatorSettingsFromDb.PortalSharingID.ToString()) != null)
                                        {
                                            ddlGalleryPortalSharing.SelectedValue =
                                                rotatorSettingsFromDb.PortalSharingID.ToString();
                                            currentPortalSharingID = rotatorSettingsFromDb.PortalSharingID.Value;
                                        }
                                    }
                                    // The content-source handler runs after the sharing selection,
                                    // so the stored sharing portal is already in place when it
                                    // runs. It also runs when no settings are stored.
                                    rblContentSourceSelection_SelectedIndexChanged(null, null);

                                    // The where-to-open value joins tab and module ids with a
                                    // semicolon, for example tab 42 and module 7 give "42;7". Both
                                    // ids must be stored for any selection to be tried.
                                    if (rotatorSettingsFromDb.OpenInGalleryModuleID != null)
                                    {
                                        if (rotatorSettingsFromDb.OpenInTabID != null)
                                        {
                                            if (
                                                ddlGravityWhereToOpen.Items.FindByValue(
                                                    rotatorSettingsFromDb.OpenInTabID + ";" +
                                                    rotatorSettingsFromDb.OpenInGalleryModuleID) != null)
                                            {
                                                ddlGravityWhereToOpen.SelectedValue =
                                                    rotatorSettingsFromDb.OpenInTabID + ";" +
                                                    rotatorSettingsFromDb.OpenInGalleryModuleID;
                                            }
                                        }
                                    }


                                    if (ddlGravityOrderBy.Items.FindByValue(rotatorSettingsFromDb.OrderBy) != null)
                                    {
                                        ddlGravityOrderBy.SelectedValue = rotatorSettingsFromDb.OrderBy;
                                    }

                                    if (ddlGravityOrderByType.Items.FindByValue(rotatorSettingsFromDb.OrderType) !=
                                        null)
                                    {
                                        ddlGravityOrderByType.SelectedValue = rotatorSettingsFromDb.OrderType;
                                    }

                                    // The all-categories flag is applied before its handler is
                                    // called with null arguments, so the handler acts on the
                                    // stored state. The scheduler flag and cleanup time follow.
                                    cbGravityAllCategories.Checked = rotatorSettingsFromDb.DisplayAllCategories;

                                    cbGravityAllCategories_CheckedChanged(null, null);
                                    cbGravityUseScheduler.Checked = rotatorSettingsFromDb.UseScheduler;
                                    tbxGravityCleanUpTime.Text = rotatorSettingsFromDb.CleanUpTime.ToString();
                                }
                                else
                                {
                                    rblContentSourceSelection_SelectedIndexChanged(null, null);
                                }
                            }
                            else
                            {
                                // When the source is not gravity, the gravity content panel is
                                // hidden.
                                upGravityGalleryContentSource.Visible = false;
                            }
                        }


                        // Category lists are bound here only for a list source; the no-settings
                        // branch below binds them unconditionally.
                        if (isListSource)
                        {
                            BindRotatorCategoryLists();
                        }

                        // The preset list starts empty. A rotator type not handled by the switch
                        // leaves it empty, which clears the main load-settings label below.
                        var preSetsDisplayClass = new List<PreSetsDisplayClass>();

                        // All optional rows start visible. Each case below hides the rows that do
                        // not apply to its type, so a new type must hide what it does not use.
                        rowShadowSelect.Visible = true;
                        rowShadowStyle.Visible = true;
                        rowBorderStyle.Visible = true;
                        rowHtmTemplate.Visible = true;
                        rowjsFallback.Visible = true;
                        rowThemeArrows.Visible = true;
                        // Each case follows the same order. It shows its panel and header, calls
                        // the one-argument LoadRotatorSettings, binds templates and themes from a
                        // type-specific folder name, loads presets by a default name, and then
                        // calls the overload with ModuleId. The template and theme lists therefore
                        // exist before the module-specific overload runs.
                        switch (rotatorModuleSettings.RotatorTypeID)
                        {
                            // Chameleon keeps the shadow, border, HTML template and fallback rows
                            // visible and hides only the theme arrows row.
                            case RotatorType.Chameleon:
                                pnlChameleonRotator.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("ChameleonRotator", LocalResourceFile);

                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("manifest");
                                BindRotatorThemes("manifest");
                                preSetsDisplayClass = LoadPreSets("default");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                rowThemeArrows.Visible = false;
                                break;
                            case RotatorType.Balance:
                                pnlAdvancedRSettings.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("BalanceRotator", LocalResourceFile);

                                // Balance fills its transition dropdown from the type's template
                                // items before any settings are loaded. LoadTemplateList with
                                // empty arguments runs after both loads.
                                ddlTransition.DataSource = GetTemplateItems(rotatorModuleSettings.RotatorTypeID);
                                ddlTransition.DataTextField = "Text";
                                ddlTransition.DataValueField = "Value";
                                ddlTransition.DataBind();
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("basicbalance");
                                BindRotatorThemes("basicbalance");
                                preSetsDisplayClass = LoadPreSets("black-and-white");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                LoadTemplateList("", "");
                                rowHtmTemplate.Visible = false;
                                rowThemeArrows.Visible = false;
                                break;
                            // FlexCaption binds its own transition dropdown, and of the optional
                            // rows it keeps only the fallback row visible.
                            case RotatorType.FlexCaption:
                                pnlFCRotator.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("FlexCaptionRotator", LocalResourceFile);
                                ddlFCRTransition.DataSource = GetTemplateItems(rotatorModuleSettings.RotatorTypeID);
                                ddlFCRTransition.DataTextField = "Text";
                                ddlFCRTransition.DataValueField = "Value";
                                ddlFCRTransition.DataBind();
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("jcrop");
                                BindRotatorThemes("jcrop");
                                preSetsDisplayClass = LoadPreSets("default");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                LoadTemplateList("", "");
                                rowShadowSelect.Visible = false;
                                rowShadowStyle.Visible = false;
                                rowBorderStyle.Visible = false;
                                rowHtmTemplate.Visible = false;
                                rowThemeArrows.Visible = false;
                                break;
                            // CarouselSlider is the only type that loads theme arrows, and the
                            // only one that leaves the theme arrows row visible.
                            case RotatorType.CarouselSlider:
                                pnlCarouselRotator.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("CarouselSliderRotator", LocalResourceFile);

                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("carouselslider");
                                BindRotatorThemes("carouselslider");
                                LoadThemeArrows("carouselslider");
                                preSetsDisplayClass = LoadPreSets("responsive-carousel-slider");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                rowShadowSelect.Visible = false;
                                rowShadowStyle.Visible = false;
                                rowBorderStyle.Visible = false;
                                rowjsFallback.Visible = false;
                                break;
                            case RotatorType.PokerCarousel:
                                pnlPokerCarouselRotator.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("PokerCarouselRotator", LocalResourceFile);

                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("pokerslider");
                                BindRotatorThemes("pokerslider");
                                preSetsDisplayClass = LoadPreSets("blue-cards");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                // The arrow classes are bound from whatever ddlThemeArrows holds
                                // after the module settings were loaded, even though the arrows
                                // row itself is hidden for this type.
                                BindThemeArrowsClasses("pokerslider", ddlThemeArrows.SelectedValue,
                                    null);
                                rowThemeArrows.Visible = false;
                                rowHtmTemplate.Visible = false;
                                rowShadowSelect.Visible = false;
                                rowShadowStyle.Visible = false;
                                rowBorderStyle.Visible = false;
                                rowjsFallback.Visible = false;
                                break;
                            // NewsTicker hides every optional row except the HTML template row,
                            // which it also hides.
                            case RotatorType.NewsTicker:
                                pnlNewsTickerRotator.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("NewsTickerRotator", LocalResourceFile);

                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("newsticker");
                                BindRotatorThemes("newsticker");
                                preSetsDisplayClass = LoadPreSets("rolling-news-ticker");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                rowThemeArrows.Visible = false;
                                rowHtmTemplate.Visible = false;
                                rowShadowSelect.Visible = false;
                                rowShadowStyle.Visible = false;
                                rowBorderStyle.Visible = false;
                                rowjsFallback.Visible = false;
                                break;
                            // From SizeShifter onward, each type also hides the crop method row.
                            // The earlier types leave that row as it is.
                            case RotatorType.SizeShifter:
                                pnlSizeShifter.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("SizeShifterRotator", LocalResourceFile);

                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("sizeshifter");
                                BindRotatorThemes("sizeshifter");
                                preSetsDisplayClass = LoadPreSets("sliding-doors");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                rowThemeArrows.Visible = false;
                                rowShadowSelect.Visible = false;
                                rowShadowStyle.Visible = false;
                                rowBorderStyle.Visible = false;
                                rowjsFallback.Visible = false;
                                rowCropMethode.Visible = false;
                                break;
                            // SlideShow, Pulse, Focus, Spectacle, Prezentacja, NewRetro and Slider
                            // share the multi-rotator options panel and differ only in folder and
                            // preset names and header text.
                            case RotatorType.SlideShow:
                                pnlMultiROprions.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("SlideShowRotator", LocalResourceFile);

                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("basic");
                                BindRotatorThemes("basic");
                                preSetsDisplayClass = LoadPreSets("basic");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                rowThemeArrows.Visible = false;
                                rowShadowSelect.Visible = false;
                                rowShadowStyle.Visible = false;
                                rowBorderStyle.Visible = false;
                                rowjsFallback.Visible = false;
                                rowCropMethode.Visible = false;
                                break;
                            case RotatorType.Pulse:
                                pnlMultiROprions.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("PulseRotator", LocalResourceFile);

                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("pulse");
                                BindRotatorThemes("pulse");
                                preSetsDisplayClass = LoadPreSets("pulse");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                rowThemeArrows.Visible = false;
                                rowShadowSelect.Visible = false;
                                rowShadowStyle.Visible = false;
                                rowBorderStyle.Visible = false;
                                rowjsFallback.Visible = false;
                                rowCropMethode.Visible = false;
                                break;
                            case RotatorType.Focus:
                                pnlMultiROprions.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("FocusRotator", LocalResourceFile);

                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("focus");
                                BindRotatorThemes("focus");
                                preSetsDisplayClass = LoadPreSets("focus");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                rowThemeArrows.Visible = false;
                                rowShadowSelect.Visible = false;
                                rowShadowStyle.Visible = false;
                                rowBorderStyle.Visible = false;
                                rowjsFallback.Visible = false;
                                rowCropMethode.Visible = false;
                                break;
                            case RotatorType.Spectacle:
                                pnlMultiROprions.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("SpectacleRotator", LocalResourceFile);
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("spectacle");
                                BindRotatorThemes("spectacle");
                                preSetsDisplayClass = LoadPreSets("spectacle");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                rowThemeArrows.Visible = false;
                                rowShadowSelect.Visible = false;
                                rowShadowStyle.Visible = false;
                                rowBorderStyle.Visible = false;
                                rowjsFallback.Visible = false;
                                rowCropMethode.Visible = false;
                                break;
                            case RotatorType.Prezentacja:
                                pnlMultiROprions.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("PresentationRotator", LocalResourceFile);
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("prezentacja");
                                BindRotatorThemes("prezentacja");
                                preSetsDisplayClass = LoadPreSets("prezentacja");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                rowThemeArrows.Visible = false;
                                rowShadowSelect.Visible = false;
                                rowShadowStyle.Visible = false;
                                rowBorderStyle.Visible = false;
                                rowjsFallback.Visible = false;
                                rowCropMethode.Visible = false;
                                break;
                            case RotatorType.NewRetro:
                                pnlMultiROprions.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("NewRetroRotator", LocalResourceFile);
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("newretro");
                                BindRotatorThemes("newretro");
                                preSetsDisplayClass = LoadPreSets("newretro");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                rowThemeArrows.Visible = false;
                                rowShadowSelect.Visible = false;
                                rowShadowStyle.Visible = false;
                                rowBorderStyle.Visible = false;
                                rowjsFallback.Visible = false;
                                rowCropMethode.Visible = false;
                                break;
                            case RotatorType.Slider:
                                pnlMultiROprions.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("SliderRotator", LocalResourceFile);
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("slider");
                                BindRotatorThemes("slider");
                                preSetsDisplayClass = LoadPreSets("slider");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                rowThemeArrows.Visible = false;
                                rowShadowSelect.Visible = false;
                                rowShadowStyle.Visible = false;
                                rowBorderStyle.Visible = false;
                                rowjsFallback.Visible = false;
                                rowCropMethode.Visible = false;
                                break;
                            // CarouselSwiper uses its own settings panel and folder name
                            // "CarouselSwiper". It hides the same rows as the shared multi-rotator
                            // types.
                            case RotatorType.CarouselSwiper:
                                pnlCarouselSwiperRotatorSettings.Visible = true;
                                lblRotatorSettingsNameHeader.Text = Localization.GetString("CarouselSwiperRotator", LocalResourceFile);
                                
                                pnlGlobalRotatorSettings.Visible = true;
                                pnlRotatorSettings.Visible = true;
                                pnlGlobalRotatorSettings.Visible = true;
                                pnlRotatorParametersContainer.Visible = true;
                                pnlExportXMLFuter.Visible = true;
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID);
                                BindTemplateFiles("CarouselSwiper");
                                BindRotatorThemes("CarouselSwiper");
                                preSetsDisplayClass = LoadPreSets("CarouselSwiper");
                                LoadRotatorSettings(rotatorModuleSettings.RotatorTypeID, ModuleId, null);
                                rowThemeArrows.Visible = false;
                                rowShadowSelect.Visible = false;
                                rowShadowStyle.Visible = false;
                                rowBorderStyle.Visible = false;
                                rowjsFallback.Visible = false;
                                rowCropMethode.Visible = false;
                                break;
                        }                        

                        // With no presets for the type, the load-settings label text is emptied.
                        if (preSetsDisplayClass.Count == 0)
                        {
                            lblLoadMainSettings.Text = "";
                        }
                        // The preset list is bound whether or not it is empty, and the layout is
                        // applied only after binding, when the items exist.
                        dlPreSettingsLoad.DataSource = preSetsDisplayClass;
                        dlPreSettingsLoad.DataBind();
                        ApplyDataListLayout();
                        // The current module is selected in the load-settings dropdown, and the
                        // related info label is hidden.
                        ddlRotatorLoadSettings.SelectedValue = ModuleId.ToString();
                        lblLoadSettingsInfo.Visible = false;
                    }
                    else
                    {
                        // With no stored settings and a news module installed, content source "0"
                        // is selected. The news link list is bound for currentPortalId, not
                        // PortalId as in the branch above, and the order dropdowns get their
                        // defaults.
                        if (HasNewsModule)
                        {
                            rblContentSourceSelection.SelectedValue = "0";
                            ddlSelectNewsLinkOpen.DataSource = LoadNewsItems(false, currentPortalId);
                            ddlSelectNewsLinkOpen.DataTextField = "Text";
                            ddlSelectNewsLinkOpen.DataValueField = "Value";
                            ddlSelectNewsLinkOpen.DataBind();
                            BindOrderRotationDropdowns(null);
                        }

                        // The rotator settings panel stays hidden, category lists are bound, view
                        // type "1" is selected, and a label asks the user to save before adding
                        // content.
                        pnlRotatorSettings.Visible = false;
                        BindRotatorCategoryLists();
                        rblSelectViewType.SelectedValue = "1";
                        lblCategoryListSelectInfo.Visible = true;
                        lblCategoryListSelectInfo.Text =
                            "You need to save these settings before you can add images or content";
                    }
                }
                // This runs on every request, postbacks included. On a first request with a stored
                // social instance it therefore runs a second time.
                ResolveSocialInstanceFromQuery();
            }
            catch (Exception exc)
            {
                // Any failure while loading is passed to the DNN module-load exception handler
                // instead of propagating out of Page_Load.
                Exceptions.ProcessModuleLoadException(this, exc);
            }
        }

        #endregion //Event
    }
}
