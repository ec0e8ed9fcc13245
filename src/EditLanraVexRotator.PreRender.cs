/*
 * Part of the rotator edit control that runs at pre-render time, plus a helper that reads preset
 * files from disk. For admin users, OnPreRender registers the module's stylesheets and scripts,
 * optionally builds a client script for the portal sharing list, and then checks the chosen
 * settings. If a combination cannot be saved, it hides the save buttons and shows an error.
 * LoadPreSets turns each readable .pst XML file in a per-view-type folder into a display entry,
 * reading options from a node chosen by the view type currently selected in rblSelectViewType.
 */
using System;
using System.Data;
using System.Text;
using System.Collections.Generic;
using System.Timers;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.XPath;
using System.IO;

using DotNetNuke;
using DotNetNuke.Entities;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Entities.Tabs;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Security.Roles;
using System.Security.Cryptography;
using DotNetNuke.Framework;

using EvriRen.Modules.LanraVexRotator.Administration.Components;


namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : EvriRen.Modules.LanraVexRotator.Library.RotatorBase
    {
        protected override void OnPreRender(EventArgs e)
        {
            // Non-admin requests return at once, so no assets are registered and the save buttons
            // keep the state set earlier in the page cycle.
            if (!isAdminUser)
                return;
            
            ResourceManager Res = new ResourceManager(this.Page);
            Res.RegisterStyleSheet(this.ControlPath + "theme.css");
            Res.RegisterStyleSheet(this.ControlPath + "animate.css");
            Res.RegisterStyleSheet(this.ControlPath + "jquery.bxslider.css");
            Res.RegisterStyleSheet(this.ControlPath + "bjqs.css");
            Res.RegisterStyleSheet(this.ControlPath + "isotopes.css");
            Res.RegisterJqueryScript("jquery.mousewheel.min.js", this.ControlPath + "js/");
            Res.RegisterJqueryScript("jquery.simplyscroll-1.0.4.js", "0.3");
            Res.RegisterScript(this.ControlPath + "DataPagerConfiguration.js");
            Res.RegisterScript(this.ControlPath + "jquery.bxslider.js");
            Res.RegisterScript(this.ControlPath + "jquery.jcarousel.min.js");
            Res.RegisterScript(this.ControlPath + "bootstrap.js");
            // The sharing script is only built when its row is shown, because it looks up
            // lbSharingPortalID by its ClientID.
            if (trPortalSharing.Visible)
            {
                Res.RegisterScript("servicesframework/jquery.serviceproxy.js");
                // The generated script removes the option with value -1 and makes each mousedown
                // toggle that option's selection. Returning false blocks the browser's default
                // handling, so users can pick several portals without holding Ctrl.
                PortalSharingJS = "(function($){ $(document).ready(function(){" +

                    "var sharingList = $('#" + lbSharingPortalID.ClientID + "');" +

                    "sharingList.find('option[value=-1]').remove();" +
            
                    "var options = sharingList.find('option');"+
                    "for (var i=0; i<options.length; i++){"+
                        "options[i].onmousedown = function(e){ this.selected = !this.selected; return false; }"+
                    "}"+
                "}); }(jQuery));";
            }
            // These checks run in order and each returns on failure, so only the first problem
            // found is shown. Both save buttons are disabled and hidden, not just disabled, so
            // they cannot post back.
            if (((rblContentSourceSelection.SelectedValue == "1" && ddlSelectNewsLinkOpen.SelectedValue == "0")) || (rblPermissionSource.SelectedValue == "0" && ddlPermFromModuleInstance.SelectedValue == "0"))
            {
			    lbSaveSettings.Enabled = false;
                    lbSaveAndClose.Enabled = false;
                    lbSaveSettings.Visible = false;
                    lbSaveAndClose.Visible = false;
                    lblSaveSettingsErr.Visible = true;
                    lblSaveSettingsErr.CssClass = "NormalRed";
                    lblSaveSettingsErr.Text = DotNetNuke.Services.Localization.Localization.GetString("NodFollowFromGrid.Text", this.LocalResourceFile);
			    return;
            }
            // This blocks saving when content source "1" is chosen, "display all" is unchecked and
            // no category is selected in categoryTree.
            if (rblContentSourceSelection.SelectedValue == "1" && !cbDisplayAllCategories.Checked && categoryTree.NewsCategoriesList.Count == 0)
            {
                lbSaveSettings.Enabled = false;
                lbSaveAndClose.Enabled = false;
                lbSaveSettings.Visible = false;
                lbSaveAndClose.Visible = false;
                lblSaveSettingsErr.Visible = true;
                lblSaveSettingsErr.CssClass = "NormalRed";
                lblSaveSettingsErr.Text = DotNetNuke.Services.Localization.Localization.GetString("NewsCategoryMissing.Text", this.LocalResourceFile);
                return;
            }
            // This blocks saving when content source "9" is chosen and ddlGravityWhereToOpen has
            // no items. Unlike the other messages, this text is fixed and not localized.
            if (rblContentSourceSelection.SelectedValue == "9" && ddlGravityWhereToOpen.Items.Count == 0)
            {
                lbSaveSettings.Enabled = false;
                lbSaveAndClose.Enabled = false;
                lbSaveSettings.Visible = false;
                lbSaveAndClose.Visible = false;
                lblSaveSettingsErr.Visible = true;
                lblSaveSettingsErr.CssClass = "NormalRed";
                lblSaveSettingsErr.Text = "Please provide Url for Gravity Module in Settings";
                return;
            }
	        else
	        {
                lbSaveSettings.Enabled = true;
                lbSaveAndClose.Enabled = true;
                lbSaveSettings.Visible = true;
                lbSaveAndClose.Visible = true;
	        }
        }

        /// <summary>
        /// Returns an empty list when the folder is missing or holds no presets. For viewtype
        /// "Slider", the folder is ControlPath + "/PreSets/Slider/".
        /// </summary>
        private List<PreSetsDisplayClass> LoadPreSets(string viewtype)
        {
            List<PreSetsDisplayClass> presets = new List<PreSetsDisplayClass>();
            string dir = Server.MapPath(this.ControlPath + "/PreSets/" + viewtype + "/");
            DirectoryInfo di = new DirectoryInfo(dir);
            if (di.Exists)
            {
                FileInfo[] fi = di.GetFiles("*.pst");
                string containerCss = string.Empty;
                string containerOuterCss = string.Empty;
                string imageSource = string.Empty;
                if (fi.Length > 0)
                {
                  // The selected view type is read once and decides, for every file, which XML
                  // node holds the preset options.
                  RotatorType rt = (RotatorType)Convert.ToInt16(rblSelectViewType.SelectedValue);
                    foreach (FileInfo f in fi)
                    {
                        // GetFiles can also match longer extensions that begin with .pst, so this
                        // check keeps only files whose extension is exactly .pst, in any letter
                        // case.
                        if (f.Extension.ToLower() == ".pst")
                        {
                            try
                            {
                                XmlDocument xDoc = new XmlDocument();
                                xDoc.Load(f.FullName);
                                XmlNode rootNode = null;
                                // XSLT-based rotator types keep their options under rotator/xslt.
                                // All other types use rotator/rotatorOptions. A file without the
                                // expected node is skipped.
                                if (rt == RotatorType.XSLTSimpleV || rt == RotatorType.XSLTSimpleS ||
                                    rt == RotatorType.XSLTSimpleMedia || rt == RotatorType.XSLTFlipBoard ||
                                    rt == RotatorType.XSLTXSimpleS ||  rt == RotatorType.XSLTSimpleVSpecialForRBVelvelix || 
                                    rt == RotatorType.XSLTSimpleVCreative)
                                {
                                    rootNode = xDoc.SelectSingleNode("rotator/xslt");
                                }
                                else
                                {
                                    rootNode = xDoc.SelectSingleNode("rotator/rotatorOptions");
                                }
                                
                                if (rootNode != null)
                                {
                                    // The values are reset for each file, so a preset that lacks
                                    // an element does not inherit the value from the previous
                                    // file.
                                    containerCss = "";
                                    containerOuterCss = "";
                                    imageSource = "";
                                    if (rootNode.SelectSingleNode("containerCss") != null)
                                    {
                                        // Only the first child node's value is used, and an empty
                                        // element leaves the value as an empty string.
                                        if (rootNode.SelectSingleNode("containerCss").HasChildNodes)
                                            containerCss = rootNode.SelectSingleNode("containerCss").ChildNodes[0].Value;
                                    }
                                    if (rootNode.SelectSingleNode("containerOuterCss") != null)
                                    {
                                        if (rootNode.SelectSingleNode("containerOuterCss").HasChildNodes)
                                            containerOuterCss = rootNode.SelectSingleNode("containerOuterCss").ChildNodes[0].Value;
                                    }
                                    if (rootNode.SelectSingleNode("imageSource") != null)
                                    {
                                        if (rootNode.SelectSingleNode("imageSource").HasChildNodes)
                                            imageSource = rootNode.SelectSingleNode("imageSource").ChildNodes[0].Value;
                                    }

                                    // The image path is made relative to the control by adding
                                    // ControlPath in front. If there is no imageSource, the entry
                                    // gets ControlPath alone. The file name identifies the preset.
                                    presets.Add(new PreSetsDisplayClass(containerCss, containerOuterCss, this.ControlPath + imageSource, f.Name.ToString()));
                                }
                            }
                            catch { }
                        }
                    }
                }
            }
            // Files that throw while loading or reading are skipped by the empty catch, so the
            // list holds only the presets that were read successfully, in the order GetFiles
            // returned them.
            return presets;
        }
    }
}
