/*
 * Fills the edit control's drop-down lists for arrows, shadows, rotator themes and CSS classes
 * from folders and XML files under ControlPath, and builds news and gallery instance lists from
 * data-layer queries. Each binder builds a List<ListItem>, binds it through Text and Value, then
 * sets Enabled and the selection from the item count and any saved value passed in. Theme folders
 * yield values such as 'Name.gif', and XML style files are found by stripping the extension from
 * such a value. The instance loaders return their lists, and on an empty result they show
 * lblSaveSettingsErr.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml;
using System.IO;
using System.Web.Configuration;
using System.Text;
using DotNetNuke;
using EvriRen.Modules.LanraVexRotator.Library;
using EvriRen.Modules.LanraVexRotator.Gallery;
using DotNetNuke.Framework;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        /// <summary>
        /// Lists the arrow classes for a theme package, always starting with a localized entry
        /// whose value is 'Default'. The package name picks the XML format: 'DefaultV5' reads a _V5
        /// file of node elements, and any other name reads a _V33 file of style elements.
        /// SelectedArrowClass is the saved value to restore, and a null or empty one falls back to
        /// Default.
        /// </summary>
        private void BindThemeArrowsClasses(string SkinPkgName, string ImageType, string SelectedArrowClass)
        {
            List<ListItem> list = new List<ListItem>();
            list.Add(new ListItem(DotNetNuke.Services.Localization.Localization.GetString("Default", LocalResourceFile), "Default"));
            if (SkinPkgName == "DefaultV5")
            {
                // The extension of ImageType is dropped, so an ImageType of 'Arrows.png' looks for
                // Themes/DefaultV5/Arrows_V5.xml under the control's folder. A missing file leaves
                // only the Default entry.
                string strXmlstyles = Server.MapPath(ControlPath + "Themes/" + SkinPkgName + "/" + Path.GetFileNameWithoutExtension(ImageType) + "_V5.xml");
                if (File.Exists(strXmlstyles))
                {
                    var doc = new XmlDocument();
                    // With no resolver, Load does not fetch external DTDs or entities that the
                    // file refers to.
                    doc.XmlResolver = null;
                    doc.Load(strXmlstyles);
                    XmlNodeList styles = doc.SelectNodes("//node");
                    if (styles.Count > 0)
                    {
                        foreach (XmlNode style in styles)
                        {
                            // In the V5 format css_class is the stored value and name is the shown
                            // text. Nodes lacking either attribute are skipped.
                            if (style.Attributes["css_class"] != null && style.Attributes["name"] != null)
                            {
                                list.Add(new ListItem(style.Attributes["name"].Value, style.Attributes["css_class"].Value));
                            }
                        }
                    }
                }
            }
            else
            {
                string strXmlstyles = Server.MapPath(ControlPath + "Themes/" + SkinPkgName + "/" + Path.GetFileNameWithoutExtension(ImageType) + "_V33.xml");
                if (File.Exists(strXmlstyles))
                {
                    var doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(strXmlstyles);
                    XmlNodeList styles = doc.SelectNodes("//style");
                    if (styles.Count > 0)
                    {
                        foreach (XmlNode style in styles)
                        {
                            // The V33 format is the reverse of V5: className is the shown text and
                            // name is the stored value.
                            if (style.Attributes["name"] != null && style.Attributes["className"] != null)
                            {
                                list.Add(new ListItem(style.Attributes["className"].Value, style.Attributes["name"].Value));
                            }
                        }
                    }
                }
            }

            ddlThemeArrowsClass.Items.Clear(); // need to clear otherwise will show results from all previous drop-down queries.
            ddlThemeArrowsClass.DataSource = list;
            //databind the dropdownlist
            ddlThemeArrowsClass.DataTextField = "Text";
            ddlThemeArrowsClass.DataValueField = "Value";
            ddlThemeArrowsClass.DataBind();

            // A count above one means the XML added at least one class beyond Default. A saved
            // class that is no longer listed is replaced by Default. For example, a saved
            // 'blueArrow' with only Default and 'redArrow' in the list selects Default.
            if (list.Count > 1 && !(string.IsNullOrEmpty(SelectedArrowClass)))
            {
                ddlThemeArrowsClass.Enabled = true;
                if (ddlThemeArrowsClass.Items.FindByValue(SelectedArrowClass) != null)
                    ddlThemeArrowsClass.SelectedValue = SelectedArrowClass;
                else
                    ddlThemeArrowsClass.SelectedValue = "Default";
            }
            else if (list.Count > 1)
            {
                ddlThemeArrowsClass.Enabled = true;
                ddlThemeArrowsClass.SelectedValue = "Default";
            }
            else
            {
                // With only the Default entry there is nothing to choose, so the list stays on
                // Default and is locked.
                ddlThemeArrowsClass.SelectedValue = "Default";
                ddlThemeArrowsClass.Enabled = false;
            }
        }

        /// <summary>
        /// Only BarChart and PieChart get entries: a Default entry plus one per subfolder of
        /// Themes/Charts, each with the folder name plus '.gif' as its value. For any other
        /// ImageType the list binds empty and ends disabled.
        /// </summary>
        private void BindShadowFolders(string ImageType)
        {
            List<ListItem> list = new List<ListItem>();
            if (ImageType == "BarChart" || ImageType == "PieChart")
            {
                list.Add(new ListItem(DotNetNuke.Services.Localization.Localization.GetString("Default", LocalResourceFile), "Default"));


                DirectoryInfo di = new DirectoryInfo(Server.MapPath(ControlPath + "Themes/Charts/"));
                if (di.Exists)
                {
                    foreach (DirectoryInfo dir in di.GetDirectories())
                    {
                        list.Add(new ListItem(dir.Name, dir.Name + ".gif"));
                    }
                }
            }




            ddlShadowSelect.Enabled = true;
            ddlShadowSelect.DataSource = list;
            //databind the dropdownlist
            ddlShadowSelect.DataTextField = "Text";
            ddlShadowSelect.DataValueField = "Value";
            ddlShadowSelect.DataBind();

            // One item or fewer is at most the Default entry. Because the control is enabled first
            // and disabled here, it stays enabled only when chart folders were found.
            if (list.Count <= 1)
            {

                ddlShadowSelect.Enabled = false;
            }
        }

        /// <summary>
        /// Reads shadow styles for a chart package from Themes/Charts/&lt;package&gt;.xml, where
        /// PackageName may carry an extension, so 'Soft.gif' reads Soft.xml. There is no Default
        /// entry, so a single style is enough to enable the list.
        /// </summary>
        private void FillShadowStyleDDL(string ImageType, string PackageName, string SelectedShadowStyle)
        {
            List<ListItem> list = new List<ListItem>();
            if (ImageType == "BarChart" || ImageType == "PieChart")
            {
                string strXmlstyles = Server.MapPath(ControlPath + "Themes/Charts/" + Path.GetFileNameWithoutExtension(PackageName) + ".xml");
                if (File.Exists(strXmlstyles))
                {
                    var doc = new XmlDocument();
                    doc.XmlResolver = null;
                    doc.Load(strXmlstyles);
                    XmlNodeList styles = doc.SelectNodes("//property");
                    if (styles.Count > 0)
                    {
                        foreach (XmlNode style in styles)
                        {
                            if (style.Attributes["name"] != null && style.Attributes["value"] != null)
                            {
                                // Each property element gives value as the shown text and name as
                                // the stored value. Elements missing either attribute are skipped.
                                list.Add(new ListItem(style.Attributes["value"].Value, style.Attributes["name"].Value));
                            }
                        }
                    }
                }
            }


            ddlShadowStyle.Items.Clear(); // need to clear otherwise will show results from all previous drop-down queries.
            ddlShadowStyle.DataSource = list;
            //databind the dropdownlist
            ddlShadowStyle.DataTextField = "Text";
            ddlShadowStyle.DataValueField = "Value";
            ddlShadowStyle.DataBind();

            if (list.Count > 0 && !(string.IsNullOrEmpty(SelectedShadowStyle)))
            {
                ddlShadowStyle.Enabled = true;
                // In ASP.NET, setting SelectedValue after binding to a value not in Items throws.
                // The empty catch keeps the first bound style selected instead, so an outdated
                // saved style does not break the page.
                try
                {
                    ddlShadowStyle.SelectedValue = SelectedShadowStyle;
                }
                catch
                {

                }
            }
            else if (list.Count > 0)
            {
                ddlShadowStyle.Enabled = true;
            }
            else
            {
                ddlShadowStyle.Enabled = false;
            }
        }

        /// <summary>
        /// Builds the news instance list with values of the form 'TabModuleID|Link', so a row with
        /// TabModuleID 42 and Link 'news' gives '42|news'. Besides returning the list, it turns
        /// ddlSelectNewsLinkOpen and ddlPermFromModuleInstance on or off. When rows exist,
        /// IsDefaultReqd adds a leading 'Select News Instance' item with value 0.
        /// </summary>
        private List<ListItem> LoadNewsItems(bool IsDefaultReqd, int portalId)
        {
            List<ListItem> list = new List<ListItem>();
            DataSet ds = new DataSet();
            // When sharing is on and the viewed portal differs from this one, instances come from
            // the sharing settings of both portals. Otherwise they are read by portalId.
            if (HasPortalSharing == true && currentPortalId != base.PortalId)
            {
                // In this branch the portalId argument is not used; both portal IDs come from the
                // page's own state.
                ds = HTMLRotatorData.GetNewsInstancesByPortalSharingSettings(base.PortalId, currentPortalId);
            }
            else
            {
                ds = HTMLRotatorData.GetNewsInstances(portalId);
            }

            if (ds.Tables[0].Rows.Count > 0)
            {
                ddlSelectNewsLinkOpen.Enabled = true;
                ddlPermFromModuleInstance.Enabled = true;
                if (IsDefaultReqd)
                {
                    list.Add(new ListItem("Select News Instance", "0"));
                }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    list.Add(new ListItem(dr["NewsTitle"] + " - " + dr["ModuleTitle"] + " [" + dr["Link"] + "] - Edit In Page", dr["TabModuleID"] + "|" + dr["Link"]));
                }
            }
            else
            {
                // An empty result still returns one placeholder with value 0, so the caller never
                // gets an empty list. The message differs by whether sharing between portals was
                // in effect.
                list.Add(new ListItem("Select a News Instance", "0"));
                ddlSelectNewsLinkOpen.Enabled = false;
                ddlPermFromModuleInstance.Enabled = false;

                lblSaveSettingsErr.Visible = true;
                if (HasPortalSharing == true && currentPortalId != base.PortalId)
                {
                    lblSaveSettingsErr.Text = DotNetNuke.Services.Localization.Localization.GetString("ThereAreNoNewsWithThisPermissionsEnabled", this.LocalResourceFile);
                    lblSaveSettingsErr.CssClass = "NormalRed";
                }
                else
                {
                    lblSaveSettingsErr.Text = DotNetNuke.Services.Localization.Localization.GetString("ThereAreNoNewsThePortal", this.LocalResourceFile);
                    lblSaveSettingsErr.CssClass = "NormalRed";
                }
            }

            ds.Dispose();
            return list;
        }

        /// <summary>
        /// Returns one entry per gallery instance row, with text built from the NewsTitle and
        /// ModuleTitle columns. The portalId argument matters only when gallery sharing is off or
        /// points at this portal. Unlike the news loaders, it does not change any drop-down's
        /// Enabled state.
        /// </summary>
        private List<ListItem> LoadGalleryItems(bool IsDefaultReqd, int portalId)
        {
            List<ListItem> list = new List<ListItem>();
            DataSet ds = new DataSet();
            // This mirrors the news lookup but uses the gallery sharing flag and currentPortalSharingID.
            // IsDefaultReqd is never read here, so no placeholder is added when rows exist.
            if (isGallerySharingEnabled == true && currentPortalSharingID != base.PortalId)
            {
                ds = GalleryContentDB.GetGravityGalleryInstancesByPortalSharingSettings(base.PortalId, currentPortalSharingID);
            }
            else
            {
                ds = GalleryContentDB.GetGravityGalleryInstances(portalId);
            }

            if (ds.Tables[0].Rows.Count > 0)
            {
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    // Gallery items use the "TabID;ModuleID" value format that the save and load of
                    // the gravity "open in" choice split and match.
                    list.Add(new ListItem(dr["NewsTitle"] + " - " + dr["ModuleTitle"], dr["TabID"] + ";" + dr["ModuleID"]));
                }
            }
            else
            {
                // With no rows the caller receives a single value-0 placeholder, and
                // lblSaveSettingsErr is made visible with fixed text that is not localized.
                list.Add(new ListItem("Select a Gallery Instance", "0"));

                lblSaveSettingsErr.Visible = true;
                lblSaveSettingsErr.Text = "You need to add a del.icio.us instance for users to choose to link posts to";
                lblSaveSettingsErr.CssClass = "NormalRed";
            }

            ds.Dispose();
            return list;
        }

        /// <summary>
        /// Uses the same queries and the same Enabled and error-label handling as LoadNewsItems,
        /// but each value is the Link alone. For example, a row gives 'news' where LoadNewsItems
        /// gives '42|news', so the TabModuleID is not part of the stored value.
        /// </summary>
        private List<ListItem> LoadNewsItemsFormatted(bool IsDefaultReqd, int portalId)
        {
            List<ListItem> list = new List<ListItem>();
            DataSet ds = new DataSet();
            if (HasPortalSharing == true && currentPortalId != base.PortalId)
            {
                ds = HTMLRotatorData.GetNewsInstancesByPortalSharingSettings(base.PortalId, currentPortalId);
            }
            else
            {
                ds = HTMLRotatorData.GetNewsInstances(portalId);
            }

            if (ds.Tables[0].Rows.Count > 0)
            {
                ddlSelectNewsLinkOpen.Enabled = true;
                ddlPermFromModuleInstance.Enabled = true;
                if (IsDefaultReqd)
                {
                    list.Add(new ListItem("Select News Instance", "0"));
                }
                foreach (DataRow dr in ds.Tables[0].Rows)
                {
                    list.Add(new ListItem(dr["NewsTitle"] + " - " + dr["ModuleTitle"] + " [" + dr["Link"] + "] - Edit In Page", dr["Link"].ToString()));
                }
            }
            else
            {
                list.Add(new ListItem("Select a News Instance", "0"));
                ddlSelectNewsLinkOpen.Enabled = false;
                ddlPermFromModuleInstance.Enabled = false;

                lblSaveSettingsErr.Visible = true;
                if (HasPortalSharing == true && currentPortalId != base.PortalId)
                {
                    lblSaveSettingsErr.Text = DotNetNuke.Services.Localization.Localization.GetString("ThereAreNoNewsWithThisPermissionsEnabled", this.LocalResourceFile);
                    lblSaveSettingsErr.CssClass = "NormalRed";
                }
                else
                {
                    lblSaveSettingsErr.Text = DotNetNuke.Services.Localization.Localization.GetString("ThereAreNoNewsThePortal", this.LocalResourceFile);
                    lblSaveSettingsErr.CssClass = "NormalRed";
                }
            }

            ds.Dispose();
            return list;
        }

        /// <summary>
        /// Lists the theme folders for ImageType, each with the folder name as text and the name
        /// plus '.gif' as value. The seven rotator types named in the condition read from
        /// imagerotatorthemes/&lt;ImageType&gt;/, and every other type reads from
        /// Themes/&lt;ImageType&gt;/. A missing folder binds an empty list.
        /// </summary>
        private void BindRotatorThemes(string ImageType)
        {
            List<ListItem> list = new List<ListItem>();
            DirectoryInfo di = null;
            if ((ImageType == Library.ImageType.TwoPointOPlusFeed) || (ImageType == Library.ImageType.BuildInsSlideShowRotator) || (ImageType == Library.ImageType.BuildInsFlash3DImageRotator) || (ImageType == Library.ImageType.Randomizer) || (ImageType == Library.ImageType.TwoPointOPlusZoomPreview) || (ImageType == Library.ImageType.SlideShowRotator) || (ImageType == Library.ImageType.SplashRotator))
            {
                di = new DirectoryInfo(Server.MapPath(ControlPath + "imagerotatorthemes/" + ImageType + "/"));
            }
            else
            {
                di = new DirectoryInfo(Server.MapPath(ControlPath + "Themes/" + ImageType + "/"));
            }

            if (di.Exists)
            {
                foreach (DirectoryInfo dir in di.GetDirectories())
                {
                    list.Add(new ListItem(dir.Name, dir.Name + ".gif"));
                }
            }
            ddlRotatorTheme.DataSource = list;
            //databind the dropdownlist
            ddlRotatorTheme.DataTextField = "Text";
            ddlRotatorTheme.DataValueField = "Value";
            ddlRotatorTheme.DataBind();

            if (ddlRotatorTheme.Items.FindByValue("Default") != null)
                ddlRotatorTheme.SelectedValue = "Default";
        }

        /// <summary>
        /// Lists the CSS classes from the XML file that matches the chosen skin package, after a
        /// localized Default entry. The same seven rotator types as in BindRotatorThemes switch the
        /// lookup to the imagerotatorthemes folder.
        /// </summary>
        private void BindCssClasses(string ImageType, string SkinPkgName, string SelectedClass)
        {
            List<ListItem> list = new List<ListItem>();
            list.Add(new ListItem(DotNetNuke.Services.Localization.Localization.GetString("Default", LocalResourceFile), "Default"));

            string strXmlstyles = string.Empty;
            if ((ImageType == Library.ImageType.TwoPointOPlusFeed) || (ImageType == Library.ImageType.BuildInsSlideShowRotator) || (ImageType == Library.ImageType.BuildInsFlash3DImageRotator) || (ImageType == Library.ImageType.Randomizer) || (ImageType == Library.ImageType.TwoPointOPlusZoomPreview) || (ImageType == Library.ImageType.SlideShowRotator) || (ImageType == Library.ImageType.SplashRotator))
            {
                // Dropping the extension matches the theme values built by BindRotatorThemes. For
                // one of these types, a SkinPkgName of 'Blue.gif' reads
                // imagerotatorthemes/<ImageType>/Blue.xml.
                strXmlstyles = Server.MapPath(ControlPath + "imagerotatorthemes/" + ImageType + "/" + Path.GetFileNameWithoutExtension(SkinPkgName) + ".xml");
            }
            else
            {
                strXmlstyles = Server.MapPath(ControlPath + "Themes/" + ImageType + "/" + Path.GetFileNameWithoutExtension(SkinPkgName) + ".xml");
            }

            if (File.Exists(strXmlstyles))
            {
                var doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(strXmlstyles);
                XmlNodeList styles = doc.SelectNodes("//style");
                if (styles.Count > 0)
                {
                    foreach (XmlNode style in styles)
                    {
                        // As in the V33 arrow format, className is the shown text and name is the
                        // stored value. Style elements missing either attribute are skipped.
                        if (style.Attributes["name"] != null && style.Attributes["className"] != null)
                        {
                            list.Add(new ListItem(style.Attributes["className"].Value, style.Attributes["name"].Value));
                        }
                    }
                }
            }
            ddlCssClassSelect.DataSource = list;
            //databind the dropdownlist
            ddlCssClassSelect.DataTextField = "Text";
            ddlCssClassSelect.DataValueField = "Value";
            ddlCssClassSelect.DataBind();

            // Follows the same selection rules as the arrow list: a saved class that is not found
            // falls back to Default, and a list holding only Default is disabled.
            if (list.Count > 1 && !(string.IsNullOrEmpty(SelectedClass)))
            {
                ddlCssClassSelect.Enabled = true;
                if (ddlCssClassSelect.Items.FindByValue(SelectedClass) != null)
                    ddlCssClassSelect.SelectedValue = SelectedClass;
                else
                    ddlCssClassSelect.SelectedValue = "Default";
            }
            else if (list.Count > 1)
            {
                ddlCssClassSelect.Enabled = true;
                ddlCssClassSelect.SelectedValue = "Default";
            }
            else
            {
                ddlCssClassSelect.SelectedValue = "Default";
                ddlCssClassSelect.Enabled = false;
            }
        }
    }
}
