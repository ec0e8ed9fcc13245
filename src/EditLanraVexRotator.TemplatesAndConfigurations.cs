using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.Modules.LanraVexRotator.Library;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Services.Localization;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        #region Members

        #region Protected

        #endregion

        #endregion

        #region Methods

        #region Private

        /// <summary>
        /// Builds the HTM template.
        /// </summary>
        private void LoadTemplateList(string sTemplateType, string sRotatorElType)
        {
            try
            {
                List<ListItem> currentItems = new List<ListItem>();
                DirectoryInfo directoryInfo = null;

                // These names must match the folder names that GetSettingItems is called with. A
                // type added to LoadRotatorSettings without being added here is looked up under
                // "Theme_" instead.
                if (sTemplateType == "horizontal" || sTemplateType == "vertical" || sTemplateType == "normallist"
                    || sTemplateType == "collage" || sTemplateType == "crossfade" || sTemplateType == "verticalflip"
                    || sTemplateType == "carousell")
                {
                    // For the built-in layouts, sRotatorElType is reduced to its file name without
                    // extension. For example, "default.htm" maps to
                    // "Configuration/horizontal/default/". The theme branch below uses the value
                    // unchanged.
                    directoryInfo =
                    new DirectoryInfo(Server.MapPath(ControlPath + "/Configuration/" + sTemplateType + "/" +
                                                     Path.GetFileNameWithoutExtension(sRotatorElType) + "/"));
                }
                else
                {
                    // Any type not listed above is read from a "Theme_" folder. The path also ends
                    // in the element type, so an unknown type ends up in the missing-folder
                    // branch.
                    directoryInfo =
                     new DirectoryInfo(Server.MapPath(ControlPath + "/Configuration/Theme_" + sTemplateType + "/" +
                                                      sRotatorElType + "/"));
                }

                string selectedItem = string.Empty;
                if (ddlHtmTemplate.SelectedValue != null)
                {
                    selectedItem = ddlHtmTemplate.SelectedValue;
                }

                if (directoryInfo.Exists)
                {
                    FileInfo[] rgFiles = directoryInfo.GetFiles();
                    if (rgFiles.Length > 0)
                    {
                        string allowedExtension = ".ascx,.html,.htm";
                        // The extension must equal one entry of the comma-joined list, so a
                        // file with no extension or a fragment such as ".ht" is not listed.
                        foreach (FileInfo file in from file in rgFiles
                                                  where allowedExtension.Split(',').Contains(Path.GetExtension(file.Name).ToLower())
                                                  select file)
                        {
                            currentItems.Add(new ListItem(file.Name, file.Name));
                        }
                        ddlHtmTemplate.Enabled = true;
                    }
                }
                else
                {
                    // This placeholder is shown only when the folder is missing. An existing
                    // folder with no matching files leaves the list empty and does not change
                    // Enabled, so the dropdown keeps its previous state.
                    currentItems.Add(new ListItem("InvalidTemplateFileMsg", "-1"));
                    ddlHtmTemplate.Enabled = false;
                }

                // The match runs on the new items before they are bound. A stale selection is
                // cleared, so DataBind does not throw when the old SelectedValue is missing from
                // the new list.
                if (currentItems.Find(MatchesSelectedTemplate) == null)
                {
                    ddlHtmTemplate.ClearSelection();
                }
                ddlHtmTemplate.DataSource = currentItems;
                ddlHtmTemplate.DataTextField = "Text";
                ddlHtmTemplate.DataValueField = "Value";
                ddlHtmTemplate.DataBind();

                // The previous selection was captured before rebinding and is restored only if the
                // same file name exists in the new folder. Otherwise the first item stays
                // selected.
                if (!string.IsNullOrEmpty(selectedItem) && ddlHtmTemplate.Items.FindByValue(selectedItem) != null)
                {
                    ddlHtmTemplate.SelectedValue = selectedItem;
                }
            }
            catch (Exception exc)
            {
                // Errors, such as IO failures while reading the folder, are logged and swallowed.
                // The dropdown then keeps whatever was last bound.
                Utility.LogException(exc, "Failed to BuildHTMTemplate", 1, PortalController.GetCurrentPortalSettings());
            }

        }

        /// <summary>
        /// Builds the list of available "Theme" to use for Rotator element navigation images.
        /// </summary>
        private void LoadThemeArrows(string rotatorType)
        {
            List<ListItem> currentItems = new List<ListItem>();
            DirectoryInfo directoryInfo =
                 new DirectoryInfo(Server.MapPath(ControlPath + "Configuration/Theme_" + rotatorType + "/Arrows/"));
            if (directoryInfo.Exists)
            {
                foreach (DirectoryInfo di in directoryInfo.GetDirectories())
                {
                    // The value carries a trailing "/", so the stored theme can be joined directly
                    // with an image file name. The text is the bare folder name.
                    currentItems.Add(new ListItem(di.Name, di.Name + "/"));
                }
            }

            ddlThemeArrows.DataSource = currentItems;
            ddlThemeArrows.DataTextField = "Text";
            ddlThemeArrows.DataValueField = "Value";
            ddlThemeArrows.DataBind();
        }

        /// <summary>
        /// Builds the drop down list with build-in HTML templates and the HTM templates found
        /// in default and portal location
        /// </summary>
        /// <param name="rotatorType">Type of the Selected Rotator element</param>
        private void LoadRotatorSettings(RotatorType rotatorType)
        {
            List<ListItem> currentItems = new List<ListItem>();
            DataSet dsSettings = new DataSet();

            // The "-1" item always comes first, so the list is never empty and "-1" means no saved
            // configuration was picked.
            currentItems.Add(new ListItem(Localization.GetString("EmtyItem", LocalResourceFile), "-1"));

            // get other settings for the selected Rotator element
            dsSettings = HTMLRotatorData.GetAllSettingsByRotatorType(PortalId, ModuleId, (int)rotatorType);

            if (dsSettings.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow r in dsSettings.Tables[0].Rows)
                {
                    // A ConfigurationSetting of -1 shows the name alone. Any other value is
                    // appended in parentheses, for example "Main(3)". Convert.ToInt32 throws if
                    // the column is DBNull.
                    currentItems.Add(new ListItem(r["Name"].ToString() +
                        (Convert.ToInt32(r["ConfigurationSetting"]) == -1 ? "" : "(" + r["ConfigurationSetting"].ToString() + ")"), r["ConfigurationIDX"].ToString()));
                }
            }

            // Only the saved configurations use the numeric ConfigurationIDX as their value. The
            // built-in items appended below use a file name, so the two kinds of value can be told
            // apart.
            dsSettings.Dispose();
            // The configuration files saved with btnExportSettingsSave, which its message says
            // this list shows (it did not read their folder).
            currentItems.AddRange(GetSettingsFileItems());

            // get all available "built-in" html templates
            switch (rotatorType)
            {
                case RotatorType.HorizontalMarquee:
                    //all available templates & settings for the HorizontalMarquee element
                    currentItems.AddRange(GetSettingItems("horizontal"));
                    break;
                case RotatorType.VerticalMarquee:
                    //all available templates & settings for the VerticalMarquee element
                    currentItems.AddRange(GetSettingItems("vertical"));
                    break;
                case RotatorType.Normallist:
                    //all available templates & settings for the Normallist element
                    currentItems.AddRange(GetSettingItems("normallist"));
                    break;
                case RotatorType.Collage:
                    //all available templates & settings for the Collage element
                    currentItems.AddRange(GetSettingItems("collage"));
                    break;
                case RotatorType.Snapshot:
                    //all available templates & settings for the snapshot element
                    currentItems.AddRange(GetSettingItems("snapshot"));
                    break;
                case RotatorType.Interactivelayers:
                    //all available templates & settings for the Interactivelayers element
                    currentItems.AddRange(GetSettingItems("interactivelayers"));
                    break;
                case RotatorType.Reflection:
                    //all available templates & settings for the Reflection element
                    currentItems.AddRange(GetSettingItems("reflection"));
                    break;
                case RotatorType.Crossfade:
                    //all available templates & settings for the Crossfading element
                    currentItems.AddRange(GetSettingItems("crossfade"));
                    break;
                case RotatorType.VerticalScroll:
                    //all available templates & settings for the VerticalScroll element
                    currentItems.AddRange(GetSettingItems("verticalscroll"));
                    break;
                case RotatorType.KeywordTags:
                    //all available templates & settings for the KeywordTags element
                    currentItems.AddRange(GetSettingItems("keywordtags"));
                    break;
                case RotatorType.VerticalFlip:
                    //all available templates & settings for the VerticalFlip element
                    currentItems.AddRange(GetSettingItems("verticalflip"));
                    break;
                case RotatorType.Carousell:
                    //all available templates & settings for the Carousell element
                    currentItems.AddRange(GetSettingItems("carousell"));
                    break;
                case RotatorType.TextCarousell:
                    //all available templates & settings for the TextCarousell element
                    currentItems.AddRange(GetSettingItems("textcarousell"));
                    break;
                case RotatorType.InformationDisplay:
                    //all available templates & settings for the InformationDisplay element
                    currentItems.AddRange(GetSettingItems("informationdisplay"));
                    break;
            }


            ddlRotatorLoadSettings.DataSource = currentItems;
            ddlRotatorLoadSettings.DataTextField = "Text";
            ddlRotatorLoadSettings.DataValueField = "Value";
            ddlRotatorLoadSettings.DataBind();
        }

        /// <summary>
        /// Gets the HTML templates found in portal and default location
        /// </summary>
        /// <param name="themeName">Name of the theme (folder).</param>
        /// <returns>A list of found html templates (htm files)</returns>
        private List<ListItem> GetSettingItems(string themeName)
        {
            List<ListItem> currentItems = new List<ListItem>();

            // first search for theme templates in the default location
            DirectoryInfo directoryInfo =
                new DirectoryInfo(Server.MapPath(ControlPath + "Configuration/" + themeName));
            if (directoryInfo.Exists)
            {
                // Only .htm files are listed here, unlike the .ascx and .html files accepted by
                // LoadTemplateList. On Windows, the "*.htm" pattern can also match ".html" through
                // short names, so the extension is checked again below.
                FileInfo[] rgFile = directoryInfo.GetFiles("*.htm");
                if (rgFile.Length > 0)
                {
                    foreach (FileInfo fi in rgFile)
                    {
                        if (fi.Extension.ToLower() == ".htm")
                        {
                            // The text shows the theme in parentheses, for example "blue
                            // (horizontal)", while the value is the bare file name. This means the
                            // value alone does not say whether the file is in the default or the
                            // portal folder.
                            currentItems.Add(new ListItem(Path.GetFileNameWithoutExtension(fi.Name) + " (" + themeName + ")", fi.Name));
                        }
                    }
                }
            }

            //second search for custom templates in the portal location
            directoryInfo =
            new DirectoryInfo(
                Server.MapPath(ControlPath + "Configuration/" + PortalId + "/" + themeName + "/"));
            if (directoryInfo.Exists)
            {
                FileInfo[] rgFile = directoryInfo.GetFiles("*.htm");
                if (rgFile.Length > 0)
                {
                    foreach (FileInfo fi in rgFile)
                    {
                        if (fi.Extension.ToLower() == ".htm")
                        {
                            currentItems.Add(new ListItem(Path.GetFileNameWithoutExtension(fi.Name) + " (" + themeName + ")", fi.Name));
                        }
                    }
                }
            }

            return currentItems;
        }

        #endregion

        #endregion
    }
}
