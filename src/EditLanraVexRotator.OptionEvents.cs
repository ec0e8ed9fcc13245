/*
 * Event handlers for a rotator module's settings edit page. Most of them show, hide, enable or
 * rebind option controls as dropdowns and checkboxes change. One keeps an "EventStart" ordering
 * entry in step across three order-by lists, and one writes the module's exported settings to an
 * XML file in a dated folder under the portal's path. The nested CategoryTreeView renders news
 * categories as checkboxes in a placeholder, grouped under a portal header row when the categories
 * span more than one portal. Create must run before SelectCategories, which restores stored links,
 * and before Save, which stores links for checked categories, because all three find the same
 * controls through IDs built from Prefix, instanceId and CategoryID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Entities.Portals;
using System.Data;
using DotNetNuke.Services.Localization;
using System.IO;
using System.Xml;
using EvriRen.Modules.LanraVexRotator.Administration.Components;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Data;
using DotNetNuke.Entities.Controllers;
using EvriRen.LanraVexRotator;
using EvriRen.Modules.LanraVexRotator.Helpers;
using EvriRen.Modules.LanraVexRotator.Library;
using EvriRen.Modules.LanraVexRotator.NewsModule;
using System.Text;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        #region Gallery

        /// <summary>
        /// Sets PortalIDforNewsPhotos, rebinds the gallery target list from that portal, and then
        /// reloads the settings for the rotator type chosen in rblSelectViewType. Convert.ToInt16
        /// throws if that selected value is not numeric.
        /// </summary>
        protected void ddlGalleryPortalSharing_SelectedIndexChanged(object sender, EventArgs e)
        {
            // News Open in
            if (ddlGalleryPortalSharing.SelectedValue == "all")
            {
                // FindByValue returns null when option "2" is absent, so it is only enabled when
                // the list contains it.
                if (rblPermissionSource.Items.FindByValue("2") != null)
                    rblPermissionSource.Items.FindByValue("2").Enabled = true;

                // "all" binds the gallery items of the current portal.
                PortalIDforNewsPhotos = PortalId;
                ddlGravityWhereToOpen.DataSource = LoadGalleryItems(false, PortalIDforNewsPhotos);
                ddlGravityWhereToOpen.DataTextField = "Text";
                ddlGravityWhereToOpen.DataValueField = "Value";
                ddlGravityWhereToOpen.DataBind();
            }
            else
            {
                int socialPotalSource;
                // The chosen portal is used only when sharing is enabled and the value parses.
                // Otherwise it falls back to the current portal: with sharing enabled, "3" gives
                // portal 3, while with sharing disabled it gives PortalId.
                if (isGallerySharingEnabled && int.TryParse(ddlGalleryPortalSharing.SelectedValue, out socialPotalSource))
                    PortalIDforNewsPhotos = socialPotalSource;
                else
                    PortalIDforNewsPhotos = PortalId;

                ddlGravityWhereToOpen.DataSource = LoadGalleryItems(false, PortalIDforNewsPhotos);
                ddlGravityWhereToOpen.DataTextField = "Text";
                ddlGravityWhereToOpen.DataValueField = "Value";
                ddlGravityWhereToOpen.DataBind();
            }
            // This runs after the rebinding in both branches, so the settings load against the
            // newly bound target list.
            LoadRotatorSettings((RotatorType)Convert.ToInt16(rblSelectViewType.SelectedValue));
        }
        #endregion

        #region Contrast rotator

        protected void ddlCRmainPanelImageAlign_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The stripes options are shown only for alignment value "0" and hidden for every
            // other value.
            divCRStripes.Visible = (ddlCRmainPanelImageAlign.SelectedValue == "0");
        }
        #endregion

        #region Step slider

        protected void ddlSScontentPosition_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The caption width row is hidden for positions "bl" and "tl" and shown for every
            // other value, including an empty one.
            rowSScaptionWidth.Visible = !(ddlSScontentPosition.SelectedValue == "bl" || ddlSScontentPosition.SelectedValue == "tl");
        }
        /// <summary>
        /// Enable select authors depending on show 'show all' checkbox
        /// </summary>
        protected void cbShowAllAuthors_CheckedChanged(object sender, EventArgs e)
        {
            rowNewsAuthorsSelect.Visible = !cbShowAllAuthors.Checked;
        }
        /// <summary>
        /// This handler does not read the new checkbox state, so checking or unchecking it forces
        /// show-all-authors on and hides the author selection.
        /// </summary>
        protected void cbIsSocialInstance_CheckedChanged(object sender, EventArgs e)
        {
            cbShowAllAuthors.Checked = true;
            rowNewsAuthorsSelect.Visible = false;
        }

        #endregion

        protected void ddlHtmTemplate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected view type is reparsed on each template change. Each case passes its own
            // type, so the options are reapplied for the current type only when it is one of the
            // eight listed.
            var type = (RotatorType)Convert.ToInt16(rblSelectViewType.SelectedValue);
            // Rotator types not listed here leave the template options unchanged. The seven
            // template types are 14-20; Carousel is type 10, so type 15 gets its own case.
            switch (type)
            {
                case RotatorType.Gallery: ApplyRotatorTypeOptions(RotatorType.Gallery); break;
                case RotatorType.SlideshowwThumbs: ApplyRotatorTypeOptions(RotatorType.SlideshowwThumbs); break;
                case RotatorType.Slider: ApplyRotatorTypeOptions(RotatorType.Slider); break;
                case RotatorType.ScrollerTremors: ApplyRotatorTypeOptions(RotatorType.ScrollerTremors); break;
                case RotatorType.ScrollerGrid: ApplyRotatorTypeOptions(RotatorType.ScrollerGrid); break;
                case RotatorType.ContrastRotator: ApplyRotatorTypeOptions(RotatorType.ContrastRotator); break;
                case RotatorType.Carousel: ApplyRotatorTypeOptions(RotatorType.Carousel); break;
                case RotatorType.StepSlider: ApplyRotatorTypeOptions(RotatorType.StepSlider); break;
            }
        }

        /// <summary>
        /// Adds or removes the "EventStart" option in the three order-by lists and switches the
        /// past-event limit controls on or off with the checkbox.
        /// </summary>
        protected void cbFilterByEvents_CheckedChanged(object sender, EventArgs e)
        {
            if (cbFilterByEvents.Checked)
            {
                tbxPastEventLimit.Enabled = true;
                rblLimitBackEvents.Enabled = true;
                // The entry is looked up only in the first list. When that list lacks it, a new
                // item with localized text is created.
                ListItem itemStartDate = ddlOrderRotationBy1.Items.FindByValue("EventStart");
                if (itemStartDate == null)
                    itemStartDate = new ListItem(Localization.GetString("EventStartDate", LocalResourceFile), "EventStart");

                // The entry is added to a list only if that list lacks it and neither of the other
                // two lists has it selected. Contains compares items by value and text.
                if (!ddlOrderRotationBy1.Items.Contains(itemStartDate) && ddlOrderRotationBy2.SelectedItem != itemStartDate && ddlOrderRotationBy3.SelectedItem != itemStartDate)
                    ddlOrderRotationBy1.Items.Add(itemStartDate);
                if (!ddlOrderRotationBy2.Items.Contains(itemStartDate) && ddlOrderRotationBy1.SelectedItem != itemStartDate && ddlOrderRotationBy3.SelectedItem != itemStartDate)
                    ddlOrderRotationBy2.Items.Add(itemStartDate);
                if (!ddlOrderRotationBy3.Items.Contains(itemStartDate) && ddlOrderRotationBy1.SelectedItem != itemStartDate && ddlOrderRotationBy2.SelectedItem != itemStartDate)
                    ddlOrderRotationBy3.Items.Add(itemStartDate);
            }
            else
            {
                tbxPastEventLimit.Enabled = false;
                rblLimitBackEvents.Enabled = false;

                // The same lookup as the checked branch, so an item with matching value and text
                // is removed from every list.
                ListItem itemStartDate = ddlOrderRotationBy1.Items.FindByValue("EventStart");
                if (itemStartDate == null)
                    itemStartDate = new ListItem(Localization.GetString("EventStartDate", LocalResourceFile), "EventStart");

                // Each list's selection is cleared before the entry is removed, leaving the list
                // with no selected item.
                if (ddlOrderRotationBy1.SelectedItem == itemStartDate)
                    ddlOrderRotationBy1.SelectedIndex = -1;
                if (ddlOrderRotationBy1.Items.Contains(itemStartDate))
                    ddlOrderRotationBy1.Items.Remove(itemStartDate);

                if (ddlOrderRotationBy2.SelectedItem == itemStartDate)
                    ddlOrderRotationBy2.SelectedIndex = -1;
                if (ddlOrderRotationBy2.Items.Contains(itemStartDate))
                    ddlOrderRotationBy2.Items.Remove(itemStartDate);

                if (ddlOrderRotationBy3.SelectedItem == itemStartDate)
                    ddlOrderRotationBy3.SelectedIndex = -1;
                if (ddlOrderRotationBy3.Items.Contains(itemStartDate))
                    ddlOrderRotationBy3.Items.Remove(itemStartDate);
                // Called directly with a null sender and null arguments to rerun the
                // ordering-selection handling after the lists have changed.
                MultiOdrerBySelection(null, null);
            }
        }

        /// <summary>
        /// Writes the module's exported settings to "&lt;name&gt;.xml" in a per-portal, dated
        /// folder under the control path. It shows a message and stops when the name is empty or
        /// only whitespace.
        /// </summary>
        protected void ExportSettingsToXmlFile(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(tbxExportSettingsName.Text.Trim()))
            {
                lblImportExportInfo.Visible = true;
                lblImportExportInfo.Text = Localization.GetString("importHaveToHaveName", LocalResourceFile);
                return;
            }
            string dateFolder = GetDateFolderName();
            LoadSizeFields();
            string exportPath = ControlPath + StringResources.LocalizedStrings.GetString(18916) + PortalId + StringResources.LocalizedStrings.GetString(10380) + dateFolder + StringResources.LocalizedStrings.GetString(10380);
            // MapPath turns the virtual export path into a physical directory. CreateDirectory
            // below also creates any missing parent folders.
            string dateDir = Server.MapPath(exportPath);

            // check if directory exists
            if (!Directory.Exists(dateDir))
                Directory.CreateDirectory(dateDir);

            var cnt = new LanraVexRotatorController();
            var entireXml = new XmlDocument();
            // LoadXml throws on malformed export text, so nothing is written in that case.
            entireXml.LoadXml(cnt.ExportModule(ModuleId));

            // save xml file to export directory
            string exportDir = Path.GetFullPath(dateDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            // Trimming the separators makes exportDir comparable with GetDirectoryName, which
            // returns no trailing separator.
            string xmlName = Path.GetFullPath(Path.Combine(exportDir, tbxExportSettingsName.Text + ".xml"));
            // Names that resolve outside the export folder, such as "..\x" or "a\b", give a
            // different parent directory. The method then returns without writing and without a
            // message.
            if (!string.Equals(Path.GetDirectoryName(xmlName), exportDir, StringComparison.OrdinalIgnoreCase))
                return;
            var xmlSettings = new XmlWriterSettings
            {
                OmitXmlDeclaration = false,
                ConformanceLevel = ConformanceLevel.Document,
                Encoding = Encoding.UTF8
            };
            // XmlWriter.Create overwrites an existing file of the same name. Disposing the writer
            // flushes the document to disk.
            using (var rotatorXMLfile = XmlWriter.Create(xmlName, xmlSettings))
            {
                entireXml.Save(rotatorXMLfile);
            }
        }

        protected void ddlCarouselStep_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The page effect dropdown is shown only for step mode "page".
            ddlCarouselPageEffect.Visible = ddlCarouselStep.SelectedValue == "page";
        }

        protected void cbMultiRfullscreen_CheckedChanged(object sender, EventArgs e)
        {
            // The fullscreen margin row is shown only while fullscreen is checked.
            rowMultiRfullscreenMargin.Visible = cbMultiRfullscreen.Checked;
        }

        #region Gallery

        protected void rblLimitBackEvents_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The past-event limit box and its two validators are switched together, on for the
            // day-limit option "2". A disabled box is then never validated.
            if (rblLimitBackEvents.SelectedValue == "2")
            {
                tbxPastEventLimit.Enabled = true;
                rfvPastEventLimit.Enabled = true;
                cvPastEventLimit.Enabled = true;
            }
            else
            {
                tbxPastEventLimit.Enabled = false;
                rfvPastEventLimit.Enabled = false;
                cvPastEventLimit.Enabled = false;
            }
        }

        #endregion

        /// <summary>
        /// Sets the page's starting state: an empty DataSet and empty lists, four zeroed size
        /// slots, JPEG quality 97, and both the tree-built and permission-changed flags set to
        /// true.
        /// </summary>
        public EditLanraVexRotator()
        {
            rotatorDataSet = new DataSet();
            selectedListItem = new ListItem();
            isCategoryTreeBuilt = true;
            isPermissionChanged = true;
            statusText = string.Empty;
            pictureAndThumbSizes = new int[4];
            storedListId = 0;
            exportFileName = string.Empty;
            importFileContent = string.Empty;
            jpegQuality = 97;
            Off = string.Empty;
            selectedSharingPortalIds = new List<int>();
            sharingPortalIds = new List<int>();
        }

        /// <summary>
        /// Predicate for list searches. It makes an exact, case-sensitive comparison of the item's
        /// value with the selected template value.
        /// </summary>
        private bool MatchesSelectedTemplate(ListItem item)
        {
            return item.Value == ddlHtmTemplate.SelectedValue;
        }

        /// <summary>
        /// Comparison suitable for List&lt;ListItem&gt;.Sort. string.Compare is culture-sensitive
        /// and orders a null text before any string.
        /// </summary>
        private static int CompareItemsByText(ListItem first, ListItem second)
        {
            return string.Compare(first.Text, second.Text);
        }

        /// <summary>
        /// Carries a module and its settings, typed as object, as a single argument.
        /// </summary>
        private class LoadSettingsArgs
        {
            public RotatorModuleController.LanraVexRotatorModule Module;
            public object CurrentSettings;
        }

        #region News

        #region Helper classes

        public sealed partial class CategoryTreeView
        {
            /// <summary>
            /// Portal whose news instances fill every category's link-target dropdown, and whose
            /// categories are used when no sharing portals are given.
            /// </summary>
            private readonly int portalId;
            private readonly int instanceId;
            /// <summary>
            /// The placeholder's ID. It serves as the table id and prefixes each generated control
            /// ID, which keeps two trees on one page apart.
            /// </summary>
            public readonly string Prefix;
            /// <summary>
            /// Replaced on each Create call. Save walks this list, so it reflects the categories of
            /// the last render.
            /// </summary>
            public List<CategoryShort> NewsCategoriesList;

            public readonly PlaceHolder phTreeView;

            public CategoryTreeView(int _PortalID, int _ModuleID, PlaceHolder _placeHolder)
            {
                NewsCategoriesList = new List<CategoryShort>();
                this.Prefix = _placeHolder.ID;
                phTreeView = _placeHolder;
                this.instanceId = _ModuleID;
                this.portalId = _PortalID;
            }

            /// <summary>
            /// Builds the link-target options shared by all categories. When instances exist, a
            /// "NewsOpenIn" entry with value "0" comes first, followed by one entry per instance
            /// valued "TabID:ModuleID" (tab 56 with module 412 gives "56:412"). When none exist,
            /// only "NewsOpenInNotExists" with value "0" is added.
            /// </summary>
            private void AddNewsInstanceItems(List<ListItem> li, int PortalID)
            {
                var newsInstances = RotatorNewsDB.GetNewsInstances(PortalID);
                if (newsInstances.Count > 0)
                {
                    li.Add(new ListItem("NewsOpenIn", "0"));
                    foreach (var iSetting in newsInstances)
                    {
                        li.Add(new ListItem(iSetting.TabName + ", " + iSetting.ModuleTitle + ", " + iSetting.ModuleID + "",
                                            iSetting.TabID + ":" + iSetting.ModuleID.ToString()));
                    }
                }
                else
                {
                    li.Add(new ListItem("NewsOpenInNotExists", "0"));
                }
            }

            /// <summary>
            /// Rebuilds the tree from scratch. Clearing both the placeholder and the list first
            /// means repeated calls do not duplicate controls.
            /// </summary>
            public void Create(List<int> PortalSharingIdList, bool ShowCheckBox)
            {
                phTreeView.Controls.Clear();
                NewsCategoriesList.Clear();

                // The sharing portal IDs are joined with commas. An empty join means no sharing,
                // so only this portal's categories are loaded.
                string tmp = StringHelpers.ToString(PortalSharingIdList, ',');
                if (String.IsNullOrEmpty(tmp))
                {
                    NewsCategoriesList = RotatorNewsDB.GetCategoriesByPortal(portalId);
                }
                else
                {
                    NewsCategoriesList = RotatorNewsDB.GetCategoriesByPortals(tmp);
                }
                // check if there are any news categories
                if (NewsCategoriesList.Count == 0)
                    return;

                var li = new List<ListItem>();
                // The link options always come from this tree's own portal, even when the
                // categories come from several portals.
                AddNewsInstanceItems(li, portalId);

                phTreeView.Controls.Add(new LiteralControl("<table cellspacing=\"1\" cellpadding=\"2\" width=\"100%\" id=\"" + Prefix + "\" class=\"treeTable\">"));

                // With categories from two portals, for example 0 and 2, each category's Level is
                // raised by one. Each portal then gets a tbody with a name and ID header row
                // followed by its root categories.
                var Pids = NewsCategoriesList.Select(category => category.PortalId).Distinct().ToList();
                // add categories and sub categories to menu
                if (Pids.Count > 1)
                {
                    // 'Level' of portal should be 0 when there are portal level categories
                    foreach (var cat in NewsCategoriesList)
                        ++cat.Level;

                    foreach (int portalID in Pids)
                    {
                        phTreeView.Controls.Add(new LiteralControl("<tbody class='ren'>"));
                        phTreeView.Controls.Add(new LiteralControl("<tr>"));
                        phTreeView.Controls.Add(new LiteralControl("<td>"));
                        phTreeView.Controls.Add(new LiteralControl("<div class='bullet'><a class='link'><span>" +
                            (new PortalController().GetPortal(portalID)).PortalName + "</span> (ID:" + portalID + ")</a></div>"));
                        phTreeView.Controls.Add(new LiteralControl("</td>"));
                        phTreeView.Controls.Add(new LiteralControl("</tr>"));

                        foreach (CategoryShort cat in NewsCategoriesList.Where(category => category.ParentCategoryID == 0 && category.PortalId == portalID))
                            RenderCategoryTree(NewsCategoriesList, cat, li, ShowCheckBox);

                        phTreeView.Controls.Add(new LiteralControl("</tbody>"));
                    }
                }
                else
                {
                    // With one portal there are no header rows and Level is left unchanged. Only
                    // root categories (parent 0) start a branch here.
                    foreach (CategoryShort cat in NewsCategoriesList.Where(category => category.ParentCategoryID == 0))
                        RenderCategoryTree(NewsCategoriesList, cat, li, ShowCheckBox);
                }

                phTreeView.Controls.Add(new LiteralControl("</table>"));
            }

            /// <summary>
            /// Saves a link for each category rendered by the last Create. When Create found
            /// nothing, the list is empty and nothing is saved.
            /// </summary>
            public void Save(DropDownList ddlSelectNewsLinkOpen)
            {
                if (NewsCategoriesList.Count == 0)
                    return;

                foreach (var category in NewsCategoriesList)
                {
                    SaveCategoryLink(category, ddlSelectNewsLinkOpen);
                }
            }

            /// <summary>
            /// Restores the saved state from the stored links of this instance. It must run after
            /// Create, because it finds controls by ID and silently skips rows whose controls do
            /// not exist.
            /// </summary>
            public void SelectCategories()
            {
                var articleCatLinks = RotatorNewsDB.GetArticleCategoryLinks(instanceId);

                foreach (DataRow row in articleCatLinks.Tables[0].Rows)
                {
                    var ddlSelectNewsLinkOpen = phTreeView.FindControl(Prefix + "_ddlSelectNewsLinkOpen" + instanceId + "_" + row["CategoryID"].ToString()) as DropDownList;
                    // A target is selected only when its "ModuleTabID:NewsModuleID" value is among
                    // the options. A stored target that is no longer listed keeps the default
                    // selection, but its category is still checked.
                    if (ddlSelectNewsLinkOpen != null && ddlSelectNewsLinkOpen.Items.FindByValue(row["ModuleTabID"].ToString() + ":" + row["NewsModuleID"].ToString()) != null)
                    {
                        ddlSelectNewsLinkOpen.SelectedValue = row["ModuleTabID"].ToString() + ":" + row["NewsModuleID"].ToString();
                    }
                    var catCheckBox = phTreeView.FindControl(Prefix + "_categoryList_" + instanceId + "_" + row["CategoryID"].ToString()) as CheckBox;
                    if (catCheckBox != null)
                        catCheckBox.Checked = true;
                }
                // The DataSet is disposed once all rows have been applied.
                articleCatLinks.Dispose();
            }

            /// <summary>
            /// Stores one category's link only when its checkbox exists and is checked. Unchecked
            /// categories get no call to SaveArticleLink.
            /// </summary>
            private void SaveCategoryLink(CategoryShort category, DropDownList ddlNewsInstances)
            {
                var categoryCheckBox = phTreeView.FindControl(Prefix + "_categoryList_" + instanceId + "_" + category.CategoryID) as CheckBox;
                if (categoryCheckBox != null && categoryCheckBox.Checked)
                {
                    var ddlSelectNewsLinkOpen = phTreeView.FindControl(Prefix + "_ddlSelectNewsLinkOpen" + instanceId + "_" + category.CategoryID) as DropDownList;
                    if (ddlSelectNewsLinkOpen != null)
                    {
                        string tabIdText, moduleIdText;
                        int tabId, moduleId;

                        // A per-category choice of "0" defers to the target selected in the
                        // page-level dropdown, whose values are "TabModuleID|Link".
                        if (ddlSelectNewsLinkOpen.SelectedValue == "0")
                        {
                            string[] val = ddlNewsInstances.SelectedValue.Split('|');
                            tabIdText = val[0];
                            moduleIdText = val[1];
                        }
                        else
                        {
                            // Per-category values use the "TabID:ModuleID" form built by
                            // AddNewsInstanceItems, so "56:412" gives tab 56 and module 412.
                            string[] val = ddlSelectNewsLinkOpen.SelectedValue.Split(':');
                            tabIdText = val[0];
                            moduleIdText = val[1];
                        }

                        // Both parts must parse and be positive, so a parsed 0 or a non-numeric
                        // part means nothing is saved for this category.
                        if (int.TryParse(moduleIdText, out moduleId) && int.TryParse(tabIdText, out tabId) && moduleId > 0 && tabId > 0)
                        {
                            RotatorNewsDB.SaveArticleLink(instanceId, category.CategoryID, tabId, moduleId);
                        }
                    }
                }
            }

            /// <summary>
            /// Creates each category's checkbox unchecked, with the ID pattern that
            /// SelectCategories and SaveCategoryLink look up. ClientID is read after the checkbox
            /// joins the placeholder so the label's for attribute includes the naming container,
            /// and the category name is HTML-encoded.
            /// </summary>
            private void renderCategoryLink(CategoryShort cat)
            {
                var chkbx = new CheckBox();
                chkbx.Checked = false;
                chkbx.ID = Prefix + "_categoryList_" + instanceId + "_" + cat.CategoryID;
                phTreeView.Controls.Add(chkbx);
                phTreeView.Controls.Add(new LiteralControl("<label for='" + chkbx.ClientID + "'>" + HttpUtility.HtmlEncode(cat.CategoryName) + "</label>"));
            }
        }
        #endregion
        #endregion
    }
}
