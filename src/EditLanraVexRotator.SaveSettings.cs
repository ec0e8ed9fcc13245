/*
 * Validates the content source chosen on the edit form, saves the rotator settings and then
 * builds, refreshes or deletes the stored content to match. SaveSettings drives the flow. It
 * reloads the stored settings into rotatorModule, parses jpegQuality and calls LoadSizeFields to
 * fill the shared size fields. It then validates the input for the chosen source type and calls
 * SaveRotatorSettings. On success it compares the new source and selection with the stored ones
 * (contentSourceType, storedListId, galleryId) to decide what to rebuild or delete. GetRotatorSize
 * computes the outer width and height from the layout boxes plus shadow and border, and
 * BuildSettingsString turns the transition controls into a brace-delimited option string.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Entities.Tabs;
using DotNetNuke.Services.Localization;
using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.Modules.LanraVexRotator.Gallery;
using EvriRen.Modules.LanraVexRotator.Library;
using EvriRen.Modules.LanraVexRotator.NewsModule;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        #region Functions

        /// <summary>
        /// Builds one brace-delimited option string from the transition controls, for example
        /// {transitionEffect: "fade",skinName: "Dark",cssClass: "",transitionFrequency:
        /// 5,showControls: true,autoPlay: false,pauseOnMouseHover: true}. String values are quoted,
        /// while the frequency text and the booleans go in as bare tokens.
        /// </summary>
        private string BuildSettingsString()
        {
            StringBuilder content = new StringBuilder();

            content.Append("{");
            content.Append("transitionEffect: \"" + ddlntStyle.SelectedValue + "\",");
            // GetFileNameWithoutExtension drops both the folder and the extension, so a selected
            // value such as "skins/Dark.css" becomes "Dark".
            content.Append("skinName: \"" + Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue) + "\",");
            // The placeholder entry maps to an empty class name instead of being written out
            // literally.
            content.Append("cssClass: \"" + (ddlCssClassSelect.SelectedValue == Settings.LS_SELECTONE ? "" : ddlCssClassSelect.SelectedValue) + "\",");
            // The box text is written unquoted and unchanged, so whatever was typed becomes the
            // frequency token.
            content.Append("transitionFrequency: " + (tbxntstylespeed.Text) + ",");
            // bool.ToString gives "True"/"False", and ToLower turns that into the lowercase
            // true/false tokens.
            content.Append("showControls: " + (cbntshowControls.Checked.ToString().ToLower()));
            content.Append(",");
            content.Append("autoPlay: " + (cbntautoStart.Checked.ToString().ToLower()) + ",");
            content.Append("pauseOnMouseHover: " + (cbntpauseOnHover.Checked.ToString().ToLower()));
            content.Append("}");

            return content.ToString();
        }

        /// <summary>
        /// Returns true only when SaveRotatorSettings reported success. A failed validation, a
        /// missing module or an exception inside the switch leaves result false, which shows the
        /// failure label and skips all content handling.
        /// </summary>
        private bool SaveSettings()
        {
            // Reloaded before anything is written, so the NewsModule and ImageGravityModule
            // cleanup below can compare the previously stored JPEG quality and crop method with
            // currentModule.
            rotatorModule = RotatorModuleController.GetRotatorModuleSettings(ModuleId);

            bool result = false;
            // On empty or non-numeric text, TryParse stores 0 in jpegQuality.
            int.TryParse(tbxJpegQuality.Text, out jpegQuality);
            // With view type "1", if either ratio dropdown is still on the placeholder,
            // isSharingEnabled is set to true. Nothing here sets it back to false.
            if (rblSelectViewType.SelectedValue == "1")
            {
                if (ddlMPItemWAsRatio.SelectedValue == Settings.LS_SELECTONE || ddlMPItemHAsRatio.SelectedValue == Settings.LS_SELECTONE)
                {
                    isSharingEnabled = true;
                }
            }
            // Runs before the try block, so a Convert failure on a blank size box propagates out
            // of SaveSettings instead of being logged below.
            LoadSizeFields();
            // The radio value is parsed as a short and cast to the source enum. This is also
            // outside the try, so a non-numeric value throws here.
            var cstype = (RotatorSourceType)Convert.ToInt16(rblContentSourceSelection.SelectedValue);
            try
            {
                switch (cstype)
                {
                    case RotatorSourceType.DNNPages:
                        {
                            // Pages need a real category and a real list. The
                            // "selectatleastoneitem" marker counts as no choice, and only the list
                            // id is handed to SaveRotatorSettings.
                            if (ddlSelectCategoryRS.SelectedValue != Settings.LS_SELECTONE && ddlSelectListRS.SelectedValue != Settings.LS_SELECTONE && ddlSelectCategoryRS.SelectedValue != "selectatleastoneitem")
                            {
                                result = SaveRotatorSettings(Convert.ToInt32(ddlSelectListRS.SelectedValue), cstype);
                            }
                            else
                            {
                                lblSaveSettingsErr.Visible = true;
                                lblSaveSettingsErr.Text = Localization.GetString("SaveSettingsErr.Text", this.LocalResourceFile);
                                lblSaveSettingsErr.CssClass = "NormalRed";
                            }
                            break;
                        }
                    case RotatorSourceType.NewsModule:
                        {
                            // When the news module is absent, or either nested check fails, no
                            // message is set here. result stays false, so only the generic failure
                            // label below appears.
                            if (HasNewsModule)
                            {
                                // With source selection "1", a link-open choice is required. With
                                // permission source "2", a module instance must also be picked.
                                if (!(rblContentSourceSelection.SelectedValue == "1" && ddlSelectNewsLinkOpen.SelectedValue == Settings.LS_SELECTONE))
                                {
                                    if (!(rblPermissionSource.SelectedValue == "2" && ddlPermFromModuleInstance.SelectedValue == Settings.LS_SELECTONE))
                                    {
                                        result = SaveRotatorSettings(null, cstype);
                                    }
                                }
                            }
                            break;
                        }
                    case RotatorSourceType.ImageGalleryModule:
                        {
                            if (HasGalleryModule)
                            {
                                // Uses the same three-way test as the Pages case, applied to the
                                // gallery category and gallery dropdowns.
                                if (ddlGalleryCategorySelect.SelectedValue != Settings.LS_SELECTONE && ddlGalleryGalleriesSelect.SelectedValue != Settings.LS_SELECTONE && ddlGalleryCategorySelect.SelectedValue != "selectatleastoneitem")
                                {
                                    result = SaveRotatorSettings(null, cstype);
                                }
                                else
                                {
                                    lblSaveSettingsErr.Visible = true;
                                    lblSaveSettingsErr.Text = Localization.GetString("SaveSettingsErr.Text", this.LocalResourceFile);
                                    lblSaveSettingsErr.CssClass = "NormalRed";
                                }
                            }
                            break;
                        }
                    case RotatorSourceType.ImageGravityModule:
                        {
                            // The gravity source is gated on the same HasGalleryModule flag as the
                            // image gallery source.
                            if (HasGalleryModule)
                            {
                                // Either the all-categories box is checked or at least one
                                // category sits in the selected list box.
                                if (cbGravityAllCategories.Checked || lboxSelectedCategories.Items.Count > 0)
                                {
                                    result = SaveRotatorSettings(null, cstype);
                                }
                                else
                                {
                                    lblSaveSettingsErr.Visible = true;
                                    // Unlike the other errors, this message is a fixed English
                                    // string rather than a localized resource.
                                    lblSaveSettingsErr.Text = "Please select at least one gallery category.";
                                    lblSaveSettingsErr.CssClass = "NormalRed";
                                }
                            }
                            break;
                        }
                }
            }
            catch (Exception ex)
            {
                // Logs the message and inner exception with the user and module ids. result keeps
                // its value, which is false unless SaveRotatorSettings had already returned true.
                Utility.LogMessage("Error in saving rotator settings::" + ex.Message + "::" + ex.InnerException + "::Released from return control", "MigAct_Trace", this.UserId, this.ModuleId, this.PortalSettings);
            }
            if (result)
            {
                // hasModuleSettings separates an edit of existing settings, where old content may
                // need removal, from a first save, which only creates content.
                if (hasModuleSettings == true)
                {
                    // Same source type as before, so only the content tied to a changed selection
                    // or image setting is rebuilt.
                    if (contentSourceType == cstype)
                    {
                        switch (cstype)
                        {
                            case RotatorSourceType.DNNPages:
                                // Same list as before: the existing content is kept and refreshed.
                                // A different list first deletes the content stored under the old
                                // storedListId.
                                if (storedListId.ToString() == ddlSelectListRS.SelectedValue)
                                {
                                    // true asks CreateListContent to refresh the existing content
                                    // for the unchanged list, while the else branch deletes and
                                    // builds anew with false.
                                    CreateListContent(true);
                                }
                                else
                                {
                                    DeleteSourceContent(cstype, storedListId);
                                    CreateListContent(false);
                                }
                                break;
                            case RotatorSourceType.NewsModule:
                                // News content is dropped only when JPEG quality or crop method
                                // differs between currentModule and the settings loaded at the
                                // start. If either object is null, nothing is deleted.
                                if (currentModule != null && rotatorModule != null && (currentModule.GlobalJpegQuality != rotatorModule.GlobalJpegQuality || currentModule.CropMethod != rotatorModule.CropMethod))
                                {
                                    DeleteSourceContent(cstype, ModuleId);
                                    RotatorNewsDB.DeleteRotatorNewsContent(ModuleId);
                                }
                                break;
                            case RotatorSourceType.ImageGalleryModule:
                                // The gallery case follows the Pages pattern, but it compares and
                                // deletes by galleryId instead of storedListId.
                                if (galleryId.ToString() == ddlGalleryGalleriesSelect.SelectedValue)
                                {
                                    CreateGalleryContent(true);
                                }
                                else
                                {
                                    DeleteSourceContent(cstype, galleryId);
                                    CreateGalleryContent(false);
                                }
                                break;
                            case RotatorSourceType.ImageGravityModule:
                                // Same trigger as the news case, but removes the gallery temp
                                // content and bridge records instead of news content.
                                if (currentModule != null && rotatorModule != null && (currentModule.GlobalJpegQuality != rotatorModule.GlobalJpegQuality || currentModule.CropMethod != rotatorModule.CropMethod))
                                {
                                    DeleteSourceContent(cstype, ModuleId);
                                    GalleryContentDB.DelGalleryTempContentAndBridge(ModuleId, true);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // The source type changed, so everything stored for the previous type is
                        // removed first. Pages content is keyed by storedListId, the other
                        // types by ModuleId.
                        switch (contentSourceType)
                        {
                            case RotatorSourceType.DNNPages:
                                DeleteSourceContent(contentSourceType, storedListId);
                                break;
                            case RotatorSourceType.NewsModule:
                                DeleteSourceContent(contentSourceType, ModuleId);
                                RotatorNewsDB.DeleteRotatorNewsContent(ModuleId);
                                break;
                            case RotatorSourceType.ImageGalleryModule:
                                // After a type change, gallery content is deleted by ModuleId,
                                // whereas an unchanged gallery type deletes by galleryId.
                                DeleteSourceContent(contentSourceType, ModuleId);
                                GalleryContentDB.DelGalleryTempContentAndBridge(ModuleId, true);
                                break;
                            case RotatorSourceType.ImageGravityModule:
                                DeleteSourceContent(contentSourceType, ModuleId);
                                GalleryContentDB.DelGalleryTempContentAndBridge(ModuleId, true);
                                break;
                        }
                        // Only the Pages and ImageGallery types build content immediately. For
                        // news and gravity sources, nothing is created here.
                        switch (cstype)
                        {
                            case RotatorSourceType.DNNPages:
                                CreateListContent(false);
                                break;
                            case RotatorSourceType.ImageGalleryModule:
                                CreateGalleryContent(false);
                                break;
                        }
                    }
                    // The module cache is cleared only on this edit path, not after a first save.
                    CacheWrappersController.edsClearCache(PortalId, ModuleId, true);
                }
                else
                {
                    // First save: there is nothing old to delete, so content is just built for the
                    // types that need it.
                    switch (cstype)
                    {
                        case RotatorSourceType.DNNPages:
                            CreateListContent(false);
                            break;
                        case RotatorSourceType.ImageGalleryModule:
                            CreateGalleryContent(false);
                            break;
                    }
                }
            }
            else
            {
                // Shown whenever result is false, and it replaces any SaveSettingsErr text set by
                // the validation branches above.
                lblSaveSettingsErr.Visible = true;
                lblSaveSettingsErr.Text = Localization.GetString("SaveSettingsFailed.Text", this.LocalResourceFile);
                lblSaveSettingsErr.CssClass = "NormalRed";
            }
            return result;
        }

        /// <summary>
        /// 0th item is the Width, 1st is the height
        /// </summary>
        private int[] GetRotatorSize(RotatorType otype)
        {
            #region "Standard Items"

            // The base size comes from the selected layout and then gets the shadow and twice the
            // border added. For example, a StandardResponsive layout of 600x300 with border 2 and
            // no shadow returns {604, 304}.
            int w = 0;
            int h = 0;

            if (otype == RotatorType.StandardResponsive)
            {
                w = Convert.ToInt32(tbxCRSliderW.Text);
                h = Convert.ToInt32(tbxCRSliderH.Text);
            }
            else if (otype == RotatorType.Accordion)
            {
                // The accordion width is the main picture plus one item column, so 500 and 100
                // give 600. The height is the main picture height alone.
                w = Convert.ToInt32(tbxARMainPictureW.Text) + Convert.ToInt32(tbxItemW.Text);
                h = Convert.ToInt32(tbxARMainPictureH.Text);
            }
            else if (otype == RotatorType.Carousel)
            {
                #region "Carousel Items"

                // All carousel inputs use TryParse, so blank or non-numeric boxes count as 0
                // instead of throwing.
                int buttonWidth = 0;
                int.TryParse(tbxCarouselItemW.Text, out buttonWidth);

                int buttonHeight = 0;
                int.TryParse(tbxCarouselItemH.Text, out buttonHeight);

                int cNumOfRows = 0;
                int.TryParse(tbxCarouselnumOfRows.Text, out cNumOfRows);

                int cNumOfColumns = 0;
                int.TryParse(tbxCarouselnumOfColumns.Text, out cNumOfColumns);

                int contentWidth = 0;
                int contentHeight = 0;

                int cButtonTopMargin = 0;
                int cButtonBottomMargin = 0;
                int cButtonWidthLeftMargin = 0;
                int cButtonWidthRightMargin = 0;
                int cButtonLeftPadding = 0;
                int cButtonRightPadding = 0;
                int cButtonTopPadding = 0;
                int cButtonBottomPadding = 0;

                int itemLPadding = 0;
                int.TryParse(tbxItemLeftPadding.Text, out itemLPadding);
                // The right and bottom paddings are never assigned and stay 0, so only left and
                // top padding enter the formulas.
                cButtonLeftPadding = itemLPadding;

                // A false width type computes the width from the grid of items, and any other
                // value uses the fixed slider width box.
                if (rblCarouselMainWidthType.SelectedValue != null && !Convert.ToBoolean(rblCarouselMainWidthType.SelectedValue))
                {
                    int.TryParse(tbxCarCompensationRightMargin.Text, out cButtonWidthRightMargin);
                    int.TryParse(tbxCarCompensationLeftMargin.Text, out cButtonWidthLeftMargin);

                    // With right padding 0, this is rightMargin + leftMargin + padding + (padding
                    // + buttonWidth) * columns. For margins 10 and 10, padding 5, button 100 and 3
                    // columns: 10 + 10 + 5 + 105 * 3 = 340.
                    contentWidth = cButtonWidthRightMargin + cButtonWidthLeftMargin + cButtonLeftPadding + cButtonRightPadding + (itemLPadding + cButtonRightPadding + buttonWidth) * cNumOfColumns;
                    w = contentWidth;
                }
                else
                {
                    w = Convert.ToInt32(tbxCarouselRSliderW.Text);
                }

                int itemTPadding = 0;
                int.TryParse(tbxItemTopPadding.Text, out itemTPadding);
                cButtonTopPadding = itemTPadding;

                // The height follows the same rule as the width.
                if (rblCarouselMainHeightType.SelectedValue != null && !Convert.ToBoolean(rblCarouselMainHeightType.SelectedValue))
                {
                    int.TryParse(tbxCarCompensationTopMargin.Text, out cButtonTopMargin);
                    int.TryParse(tbxCarCompensationBottomMargin.Text, out cButtonBottomMargin);
                    // For margins 5 and 5, padding 4, button 80 and 2 rows: 5 + 5 + 4 + 84 * 2 =
                    // 182.
                    contentHeight = cButtonTopMargin + cButtonBottomMargin + cButtonTopPadding + cButtonBottomPadding + (itemTPadding + cButtonBottomPadding + buttonHeight) * cNumOfRows;
                    h = contentHeight;
                }
                else
                {
                    h = Convert.ToInt32(tbxCarouselRSliderH.Text);
                }
                #endregion
            }

            // When a shadow file is chosen, its size is read from an XML descriptor and added on
            // top of the border.
            if (ddlShadowSelect.SelectedValue != Settings.LS_SELECTONE)
            {
                int sw = 0;
                int sh = 0;
                // The descriptor sits under ControlPath/Extensions/Shadows and has the selected
                // file's base name with the extension replaced by ".dotnetnuke".
                var shadowFile = Server.MapPath(ControlPath + "/Extensions/Shadows/" + Path.GetFileNameWithoutExtension(ddlShadowSelect.SelectedValue) + ".dotnetnuke");
                if (File.Exists(shadowFile))
                {
                    var doc = new XmlDocument();
                    doc.Load(shadowFile);
                    // The style name is written straight into the XPath predicate to select the
                    // ShadowImage entries with that Name.
                    XmlNodeList node = doc.SelectNodes("Shadows/ShadowImage[./@Name='" + ddlShadowStyle.SelectedValue + "']");
                    if (node.Count > 0)
                    {
                        foreach (XmlNode n in node)
                        {
                            // Entries missing width, height or Name are skipped. If several
                            // entries match, the last one wins.
                            if (n.Attributes["width"] != null && n.Attributes["height"] != null && n.Attributes["Name"] != null)
                            {
                                if (n.Attributes["Name"].Value == ddlShadowStyle.SelectedValue)
                                {
                                    sw = Convert.ToInt32(n.Attributes["width"].Value);
                                    sh = Convert.ToInt32(n.Attributes["height"].Value);
                                }
                            }
                        }
                    }
                }
                // The border counts on both sides: a width of 300, shadow 10 and border 2 give 300
                // + 10 + 4 = 314. A missing file or no matching entry adds no shadow.
                w = w + sw + Convert.ToInt32(tbxRotatorBorderSize.Text) * 2;
                h = h + sh + Convert.ToInt32(tbxRotatorBorderSize.Text) * 2;
            }
            else
            {
                // With no shadow selected, only the doubled border is added to each dimension.
                w = w + Convert.ToInt32(tbxRotatorBorderSize.Text) * 2;
                h = h + Convert.ToInt32(tbxRotatorBorderSize.Text) * 2;
            }

            return new[] { w, h };

            #endregion


        }

        /// <summary>
        /// Copies the size boxes of the selected layout into the module's size fields. The main
        /// picture size goes into mainPictureWidth and mainPictureHeight, and the thumbnail size into
        /// thumbWidth and thumbHeight. Convert.ToInt32 throws on empty or non-numeric boxes,
        /// unlike the TryParse carousel inputs.
        /// </summary>
        private void LoadSizeFields()
        {
            // Each layout fills mainPictureWidth, mainPictureHeight, thumbWidth and thumbHeight
            // differently, and SaveSettings calls this before saving.
            switch (Convert.ToInt16(rblSelectViewType.SelectedValue))
            {
                // Content and Slider5 assign nothing, so the four fields keep whatever values they
                // already held.
                case (int)RotatorType.Content:
                    break;
                case (int)RotatorType.StandardResponsive:
                    mainPictureWidth = Convert.ToInt32(tbxCRMainPictureW.Text);
                    mainPictureHeight = Convert.ToInt32(tbxCRMainPictureH.Text);
                    thumbWidth = Convert.ToInt32(tbxCRThumbW.Text);
                    thumbHeight = Convert.ToInt32(tbxCRThumbH.Text);
                    break;
                case (int)RotatorType.Accordion:
                    mainPictureWidth = Convert.ToInt32(tbxARMainPictureW.Text);
                    mainPictureHeight = Convert.ToInt32(tbxARMainPictureH.Text);
                    thumbWidth = Convert.ToInt32(tbxARThumbW.Text);
                    thumbHeight = Convert.ToInt32(tbxARThumbH.Text);
                    break;
                case (int)RotatorType.ProductZoom:
                    mainPictureWidth = Convert.ToInt32(tbxFCMainPictureW.Text);
                    mainPictureHeight = Convert.ToInt32(tbxFCMainPictureH.Text);
                    // ProductZoom has no thumbnail boxes. Existing modules reuse entries 2 and 3
                    // of pictureAndThumbSizes, and a new module gets 64x64.
                    if (hasModuleSettings)
                    {
                        thumbWidth = pictureAndThumbSizes[2];
                        thumbHeight = pictureAndThumbSizes[3];
                    }
                    else
                    {
                        thumbWidth = 64;
                        thumbHeight = 64;
                    }
                    break;
                // Uses the same item-grid formula as GetRotatorSize but without border or shadow,
                // so these picture sizes are smaller than that method's result by those amounts.
                case (int)RotatorType.Carousel:
                    #region "Carousel Items"
                    int buttonWidth = 0;
                    int.TryParse(tbxCarouselItemW.Text, out buttonWidth);

                    int buttonHeight = 0;
                    int.TryParse(tbxCarouselItemH.Text, out buttonHeight);

                    int cNumOfRows = 0;
                    int.TryParse(tbxCarouselnumOfRows.Text, out cNumOfRows);

                    int cNumOfColumns = 0;
                    int.TryParse(tbxCarouselnumOfColumns.Text, out cNumOfColumns);


                    int contentWidth = 0;
                    int contentHeight = 0;

                    int cButtonTopMargin = 0;
                    int cButtonBottomMargin = 0;
                    int cButtonWidthLeftMargin = 0;
                    int cButtonWidthRightMargin = 0;
                    int cButtonLeftPadding = 0;
                    int cButtonRightPadding = 0;
                    int cButtonTopPadding = 0;
                    int cButtonBottomPadding = 0;

                    int itemLPadding = 0;
                    int.TryParse(tbxItemLeftPadding.Text, out itemLPadding);
                    cButtonLeftPadding = itemLPadding;

                    if (rblCarouselMainWidthType.SelectedValue != null && !Convert.ToBoolean(rblCarouselMainWidthType.SelectedValue))
                    {

                        int.TryParse(tbxCarCompensationRightMargin.Text, out cButtonWidthRightMargin);
                        int.TryParse(tbxCarCompensationLeftMargin.Text, out cButtonWidthLeftMargin);

                        contentWidth = cButtonWidthRightMargin + cButtonWidthLeftMargin + cButtonLeftPadding + cButtonRightPadding + (itemLPadding + cButtonRightPadding + buttonWidth) * cNumOfColumns;
                        mainPictureWidth = contentWidth;
                    }
                    else
                    {
                        mainPictureWidth = Convert.ToInt32(tbxCarouselRSliderW.Text);
                    }

                    int itemTPadding = 0;
                    int.TryParse(tbxItemTopPadding.Text, out itemTPadding);
                    cButtonTopPadding = itemTPadding;

                    if (rblCarouselMainHeightType.SelectedValue != null && !Convert.ToBoolean(rblCarouselMainHeightType.SelectedValue))
                    {
                        int.TryParse(tbxCarCompensationTopMargin.Text, out cButtonTopMargin);
                        int.TryParse(tbxCarCompensationBottomMargin.Text, out cButtonBottomMargin);
                        contentHeight = cButtonTopMargin + cButtonBottomMargin + cButtonTopPadding + cButtonBottomPadding + (itemTPadding + cButtonBottomPadding + buttonHeight) * cNumOfRows;
                        mainPictureHeight = contentHeight;
                    }
                    else
                    {
                        mainPictureHeight = Convert.ToInt32(tbxCarouselRSliderH.Text);
                    }

                    // Unlike the TryParse inputs above, the carousel thumbnail boxes throw when
                    // empty or non-numeric.
                    thumbWidth = Convert.ToInt32(tbxCarouselThumbW.Text);
                    thumbHeight = Convert.ToInt32(tbxCarouselThumbH.Text);

                    #endregion
                    break;
                case (int)RotatorType.StandardContentFader:
                    mainPictureWidth = Convert.ToInt32(tbxpkrfrontWidth.Text);
                    mainPictureHeight = Convert.ToInt32(tbxpkrfrontHeight.Text);
                    thumbWidth = 0;
                    thumbHeight = 0;
                    break;
                // SizeShifter zeros all four fields without reading any box.
                case (int)RotatorType.SizeShifter:
                    mainPictureWidth = 0;
                    mainPictureHeight = 0;
                    thumbWidth = 0;
                    thumbHeight = 0;
                    break;
                case (int)RotatorType.SizeShifterMultiNav:
                    mainPictureWidth = Convert.ToInt32(tbxSizeShifterWidth.Text);
                    mainPictureHeight = Convert.ToInt32(tbxSizeShifterHeight.Text);
                    thumbWidth = 0;
                    thumbHeight = 0;
                    break;
                // All light-box variants share the multi-rotator size boxes and use no thumbnails.
                case (int)RotatorType.ResponsiveLightBox:
                case (int)RotatorType.GalleryLightBoxVr:
                case (int)RotatorType.GalleryLightBoxXo:
                case (int)RotatorType.GalleryLightBoxWt:
                case (int)RotatorType.GalleryLightBoxGm:
                    mainPictureWidth = Convert.ToInt32(tbxMultiRWidth.Text);
                    mainPictureHeight = Convert.ToInt32(tbxMultiRHeight.Text);
                    thumbWidth = 0;
                    thumbHeight = 0;
                    break;
                case (int)RotatorType.LightBoxGallery:
                    mainPictureWidth = Convert.ToInt32(tbxMultiRWidth.Text);
                    mainPictureHeight = Convert.ToInt32(tbxMultiRHeight.Text);
                    // For these layouts the thumbnail size is the main picture size.
                    thumbWidth = mainPictureWidth;
                    thumbHeight = mainPictureHeight;
                    break;
                case (int)RotatorType.Hover3d:
                    mainPictureWidth = Convert.ToInt32(tbxMultiRWidth.Text);
                    mainPictureHeight = Convert.ToInt32(tbxMultiRHeight.Text);
                    thumbWidth = mainPictureWidth;
                    thumbHeight = mainPictureHeight;

                    break;
                case (int)RotatorType.Slider5:
                    break;
                case (int)RotatorType.CarouselSwiper:
                    mainPictureWidth = Convert.ToInt32(tbxCarouselSwiperRotatorWidth.Text);
                    mainPictureHeight = Convert.ToInt32(tbxCarouselSwiperRotatorHeight.Text);
                    // The swiper also uses its own size for the thumbnails.
                    thumbWidth = mainPictureWidth;
                    thumbHeight = mainPictureHeight;
                    break;
            }


        }

        /// <summary>
        /// If the text contains LS_SELECTFile, everything up to one character past the start of its
        /// first occurrence is dropped before parsing. Non-integer text yields null, and a null
        /// argument throws on Contains.
        /// </summary>
        private int? ParseModuleId(string epid)
        {
            if (epid.Contains(Settings.LS_SELECTFile))
            {
                epid = epid.Substring(epid.IndexOf(Settings.LS_SELECTFile) + 1);
            }
            int val;
            if (int.TryParse(epid, out val))
            {
                return val;
            }
            return null;
        }

        private int GetVisibilityMode()
        {
            // Maps "1" to 1 and "2" to 2. Any other value, including an empty selection, gives 0.
            switch (rblModuleVisibility.SelectedValue)
            {
                case "1":
                    return 1;
                case "2":
                    return 2;
                default:
                    return 0;
            }
        }

        #endregion


    }
}
