/*
 * Server-side event handlers for the rotator edit form. Changing the content source hides every
 * source panel and then shows and binds only the controls that source needs. Paired list boxes
 * move categories and galleries between "not selected" and "selected", and category moves cascade
 * into the gallery lists through GalleryContentDB. Three order-by dropdowns are kept free of each
 * other's chosen field. Settings can be reset to preset defaults, loaded from an XML file or a
 * stored record, or exported to a named file in the settings folder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.SessionState;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.Configuration;
using System.IO;
using System.Data;
using System.Data.SqlClient;

using DotNetNuke.Services.Localization;
using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.Modules.LanraVexRotator.Library;
using EvriRen.Modules.LanraVexRotator.NewsModule;
using EvriRen.Modules.LanraVexRotator.Gallery;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        /// <summary>
        /// Starts from a reset state: all four source panels hidden, the export footer shown and
        /// the past-event limit controls disabled. The switch then turns on only what the chosen
        /// source needs. A value that matches no case leaves every source panel hidden while the
        /// footer stays visible.
        /// </summary>
        protected void rblContentSourceSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            upRotatorListContentSource.Visible = false;
            upGalleryContentSource.Visible = false;
            upNewsContentSource.Visible = false;
            upGravityGalleryContentSource.Visible = false;

            // The footer is shown by default. The rotator list and gallery branches hide it again
            // while no category is chosen.
            pnlExportXMLFuter.Visible = true;

            // The limit textbox and both validators are disabled together so a hidden or unused
            // field cannot fail validation. The news branch turns them back on through
            // rblLimitBackEvents_SelectedIndexChanged if they apply.
            tbxPastEventLimit.Enabled = false;
            rfvPastEventLimit.Enabled = false;
            cvPastEventLimit.Enabled = false;

            // The radio list's value is parsed as a short and cast to RotatorSourceType. A
            // non-numeric value throws here, before any case runs.
            switch ((RotatorSourceType)Convert.ToInt16(rblContentSourceSelection.SelectedValue))
            {
                //Rotator List
                case RotatorSourceType.RotatorList:

                    upRotatorListContentSource.Visible = true;
                    BindRotatorCategoryLists();

                    // "0" is the placeholder meaning no category list is chosen yet. Settings and
                    // export stay hidden until a real list is picked.
                    if (ddlSelectCategoryRS.SelectedValue == "0")
                    {
                        pnlRotatorSettings.Visible = false;
                        lblCategoryListSelectInfo.Visible = true;
                        lblCategoryListSelectInfo.Text = Localization.GetString("rblContentSourceSelection.SelectedIndexChanged.1.Text", LocalResourceFile);

                        pnlExportXMLFuter.Visible = false;
                    }
                    else
                    {
                        pnlRotatorSettings.Visible = true;
                        pnlGlobalRotatorSettings.Visible = true;
                        pnlRotatorParametersContainer.Visible = true;

                        pnlExportXMLFuter.Visible = true;
                    }
                    break;
                //News
                case RotatorSourceType.News:

                    upNewsContentSource.Visible = true;

                    // currentPortalId must be set before LoadNewsItems below.
                    // BindOrderRotationDropdowns also reads it to fetch the orderable custom
                    // fields.
                    currentPortalId = PortalId;
                    InitPortalSharingSelection(PortalId, LocalResourceFile, sharingPortalIds, trPortalSharing, lbSharingPortalID);

                    // Keeps the category row consistent with the checkbox on this postback, the
                    // same way cbDisplayAllCategories_CheckedChanged does when the box is toggled.
                    if (cbDisplayAllCategories.Checked)
                    {
                        rowNewsCategoriesSelect.Visible = false;
                    }
                    else
                    {
                        rowNewsCategoriesSelect.Visible = true;
                    }

                    // The link-target dropdown is rebound on every switch to news, so a selection
                    // made before the switch is not kept.
                    ddlSelectNewsLinkOpen.DataSource = LoadNewsItems(false, currentPortalId);
                    ddlSelectNewsLinkOpen.DataTextField = "Text";
                    ddlSelectNewsLinkOpen.DataValueField = "Value";
                    ddlSelectNewsLinkOpen.DataBind();

                    pnlRotatorSettings.Visible = true;
                    pnlGlobalRotatorSettings.Visible = true;
                    pnlRotatorParametersContainer.Visible = true;

                    InitGroupAndAuthors(PortalId, ModuleId, selectedSharingPortalIds, tvAuthorAndGroupSelection);
                    // The handler is called directly with null sender and args, so it must not
                    // read them. It re-applies the past-event limit state that the reset at the
                    // top disabled.
                    rblLimitBackEvents_SelectedIndexChanged(null, null);
                    break;

                //Gallery
                case RotatorSourceType.Gallery:

                    upGalleryContentSource.Visible = true;
                    BindGalleryDropDowns();

                    // As with rotator lists, "0" means no gallery category is chosen. Settings
                    // and export stay hidden until one is picked.
                    if (ddlGalleryCategorySelect.SelectedValue == "0")
                    {
                        pnlRotatorSettings.Visible = false;
                        lblCategoryGallerySelectInfo.Visible = true;
                        lblCategoryGallerySelectInfo.Text = Localization.GetString("rblContentSourceSelection.SelectedIndexChanged.2.Text", LocalResourceFile);

                        pnlExportXMLFuter.Visible = false;
                    }
                    else
                    {
                        pnlRotatorSettings.Visible = true;
                        pnlGlobalRotatorSettings.Visible = true;
                        pnlRotatorParametersContainer.Visible = true;

                        pnlExportXMLFuter.Visible = true;
                    }
                    break;

                //Gravity Gallery
                case RotatorSourceType.GravityGallery:

                    upGravityGalleryContentSource.Visible = true;

                    // Gravity gallery link targets are loaded for currentPortalSharingID, whereas
                    // the news branch uses the page's PortalId.
                    ddlGravityWhereToOpen.DataSource = LoadGalleryItems(false, currentPortalSharingID);
                    ddlGravityWhereToOpen.DataTextField = "Text";
                    ddlGravityWhereToOpen.DataValueField = "Value";
                    ddlGravityWhereToOpen.DataBind();

                    pnlRotatorSettings.Visible = true;
                    pnlGlobalRotatorSettings.Visible = true;
                    pnlRotatorParametersContainer.Visible = true;

                    pnlExportXMLFuter.Visible = true;
                    break;
            }

            // On the first load, or when the template dropdown is still empty, the view type
            // handler is run so the templates get populated.
            if ((!IsPostBack) || ddlRotatorTemplate.Items.Count < 1)
            {
                rblSelectViewType_SelectedIndexChanged(null, null);
            }

            // Only view types "0" and "3" let the user choose the only-with-images option. Any
            // other view type locks it and forces it on.
            if ((rblSelectViewType.SelectedValue == "0") || (rblSelectViewType.SelectedValue == "3"))
            {
                cbnsOnlyWithImages.Enabled = true;
            }
            else
            {
                cbnsOnlyWithImages.Enabled = false;
                cbnsOnlyWithImages.Checked = true;
            }
        }

        protected void rblGravityViewType_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles the category picker. When the picker is shown, both list boxes are refilled from
        /// the database for the shared portal if one is picked, otherwise for the current portal.
        /// </summary>
        protected void cbGravityAllCategories_CheckedChanged(object sender, EventArgs e)
        {
            if (cbGravityAllCategories.Checked)
            {
                pnlGravitySelectCategories.Visible = false;
            }
            else
            {
                pnlGravitySelectCategories.Visible = true;

                // A value of "-1" or an empty value in the sharing dropdown means no shared portal
                // is chosen. In that case the current PortalId is used, and Convert.ToInt32 is
                // never reached with those values.
                if (HasPortalSharing && ddlGalleryPortalSharing.SelectedValue != "-1" && !String.IsNullOrEmpty(ddlGalleryPortalSharing.SelectedValue))
                {
                    lboxNotSelectedCategories.DataSource = GalleryContentDB.GetNotSelectedCategories(Convert.ToInt32(ddlGalleryPortalSharing.SelectedValue), ModuleId);
                    lboxSelectedCategories.DataSource = GalleryContentDB.GetSelectedCategories(Convert.ToInt32(ddlGalleryPortalSharing.SelectedValue), ModuleId);
                }
                else
                {
                    lboxNotSelectedCategories.DataSource = GalleryContentDB.GetNotSelectedCategories(PortalId, ModuleId);
                    lboxSelectedCategories.DataSource = GalleryContentDB.GetSelectedCategories(PortalId, ModuleId);
                }

                // The items are cleared before binding so only the rows just fetched remain in the
                // box.
                lboxNotSelectedCategories.Items.Clear();
                lboxNotSelectedCategories.DataTextField = "Text";
                lboxNotSelectedCategories.DataValueField = "Value";
                lboxNotSelectedCategories.DataBind();

                lboxSelectedCategories.Items.Clear();
                lboxSelectedCategories.DataTextField = "Text";
                lboxSelectedCategories.DataValueField = "Value";
                lboxSelectedCategories.DataBind();
            }
        }

        /// <summary>
        /// Moves the highlighted categories into the selected box and collects their values. For
        /// example, values 4 and 9 build "4,9," and the trailing comma is then trimmed to "4,9".
        /// That string is used to fetch the galleries of the newly added categories.
        /// </summary>
        protected void btnAddCategory_Click(object sender, EventArgs e)
        {
            string selectedCategories = string.Empty;
            int[] itemsToDelete = lboxNotSelectedCategories.GetSelectedIndices();
            if (itemsToDelete.Length > 0)
            {
                ListItem toBeTransfered = new ListItem();
                for (int i = 0; i < itemsToDelete.Length; i++)
                {
                    // GetSelectedIndices returns indices in ascending order. The same ListItem
                    // object is added to the selected box, and it stays in the source box until
                    // the removal loop runs.
                    toBeTransfered = lboxNotSelectedCategories.Items[itemsToDelete[i]];
                    lboxSelectedCategories.Items.Add(toBeTransfered);
                    selectedCategories = selectedCategories + toBeTransfered.Value + ",";
                }

                // Removal runs from the highest index down so earlier removals don't shift the
                // later ones. With indices [1,3], removing index 1 first would move the item at 3
                // to 2, and RemoveAt(3) would then drop the wrong item or throw.
                for (int i = itemsToDelete.Length - 1; i >= 0; i--)
                {
                    lboxNotSelectedCategories.Items.RemoveAt(itemsToDelete[i]);
                }

                //after transfer is done reset selected indexes in boxes
                lboxSelectedCategories.SelectedIndex = -1;
                lboxNotSelectedCategories.SelectedIndex = -1;

                if (selectedCategories.Length > 0)
                {
                    selectedCategories = selectedCategories.Remove((selectedCategories.Length - 1), 1);

                    // Galleries of newly added categories always go into the not-selected list.
                    // The user still has to pick them, so the gallery panel is shown again.
                    foreach (ListItem li2 in GalleryContentDB.GetGalleriesBySelectedCategories(selectedCategories))
                    {
                        lboxNotSelectedGalleries.Items.Add(li2);
                        pnlGravitySelectGalleries.Visible = true;
                    }
                }
            }
        }

        /// <summary>
        /// The reverse of btnAddCategory_Click. The categories leave the selected box, and their
        /// galleries are removed from whichever gallery box holds them, so no gallery is left
        /// without its category.
        /// </summary>
        protected void btnRemoveCategory_Click(object sender, EventArgs e)
        {
            string selectedCategories = string.Empty;
            //item deltion
            int[] itemsToDelete = lboxSelectedCategories.GetSelectedIndices();
            if (itemsToDelete.Length > 0)
            {
                ListItem toBeTransfered = new ListItem();
                for (int i = 0; i < itemsToDelete.Length; i++)
                {
                    toBeTransfered = lboxSelectedCategories.Items[itemsToDelete[i]];
                    lboxNotSelectedCategories.Items.Add(toBeTransfered);
                    selectedCategories = selectedCategories + toBeTransfered.Value + ",";
                }

                for (int i = itemsToDelete.Length - 1; i >= 0; i--)
                {
                    lboxSelectedCategories.Items.RemoveAt(itemsToDelete[i]);
                }

                //after transfer is done reset selected indexes in boxes
                lboxSelectedCategories.SelectedIndex = -1;
                lboxNotSelectedCategories.SelectedIndex = -1;
            }

            // If nothing was highlighted, selectedCategories stays empty and this block is
            // skipped, even though it sits outside the check above.
            if (selectedCategories.Length > 0)
            {
                selectedCategories = selectedCategories.Remove((selectedCategories.Length - 1), 1);

                //Item deltion of Galleries
                foreach (ListItem li2 in GalleryContentDB.GetGalleriesBySelectedCategories(selectedCategories))
                {
                    // ListItem equality compares Text and Value, so items freshly returned by
                    // GalleryContentDB match the ones already in the boxes even though they are
                    // different objects.
                    if (lboxNotSelectedGalleries.Items.Contains(li2))
                    {
                        lboxNotSelectedGalleries.Items.Remove(li2);
                    }
                    else if (lboxSelectedGalleries.Items.Contains(li2))
                    {
                        lboxSelectedGalleries.Items.Remove(li2);
                    }
                }

                // When no gallery is left in either box, the gallery panel is hidden.
                // btnAddCategory_Click shows it again once galleries are added.
                if ((lboxSelectedGalleries.Items.Count == 0) && (lboxNotSelectedGalleries.Items.Count == 0))
                {
                    pnlGravitySelectGalleries.Visible = false;
                }
            }
        }

        /// <summary>
        /// Moves the highlighted galleries into the selected box. The copy runs first and the
        /// removal runs from the highest index down, for the same index-shift reason as with
        /// categories. Category lists are not touched.
        /// </summary>
        protected void btnAddGallery_Click(object sender, EventArgs e)
        {
            //item deltion
            int[] itemsToDelete = lboxNotSelectedGalleries.GetSelectedIndices();
            if (itemsToDelete.Length > 0)
            {
                for (int i = 0; i < itemsToDelete.Length; i++)
                {
                    lboxSelectedGalleries.Items.Add(lboxNotSelectedGalleries.Items[itemsToDelete[i]]);
                }

                for (int i = itemsToDelete.Length - 1; i >= 0; i--)
                {
                    lboxNotSelectedGalleries.Items.RemoveAt(itemsToDelete[i]);
                }

                //after transfer is done reset selected indexes in boxes
                lboxSelectedGalleries.SelectedIndex = -1;
                lboxNotSelectedGalleries.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// The mirror of btnAddGallery_Click: galleries go back to the not-selected box, the
        /// removals run in descending index order, and both selections are cleared.
        /// </summary>
        protected void btnRemoveGallery_Click(object sender, EventArgs e)
        {
            //item deltion
            int[] itemsToDelete = lboxSelectedGalleries.GetSelectedIndices();
            if (itemsToDelete.Length > 0)
            {
                for (int i = 0; i < itemsToDelete.Length; i++)
                {
                    lboxNotSelectedGalleries.Items.Add(lboxSelectedGalleries.Items[itemsToDelete[i]]);
                }

                for (int i = itemsToDelete.Length - 1; i >= 0; i--)
                {
                    lboxSelectedGalleries.Items.RemoveAt(itemsToDelete[i]);
                }

                //after transfer is done reset selected indexes in boxes
                lboxSelectedGalleries.SelectedIndex = -1;
                lboxNotSelectedGalleries.SelectedIndex = -1;
            }

        }

        protected void cbDisplayAllCategories_CheckedChanged(object sender, EventArgs e)
        {
            rowNewsCategoriesSelect.Visible = !cbDisplayAllCategories.Checked;
        }

        /// <summary>
        /// "-1" applies the preset defaults for the current view type and re-enables the controls.
        /// A value whose lowercased extension equals rotatorXmlFullExtension is treated as a file
        /// name in the settings folder. Any other value is parsed as a numeric settings id, and a
        /// non-numeric value throws a FormatException.
        /// </summary>
        protected void lbLoadSettingsFromDdl(object sender, EventArgs e)
        {
            if (ddlRotatorLoadSettings.SelectedValue == "-1")
            {
                ApplyPresetDefaults(rblSelectViewType.SelectedValue.ToString());
                SetControlsEnabled(true);
            }
            else if (Path.GetExtension(ddlRotatorLoadSettings.SelectedValue.ToLower()) == rotatorXmlFullExtension)
            {
                string folderPath = GetSettingsFolderPath();

                // The file is loaded into the view type currently chosen in rblSelectViewType.
                // Success and failure each set both the import/export label and the load-info
                // label.
                if (LoadSettingsFromFile(ddlRotatorLoadSettings.SelectedValue, folderPath, (RotatorType)Convert.ToInt16(rblSelectViewType.SelectedValue)))
                {
                    lblImportExportInfo.Text = Localization.GetString("LoadSettingsSuccesfully.Text", LocalResourceFile);
                    lblLoadSettingsInfo.Visible = true;
                    lblLoadSettingsInfo.Text = Localization.GetString("Info.Text", LocalResourceFile);
                }
                else
                {
                    lblImportExportInfo.Text = Localization.GetString("LoadSettingsFailed.Text", LocalResourceFile);
                    lblLoadSettingsInfo.Visible = true;
                    lblLoadSettingsInfo.Text = Localization.GetString("LoadSettingsError.Text", LocalResourceFile);
                }
            }
            else
            {
                LoadRotatorSettings((RotatorType)Convert.ToInt16(rblSelectViewType.SelectedValue), Convert.ToInt32(ddlRotatorLoadSettings.SelectedValue), null);
            }
        }

        /// <summary>
        /// Builds the sort options shared by all three order levels: the fixed fields, the portal's
        /// orderable custom fields (value is the field key), and "EventStart", which is added only
        /// when event filtering is on. The list is sorted by display text, so custom fields mix in
        /// alphabetically.
        /// </summary>
        private void BindOrderRotationDropdowns(LanraVexRotatorNewsSettings config)
        {
            List<ListItem> liOrderBy = new List<ListItem>();
            liOrderBy.Add(new ListItem(Localization.GetString("RotationOrderRandom.Text", LocalResourceFile), "Random"));
            liOrderBy.Add(new ListItem(Localization.GetString("RotationOrderNews.Text", LocalResourceFile), "NewsOrder"));
            liOrderBy.Add(new ListItem(Localization.GetString("RotationOrderNewsID.Text", LocalResourceFile), "NewsID"));
            liOrderBy.Add(new ListItem(Localization.GetString("RotationOrderViews.Text", LocalResourceFile), "Views"));
            liOrderBy.Add(new ListItem(Localization.GetString("RotationOrderPublishedDateFrom.Text", LocalResourceFile), "PublishedDateFrom"));
            liOrderBy.Add(new ListItem(Localization.GetString("RotationOrderPublishedDateTo.Text", LocalResourceFile), "PublishedDateTo"));
            liOrderBy.Add(new ListItem(Localization.GetString("RotationOrderDateAdded.Text", LocalResourceFile), "DateCreated"));
            liOrderBy.Add(new ListItem(Localization.GetString("RotationOrderDateModified.Text", LocalResourceFile), "DateModified"));

            // The custom fields come from currentPortalId, so this method relies on the value set
            // when news was chosen as the source.
            Dictionary<string, string> orderByList = CustomFieldsDB.GetOrderableCustomFields(currentPortalId);

            foreach (KeyValuePair<string, string> kvp in orderByList)
            {
                liOrderBy.Add(new ListItem(kvp.Value, kvp.Key));
            }

            if (cbFilterByEvents.Checked)
            {
                liOrderBy.Add(new ListItem(Localization.GetString("RotationOrderEventStartDate.Text", LocalResourceFile), "EventStart"));
            }

            liOrderBy.Sort(delegate(ListItem l1, ListItem l2) { return string.Compare(l1.Text, l2.Text); });

            ddlOrderRotationBy1.Items.Clear();
            ddlOrderRotationBy1.DataSource = liOrderBy;
            ddlOrderRotationBy1.DataTextField = "Text";
            ddlOrderRotationBy1.DataValueField = "Value";
            ddlOrderRotationBy1.DataBind();

            ddlOrderRotationBy2.Items.Clear();
            ddlOrderRotationBy2.DataSource = liOrderBy;
            ddlOrderRotationBy2.DataTextField = "Text";
            ddlOrderRotationBy2.DataValueField = "Value";
            ddlOrderRotationBy2.DataBind();
            // Levels 2 and 3 get a "-1" "none" entry at index 0, while level 1 always needs a
            // value. MultiOdrerBySelection relies on this one-item offset when it reinserts items.
            ddlOrderRotationBy2.Items.Insert(0, new ListItem(Localization.GetString("ddlOrderRotationByNone.Text", LocalResourceFile), "-1"));

            ddlOrderRotationBy3.Items.Clear();
            ddlOrderRotationBy3.DataSource = liOrderBy;
            ddlOrderRotationBy3.DataTextField = "Text";
            ddlOrderRotationBy3.DataValueField = "Value";
            ddlOrderRotationBy3.DataBind();
            ddlOrderRotationBy3.Items.Insert(0, new ListItem(Localization.GetString("ddlOrderRotationByNone.Text", LocalResourceFile), "-1"));

            // The saved selections are applied only on the first load, so a postback doesn't
            // overwrite the user's choices. Each value is set only if the dropdown contains it,
            // because setting SelectedValue to a missing value throws.
            if (!IsPostBack)
            {
                if (config != null)
                {
                    // A saved custom-field id takes precedence over the named field. For example,
                    // with OrderByCustomFieldID = 12 and a "12" item present, "12" is selected and
                    // OrderBy1 is ignored.
                    if (config.OrderByCustomFieldID.HasValue && ddlOrderRotationBy1.Items.FindByValue(config.OrderByCustomFieldID.Value.ToString()) != null)
                    {
                        ddlOrderRotationBy1.SelectedValue = config.OrderByCustomFieldID.Value.ToString();
                    }
                    else if (ddlOrderRotationBy1.Items.FindByValue(config.OrderBy1) != null)
                    {
                        ddlOrderRotationBy1.SelectedValue = config.OrderBy1;                       
                    }
                    if (ddlAscOrder1.Items.FindByValue(config.OrderType1) != null)
                    {
                        ddlAscOrder1.SelectedValue = config.OrderType1;
                    }

                    if (config.OrderBySecondCustomFieldID.HasValue && ddlOrderRotationBy2.Items.FindByValue(config.OrderBySecondCustomFieldID.Value.ToString()) != null)
                    {
                        ddlOrderRotationBy2.SelectedValue = config.OrderBySecondCustomFieldID.Value.ToString();
                    }
                    else if (ddlOrderRotationBy2.Items.FindByValue(config.OrderBy2) != null)
                    {
                        ddlOrderRotationBy2.SelectedValue = config.OrderBy2;
                    }
                    if (ddlAscOrder2.Items.FindByValue(config.OrderType2) != null)
                    {
                        ddlAscOrder2.SelectedValue = config.OrderType2;
                    }

                    if (config.OrderByThirdCustomFieldID.HasValue && ddlOrderRotationBy3.Items.FindByValue(config.OrderByThirdCustomFieldID.Value.ToString()) != null)
                    {
                        ddlOrderRotationBy3.SelectedValue = config.OrderByThirdCustomFieldID.Value.ToString();
                    }
                    else if (ddlOrderRotationBy3.Items.FindByValue(config.OrderBy3) != null)
                    {
                        ddlOrderRotationBy3.SelectedValue = config.OrderBy3;
                    }
                    if (ddlAscOrder3.Items.FindByValue(config.OrderType3) != null)
                    {
                        ddlAscOrder3.SelectedValue = config.OrderType3;
                    }
                }
                else if (ddlOrderRotationBy1.Items.FindByValue("Random") != null)
                {
                    ddlOrderRotationBy1.SelectedValue = "Random";
                }
            }

            // The field chosen at level 1 is removed from levels 2 and 3 so it can't be used
            // twice. Level 3 is only checked when level 2 contained the item.
            ListItem li1 = ddlOrderRotationBy1.Items.FindByValue(ddlOrderRotationBy1.SelectedValue);
            if (ddlOrderRotationBy2.Items.Contains(li1))
            {
                ddlOrderRotationBy2.Items.Remove(li1);
                if (ddlOrderRotationBy3.Items.Contains(li1))
                    ddlOrderRotationBy3.Items.Remove(li1);
            }
            // Level 3 is usable only after level 2 has a field. Otherwise it is reset to "none"
            // and disabled together with its direction dropdown.
            if (ddlOrderRotationBy2.SelectedValue != "-1")
            {
                ddlOrderRotationBy3.Enabled = true;
                ddlAscOrder3.Enabled = true;
                ListItem li2 = ddlOrderRotationBy2.Items.FindByValue(ddlOrderRotationBy2.SelectedValue);
                if (ddlOrderRotationBy3.Items.Contains(li2))
                    ddlOrderRotationBy3.Items.Remove(li2);
            }
            else
            {
                ddlOrderRotationBy3.SelectedValue = "-1";
                ddlOrderRotationBy3.Enabled = false;
                ddlAscOrder3.Enabled = false;
            }
        }

        /// <summary>
        /// Runs when an order-by choice changes. Every level-1 item missing from levels 2 or 3 is
        /// restored at its level-1 index plus one, to allow for the "none" entry. Then the current
        /// level-1 choice is removed. For example, with level 1 [A,B,C] and level 2 [None,B,C],
        /// switching level 1 to B reinserts A at index 1, giving [None,A,B,C], and removing B
        /// leaves [None,A,C].
        /// </summary>
        protected void MultiOdrerBySelection(object sender, EventArgs e)
        {
            ListItem li1 = ddlOrderRotationBy1.Items.FindByValue(ddlOrderRotationBy1.SelectedValue);
            foreach (ListItem item in ddlOrderRotationBy1.Items)
            {
                if (!ddlOrderRotationBy2.Items.Contains(item))
                    ddlOrderRotationBy2.Items.Insert((ddlOrderRotationBy1.Items.IndexOf(item) + 1), item);
                if (!ddlOrderRotationBy3.Items.Contains(item))
                    ddlOrderRotationBy3.Items.Insert((ddlOrderRotationBy1.Items.IndexOf(item) + 1), item);
            }

            ddlOrderRotationBy2.Items.Remove(li1);
            ddlOrderRotationBy3.Items.Remove(li1);

            // The level-2 choice is also removed from level 3, and level 3 is enabled only while
            // level 2 is set. Otherwise level 3 is reset to "-1" and locked, the same as at the
            // end of BindOrderRotationDropdowns.
            if (ddlOrderRotationBy2.SelectedValue != "-1")
            {
                ListItem li2 = ddlOrderRotationBy2.Items.FindByValue(ddlOrderRotationBy2.SelectedValue);
                if (ddlOrderRotationBy3.Items.Contains(li2))
                    ddlOrderRotationBy3.Items.Remove(li2);
                ddlOrderRotationBy3.Enabled = true;
                ddlAscOrder3.Enabled = true;
            }
            else
            {
                ddlOrderRotationBy3.SelectedValue = "-1";
                ddlOrderRotationBy3.Enabled = false;
                ddlAscOrder3.Enabled = false;
            }
        }

        /// <summary>
        /// Saves the current form as a named settings file in the settings folder. It exits early
        /// when hasModuleSettings is false or when the name contains characters that
        /// Path.GetInvalidFileNameChars rejects.
        /// </summary>
        protected void btnExportSettingsSave_Click(object sender, EventArgs e)
        {
            lblImportExportInfo.Visible = true;

            if (!hasModuleSettings)
            {
                lblImportExportInfo.Text = "User is not admin.";
                return;
            }

            // The name is trimmed, so a name of only spaces counts as empty and gives the "not
            // saved" message.
            string txtFileName = tbxExportSettingsName.Text.Trim();

            if (string.IsNullOrEmpty(txtFileName))
            {
                lblImportExportInfo.Text = Localization.GetString("lblImportExportInfo.NotSaved", LocalResourceFile);
            }
            else
            {
                if (txtFileName.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
                {
                    lblImportExportInfo.Text = "File caption contains chharacters not allowed in windows file system.";
                    return;
                }


                string folderPath = GetSettingsFolderPath();

                // The file is written for the view type currently chosen. On success,
                // LoadRotatorSettings is called again for that view type.
                if (SaveRotatorConfig(txtFileName, folderPath, (RotatorType)Convert.ToInt16(rblSelectViewType.SelectedValue)))
                {
                    lblImportExportInfo.Text = Localization.GetString("FileExport.OK", LocalResourceFile);
                    LoadRotatorSettings((RotatorType)Convert.ToInt16(rblSelectViewType.SelectedValue));
                }
                else
                {
                    lblImportExportInfo.Text = Localization.GetString("FileExport.Failed", LocalResourceFile);
                }

                // The name box is cleared after any save attempt, whether it succeeded or failed.
                // The early return for invalid characters skips this and keeps the typed name.
                tbxExportSettingsName.Text = string.Empty;
            }
        }    

        protected void rblNewsSelectMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The per-category news count row is shown for every selection method except "-1".
            rowNewsNumOfNewsPerCat.Visible = (rblNewsSelectMethod.SelectedValue != "-1");
        }
    }
}
