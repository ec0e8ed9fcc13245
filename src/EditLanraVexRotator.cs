/*
 * Builds the rotator settings form from server data and template files. It reads option names from
 * the selected HTML template through ReadTemplateOptionNames and shows or hides the matching rows
 * in pnlMultiROprions. For EasyCarouselSlider, that template can also fix the slide size. Two
 * cascading drop-down pairs, category then list and category then gallery, are filled from
 * HTMLRotatorData according to the storedListId and galleryId fields. Smaller helpers register the
 * rotator's scheduled task when a flag is set, read a social-instance id from the query string,
 * and recompute the carousel slider width from the item sizes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Text;
using System.Web;
using DotNetNuke;
using DotNetNuke.Services.FileSystem;
using DotNetNuke.Entities.Urls;
using DotNetNuke.Entities.Users;
using System.Web.UI.WebControls;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using DotNetNuke.Common;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Services.Localization;
using DotNetNuke.Security;
using DotNetNuke.Security.Roles;
using EvriRen.Modules.LanraVexRotator.Library;
using DotNetNuke.UI.Utilities;
using DotNetNuke.Entities.Host;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Services.Log.EventLog;
using DotNetNuke.Entities.Urls.Config;
using DotNetNuke.Services.Scheduling;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
	public partial class EditLanraVexRotator : EvriRen.Modules.LanraVexRotator.Library.RotatorBase
	{

        /// <summary>
        /// Returns the inner text of the first &lt;object ...&gt; tag inside the &lt;objects&gt;
        /// block of a template file, as written (the option switches match names by case), or an
        /// empty string when the file, the block or the tag is missing or the tag holds only
        /// spaces. Only the first '&gt;' in the block ends the tag, so a '&gt;' inside an attribute
        /// value cuts the result short.
        /// </summary>
        private string ReadTemplateOptionNames(string file)
        {
            if (!(File.Exists(file)))
            {
                return string.Empty;
            }
            string content = File.ReadAllText(file, Encoding.UTF8);
            string startTag = "<objects>";
            string endTag = "</objects>";
            string objectStartTag = "<object ";
            // IndexOf finds the first occurrence of each marker, so only the first block is read.
            // An end marker that comes before the start marker counts as no block.
            int startIndex = content.IndexOf(startTag);
            int endIndex = content.IndexOf(endTag);
            if ((((startIndex != -1)
                        && (endIndex != -1)) && (startIndex < endIndex)))
            {
                // The slice runs from just after "<objects>" up to the end marker. For example, a
                // start of 10 and an end of 40 give the 21 characters from index 19 to 39.
                string objectTag = content.Substring((startIndex + startTag.Length), (endIndex - (startIndex + startTag.Length)));
                // Both searches run inside the block only. The '>' taken is the first one in the
                // block, and it must come after "<object ".
                startIndex = objectTag.IndexOf(objectStartTag);
                endIndex = objectTag.IndexOf(">");
                if ((((startIndex != -1)
                            && (endIndex != -1)) && (startIndex < endIndex)))
                {
                    // Starting past "<object " drops the tag word, so the text is the option
                    // names alone.
                    objectTag = objectTag.Substring((startIndex + objectStartTag.Length), (endIndex - (startIndex + objectStartTag.Length)));
                    // Only space characters are removed for this test, so a tag body made of tabs
                    // or line breaks is returned as it is.
                    if (string.IsNullOrEmpty(objectTag.Replace(" ", "")))
                    {
                        objectTag = string.Empty;
                    }
                    return objectTag;
                }
                return string.Empty;
            }
            return string.Empty;
        }

        /// <summary>
        /// Shows the option rows that the selected theme and HTML template support. It hides every
        /// row named in the string table, then re-shows those the template lists. Rotator types
        /// with no case below produce no path, and the method then returns with every row left as
        /// it was.
        /// </summary>
        private void ApplyRotatorTypeOptions(EvriRen.Modules.LanraVexRotator.Administration.Components.RotatorType type)
        {
            string templatePath = string.Empty;
            // The cases differ only in the folder segment taken from the string table. Each path
            // joins ControlPath, that segment, the theme's file name without extension, a shared
            // segment and the template file name, then maps the result to a server path.
            switch (type)
            {
                case Components.RotatorType.Slideshow:
                    templatePath = this.Server.MapPath((this.ControlPath + (StringResources.LocalizedStrings.Get(1066) + (Path.GetFileNameWithoutExtension(this.ddlRotatorTheme.SelectedValue) + (StringResources.LocalizedStrings.Get(1176) + this.ddlHtmTemplate.SelectedValue)))));
                    break;
                case Components.RotatorType.SlideshowwThumbs:
                    templatePath = this.Server.MapPath((this.ControlPath + (StringResources.LocalizedStrings.Get(1202) + (Path.GetFileNameWithoutExtension(this.ddlRotatorTheme.SelectedValue) + (StringResources.LocalizedStrings.Get(1176) + this.ddlHtmTemplate.SelectedValue)))));
                    break;
                case Components.RotatorType.AdditionalTemplates:
                    templatePath = this.Server.MapPath((this.ControlPath + (StringResources.LocalizedStrings.Get(1312) + (Path.GetFileNameWithoutExtension(this.ddlRotatorTheme.SelectedValue) + (StringResources.LocalizedStrings.Get(1176) + this.ddlHtmTemplate.SelectedValue)))));
                    break;
                case Components.RotatorType.EasyCarouselSlider:
                    templatePath = this.Server.MapPath((this.ControlPath + (StringResources.LocalizedStrings.Get(1440) + (Path.GetFileNameWithoutExtension(this.ddlRotatorTheme.SelectedValue) + (StringResources.LocalizedStrings.Get(1176) + this.ddlHtmTemplate.SelectedValue)))));
                    break;
                case Components.RotatorType.QuovalSlider:
                    templatePath = this.Server.MapPath((this.ControlPath + (StringResources.LocalizedStrings.Get(1556) + (Path.GetFileNameWithoutExtension(this.ddlRotatorTheme.SelectedValue) + (StringResources.LocalizedStrings.Get(1176) + this.ddlHtmTemplate.SelectedValue)))));
                    break;
                case Components.RotatorType.MultiRName:
                    templatePath = this.Server.MapPath((this.ControlPath + (StringResources.LocalizedStrings.Get(1678) + (Path.GetFileNameWithoutExtension(this.ddlRotatorTheme.SelectedValue) + (StringResources.LocalizedStrings.Get(1176) + this.ddlHtmTemplate.SelectedValue)))));
                    break;
                case Components.RotatorType.YTVTName:
                    templatePath = this.Server.MapPath((this.ControlPath + (StringResources.LocalizedStrings.Get(1816) + (Path.GetFileNameWithoutExtension(this.ddlRotatorTheme.SelectedValue) + (StringResources.LocalizedStrings.Get(1176) + this.ddlHtmTemplate.SelectedValue)))));
                    break;
            }
            if (string.IsNullOrEmpty(templatePath))
            {
                return;
            }
            // Hiding first means the result depends only on the current template, so a row shown
            // for an earlier template stays hidden unless this one names it too. Each name is
            // lowercased and trimmed before it is appended to "rowMultiR" to form the row ID.
            string allOptionNames = StringResources.LocalizedStrings.Get(3492).ToLower();
            string[] allOptions = allOptionNames.Split(',');
            foreach (string optionName in allOptions)
            {
                HtmlTableRow optionRow = ((HtmlTableRow)(pnlMultiROprions.FindControl(("rowMultiR" + optionName.Trim()))));
                if ((optionRow != null))
                {
                    optionRow.Visible = false;
                }
            }
            // When the template gives no usable tag, the reader returns an empty string, which
            // splits into one empty name and looks up the bare prefix. Unless a row has that bare
            // ID, every option row then stays hidden. Example: a tag body " Speed , Loop " looks
            // up rowMultiRspeed and rowMultiRloop.
            string[] templateOptions = ReadTemplateOptionNames(templatePath).Split(',');
            foreach (string templateOption in templateOptions)
            {
                HtmlTableRow templateOptionRow = ((HtmlTableRow)(pnlMultiROprions.FindControl(("rowMultiR" + templateOption.ToLower().Trim()))));
                if ((templateOptionRow != null))
                {
                    templateOptionRow.Visible = true;
                }
            }
            // Only EasyCarouselSlider templates can fix the slide size. YTVTName always gets the
            // video-parameter row, whatever its template lists.
            if ((type == Components.RotatorType.EasyCarouselSlider))
            {
                if (File.Exists(templatePath))
                {
                    // The <objects>/<object ...> extraction of ReadTemplateOptionNames is repeated
                    // here, keeping the tag word, because this step needs the attribute text, not
                    // the option list.
                    string templateContent = File.ReadAllText(templatePath, Encoding.UTF8);
                    string objectsStartTag = "<objects>";
                    string objectsEndTag = StringResources.LocalizedStrings.Get(4248);
                    int startIndex = templateContent.IndexOf(objectsStartTag);
                    int endIndex = templateContent.IndexOf(objectsEndTag);
                    if ((((startIndex != -1)
                                && (endIndex != -1)) && (startIndex < endIndex)))
                    {
                        string objectTag = templateContent.Substring((startIndex + objectsStartTag.Length), (endIndex - (startIndex + objectsStartTag.Length)));
                        startIndex = objectTag.IndexOf("<object ");
                        endIndex = objectTag.IndexOf(">");
                        if ((((startIndex != -1)
                                    && (endIndex != -1)) && (startIndex < endIndex)))
                        {
                            // Here startIndex + 1 skips only the '<'. For example, with "<object "
                            // at index 3 and '>' at 50, the characters from 4 to 49 are kept.
                            objectTag = objectTag.Substring((startIndex + 1), (endIndex - (startIndex + 1)));
                            if (string.IsNullOrEmpty(objectTag.Replace(" ", "")))
                            {
                                objectTag = string.Empty;
                                // A blank tag ends the method and leaves the rows exactly as the
                                // option pass set them.
                                return;
                            }
                            int heightIndex = 0;
                            // The height marker is searched only from the width marker's position
                            // onward. A template that puts its height attribute first is therefore
                            // treated as having no fixed size.
                            int widthIndex = objectTag.IndexOf(StringResources.LocalizedStrings.Get(1956));
                            heightIndex = (widthIndex != -1) ? objectTag.IndexOf(StringResources.LocalizedStrings.Get(4292), widthIndex) : -1;
                            if ((((widthIndex != -1)
                                        && (heightIndex != -1))))
                            {
                                // Each value is read from a fixed offset past its marker, 6
                                // characters for width and 7 for height, and runs up to the next
                                // terminator from the string table. If no terminator follows, the
                                // rest of the tag text goes to TryParse. For example, a slice of
                                // "640" parses to 640.
                                string attributeValue = objectTag.Substring((widthIndex + 6));
                                widthIndex = attributeValue.IndexOf(StringResources.LocalizedStrings.Get(4310));
                                if ((widthIndex != -1))
                                {
                                    attributeValue = attributeValue.Substring(0, widthIndex);
                                }
                                int width;
                                if (int.TryParse(attributeValue, out width))
                                {
                                    attributeValue = objectTag.Substring((heightIndex + 7));
                                    heightIndex = attributeValue.IndexOf(StringResources.LocalizedStrings.Get(4310));
                                    if ((heightIndex != -1))
                                    {
                                        attributeValue = attributeValue.Substring(0, heightIndex);
                                    }
                                    int height;
                                    // The size boxes are filled and the dimensions row hidden only
                                    // when both numbers parse, so the user cannot override a size
                                    // the template fixes. If either parse fails, nothing is
                                    // written and the row keeps the visibility from the option
                                    // pass.
                                    if (int.TryParse(attributeValue, out height))
                                    {
                                        tbxMultiRWidth.Text = width.ToString();
                                        tbxMultiRHeight.Text = height.ToString();
                                        rowMultiRDimensions.Visible = false;
                                        return;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            else
            {
                if ((type == Components.RotatorType.YTVTName))
                {
                    // This row is shown after the template pass, so it appears even when the
                    // template does not list it.
                    rowMultiRVideoParameters.Visible = true;
                }
            }
        }

        /// <summary>
        /// Fills the category and list drop-downs for the rotator's stored list. With a non-zero
        /// storedListId it preselects that list's category and the list itself. Otherwise it offers
        /// all localized portal categories and keeps the list picker disabled until a category is
        /// chosen.
        /// </summary>
        private void BindRotatorCategoryLists()
        {
            this.ddlSelectCategoryRS.Items.Clear();
            this.ddlSelectListRS.Items.Clear();
            DataSet categories;
            if ((this.storedListId != null))
            {
                int? selectedListId = this.storedListId;
                // storedListId is already known to be non-null here, so the test reduces to a
                // non-zero id. A stored 0 takes the fresh-form path further down.
                if ((((selectedListId.GetValueOrDefault() != 0)
                                || !selectedListId.HasValue)))
                {
                    // The list's category is looked up first so it can be preselected once the
                    // portal's categories are bound.
                    int categoryId = HTMLRotatorData.GetCategoryByListId(this.storedListId);
                    categories = HTMLRotatorData.GetAllLocCategoryOnPortal(this.PortalId, this.LocaleCode);
                    if (((categories != null) 
                                && (categories.Tables[0].Rows.Count > 0)))
                    {
                        this.ddlSelectCategoryRS.DataSource = categories;
                        this.ddlSelectCategoryRS.DataTextField = "Category_Name";
                        this.ddlSelectCategoryRS.DataValueField = "Category_ID";
                        this.ddlSelectCategoryRS.DataBind();
                        // The placeholder is inserted after DataBind because binding replaces the
                        // existing items, which would remove a placeholder added earlier.
                        this.ddlSelectCategoryRS.Items.Insert(0, new ListItem(Localization.GetString("Select_Category.Text", this.LocalResourceFile), "0"));
                        // If the list's category is no longer among the localized portal
                        // categories, the placeholder "0" stays selected and the list picker shows
                        // the no-parent message.
                        if ((this.ddlSelectCategoryRS.Items.FindByValue(categoryId.ToString()) != null))
                        {
                            this.ddlSelectCategoryRS.SelectedValue = categoryId.ToString();
                        }
                        if ((this.ddlSelectCategoryRS.SelectedValue != "0"))
                        {
                            // The lists query is keyed by the selected category, which at this
                            // point is the stored list's category.
                            DataSet lists = HTMLRotatorData.GetAllLocListsInCategory(Convert.ToInt32(this.ddlSelectCategoryRS.SelectedValue), this.LocaleCode);
                            if ((lists.Tables[0].Rows.Count > 0))
                            {
                                this.ddlSelectListRS.DataSource = lists;
                                this.ddlSelectListRS.DataTextField = "Category_Name";
                                this.ddlSelectListRS.DataValueField = "Category_ListID";
                                this.ddlSelectListRS.DataBind();
                                this.ddlSelectListRS.SelectedValue = this.storedListId.ToString();
                                // The list picker is enabled only when the chosen category has
                                // lists. Each other outcome below disables it and shows an
                                // explanatory placeholder instead.
                                this.ddlSelectListRS.Enabled = true;
                            }
                            else
                            {
                                this.ddlSelectListRS.DataSource = null;
                                this.ddlSelectListRS.Items.Clear();
                                this.ddlSelectListRS.Items.Insert(0, new ListItem(Localization.GetString("Select_List_WithNoSubItems.Text", this.LocalResourceFile), "0"));
                                this.ddlSelectListRS.DataBind();
                                this.ddlSelectListRS.Enabled = false;
                            }
                        }
                        else
                        {
                            this.ddlSelectListRS.DataSource = null;
                            this.ddlSelectListRS.Items.Clear();
                            this.ddlSelectListRS.Items.Insert(0, new ListItem(Localization.GetString("Select_List_NoParentSelected.Text", this.LocalResourceFile), "0"));
                            this.ddlSelectListRS.DataBind();
                            this.ddlSelectListRS.Enabled = false;
                        }
                        // DataBind has already copied the rows into ListItems, so the DataSet can
                        // be disposed before returning.
                        categories.Dispose();
                        return;
                    }
                    // With no categories for this portal and locale, both drop-downs stay as
                    // cleared at the top of the method.
                    return;
                }
            }
            // Reached when storedListId is null or 0.
            this.SetSelectedItemId(0);
            DataSet portalCategories = HTMLRotatorData.GetAllLocCategoryOnPortal(this.PortalId, this.LocaleCode);
            if (((portalCategories != null) 
                        && (portalCategories.Tables[0].Rows.Count > 0)))
            {
                this.ddlSelectListRS.Enabled = false;
                this.ddlSelectCategoryRS.DataSource = portalCategories;
                this.ddlSelectCategoryRS.DataTextField = "Category_Name";
                this.ddlSelectCategoryRS.DataValueField = "Category_ID";
                this.ddlSelectCategoryRS.DataBind();
                // These placeholders are literal text, unlike the resource strings used in the
                // stored-list branch.
                this.ddlSelectCategoryRS.Items.Insert(0, new ListItem("-- Select Category -- ", "0"));
                this.ddlSelectCategoryRS.SelectedValue = "0";
                this.ddlSelectListRS.Items.Insert(0, new ListItem("-- Select List --", "0"));
                portalCategories.Dispose();
                return;
            }
            else
            {
                // With no categories, both pickers show messages from the string table and are
                // disabled, so nothing can be chosen.
                this.ddlSelectCategoryRS.DataSource = null;
                this.ddlSelectCategoryRS.DataTextField = "Category_Name";
                this.ddlSelectCategoryRS.DataValueField = "Category_ID";
                this.ddlSelectCategoryRS.DataBind();
                this.ddlSelectCategoryRS.Items.Insert(0, new ListItem(StringResources.LocalizedStrings.Get(4580), "0"));
                this.ddlSelectCategoryRS.Enabled = false;
                this.ddlSelectListRS.DataSource = null;
                this.ddlSelectListRS.Items.Clear();
                this.ddlSelectListRS.Items.Insert(0, new ListItem(StringResources.LocalizedStrings.Get(4608), "0"));
                this.ddlSelectListRS.DataBind();
                this.ddlSelectListRS.Enabled = false;
                if ((portalCategories != null))
                    portalCategories.Dispose();
            }
        }

        /// <summary>
        /// Runs the same cascade as BindRotatorCategoryLists, but keyed by galleryId. The gallery
        /// category query takes no locale.
        /// </summary>
        private void BindGalleryDropDowns()
        {
            this.ddlGalleryCategorySelect.Items.Clear();
            this.ddlGalleryGalleriesSelect.Items.Clear();
            if ((this.galleryId != 0))
            {
                int categoryId = HTMLRotatorData.GetCategoryByGalleryId(this.galleryId);
                DataSet categories = HTMLRotatorData.GetAllGalleryCategoryOnPortal(this.PortalId);
                if (((categories != null) 
                            && (categories.Tables[0].Rows.Count > 0)))
                {
                    this.ddlGalleryCategorySelect.DataSource = categories;
                    this.ddlGalleryCategorySelect.DataTextField = "Category_Name";
                    this.ddlGalleryCategorySelect.DataValueField = "Category_ID";
                    this.ddlGalleryCategorySelect.DataBind();
                    this.ddlGalleryCategorySelect.Items.Insert(0, new ListItem(Localization.GetString("Select_Category.Text", this.LocalResourceFile), "0"));
                    // As in the list picker, the stored category is selected only if it is still
                    // among the portal's categories; otherwise the placeholder "0" stays selected.
                    if ((this.ddlGalleryCategorySelect.Items.FindByValue(categoryId.ToString()) != null))
                    {
                        this.ddlGalleryCategorySelect.SelectedValue = categoryId.ToString();
                    }
                    if ((this.ddlGalleryCategorySelect.SelectedValue != "0"))
                    {
                        // categoryId is used directly; it equals the selected value here, because
                        // the only way off the placeholder is the FindByValue match above.
                        DataSet galleries = HTMLRotatorData.GetAllGalleriesByCategory(categoryId);
                        if ((galleries.Tables[0].Rows.Count > 0))
                        {
                            this.ddlGalleryGalleriesSelect.DataSource = galleries;
                            this.ddlGalleryGalleriesSelect.DataTextField = "Category_Name";
                            this.ddlGalleryGalleriesSelect.DataValueField = "Gallery_ListID";
                            this.ddlGalleryGalleriesSelect.DataBind();
                            // The stored gallery is selected from the galleries of its own
                            // category, which bind their IDs from Gallery_ListID.
                            this.ddlGalleryGalleriesSelect.SelectedValue = this.galleryId.ToString();
                            this.ddlGalleryGalleriesSelect.Enabled = true;
                        }
                        else
                        {
                            this.ddlGalleryGalleriesSelect.DataSource = null;
                            this.ddlGalleryGalleriesSelect.Items.Clear();
                            this.ddlGalleryGalleriesSelect.Items.Insert(0, new ListItem(Localization.GetString("Select_List_WithNoSubItems.Text", this.LocalResourceFile), "0"));
                            this.ddlGalleryGalleriesSelect.DataBind();
                            this.ddlGalleryGalleriesSelect.Enabled = false;
                        }
                    }
                    else
                    {
                        this.ddlGalleryGalleriesSelect.DataSource = null;
                        this.ddlGalleryGalleriesSelect.Items.Clear();
                        this.ddlGalleryGalleriesSelect.Items.Insert(0, new ListItem(Localization.GetString("Select_List_NoParentSelected.Text", this.LocalResourceFile), "0"));
                        this.ddlGalleryGalleriesSelect.DataBind();
                        this.ddlGalleryGalleriesSelect.Enabled = false;
                    }
                    categories.Dispose();
                    // When galleryId is set but the portal has no gallery categories, control
                    // leaves the method with both pickers empty.
                    return;
                }
            }
            else
            {
                this.SetSelectedItemId(0);
                DataSet portalCategories = HTMLRotatorData.GetAllGalleryCategoryOnPortal(this.PortalId);
                if (((portalCategories != null) 
                            && (portalCategories.Tables[0].Rows.Count > 0)))
                {
                    this.ddlGalleryGalleriesSelect.Enabled = false;
                    // The category picker is re-enabled here because the branch with no
                    // categories, below, disables it.
                    this.ddlGalleryCategorySelect.Enabled = true;
                    this.ddlGalleryCategorySelect.DataSource = portalCategories;
                    this.ddlGalleryCategorySelect.DataTextField = "Category_Name";
                    this.ddlGalleryCategorySelect.DataValueField = "Category_ID";
                    this.ddlGalleryCategorySelect.DataBind();
                    this.ddlGalleryCategorySelect.Items.Insert(0, new ListItem("-- Select Category -- ", "0"));
                    this.ddlGalleryCategorySelect.SelectedValue = "0";
                    this.ddlGalleryGalleriesSelect.Items.Insert(0, new ListItem("-- Select List --", "0"));
                }
                else
                {
                    this.ddlGalleryCategorySelect.DataSource = null;
                    this.ddlGalleryCategorySelect.DataTextField = "Category_Name";
                    this.ddlGalleryCategorySelect.DataValueField = "Category_ID";
                    this.ddlGalleryCategorySelect.DataBind();
                    this.ddlGalleryCategorySelect.Items.Insert(0, new ListItem(StringResources.LocalizedStrings.Get(4580), "0"));
                    this.ddlGalleryCategorySelect.SelectedValue = "0";
                    this.ddlGalleryCategorySelect.Enabled = false;
                    this.ddlGalleryGalleriesSelect.DataSource = null;
                    this.ddlGalleryGalleriesSelect.Items.Clear();
                    this.ddlGalleryGalleriesSelect.Items.Insert(0, new ListItem(StringResources.LocalizedStrings.Get(4608), "0"));
                    this.ddlGalleryGalleriesSelect.DataBind();
                    this.ddlGalleryGalleriesSelect.Enabled = false;
                }
                if ((portalCategories != null))
                    portalCategories.Dispose();
            }
        }
        /// <summary>
        /// Builds an unsaved schedule entry for the rotator's background task. The task runs every
        /// 12 hours, retries 30 minutes after a failure, keeps the last 5 history records and
        /// starts enabled. TypeFullName is an assembly-qualified name the scheduler uses to load
        /// the task, so it must match that type and assembly.
        /// </summary>
        private ScheduleItem CreateRotatorScheduleItem()
        {
            ScheduleItem scheduleItem = new ScheduleItem();
            scheduleItem.TypeFullName = "EvriRen.Modules.LanraVexNewRotator.EasyCDNTokenRenewal.LanraVexRotatorScheduler, EvriRen.Modules.LanraVexNewRotator";
            scheduleItem.TimeLapse = 12;
            scheduleItem.TimeLapseMeasurement = "h";
            scheduleItem.RetryTimeLapse = 30;
            scheduleItem.RetryTimeLapseMeasurement = "m";
            scheduleItem.RetainHistoryNum = 5;
            scheduleItem.Enabled = true;
            return scheduleItem;

        }
        /// <summary>
        /// Ensures a rotator task is registered when cdnEnabled is true; when it is false, nothing
        /// changes, including any schedule already registered. The stored schedule ID links the
        /// two: with no ID, a task is added. With an ID whose schedule no longer exists, a task is
        /// added and the stored ID replaced.
        /// </summary>
        private void EnsureRotatorSchedule(bool cdnEnabled)
        {
            if (cdnEnabled)
            {
                int? scheduleId = HTMLRotatorData.GetRotatorScheduleID();
                if (scheduleId == null)
                {
                    ScheduleItem newScheduleItem = CreateRotatorScheduleItem();
                    // AddSchedule returns the new schedule's ID. Storing it lets later calls find
                    // the schedule instead of adding a duplicate.
                    int newScheduleId = SchedulingProvider.Instance().AddSchedule(newScheduleItem);
                    HTMLRotatorData.InsertUpdateRotatorScheduleID(newScheduleId);
                }
                else
                {
                    bool savedScheduleExist = HTMLRotatorData.CheckIfSavedScheduleExist(scheduleId);
                    if ((savedScheduleExist == false))
                    {
                        ScheduleItem replacementScheduleItem = CreateRotatorScheduleItem();
                        int replacementScheduleId = SchedulingProvider.Instance().AddSchedule(replacementScheduleItem);
                        HTMLRotatorData.InsertUpdateRotatorScheduleID(replacementScheduleId);
                    }
                }
            }
        }
        private void DoNothing()
        {
        }

        /// <summary>
        /// Reads a social-instance id from the query string and returns whether the form is in
        /// social-instance mode, which also sets the style of the social-instance row.
        /// </summary>
        private bool ResolveSocialInstanceFromQuery()
        {
            int queryId = 0;
            // The first key wins; the second is read only when the first is missing or not an
            // integer. A parsed id also forms socialInstanceKey from a string-table prefix
            // followed by the id, for example the prefix then "42".
            if ((Request.QueryString[StringResources.LocalizedStrings.Get(4788)] != null)
                        && int.TryParse(Request.QueryString[StringResources.LocalizedStrings.Get(4788)], out queryId))
            {
                queryAuthorId = queryId;
                socialInstanceKey = (StringResources.LocalizedStrings.Get(4804) + queryId.ToString());
            }
            else
            {
                if ((Request.QueryString[StringResources.LocalizedStrings.Get(4822)] != null)
                            && int.TryParse(Request.QueryString[StringResources.LocalizedStrings.Get(4822)], out queryId))
                {
                    queryGroupId = queryId;
                    socialInstanceKey = (StringResources.LocalizedStrings.Get(4840) + queryId.ToString());
                }
            }
            // TryParse leaves queryId at 0 when it fails, so a missing or bad id returns true only
            // if the checkbox is ticked. An id of 0 in the URL still sets the fields above but
            // counts as no id here.
            if ((((cbIsSocialInstance.Checked == true)
                        || (queryId != 0))))
            {
                tblRowIsSocialInstance.Style.Add(StringResources.LocalizedStrings.Get(788), StringResources.LocalizedStrings.Get(850));
                return true;
            }
            // Outside social mode the category tree is marked as not built. Both branches set the
            // same style name on the row, with different string-table values.
            this.isCategoryTreeBuilt = false;
            tblRowIsSocialInstance.Style.Add(StringResources.LocalizedStrings.Get(788), StringResources.LocalizedStrings.Get(806));
            return false;
        }

        /// <summary>
        /// Sets up the carousel slider width box for the selected width type. For the type matching
        /// the string-table value, the width is computed from item size, padding, column count and
        /// margins and shown read-only. For any other type the box is editable and starts at
        /// rotatorWidth.
        /// </summary>
        private void UpdateCarouselSliderWidth(int rotatorWidth)
        {
            if ((this.rblCarouselMainWidthType.SelectedValue == StringResources.LocalizedStrings.Get(296)))
            {
                this.tbxCarouselRSliderW.Visible = true;
                this.tbxCarouselRSliderW.Enabled = true;
                this.tbxCarouselRSliderW.ReadOnly = true;
                this.lblCarouselRSliderWType.Text = StringResources.LocalizedStrings.Get(4860);
                this.lblCarouselnumOfColumns.Visible = true;
                this.tbxCarouselnumOfColumns.Visible = true;
                this.lblCarouselRSliderWPXInfo.Text = "px. <i>(by default Viewer will be in responsive mode, if you choose “automatic” and set " +
                        "up width type in pixels or percentages, Viewer becomes not responsive and width" +
                        " will be set manually)</i>";
                int calculatedWidth = 0;
                int rightMargin = 0;
                int leftMargin = 0;
                // TryParse writes 0 when it fails, so blank or non-numeric margin, item width and
                // padding boxes each count as 0.
                int.TryParse(this.tbxCarCompensationRightMargin.Text, out rightMargin);
                int.TryParse(this.tbxCarCompensationLeftMargin.Text, out leftMargin);
                int numberOfColumns = 1;
                int itemWidth = 0;
                int.TryParse(this.tbxCarouselItemW.Text, out itemWidth);
                // A blank or non-numeric column count counts as the one column above.
                if (!int.TryParse(this.tbxCarouselnumOfColumns.Text, out numberOfColumns))
                    numberOfColumns = 1;
                int leftPadding = 0;
                int.TryParse(this.tbxItemLeftPadding.Text, out leftPadding);
                // The width is (item + padding) × (columns − 1) + item + right margin + left
                // margin, so padding is counted only between columns. For example, item 200,
                // padding 10, 3 columns and margins of 5 and 5 give 210 × 2 + 200 + 10 = 630.
                calculatedWidth = (((itemWidth + leftPadding) 
                            * (numberOfColumns - 1)) 
                            + (itemWidth 
                            + (rightMargin + leftMargin)));
                this.tbxCarouselRSliderW.Text = calculatedWidth.ToString();
                return;
            }
            // CssClass is set only in the manual branch; the computed branch leaves the box's
            // existing class.
            this.tbxCarouselRSliderW.CssClass = "NormalTextBox";
            this.tbxCarouselRSliderW.Visible = true;
            this.tbxCarouselRSliderW.Enabled = true;
            this.tbxCarouselRSliderW.ReadOnly = false;
            this.tbxCarouselRSliderW.Text = rotatorWidth.ToString();
            this.lblCarouselRSliderWType.Text = StringResources.LocalizedStrings.Get(5076);
            this.lblCarouselnumOfColumns.Visible = false;
            this.tbxCarouselnumOfColumns.Visible = false;
            // Manual mode resets both margins to 0, so switching back to the computed type starts
            // with no margin compensation.
            this.tbxCarCompensationRightMargin.Text = "0";
            this.tbxCarCompensationLeftMargin.Text = "0";
            this.lblCarouselRSliderWPXInfo.Text = "px.";
        }
    }
}
