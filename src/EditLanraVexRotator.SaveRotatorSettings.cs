/*
 * Saves the rotator edit page. It reads the chosen rotator type and the page controls, writes one
 * module-wide settings row, then writes one row of settings specific to that layout, and finally
 * stores the content-source settings for news or gallery items. SaveRotatorSettings fills the
 * page-level currentModule and passes it to RotatorModuleController.IURotatorSettings. Only when
 * that call returns true does each case build its own settings object for its controller's
 * InsertUpdateSettings. The template-driven layouts read an HTML file from disk to take thumbnail
 * sizes, and some of them read the stored row back afterward to reload the controls. The settings
 * cache is cleared after the rotator part and again after news settings, and lblSaveSettingsErr
 * reports the outcome.
 */
using DotNetNuke.Entities.Portals;
using DotNetNuke.Services.Localization;
using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.Modules.LanraVexRotator.Library;
using EvriRen.Modules.LanraVexRotator.NewsModule;
using System;
using System.IO;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using RotatorType = EvriRen.Modules.LanraVexRotator.Administration.Components.RotatorType;
using DNNPortals = DotNetNuke.Entities.Portals.PortalController;
using EvriRen.Modules.LanraVexRotator.Helpers;



namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        /// <summary>
        /// Returns true only when the module-wide row was written and no exception escaped. The
        /// per-layout row result, held in RotatorSettingsAreSaved, changes the text and colour of
        /// lblSaveSettingsErr but not the return value. ListID is copied onto the module row as it
        /// comes, null included. a_RotatorSourceType picks which source block runs after the
        /// rotator part. That block runs even when the rotator part failed, because the inner catch
        /// swallows the exception and lets execution continue.
        /// </summary>
        private bool SaveRotatorSettings(int? ListID, RotatorSourceType a_RotatorSourceType) 
        {
            // Starts false. The default case never reaches IURotatorSettings, and neither does a
            // throw before the module save, so both return false.
            bool IsOk = false;
            // Starts true, so a failed module save, which skips the per-layout insert, is judged
            // by IsOk alone. Only a per-layout InsertUpdateSettings call can turn it false.
            bool RotatorSettingsAreSaved = true;
            RotatorType selectedRotatorType;

            // Outer guard. A throw before the inner try, or inside the source-settings block
            // further down, lands in the last catch, which logs under RotatorGlobalSettingsFailed
            // and returns false.
            try
            {
                // The radio list value must be the numeric RotatorType value. An empty or
                // non-numeric selection throws here, before any row is written, and goes straight
                // to the outer catch.
                selectedRotatorType = (RotatorType)Convert.ToInt16(rblSelectViewType.SelectedValue);

                // Index 0 holds the full rotator width and index 1 the height. Modern and Advanced
                // store both entries as returned. Carousel overwrites one or both entries, and the
                // other cases store their own values or 0.
                int[] FullMCDimensions = GetRotatorSize(selectedRotatorType);

                // Parsed up front but used only when a News source is saved. Non-numeric text
                // stores 0, because int.TryParse writes 0 when it fails.
                int newsCleanTime = 0;
                int.TryParse(tbxNewsCleanUpTime.Text, out newsCleanTime);
                // Inner guard around the rotator part. An exception here, mostly from
                // Convert.ToInt32 or Convert.ToBoolean on blank or bad control text, is logged
                // under RotatorSettingsFailed and sets IsOk false. Execution then continues with
                // the label and the source-settings block.
                try
                {
                    // A fresh object replaces the page-level currentModule on every save. Any
                    // field a case leaves unassigned keeps the value the object got at
                    // construction, not the value from an earlier save.
                    currentModule = new RotatorModuleController.LanraVexRotatorModule();
                    // ModuleId, PortalId and UserId come from the page. Together with the settings
                    // name set in each case, they tie the row to this module instance.
                    currentModule.ModuleID = ModuleId;
                    currentModule.PortalID = PortalId;
                    // May be null; it is passed through unchanged.
                    currentModule.ListID = ListID;
                    currentModule.UserID = this.UserId;
                    // The source enum is stored as a short. Convert.ToInt16 throws only if the
                    // enum value falls outside the short range.
                    currentModule.ListNewsGallery = Convert.ToInt16(a_RotatorSourceType);
                    currentModule.Randomize = cbRandomizeContent.Checked;
                    // jpegQuality is a page-level value and is taken as it stands, for every
                    // layout.
                    currentModule.GlobalJpegQuality = jpegQuality;
                    // The crop method radio value must be numeric. Other text throws into the
                    // inner catch before any row is written.
                    currentModule.CropMethod = Convert.ToInt32(rblCropMethod.SelectedValue);
                    // The checkbox value is kept only when hasLocales is set. Otherwise false
                    // is stored whatever the checkbox shows.
                    currentModule.HideUnlocalizedItems = hasLocales ? cbHideUnlocalizedItems.Checked : false; 
                    currentModule.Visibility = GetVisibilityMode();
                    currentModule.CacheContent = cbCacheContent.Checked;
                    // Webp quality is stored even when webp images are turned off.
                    currentModule.EnableWebpImages = cbEnableWebpImages.Checked;
                    // 95 is the fallback when the box does not parse. TryParse writes 0 on
                    // failure, so the else branch is what puts 95 back. For example, "abc" stores
                    // 95 and "80" stores 80.
                    int webpImageQuality = 95;
                    if (int.TryParse(tbxWebpImageQuality.Text, out webpImageQuality))
                        currentModule.WebpImageQuality = webpImageQuality;
                    else
                        currentModule.WebpImageQuality = 95;


                    currentModule.CacheContent = cbCacheContent.Checked;
                    currentModule.CacheContent = cbCacheContent.Checked;


                    // Each case assigns the remaining module fields, calls IURotatorSettings, and
                    // writes its own settings object only when that returns true. A throw inside a
                    // case skips the rest of that case and also skips the cache clear after the
                    // switch.
                    switch (selectedRotatorType)
                    {
                        // Modern writes the module row with the Modern type, but its slider
                        // settings go into the Chameleon settings row further down.
                        case RotatorType.Modern:
                            // These slide-axis flags stay false unless slide is checked and a
                            // slide type other than None is chosen.
                            bool MPEffSlideForceH = false;
                            bool MPEffSlideForceV = false;

                            // Slide checked with type Horizontal or Vertical: the four direction
                            // boxes are cleared and one force flag is set. Slide checked with
                            // None: the boxes stay as the user ticked them. Slide unchecked: the
                            // boxes are cleared and both flags stay false. The boxes are changed
                            // on the page itself, and their new state is what gets stored in
                            // MPEffSlideUp and the other direction fields below, so this block
                            // must run first.
                            if (cbMPEffSlide.Checked)
                            {
                                if (rblMPEffSlideType.SelectedValue != "None")
                                {
                                    cbMPEffSlideUp.Checked = false;
                                    cbMPEffSlideLeft.Checked = false;
                                    cbMPEffSlideDown.Checked = false;
                                    cbMPEffSlideRight.Checked = false;

                                    // Any slide type other than Horizontal or Vertical clears the
                                    // boxes but sets neither flag.
                                    MPEffSlideForceH = rblMPEffSlideType.SelectedValue == "Horizontal" ? true : false;
                                    MPEffSlideForceV = rblMPEffSlideType.SelectedValue == "Vertical" ? true : false;
                                }
                            }
                            else
                            {
                                cbMPEffSlideUp.Checked = false;
                                cbMPEffSlideLeft.Checked = false;
                                cbMPEffSlideDown.Checked = false;
                                cbMPEffSlideRight.Checked = false;
                            }


                            // Tooltip lengths use TryParse, so blank or bad text stores 0 instead
                            // of throwing. Most numeric fields below use Convert.ToInt32 and throw
                            // instead.
                            int CRTooltipTitleLenght = 0;
                            int CRTooltipDescriptLenght = 0;


                            int.TryParse(tbxCRTooltipTitleLenght.Text, out CRTooltipTitleLenght);                            
                            int.TryParse(tbxCRTooltipDescriptLenght.Text, out CRTooltipDescriptLenght);


                            // With neither title nor description ticked, the tooltip display box
                            // is unticked on the page, so TooltipsDisplay is stored as false.
                            if (cbCRTooltipTitle.Checked == false && cbCRTooltipDescript.Checked == false)
                            {
                                cbCRTooltips.Checked = false;
                            }

                            // The module fields from here are shared with Advanced: page-level
                            // picture and thumb sizes, border and shadow from the page, and the
                            // full size from GetRotatorSize.
                            currentModule.RotatorTypeID = selectedRotatorType;
                            // The settings key is the fixed prefix plus the module id. For
                            // example, module 412 gives LanraVexRotatorSettView412.
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            // The page-level picture and thumb sizes are used as they stand; this
                            // method does not compute them for Modern.
                            currentModule.PictureW = mainPictureWidth; 
                            currentModule.PictureH = mainPictureHeight; 
                            currentModule.ThumbW = thumbWidth; 
                            currentModule.ThumbH = thumbHeight; 
                            // Convert.ToInt32 throws on blank or non-numeric text. The exception
                            // leaves IsOk false and skips the rest of this case, including the
                            // module save.
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text);                          
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue;
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue;
                            // Modern stores the class dropdown value as is, <None> included. The
                            // template-driven cases further down turn <None> into an empty class.
                            currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            currentModule.ShadowCss = ddlShadowSelect.SelectedValue;
                            currentModule.ShadowStyle = ddlShadowStyle.SelectedValue; 
                            // The border size must parse as an integer. The border colour text is
                            // stored without any check.
                            currentModule.MCBorderSize = Convert.ToInt32(tbxRotatorBorderSize.Text);
                            currentModule.MCBorderColor = tbxRotatorBorderColor.Text;                            
                            // Full size comes straight from GetRotatorSize, unchanged.
                            currentModule.FullRotatorW = FullMCDimensions[0];
                            currentModule.FullRotatorH = FullMCDimensions[1];
                            currentModule.Fallback = cbjsFallback.Checked;
                            // These dropdown values must read True or False, in any case. Any
                            // other text makes Convert.ToBoolean throw.
                            currentModule.MainWidthType = Convert.ToBoolean(ddlCRSliderWAsRatio.SelectedValue); 
                            currentModule.MainHeightType = Convert.ToBoolean(ddlCRSliderHAsRatio.SelectedValue); 
                            currentModule.HtmTemplate = ddlHtmTemplate.SelectedValue;                            
                            // The version comes from ChameleonRotatorDB, whereas the other cases
                            // store fixed strings or empty ones.
                            currentModule.ScriptVersion = ChameleonRotatorDB.ChameleonVersion;
                            currentModule.ScriptName = "jquery.chameleon.slider.min.js";
                            currentModule.ItemWidthType = Convert.ToBoolean(ddlMPItemWAsRatio.SelectedValue); 
                            currentModule.ItemHeightType = Convert.ToBoolean(ddlMPItemHAsRatio.SelectedValue);
                            // Modern asks for both main pictures and thumbnails.
                            currentModule.CreateMainPicture = true;
                            currentModule.CreateThumbnail = true;

                            // Only this case wraps the module save in its own try. A failure is
                            // logged and IsOk set false, so the Chameleon row is skipped, and
                            // control still reaches the cache clear after the switch.
                            try
                            {
                                IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            }
                            catch (Exception e)
                            {
                                // The message joins the page's Name, the exception message and the
                                // inner exception. The category RotatorSettingsFailed marks the
                                // rotator stage.
                                Utility.LogMessage("Error On " + Name + "\nMessage: " + e.Message + "\nInnerException: " + e.InnerException + "\n", "RotatorSettingsFailed", UserId, ModuleId, this.PortalSettings);
                                IsOk = false;
                            }


                            // The slider row is written only after the module row succeeded. A
                            // throw while filling it leaves the module row saved but this row
                            // unwritten.
                            if (IsOk)
                            {
                                //Preguardando la configuracion del Slider

                                ChameleonRotatorController.ChameleonRotatorSettings ChameleonSettings = new ChameleonRotatorController.ChameleonRotatorSettings();
                                ChameleonSettings.ModuleID = this.ModuleId;
                                // This row is stored under RotatorType.Chameleon while the module
                                // row carries Modern, so any lookup of it goes by the Chameleon
                                // id.
                                ChameleonSettings.RotatorTypeID = (int)RotatorType.Chameleon;
                                ChameleonSettings.SettingsViewState = GetChameleonViewState();
                                // From here most numeric fields use Convert.ToInt32. A single
                                // blank size, offset or speed box throws and leaves the Chameleon
                                // row unsaved, even though the module row is already stored.
                                ChameleonSettings.SliderWidth = Convert.ToInt32(tbxCRSliderW.Text);
                                ChameleonSettings.SliderHeight = Convert.ToInt32(tbxCRSliderH.Text);
                                ChameleonSettings.APEnabled = cbCRAPEnabled.Checked; 
                                ChameleonSettings.APInterval = Convert.ToInt32(tbxAPInterval.Text);
                                ChameleonSettings.APPauseOnHover = cbAPPauseOnHover.Checked; 
                                ChameleonSettings.APIndiDisplay = cbAPIndiDisplay.Checked; 
                                ChameleonSettings.APIndPosV = ddlAPIndPosV.SelectedValue; 
                                ChameleonSettings.APIndPosH = ddlAPIndPosH.SelectedValue; 
                                ChameleonSettings.APIndPosHOff = Convert.ToInt32(tbxAPIndPosHOff.Text);
                                ChameleonSettings.APIndPosVOff = Convert.ToInt32(tbxAPIndPosVOff.Text);
                                ChameleonSettings.APIndOrientation = ddlAPIndOrientation.SelectedValue; 
                                ChameleonSettings.APIndFlipDriect = cbAPIndFlipDriect.Checked;
                                ChameleonSettings.APIndWidth = Convert.ToInt32(tbxAPIndWidth.Text);
                                ChameleonSettings.APIndHeight = Convert.ToInt32(tbxAPIndHeight.Text);
                                ChameleonSettings.ArrDisplay = cbArrDisplay.Checked; 
                                ChameleonSettings.ArrAutoHide = cbArrAutoHide.Checked;
                                ChameleonSettings.ArrHideSpeed = Convert.ToInt32(tbxArrHideSpeed.Text);
                                ChameleonSettings.ArrPrevPosV = ddlArrPrevPosV.SelectedValue; 
                                ChameleonSettings.ArrPrevPosH = ddlArrPrevPosH.SelectedValue;
                                ChameleonSettings.ArrPrevPosHOff = Convert.ToInt32(tbxArrPrevPosHOff.Text);
                                ChameleonSettings.ArrPrevPosVOff = Convert.ToInt32(tbxArrPrevPosVOff.Text);
                                ChameleonSettings.ArrNextPosV = ddlArrNextPosV.SelectedValue; 
                                ChameleonSettings.ArrNextPosH = ddlArrNextPosH.SelectedValue; 
                                ChameleonSettings.ArrNextPosHOff = Convert.ToInt32(tbxArrNextPosHOff.Text);
                                ChameleonSettings.ArrNextPosVOff = Convert.ToInt32(tbxArrNextPosVOff.Text);
                                ChameleonSettings.APTDisplay = cbAPTDisplay.Checked;    
                                ChameleonSettings.APTAutoHide = cbAPTAutoHide.Checked; 
                                ChameleonSettings.APTHideSpeed = Convert.ToInt32(tbxAPTHideSpeed.Text);
                                ChameleonSettings.APTPosV = ddlAPTPosV.SelectedValue; 
                                ChameleonSettings.APTPosH = ddlAPTPosH.SelectedValue; 
                                ChameleonSettings.APTPosHOff = Convert.ToInt32(tbxAPTPosHOff.Text);
                                ChameleonSettings.APTPosVOff = Convert.ToInt32(tbxAPTPosVOff.Text);
                                ChameleonSettings.ItemInfDisplay = cbItemInfDisplay.Checked; 
                                ChameleonSettings.ItemInfWidth = Convert.ToInt32(tbxItemInfWidth.Text);
                                ChameleonSettings.ItemInfHeight = Convert.ToInt32(tbxItemInfHeight.Text);
                                ChameleonSettings.ItemInfPosV = ddlItemInfPosV.SelectedValue; 
                                ChameleonSettings.ItemInfPosH = ddlItemInfPosH.SelectedValue; 
                                ChameleonSettings.ItemInfPosHOff = Convert.ToInt32(tbxItemInfPosHOff.Text);
                                ChameleonSettings.ItemInfPosVOff = Convert.ToInt32(tbxItemInfPosVOff.Text);
                                ChameleonSettings.ItemInfTitleLenght = Convert.ToInt32(tbxItemInfTitleLenght.Text);
                                ChameleonSettings.ItemInfDescriptionLenght = Convert.ToInt32(tbxItemInfDescriptionLenght.Text);
                                // Whether HTML is stripped from descriptions comes only from this
                                // checkbox; no length or other field affects it.
                                ChameleonSettings.StripDescription = cbChameleonStripHtmlDesc.Checked;
                                ChameleonSettings.ThumbsHideSpeed = Convert.ToInt32(tbxThumbsHideSpeed.Text);
                                ChameleonSettings.ThumbsDisplay = cbThumbsDisplay.Checked; 
                                ChameleonSettings.ThumbsAutoHide = cbThumbsAutoHide.Checked;
                                ChameleonSettings.ThumbCaptions = cbThumbCaptions.Checked; 
                                ChameleonSettings.ThumbPagiDirection = ddlThumbPagiDirection.SelectedValue; 
                                ChameleonSettings.ThumbPagiDuration = Convert.ToInt32(tbxThumbPagiDuration.Text);
                                ChameleonSettings.ThumbPagiEasing = ddlThumbPagiEasing.SelectedValue; 
                                ChameleonSettings.ThumbContW = Convert.ToInt32(tbxThumbContW.Text);
                                ChameleonSettings.ThumbContH = Convert.ToInt32(tbxThumbContH.Text);
                                ChameleonSettings.ThumbContPosV = ddlThumbContPosV.SelectedValue; 
                                ChameleonSettings.ThumiContPosH = ddlThumiContPosH.SelectedValue; 
                                ChameleonSettings.ThumbContPosVOff = Convert.ToInt32(tbxThumbContPosVOff.Text);
                                ChameleonSettings.ThumbContPosHOff = Convert.ToInt32(tbxThumbContPosHOff.Text);
                                ChameleonSettings.PagiDisplay = cbPagiDisplay.Checked; 
                                ChameleonSettings.PagiPageAtOnce = Convert.ToInt32(tbxPagiPageAtOnce.Text);
                                ChameleonSettings.PagiDirection = ddlPagiDirection.SelectedValue; 
                                ChameleonSettings.PagiPosV = ddlPagiPosV.SelectedValue;
                                ChameleonSettings.PagiPosH = ddlPagiPosH.SelectedValue; 
                                ChameleonSettings.PagiPosHOff = Convert.ToInt32(tbxPagiPosHOff.Text);
                                ChameleonSettings.PagiPosVOff = Convert.ToInt32(tbxPagiPosVOff.Text);
                                ChameleonSettings.SocialDisplay = cbSocialDisplay.Checked; 
                                ChameleonSettings.SocialDirection = ddlSocialDirection.SelectedValue; 
                                ChameleonSettings.SocialLoadAfterEffect = cbSocialLoadAfterEffect.Checked;
                                ChameleonSettings.SocialPosV = ddlSocialPosV.SelectedValue;
                                ChameleonSettings.SocialPosH = ddlSocialPosH.SelectedValue; 
                                ChameleonSettings.SocialPosHOff = Convert.ToInt32(tbxSocialPosHOff.Text);
                                ChameleonSettings.SocialPosVOff = Convert.ToInt32(tbxSocialPosVOff.Text);
                                ChameleonSettings.SocialButtFace = cbSocialButtFace.Checked; 
                                ChameleonSettings.SocialButtGoogle = cbSocialButtGoogle.Checked; 
                                ChameleonSettings.SocialButtTwitter = cbSocialButtTwitter.Checked;                                                                                                                 
                                ChameleonSettings.MPDisplay = cbMPDisplay.Checked; 
                                ChameleonSettings.MPPosV = ddlMPPosV.SelectedValue; 
                                ChameleonSettings.MPPosH = ddlMPPosH.SelectedValue; 
                                ChameleonSettings.MPPosHOff = Convert.ToInt32(tbxMPPosHOff.Text);
                                ChameleonSettings.MPPosVOff = Convert.ToInt32(tbxMPPosVOff.Text);
                                ChameleonSettings.MPTransDuration = Convert.ToInt32(tbxMPTransDuration.Text);
                                // These read the direction boxes after the slide block at the top
                                // of the case may have cleared them.
                                ChameleonSettings.MPEffSlideDown = cbMPEffSlideDown.Checked;
                                ChameleonSettings.MPEffSlideUp = cbMPEffSlideUp.Checked; 
                                ChameleonSettings.MPEffSlideLeft = cbMPEffSlideLeft.Checked;
                                ChameleonSettings.MPEffSlideRight = cbMPEffSlideRight.Checked;
                                ChameleonSettings.MPEffFade = cbMPEffFade.Checked;
                                // Stripes are stored false whenever the main panel image align
                                // value is the text "20000", whatever the stripes box shows.
                                ChameleonSettings.MPEffStripes = (cbMPEffStripes.Checked && ddlCRmainPanelImageAlign.SelectedValue != "20000");
                                ChameleonSettings.MPEffStripesNumOf = Convert.ToInt32(tbxMPEffStripesNumOf.Text);
                                ChameleonSettings.MPEffStripesOrientation = ddlMPEffStripesOrientation.SelectedValue; 
                                // The stripe direction and start-at dropdown values must be
                                // numeric, or Convert.ToInt32 throws.
                                ChameleonSettings.MPEffStripesDirection = Convert.ToInt32(ddlMPEffStripesDirection.SelectedValue);
                                ChameleonSettings.MPEffStripesStartAt = Convert.ToInt32(ddlMPEffStripesStartAt.SelectedValue);
                                ChameleonSettings.MPEffStripesRandOrient = cbMPEffStripesRandOrient.Checked; 
                                ChameleonSettings.MPEffStripesRandDirect = cbMPEffStripesRandDirect.Checked; 
                                ChameleonSettings.MPEffStripesRandStartAt = cbMPEffStripesRandStartAt.Checked;                                                                                                                                                                                  
                                ChameleonSettings.KeyBrowse = cbKeyBrowse.Checked; 
                                ChameleonSettings.RediOnClick = cbRediOnClick.Checked; 
                                ChameleonSettings.RediOnClickTarget = ddlRediOnClickTarget.SelectedValue; 
                                ChameleonSettings.ThumbTitleLenght = Convert.ToInt32(tbxThumbTitleLenght.Text);
                                // These take the force flags worked out at the top of the case.
                                ChameleonSettings.SlideForceH = MPEffSlideForceH; 
                                ChameleonSettings.SlideForceV = MPEffSlideForceV;
                                // Each AsRatio value goes through Convert.ToBoolean, which throws
                                // on anything but True or False. Every one of these dropdowns
                                // therefore needs a selection.
                                ChameleonSettings.MPPosVAsRatio = Convert.ToBoolean(ddlMPPosVAsRatio.SelectedValue); 
                                ChameleonSettings.MPPosHAsRatio = Convert.ToBoolean(ddlMPPosHAsRatio.SelectedValue);
                                ChameleonSettings.ThumbContWAsRatio = Convert.ToBoolean(ddlThumbContWAsRatio.SelectedValue); 
                                ChameleonSettings.ThumbContHAsRatio = Convert.ToBoolean(ddlThumbContHAsRatio.SelectedValue); 
                                ChameleonSettings.ThumbContPosVAsRatio = Convert.ToBoolean(ddlThumbContPosVAsRatio.SelectedValue);
                                ChameleonSettings.ThumbContPosHAsRatio = Convert.ToBoolean(ddlThumbContPosHAsRatio.SelectedValue);
                                ChameleonSettings.ItemInfWAsRatio = Convert.ToBoolean(ddlItemInfWAsRatio.SelectedValue); 
                                ChameleonSettings.ItemInfHAsRatio = Convert.ToBoolean(ddlItemInfHAsRatio.SelectedValue); 
                                ChameleonSettings.ItemInfPosVAsRatio = Convert.ToBoolean(ddlItemInfPosVAsRatio.SelectedValue);
                                ChameleonSettings.ItemInfPosHAsRatio = Convert.ToBoolean(ddlItemInfPosHAsRatio.SelectedValue);
                                ChameleonSettings.ArrPrevPosVAsRatio = Convert.ToBoolean(ddlArrPrevPosVAsRatio.SelectedValue); 
                                ChameleonSettings.ArrPrevPosHAsRatio = Convert.ToBoolean(ddlArrPrevPosHAsRatio.SelectedValue); 
                                ChameleonSettings.ArrnextPosVAsRatio = Convert.ToBoolean(ddlArrnextPosVAsRatio.SelectedValue); 
                                ChameleonSettings.ArrnextPosHAsRatio = Convert.ToBoolean(ddlArrnextPosHAsRatio.SelectedValue); 
                                ChameleonSettings.APindPosVAsRatio = Convert.ToBoolean(ddlAPindPosVAsRatio.SelectedValue); 
                                ChameleonSettings.APindPosHAsRatio = Convert.ToBoolean(ddlAPindPosHAsRatio.SelectedValue); 
                                ChameleonSettings.APindWAsRatio = Convert.ToBoolean(ddlAPindWAsRatio.SelectedValue); 
                                ChameleonSettings.APindHAsRatio = Convert.ToBoolean(ddlAPindHAsRatio.SelectedValue); 
                                ChameleonSettings.ATTPosVAsRatio = Convert.ToBoolean(ddlATTPosVAsRatio.SelectedValue); 
                                ChameleonSettings.ATTPosHAsRatio = Convert.ToBoolean(ddlATTPosHAsRatio.SelectedValue); 
                                ChameleonSettings.PagiPosVAsRatio = Convert.ToBoolean(ddlPagiPosVAsRatio.SelectedValue); 
                                ChameleonSettings.PagiPosHAsRatio = Convert.ToBoolean(ddlPagiPosHAsRatio.SelectedValue); 
                                ChameleonSettings.SocialPosVAsRatio = Convert.ToBoolean(ddlSocialPosVAsRatio.SelectedValue); 
                                ChameleonSettings.SocialPosHAsRatio = Convert.ToBoolean(ddlSocialPosHAsRatio.SelectedValue); 
                                ChameleonSettings.DragNavigation = cbChameleonDragNavigation.Checked;
                                // Reflects the display box after the title-and-description check
                                // above may have unticked it.
                                ChameleonSettings.TooltipsDisplay = cbCRTooltips.Checked; 
                                ChameleonSettings.TooltipsTitle = cbCRTooltipTitle.Checked;
                                // These lengths were parsed with TryParse at the top of the case,
                                // so bad text arrives here as 0.
                                ChameleonSettings.TooltipsTitleLenght = CRTooltipTitleLenght;
                                ChameleonSettings.TooltipsDescription = cbCRTooltipDescript.Checked; 
                                ChameleonSettings.TooltipsDescriptionLenght = CRTooltipDescriptLenght;
                                ChameleonSettings.TooltipsPosition = ddlCRToolTipPosition.SelectedValue;
                                ChameleonSettings.TooltipsCssClass = ddlCRToolTipClasss.SelectedValue;
                                ChameleonSettings.StrechImage = this.cbChameleonStrechImage.Checked ;
                                ChameleonSettings.ResizeToContent = this.cbcrResizeToContent.Checked ;
                                // Parsed to int here, while the stripes check above compares the
                                // same dropdown as text.
                                ChameleonSettings.MainPanelImageAlign = Convert.ToInt32(ddlCRmainPanelImageAlign.SelectedValue);
                                ChameleonSettings.ItemInfShowOnHover = cbcrShowOnHover.Checked;
                                ChameleonSettings.VideoAutoPlay = cbCRVideoAutoPlay.Checked;
                                ChameleonSettings.HeightReferencesWidth = cbChameleonHeightReferencesWidth.Checked;
                                // The result only decides the label text and colour; IsOk is
                                // already true at this point.
                                RotatorSettingsAreSaved = ChameleonRotatorController.InsertUpdateSettings(ChameleonSettings);
                            }
                          
                            break;
                        // Advanced fills the same module fields as Modern, but several are fixed:
                        // width and height types false, no HTML template, and a fixed script name
                        // and version.
                        case RotatorType.Advanced:                           
                            currentModule.RotatorTypeID = selectedRotatorType;
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            currentModule.PictureW = mainPictureWidth; 
                            currentModule.PictureH = mainPictureHeight; 
                            currentModule.ThumbW = thumbWidth; 
                            currentModule.ThumbH = thumbHeight; 
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text); 
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue; 
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue; 
                            currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            currentModule.ShadowCss = ddlShadowSelect.SelectedValue; 
                            currentModule.ShadowStyle = ddlShadowStyle.SelectedValue; 
                            currentModule.MCBorderSize = Convert.ToInt32(tbxRotatorBorderSize.Text); 
                            currentModule.MCBorderColor = tbxRotatorBorderColor.Text; 
                            currentModule.FullRotatorW = FullMCDimensions[0];
                            currentModule.FullRotatorH = FullMCDimensions[1];
                            currentModule.Fallback = cbjsFallback.Checked; 
                            // Advanced stores both the width and height types as false, whatever
                            // the Modern ratio dropdowns show.
                            currentModule.MainWidthType = false; 
                            currentModule.MainHeightType = false; 
                            currentModule.HtmTemplate = ""; 
                            // The version and script name are fixed for this layout.
                            currentModule.ScriptVersion = "0.7.2"; 
                            currentModule.ScriptName = "jquery.AdvancedRotator.min.js";
                            currentModule.ItemWidthType = false; 
                            currentModule.ItemHeightType = false; 
                            currentModule.CreateMainPicture = true; 
                            currentModule.CreateThumbnail = true;
                            // There is no local try here. An exception from the module save goes
                            // to the inner catch and leaves IsOk false.
                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {
                                //PreInsertando Advanced Rotator, el resto de configuraciones
                                AdvancedRotatorController.AdvancedRotatorSettings AdvancedRotSett = new AdvancedRotatorController.AdvancedRotatorSettings();
                                AdvancedRotSett.ModuleID = this.ModuleId;
                                // Unlike Modern, the Advanced row carries its own type id,
                                // matching the module row.
                                AdvancedRotSett.RotatorTypeID = (int)RotatorType.Advanced;
                                AdvancedRotSett.SettingsViewState = GetAdvancedViewState();
                                // Every numeric box below goes through Convert.ToInt32. One bad
                                // value throws and the Advanced row is not written.
                                AdvancedRotSett.ItemWidth = Convert.ToInt32(tbxItemW.Text);
                                AdvancedRotSett.ItemHeight = Convert.ToInt32(tbxItemH.Text);
                                AdvancedRotSett.NumListItems = Convert.ToInt32(tbxNumOfItems.Text);
                                AdvancedRotSett.TitleLenght = Convert.ToInt32(tbxARTitleLenght.Text);
                                AdvancedRotSett.SubTitleLenght = Convert.ToInt32(tbxARSubTitleLenght.Text);
                                AdvancedRotSett.DescriptionLenght = Convert.ToInt32(tbxARDescriptionLenght.Text);
                                AdvancedRotSett.AligneList = ddlAlignList.SelectedValue; 
                                AdvancedRotSett.ScrolType = ddlScrollingType.SelectedValue; 
                                AdvancedRotSett.RotationStart = cbImageRotationStart.Checked; 
                                AdvancedRotSett.Delay = Convert.ToInt32(tbxDelay.Text);
                                AdvancedRotSett.Transition = ddlTransition.SelectedValue; 
                                AdvancedRotSett.TransitionSpeed = Convert.ToInt32(tbxTransitionSpeed.Text);
                                AdvancedRotSett.SizeBlock = Convert.ToInt32(tbxSizeBlock.Text);
                                AdvancedRotSett.SizeVStripe = Convert.ToInt32(tbxSizeVStripe.Text);
                                AdvancedRotSett.SizeHStripe = Convert.ToInt32(tbxSizeHStripe.Text);
                                AdvancedRotSett.DelayBlock = Convert.ToInt32(tbxDelayB.Text);
                                AdvancedRotSett.DelayVStripe = Convert.ToInt32(tbxDelayVS.Text);
                                AdvancedRotSett.DelayHStripe = Convert.ToInt32(tbxDelayHS.Text);
                                AdvancedRotSett.CenterImages = cbAutoCenterImages.Checked; 
                                AdvancedRotSett.DisplayButton = cbDPlayButton.Checked; 
                                AdvancedRotSett.DisplayNumber = cbDImageNum.Checked; 
                                AdvancedRotSett.DisplayIndicator = cbDisplayTimer.Checked; 
                                AdvancedRotSett.DisplaySelArrow = cbDisplaySel.Checked; 
                                AdvancedRotSett.DisplayThumb = cbDisplayThumb.Checked; 
                                AdvancedRotSett.ScrollVisible = cbScrollVis.Checked; 
                                AdvancedRotSett.PauseRotation = cbRotationPause.Checked; 
                                AdvancedRotSett.CPappears = cbCPappears.Checked;
                                AdvancedRotSett.TBappears = cbTBappears.Checked; 
                                AdvancedRotSett.TBtransition = ddlTBtrans.SelectedValue; 
                                AdvancedRotSett.TISync = cbTISync.Checked; 
                                AdvancedRotSett.CPaligment = ddlCPAlign.SelectedValue;
                                AdvancedRotSett.Timeraligment = ddlTimerAlign.SelectedValue; 
                                AdvancedRotSett.AutoAjust = cbAutoAdjust.Checked; 
                                AdvancedRotSett.Shuffle = cbShuffle.Checked;
                                AdvancedRotSett.PlayOnce = cbPlayOnlyOnce.Checked;
                                AdvancedRotSett.TextBoxW = Convert.ToInt32(tbTBW.Text);
                                AdvancedRotSett.TextBoxH = Convert.ToInt32(tbTBH.Text);
                                AdvancedRotSett.TBPosTop = Convert.ToInt32(tbPosTop.Text);
                                AdvancedRotSett.TBPosLeft = Convert.ToInt32(tbPosLeft.Text);
                                AdvancedRotSett.TBTitleLenght = Convert.ToInt32(tbxTBTitleLenght.Text);
                                // The Advanced row result only affects the label.
                                RotatorSettingsAreSaved = AdvancedRotatorController.InsertUpdateSettings(AdvancedRotSett);
                            }
                            
                            break;
                        // FlashCube stores no shadow, a zero border in white and 0 for the full
                        // rotator size, ignoring GetRotatorSize. The script name and version are
                        // empty.
                        case RotatorType.FlashCube:
                            currentModule.RotatorTypeID = selectedRotatorType;
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            currentModule.PictureW = mainPictureWidth; 
                            currentModule.PictureH = mainPictureHeight; 
                            currentModule.ThumbW = thumbWidth; 
                            currentModule.ThumbH = thumbHeight; 
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text); 
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue; 
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue; 
                            currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            currentModule.ShadowCss = "";
                            currentModule.ShadowStyle = ""; 
                            currentModule.MCBorderSize = 0; 
                            currentModule.MCBorderColor = "#ffffff"; 
                            currentModule.FullRotatorW = 0;
                            currentModule.FullRotatorH = 0;
                            currentModule.Fallback = cbjsFallback.Checked; 
                            currentModule.MainWidthType = false; 
                            currentModule.MainHeightType = false; 
                            currentModule.HtmTemplate = string.Empty; 
                            currentModule.ScriptVersion = string.Empty; 
                            currentModule.ScriptName = string.Empty;
                            currentModule.ItemWidthType = false;
                            currentModule.ItemHeightType = false;
                            // FlashCube still asks for main pictures and thumbnails.
                            currentModule.CreateMainPicture = true;
                            currentModule.CreateThumbnail = true;
                            // The FlashCube row below is written only when this call returns true.
                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {
                                //PreInsertando FlashCube, el resto de configuraciones
                                FlashCubeController.FlashCubeRotatorSettings FlashCubeRotSett = new FlashCubeController.FlashCubeRotatorSettings();
                                FlashCubeRotSett.ModuleID = this.ModuleId;
                                FlashCubeRotSett.RotatorTypeID = (int)RotatorType.FlashCube;
                                // The title length is fixed at 100, not read from the page.
                                FlashCubeRotSett.TitleLenght = 100;
                                // Every FlashCube value after this is stored as raw text.
                                // Non-numeric entries in size, alpha or colour boxes pass through
                                // unchanged, and this case cannot throw on them.
                                FlashCubeRotSett.LoaderColor = tbxFCRLoaderColor.Text;
                                FlashCubeRotSett.InnerSideColor = tbxFCRInnerSideColor.Text;
                                FlashCubeRotSett.SideShadowAlpha = tbxFCRSideShadowAlpha.Text;
                                FlashCubeRotSett.DropShadowAlpha = tbxFCRDropShadowAlpha.Text;
                                FlashCubeRotSett.DropShadowDistance = tbxFCRDropShadowDistance.Text;
                                FlashCubeRotSett.DropShadowScale = tbxFCRDropShadowScale.Text;
                                FlashCubeRotSett.DropShadowBlurX = tbxFCRDropShadowBlurX.Text;
                                FlashCubeRotSett.DropShadowBlurY = tbxFCRDropShadowBlurY.Text;
                                FlashCubeRotSett.MenuDistanceX = tbxFCRMenuDistanceX.Text;
                                FlashCubeRotSett.MenuDistanceY = tbxFCRMenuDistanceY.Text;
                                FlashCubeRotSett.MenuColor1 = tbxFCRMenuColor1.Text;
                                FlashCubeRotSett.MenuColor2 = tbxFCRMenuColor2.Text;
                                FlashCubeRotSett.MenuColor3 = tbxFCRMenuColor3.Text;
                                FlashCubeRotSett.ControlSize = tbxFCRControlSize.Text;
                                FlashCubeRotSett.ControlDistance = tbxFCRControlDistance.Text;
                                FlashCubeRotSett.ControlColor1 = tbxFCRControlColor1.Text;
                                FlashCubeRotSett.ControlColor2 = tbxFCRControlColor2.Text;
                                FlashCubeRotSett.ControlAlpha = tbxFCRControlAlpha.Text;
                                FlashCubeRotSett.ControlAlphaOver = tbxFCRControlAlphaOver.Text;
                                FlashCubeRotSett.ControlsX = tbxFCRControlsX.Text;
                                FlashCubeRotSett.ControlsY = tbxFCRControlsY.Text;
                                // Controls alignment and transition are the only dropdown values;
                                // they are stored as their text.
                                FlashCubeRotSett.ControlsAlign = ddlFCRControlsAlign.SelectedValue;
                                FlashCubeRotSett.TooltipHeight = tbxFCRTooltipHeight.Text;
                                FlashCubeRotSett.TooltipColor = tbxFCRTooltipColor.Text;
                                FlashCubeRotSett.TooltipTextY = tbxFCRTooltipTextY.Text;
                                FlashCubeRotSett.TooltipTextStyle = tbxFCRTooltipTextStyle.Text;
                                FlashCubeRotSett.TooltipTextColor = tbxFCRTooltipTextColor.Text;
                                FlashCubeRotSett.TooltipMarginLeft = tbxFCRTooltipMarginLeft.Text;
                                FlashCubeRotSett.TooltipMarginRight = tbxFCRTooltipMarginRight.Text;
                                FlashCubeRotSett.TooltipTextSharpness = tbxFCRTooltipTextSharpness.Text;
                                FlashCubeRotSett.TooltipTextThickness = tbxFCRTooltipTextThickness.Text;
                                FlashCubeRotSett.InfoWidth = tbxFCRInfoWidth.Text;
                                FlashCubeRotSett.InfoBackground = tbxFCRInfoBackground.Text;
                                FlashCubeRotSett.InfoBackgroundAlpha = tbxFCRInfoBackgroundAlpha.Text;
                                FlashCubeRotSett.InfoMargin = tbxFCRInfoMargin.Text;
                                FlashCubeRotSett.InfoSharpness = tbxFCRInfoSharpness.Text;
                                FlashCubeRotSett.InfoThickness = tbxFCRInfoThickness.Text;
                                FlashCubeRotSett.Autoplay = tbxFCRAutoplay.Text;
                                FlashCubeRotSett.FieldOfView = tbxFCRFieldOfView.Text;
                                FlashCubeRotSett.Transition = ddlFCRTransition.SelectedValue;
                                FlashCubeRotSett.Pieces = tbxFCRPieces.Text;
                                FlashCubeRotSett.Time = tbxFCRTime.Text;
                                FlashCubeRotSett.Delay = tbxFCRDelay.Text;
                                FlashCubeRotSett.DepthOffset = tbxFCRDepthOffset.Text;
                                FlashCubeRotSett.CubeDistance = tbxFCRCubeDistance.Text;
                                // The FlashCube row result only affects the label.
                                RotatorSettingsAreSaved = FlashCubeController.InsertUpdateSettings(FlashCubeRotSett);
                            }                            
                            break;
                        // Carousel can compute its full width and height from item size, grid
                        // counts and spacing. The sizes are read with TryParse, so bad text counts
                        // as 0 in that computation.
                        case RotatorType.Carousel:                           
                            // Item size and grid counts default to 0 on bad text. They feed only
                            // the size computation; the stored values are parsed again further
                            // down with Convert.ToInt32.
                            int carouselItemWidth = 0;
                            int.TryParse(tbxCarouselItemW.Text, out carouselItemWidth);

                            int carouselItemHeight = 0;
                            int.TryParse(tbxCarouselItemH.Text, out carouselItemHeight);

                            int carouselNumRows = 0;
                            int.TryParse(tbxCarouselnumOfRows.Text, out carouselNumRows);

                            int carouselNumCols = 0;
                            int.TryParse(tbxCarouselnumOfColumns.Text, out carouselNumCols);

                            int calcCRSliderW = 0; int calcCRSliderH = 0;
                            // Calculamos la altura y el ancho
                            int carCompensationTopMargin = 0; int carCompensationBottomMargin = 0; int carCompensationLeftMargin = 0; int carCompensationRightMargin = 0;
                            // Right and bottom item paddings are never read from the page in this
                            // method, so they stay 0 and are stored as 0 below.
                            int carCompensationItemTopPadding = 0; int carCompensationItemRightPadding = 0; int carCompensationItemBottomPadding = 0; int carCompensationItemLeftPadding = 0;
                            // Left padding is read whether or not the width is computed. It is the
                            // gap added once between each pair of columns.
                            int.TryParse(tbxItemLeftPadding.Text, out carCompensationItemLeftPadding);
                            // A False selection means the width is computed; True uses the typed
                            // slider width as is. An empty selection makes Convert.ToBoolean
                            // throw, which ends the case in the inner catch.
                            if (rblCarouselMainWidthType.SelectedValue != null && Convert.ToBoolean(rblCarouselMainWidthType.SelectedValue) == false)
                            {
                                //Convertimos a control absoluto , el ancho del slider
                                int.TryParse(tbxCarCompensationRightMargin.Text, out carCompensationRightMargin);
                                int.TryParse(tbxCarCompensationLeftMargin.Text, out carCompensationLeftMargin);
                                // Example: items 200 wide, left padding 10, 3 columns, margins 5
                                // and 5 give (200+10)*(3-1)+200+5+5 = 630. With 1 column only the
                                // item and the margins count. With 0 columns the result is the two
                                // margins minus the padding.
                                calcCRSliderW = ((carouselItemWidth + carCompensationItemLeftPadding) * (carouselNumCols - 1) + carouselItemWidth + carCompensationRightMargin + carCompensationLeftMargin);
                                FullMCDimensions[0] = calcCRSliderW;
                                // The computed width is written back into the slider width box, so
                                // the page shows the value that was stored.
                                tbxCarouselRSliderW.Text = calcCRSliderW.ToString();
                            }
                            else
                            {
                                // The typed width is used as is. Convert.ToInt32 throws on blank
                                // text.
                                FullMCDimensions[0] = Convert.ToInt32(tbxCarouselRSliderW.Text);
                            }
                            // Top padding is the gap added once between each pair of rows, read
                            // whether or not the height is computed.
                            int.TryParse(tbxItemTopPadding.Text, out carCompensationItemTopPadding);
                            if (rblCarouselMainHeightType.SelectedValue != null && Convert.ToBoolean(rblCarouselMainHeightType.SelectedValue) == false)
                            {
                                //Convertimos a control absoluto, el alto del Slider
                                int.TryParse(tbxCarCompensationTopMargin.Text, out carCompensationTopMargin);
                                int.TryParse(tbxCarCompensationBottomMargin.Text, out carCompensationBottomMargin);
                                // Example: items 150 high, top padding 10, 2 rows, margins 5 and 5
                                // give (150+10)*(2-1)+150+5+5 = 320.
                                calcCRSliderH = ((carouselItemHeight + carCompensationItemTopPadding) * (carouselNumRows - 1) + carouselItemHeight + carCompensationTopMargin + carCompensationBottomMargin);
                                FullMCDimensions[1] = calcCRSliderH;
                                // As with the width, the computed height is shown back in its box.
                                tbxCarouselRSliderH.Text = calcCRSliderH.ToString();
                            }
                            else
                            {
                                // The typed height is used as is and must be a valid integer.
                                FullMCDimensions[1] = Convert.ToInt32(tbxCarouselRSliderH.Text);
                            }
                            // With autoplay ticked, blank or bad interval text also yields 0,
                            // which the carousel treats the same as autoplay off.
                            int Carouselinterval = 0;
                            if (cbCarouselAutoplay.Checked)
                            {
                                int.TryParse(tbxCarouselAutoplay.Text, out Carouselinterval); //En el rotador de carousel cuando autoplay es 0 entonces no autoplay
                            }

                            currentModule.RotatorTypeID = selectedRotatorType;
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            // The picture size is the item size, parsed again with
                            // Convert.ToInt32. Text that counted as 0 in the computation above now
                            // throws.
                            currentModule.PictureW = Convert.ToInt32(tbxCarouselItemW.Text); 
                            currentModule.PictureH = Convert.ToInt32(tbxCarouselItemH.Text); 
                            currentModule.ThumbW = thumbWidth; 
                            currentModule.ThumbH = thumbHeight; 
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text);
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue;
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue;
                            currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            currentModule.ShadowCss = ddlShadowSelect.SelectedValue;
                            currentModule.ShadowStyle = ddlShadowStyle.SelectedValue;
                            currentModule.MCBorderSize = Convert.ToInt32(tbxRotatorBorderSize.Text);
                            currentModule.MCBorderColor = tbxRotatorBorderColor.Text; 
                            // The full size comes from the computation above or from the typed
                            // slider size.
                            currentModule.FullRotatorW = FullMCDimensions[0];
                            currentModule.FullRotatorH = FullMCDimensions[1];
                            currentModule.Fallback = this.cbjsFallback.Checked;
                            // These are the same radio values that chose between computed and
                            // typed size.
                            currentModule.MainWidthType = Convert.ToBoolean(rblCarouselMainWidthType.SelectedValue);
                            currentModule.MainHeightType = Convert.ToBoolean(rblCarouselMainHeightType.SelectedValue);
                            currentModule.HtmTemplate = ddlHtmTemplate.SelectedValue;
                            currentModule.ScriptVersion = "";
                            currentModule.ScriptName = "jquery.carousel.js";
                            currentModule.ItemWidthType = false; 
                            currentModule.ItemHeightType = false;
                            // Carousel makes thumbnails only, no main pictures.
                            currentModule.CreateMainPicture = false;
                            currentModule.CreateThumbnail = true;
                            // The carousel row below is written only when this call returns true.
                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {
                                //PreInsertando Carousel, el resto de configuraciones
                                CarouselRotatorController.CarouselRotatorSettings sCarRotSett = new CarouselRotatorController.CarouselRotatorSettings();
                                sCarRotSett.ModuleID = this.ModuleId;
                                sCarRotSett.RotatorTypeID = (int)RotatorType.Carousel;
                                sCarRotSett.SettingsViewState = BuildCarouselSettingsString();
                                sCarRotSett.Orientation = ddlCarouselOrientation.SelectedValue;
                                // Slide duration must be numeric, or the carousel row is not
                                // written.
                                sCarRotSett.SlideDuration = Convert.ToInt32(tbxCarouselSlideDuration.Text);
                                sCarRotSett.SlideStep = ddlCarouselStep.SelectedValue;
                                sCarRotSett.StepPageEffect = ddlCarouselPageEffect.SelectedValue;
                                sCarRotSett.Infinite = cbCarouselInfinite.Checked;
                                // Rows and columns are parsed again here, so they must be valid
                                // integers even though the computation accepted bad text as 0.
                                sCarRotSett.NumOfRows = Convert.ToInt32(tbxCarouselnumOfRows.Text);
                                sCarRotSett.NumOfColumns = Convert.ToInt32(tbxCarouselnumOfColumns.Text);
                                sCarRotSett.TitleLenght = Convert.ToInt32(tbxCarouselItemInfTitleLenght.Text);
                                sCarRotSett.DescriptionLenght = Convert.ToInt32(tbxCarouselItemInfDescriptionLenght.Text);
                                sCarRotSett.ArrDisplay = cbCarouselArrDisplay.Checked;
                                sCarRotSett.ArrAutoHide = cbCarouselArrAutoHide.Checked;
                                sCarRotSett.ArrPrevPosV = ddlCarouselArrPrevPosV.SelectedValue;
                                sCarRotSett.ArrPrevPosH = ddlCarouselArrPrevPosH.SelectedValue;
                                // Arrow and pagination offsets are stored as text, not parsed.
                                sCarRotSett.ArrPrevPosHOff = tbxCarouselArrPrevPosHOff.Text; 
                                sCarRotSett.ArrPrevPosVOff = tbxCarouselArrPrevPosVOff.Text; 
                                sCarRotSett.ArrPrevHAsRatio = Convert.ToBoolean(ddlArrPrevHAsRatio.SelectedValue);
                                sCarRotSett.ArrPrevVAsRatio = Convert.ToBoolean(ddlArrPrevVAsRatio.SelectedValue);
                                sCarRotSett.ArrNextPosV = ddlCarouselArrNextPosV.SelectedValue;
                                sCarRotSett.ArrNextPosH = ddlCarouselArrNextPosH.SelectedValue;
                                sCarRotSett.ArrNextPosHOff = tbxCarouselArrNextPosHOff.Text;
                                sCarRotSett.ArrNextPosVOff = tbxCarouselArrNextPosVOff.Text; 
                                sCarRotSett.ArrNextHAsRatio = Convert.ToBoolean(ddlArrNextHAsRatio.SelectedValue); 
                                sCarRotSett.ArrNextVAsRatio = Convert.ToBoolean(ddlArrNextVAsRatio.SelectedValue);
                                // The paddings and margins stored are the values read above. Each
                                // margin is read only when its dimension was computed; otherwise
                                // it is stored as 0.
                                sCarRotSett.ItemTopPadding = carCompensationItemTopPadding;
                                sCarRotSett.ItemRightPadding = carCompensationItemRightPadding;
                                sCarRotSett.ItemBottomPadding = carCompensationItemBottomPadding;
                                sCarRotSett.ItemLeftPadding = carCompensationItemLeftPadding;
                                sCarRotSett.WTopMargin = carCompensationTopMargin;
                                sCarRotSett.WRightMargin = carCompensationRightMargin;
                                sCarRotSett.WBottomMargin = carCompensationBottomMargin;
                                sCarRotSett.WLeftMargin = carCompensationLeftMargin;
                                sCarRotSett.PagiDisplay = cbCarouselPagiDisplay.Checked;
                                sCarRotSett.PagiPosV = ddlCarouselPagiPosV.SelectedValue;
                                sCarRotSett.PagiPosH = ddlCarouselPagiPosH.SelectedValue;
                                sCarRotSett.PagiPosVOff = tbxCarouselPagiPosVOff.Text; 
                                sCarRotSett.PagiPosHOff = tbxCarouselPagiPosHOff.Text;
                                sCarRotSett.PagiVAsRatio = Convert.ToBoolean(ddlCarouselPagiPosVRatio.SelectedValue);
                                sCarRotSett.PagiHAsRatio = Convert.ToBoolean(ddlCarouselPagiPosHRatio.SelectedValue);
                                sCarRotSett.Easing = ddlCarouselEasing.SelectedValue;
                                // This is the interval from the autoplay check, 0 when autoplay is
                                // off.
                                sCarRotSett.Interval = Carouselinterval;
                                sCarRotSett.StripHtmlDesc = cbCarouselStripHtmlDesc.Checked;
                                sCarRotSett.IsDraggable = cbIsDraggable.Checked;
                                sCarRotSett.ArrowsType = ddlThemeArrows.SelectedValue;
                                // A Default selection is stored as an empty style; any other value
                                // is stored as is.
                                sCarRotSett.ArrowsStyle = ddlThemeArrowsClass.SelectedValue == "Default" ? "" : ddlThemeArrowsClass.SelectedValue;
                                sCarRotSett.RediOnClickTarget = ddlCarouselLinkOpen.SelectedValue;
                                // The carousel row result only affects the label.
                                RotatorSettingsAreSaved = CarouselRotatorController.InsertUpdateSettings(sCarRotSett);
                            }
                            break;
                        // Poker uses the front item size as the picture size and the carousel size
                        // as the full size. It makes main pictures but no thumbnails.
                        case RotatorType.PokerCarousel:                            
                            currentModule.RotatorTypeID = selectedRotatorType;
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            // The front size is parsed here and again for the poker row, so bad
                            // text throws before the module save.
                            currentModule.PictureW = Convert.ToInt32(tbxpkrfrontWidth.Text); 
                            currentModule.PictureH = Convert.ToInt32(tbxpkrfrontHeight.Text); 
                            currentModule.ThumbW = thumbWidth; 
                            currentModule.ThumbH = thumbHeight; 
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text); 
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue; 
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue;
                            currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            currentModule.ShadowCss = ddlShadowSelect.SelectedValue;
                            currentModule.ShadowStyle = ddlShadowStyle.SelectedValue;
                            currentModule.MCBorderSize = Convert.ToInt32(tbxRotatorBorderSize.Text);
                            currentModule.MCBorderColor = tbxRotatorBorderColor.Text;
                            currentModule.FullRotatorW = Convert.ToInt32(tbxpkrcarouselWidth.Text);
                            currentModule.FullRotatorH = Convert.ToInt32(tbxpkrcarouselHeight.Text);
                            currentModule.Fallback = this.cbjsFallback.Checked; 
                            currentModule.MainWidthType = false; 
                            currentModule.MainHeightType = false; 
                            currentModule.HtmTemplate = ""; 
                            // The version and script name are fixed for this layout.
                            currentModule.ScriptVersion = "0.0.0"; 
                            currentModule.ScriptName = "jquery.poker.carousel.js"; 
                            currentModule.ItemWidthType = false;
                            currentModule.ItemHeightType=false;
                            currentModule.CreateMainPicture = true;
                            currentModule.CreateThumbnail = false;
                            // The poker row below is written only when this call returns true.
                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {
                                //Preguardando Poker, el resto de configuraciones
                                PokerCarouselRotatorController.PokerCarouselRotatorSettings sPokRotSett = new PokerCarouselRotatorController.PokerCarouselRotatorSettings();
                                sPokRotSett.ModuleID = this.ModuleId;
                                sPokRotSett.RotatorTypeID = (int)RotatorType.PokerCarousel;
                                sPokRotSett.SettingsViewState = BuildPerspectiveSettingsString();
                                sPokRotSett.hAlign = ddlpkrhAlign.SelectedValue;
                                sPokRotSett.vAlign = ddlpkrvAlign.SelectedValue;
                                // Margins, zoom, reflection height, reflection opacity and back
                                // opacity stay text. Sizes, positions, speed and interval go
                                // through Convert.ToInt32 and throw on bad text.
                                sPokRotSett.hMargin = tbxpkrhMargin.Text;
                                sPokRotSett.vMargin = tbxpkrvMargin.Text;
                                sPokRotSett.frontWidth = Convert.ToInt32(tbxpkrfrontWidth.Text);
                                sPokRotSett.frontHeight = Convert.ToInt32(tbxpkrfrontHeight.Text);
                                sPokRotSett.carouselWidth = Convert.ToInt32(tbxpkrcarouselWidth.Text);
                                sPokRotSett.carouselHeight = Convert.ToInt32(tbxpkrcarouselHeight.Text);
                                sPokRotSett.left = Convert.ToInt32(tbxpkrleft.Text);
                                sPokRotSett.right = Convert.ToInt32(tbxpkrright.Text);
                                sPokRotSett.top = Convert.ToInt32(tbxpkrtop.Text);
                                sPokRotSett.bottom = Convert.ToInt32(tbxpkrbottom.Text);
                                sPokRotSett.backZoom = tbxpkrbackZoom.Text;
                                sPokRotSett.speed = Convert.ToInt32(tbxpkrspeed.Text);
                                sPokRotSett.buttonNav = ddlpkrvbuttonNav.SelectedValue;
                                sPokRotSett.directionNav = cbpkrdirectionNav.Checked;
                                sPokRotSett.autoplay = cbpkrautoplay.Checked;
                                sPokRotSett.autoplayInterval = Convert.ToInt32(tbxpkrautoplayInterval.Text);
                                sPokRotSett.pauseOnHover = cbpkrpauseOnHover.Checked;
                                sPokRotSett.mouse = cbpkrmouse.Checked;
                                sPokRotSett.shadow = cbpkrshadow.Checked;
                                sPokRotSett.reflection = cbpkrreflection.Checked;
                                sPokRotSett.reflectionHeight = tbxpkrreflectionHeight.Text;
                                sPokRotSett.reflectionOpacity = tbxpkrreflectionOpacity.Text;
                                // The reflection colour and the before and after values are fixed,
                                // not read from the page.
                                sPokRotSett.reflectionColor = "#000000";
                                sPokRotSett.description = cbpkrdescription.Checked;
                                sPokRotSett.backOpacity = tbxpkrbackOpacity.Text;
                                sPokRotSett.before = "";
                                sPokRotSett.after = "";
                                sPokRotSett.titleLenght = Convert.ToInt32(tbxpkrTitleLenght.Text);
                                sPokRotSett.descriptionLenght = Convert.ToInt32(tbxpkrDescriptionLenght.Text);
                                // The poker row result only affects the label.
                                RotatorSettingsAreSaved = PokerCarouselRotatorController.InsertUpdateSettings(sPokRotSett);
                            }                            
                            break;
                        // NewsTicker produces no images: every picture, thumb and full size is 0,
                        // both create flags are false, and shadow and border take fixed values.
                        case RotatorType.NewsTicker:                             
                            currentModule.RotatorTypeID = selectedRotatorType;
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            currentModule.PictureW = 0;
                            currentModule.PictureH = 0;
                            currentModule.ThumbW = 0;
                            currentModule.ThumbH = 0;
                            // The number to rotate is the one numeric box this case parses for the
                            // module row.
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text); 
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue;
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue;
                            currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            currentModule.ShadowCss = "";
                            currentModule.ShadowStyle = "";
                            currentModule.MCBorderSize = 0;
                            currentModule.MCBorderColor = "#ffffff";
                            currentModule.FullRotatorW = 0;
                            currentModule.FullRotatorH = 0;
                            currentModule.Fallback = cbjsFallback.Checked; 
                            currentModule.MainWidthType = false;
                            currentModule.MainHeightType = false; 
                            currentModule.HtmTemplate = ""; 
                            currentModule.ScriptVersion = "0.0.0";
                            currentModule.ScriptName = "jquery.easy.newsticker.js";
                            currentModule.ItemWidthType = false;
                            currentModule.ItemHeightType = false;
                            currentModule.CreateMainPicture = false;
                            currentModule.CreateThumbnail = false;
                            // The ticker row below is written only when this call returns true.
                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {

                                NewsTickerRotatorController.NewsTickerRotatorSettings sNewBarRotSett = new NewsTickerRotatorController.NewsTickerRotatorSettings();
                                sNewBarRotSett.ModuleID = this.ModuleId;
                                sNewBarRotSett.RotatorTypeID = (int)RotatorType.NewsTicker;
                                // BuildSettingsString supplies the view state string here; the
                                // other layouts use their own builders or none.
                                sNewBarRotSett.SettingsViewState = BuildSettingsString();                                
                                sNewBarRotSett.style = ddlntStyle.SelectedValue;
                                // Style speed must be numeric, or the ticker row is not written.
                                sNewBarRotSett.stylespeed = Convert.ToInt32(tbxntstylespeed.Text);
                                sNewBarRotSett.showControls = cbntshowControls.Checked;
                                // The ticker title is always stored empty; the flag below only
                                // controls whether a title is shown.
                                sNewBarRotSett.tickerTitle = "";
                                sNewBarRotSett.autoStart = cbntautoStart.Checked;
                                sNewBarRotSett.pauseOnHover = cbntpauseOnHover.Checked;
                                sNewBarRotSett.showTickerTitle = cbntShowTitleFromrescx.Checked;
                                sNewBarRotSett.RedirectOnClickTarget = ddlTickerRedirectOnClickTarget.SelectedValue;
                                // The ticker row result only affects the label.
                                RotatorSettingsAreSaved = NewsTickerRotatorController.InsertUpdateSettings(sNewBarRotSett);
                            }
                                    
                            break;
                        // SizeShifter takes both the picture size and the full rotator size from
                        // its own width and height boxes.
                        case RotatorType.SizeShifter:
                            currentModule.RotatorTypeID = selectedRotatorType;
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            currentModule.PictureW = Convert.ToInt32(tbxSizeShifterWidth.Text);
                            currentModule.PictureH = Convert.ToInt32(tbxSizeShifterHeight.Text);
                            currentModule.ThumbW = thumbWidth; 
                            currentModule.ThumbH = thumbHeight; 
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text);
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue;
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue;
                            currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            currentModule.ShadowCss = "";
                            currentModule.ShadowStyle = "";
                            currentModule.MCBorderSize = 0;
                            currentModule.MCBorderColor = "#ffffff";
                            // The same width and height boxes are parsed a second time, so bad
                            // text throws before the module save.
                            currentModule.FullRotatorW = Convert.ToInt32(tbxSizeShifterWidth.Text);
                            currentModule.FullRotatorH = Convert.ToInt32(tbxSizeShifterHeight.Text);
                            currentModule.Fallback = cbjsFallback.Checked; 
                            currentModule.MainWidthType = false; 
                            currentModule.MainHeightType = false; 
                            currentModule.HtmTemplate = ddlHtmTemplate.SelectedValue;
                            currentModule.ScriptVersion = "0.0.0";
                            currentModule.ScriptName = "SizeShifter.js";
                            currentModule.ItemWidthType = false;
                            currentModule.ItemHeightType = false;
                            currentModule.CreateMainPicture = true;
                            // Main pictures are made and thumbnails are not.
                            currentModule.CreateThumbnail = false;
                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {
                                //Preguardando SizeShifter, el resto de configuraciones
                                SizeShifterRotatorController.SizeShifterRotatorSettings sSizeShifterSett = new SizeShifterRotatorController.SizeShifterRotatorSettings();
                                sSizeShifterSett.ModuleID = this.ModuleId;
                                sSizeShifterSett.RotatorTypeID = (int)RotatorType.SizeShifter;
                                // No view state string is kept for this layout.
                                sSizeShifterSett.SettingsViewState = "";
                                sSizeShifterSett.transition = ddlSStransition.SelectedValue; 
                                // fallback3d takes the same dropdown value as transition.
                                sSizeShifterSett.fallback3d = ddlSStransition.SelectedValue; 
                                sSizeShifterSett.useThumbs = cbSSuseThumbs.Checked; 
                                sSizeShifterSett.usePagination = cbSSusePagination.Checked; 
                                sSizeShifterSett.useArrows = cbSSuseArrows.Checked; 
                                sSizeShifterSett.thumbMargin = Convert.ToInt32(tbxSSthumbMargin.Text);
                                sSizeShifterSett.autoPlay = cbSSautoPlay.Checked; 
                                sSizeShifterSett.delay = Convert.ToInt32(tbxSSdelay.Text);
                                sSizeShifterSett.transitionDuration = Convert.ToInt32(tbxSStransitionDuration.Text);
                                sSizeShifterSett.keyNav = cbSSkeyNav.Checked; 
                                // Assigned here and then reassigned by the content position check
                                // below. Because this parse runs in every case, bad caption width
                                // text throws even when a center position would replace it.
                                sSizeShifterSett.captionWidth = Convert.ToInt32(tbxSScaptionWidth.Text);
                                sSizeShifterSett.titleLenght = Convert.ToInt32(tbxSStitleLenght.Text);
                                sSizeShifterSett.descriptionLenght = Convert.ToInt32(tbxSSdescriptionLenght.Text);
                                sSizeShifterSett.contentPosition = ddlSScontentPosition.SelectedValue;                               
                                // center_right and center_left fix the caption width at 50. Any
                                // other position takes the typed value.
                                if (ddlSScontentPosition.SelectedValue == "center_right" || ddlSScontentPosition.SelectedValue == "center_left")
                                {
                                    sSizeShifterSett.captionWidth = 50;
                                }
                                else
                                {
                                    sSizeShifterSett.captionWidth = Convert.ToInt32(tbxSScaptionWidth.Text);
                                }
                                // The SizeShifter row result only affects the label.
                                RotatorSettingsAreSaved = SizeShifterRotatorController.InsertUpdateSettings(sSizeShifterSett);
                            }
                                     
                            break;
                        // Template-driven layout. The picture and full size come from the shared
                        // MultiR boxes, the CSS class is emptied for an empty value or <None>, and
                        // the thumbnail size may be taken from the chosen HTML template.
                        case RotatorType.MultiRowCarousel:                           
                            string MultiRTHFilePath;
                            currentModule.RotatorTypeID = selectedRotatorType; 
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            currentModule.PictureW = Convert.ToInt32(tbxMultiRWidth.Text); 
                            currentModule.PictureH = Convert.ToInt32(tbxMultiRHeight.Text); 
                            currentModule.ThumbW = thumbWidth;
                            currentModule.ThumbH = thumbHeight;
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text); 
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue; 
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue; 
                            // <None> and an empty selection both store an empty class.
                            if (string.IsNullOrEmpty(ddlCssClassSelect.SelectedValue) || ddlCssClassSelect.SelectedValue == "<None>")
                            {
                                currentModule.CssClass = string.Empty;
                            }
                            else
                            {
                                currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            }
                            currentModule.ShadowCss = string.Empty;
                            currentModule.ShadowStyle = string.Empty;
                            currentModule.MCBorderSize = 0;
                            currentModule.MCBorderColor = "#ffffff";
                            currentModule.FullRotatorW = Convert.ToInt32(tbxMultiRWidth.Text);
                            currentModule.FullRotatorH = Convert.ToInt32(tbxMultiRHeight.Text);
                            currentModule.Fallback = cbjsFallback.Checked; 
                            currentModule.MainWidthType = false; 
                            currentModule.MainHeightType = false; 
                            // The chosen HTML template name is stored on the row and also picks
                            // the file parsed below.
                            currentModule.HtmTemplate = ddlHtmTemplate.SelectedValue;
                            currentModule.ScriptVersion = string.Empty;
                            currentModule.ScriptName = "jquery.MultiRowCarousel.js";
                            currentModule.ItemWidthType = false;
                            currentModule.ItemHeightType = false;
                            currentModule.CreateMainPicture = true;
                            currentModule.CreateThumbnail = false;
                            // The thumb size is set to the page values again before the template
                            // may override it.
                            currentModule.ThumbW = thumbWidth; 
                            currentModule.ThumbH = thumbHeight;

                            // Template path: <ControlPath>MultiRowCarousel/<theme name without
                            // extension>/<template file>. If the file is missing, the thumbnail
                            // size stays at the current thumbWidth and thumbHeight with
                            // CreateThumbnail false.
                            MultiRTHFilePath =
                                this.Server.MapPath(this.ControlPath + @"MultiRowCarousel/" + Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue) + "/" + ddlHtmTemplate.SelectedValue);
                            if (File.Exists(MultiRTHFilePath))
                            {
                                // The whole template is read as UTF-8 text. Only the first begin
                                // marker and the first end marker count.
                                string MultiRTHRootHTM = System.IO.File.ReadAllText(MultiRTHFilePath, Encoding.UTF8);
                                string BeginTag = @"<!--LanraVexRotatorEditablesBegin-->";
                                string EndTag = @"<!--LanraVexRotatorEditablesEnd-->";
                                int IndexBeginTag = MultiRTHRootHTM.IndexOf(BeginTag);
                                int IndexEndTag = MultiRTHRootHTM.IndexOf(EndTag);
                                // Both markers must exist and the begin marker must come first;
                                // otherwise the template adds nothing to the thumb size.
                                if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                {
                                    // Keeps the text strictly between the two markers.
                                    string EditableSectionHTM = MultiRTHRootHTM.Substring(IndexBeginTag + BeginTag.Length, IndexEndTag - (IndexBeginTag + BeginTag.Length));
                                    // Within that text only the first tag is used: the part
                                    // between its first < and its first >.
                                    IndexBeginTag = EditableSectionHTM.IndexOf("<");
                                    IndexEndTag = EditableSectionHTM.IndexOf(">");
                                    if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                    {
                                        EditableSectionHTM = EditableSectionHTM.Substring(IndexBeginTag + 1, IndexEndTag - (IndexBeginTag + 1));
                                        // All three names must appear in the tag, but the values
                                        // are found by the positions of '=' signs, not by these
                                        // names.
                                        if (EditableSectionHTM.Contains("ItemWidth") &&
                                            EditableSectionHTM.Contains("ItemHeight") &&
                                            EditableSectionHTM.Contains("RotatorHeight"))
                                        {
                                            // Skips to six characters after the first '=' and
                                            // takes everything up to the next double quote as the
                                            // width. Example: with the first '=' at index 10, the
                                            // text from index 16 on is kept. If no double quote
                                            // follows, Substring gets a length of -1 and throws,
                                            // ending the save in the inner catch.
                                            EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 6);
                                            string ItemWidthStr = EditableSectionHTM.Substring(0, EditableSectionHTM.IndexOf("\""));
                                            // thumbWidth and thumbHeight are page members, so
                                            // they are overwritten even when the later height
                                            // parse fails. A failed parse leaves 0 in them.
                                            if (Int32.TryParse(ItemWidthStr.Trim(), out thumbWidth))
                                            {
                                                // Then skips to seven characters after the next '='
                                                // in what remains. The whole rest of the tag text,
                                                // once trimmed, must be a bare integer for the
                                                // height; anything after the number makes the parse
                                                // fail.
                                                EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 7);
                                                if (Int32.TryParse(EditableSectionHTM.Trim(), out thumbHeight))
                                                {
                                                    // Only when both numbers parse do the module thumb
                                                    // fields take them and thumbnails get made.
                                                    currentModule.ThumbW = thumbWidth;
                                                    currentModule.ThumbH = thumbHeight;
                                                    currentModule.CreateThumbnail = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The module row is saved with whatever thumb size and thumbnail flag
                            // the template step left.
                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {
                                //Preinsertando MultiRowCarousel, resto de configuraciones
                                MultiRotatorController.MultiRotatorSettings MultiSett = ParseSettings(MultiRTHFilePath);
                                // Only the module id is set here; every other field comes from
                                // ParseSettings.
                                MultiSett.ModuleID = this.ModuleId;
                                // The result only affects the label.
                                RotatorSettingsAreSaved = MultiRotatorController.InsertUpdateSettings(MultiSett);
                            }                            
                            break;
                        // Same template flow as MultiRowCarousel, with the Parallax folder and its
                        // own script name.
                        case RotatorType.Parallax:                            
                            string ParallaxTHFilePath;
                            currentModule.RotatorTypeID = selectedRotatorType; 
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            // Parallax also reads the shared MultiR width and height boxes for
                            // both picture and full size.
                            currentModule.PictureW = Convert.ToInt32(tbxMultiRWidth.Text); 
                            currentModule.PictureH = Convert.ToInt32(tbxMultiRHeight.Text); 
                            currentModule.ThumbW = thumbWidth; 
                            currentModule.ThumbH = thumbHeight;
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text);
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue;
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue;
                            // <None> and an empty selection again store an empty class.
                            if (string.IsNullOrEmpty(ddlCssClassSelect.SelectedValue) || ddlCssClassSelect.SelectedValue == "<None>")
                            {
                                currentModule.CssClass = "";
                            }
                            else
                            {
                                currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            }
                            currentModule.ShadowCss = string.Empty;
                            currentModule.ShadowStyle = string.Empty;
                            currentModule.MCBorderSize = 0;
                            currentModule.MCBorderColor = "#ffffff";
                            currentModule.FullRotatorW = Convert.ToInt32(tbxMultiRWidth.Text);
                            currentModule.FullRotatorH = Convert.ToInt32(tbxMultiRHeight.Text);
                            currentModule.Fallback = cbjsFallback.Checked; 
                            currentModule.MainWidthType = false; 
                            currentModule.MainHeightType = false; 
                            currentModule.HtmTemplate = ddlHtmTemplate.SelectedValue;
                            currentModule.ScriptVersion = string.Empty;
                            currentModule.ScriptName = "jquery.Parallax.js";
                            currentModule.ItemWidthType = false;
                            currentModule.ItemHeightType = false;
                            currentModule.CreateMainPicture = true;
                            currentModule.CreateThumbnail = false;
                            currentModule.ThumbW = thumbWidth;
                            currentModule.ThumbH = thumbHeight;

                            // The template path is built from the Parallax folder, the theme name
                            // without its extension and the template file name.
                            ParallaxTHFilePath =
                                this.Server.MapPath(this.ControlPath + @"Parallax/" + Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue) + "/" + ddlHtmTemplate.SelectedValue);
                            if (File.Exists(ParallaxTHFilePath))
                            {
                                string ParallaxTHRootHTM = System.IO.File.ReadAllText(ParallaxTHFilePath, Encoding.UTF8);
                                string BeginTag = @"<!--LanraVexRotatorEditablesBegin-->";
                                string EndTag = @"<!--LanraVexRotatorEditablesEnd-->";
                                int IndexBeginTag = ParallaxTHRootHTM.IndexOf(BeginTag);
                                int IndexEndTag = ParallaxTHRootHTM.IndexOf(EndTag);
                                // Same marker checks as above; a template without both markers in
                                // order keeps the page thumb size.
                                if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                {
                                    string EditableSectionHTM = ParallaxTHRootHTM.Substring(IndexBeginTag + BeginTag.Length, IndexEndTag - (IndexBeginTag + BeginTag.Length));
                                    IndexBeginTag = EditableSectionHTM.IndexOf("<");
                                    IndexEndTag = EditableSectionHTM.IndexOf(">");
                                    if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                    {
                                        EditableSectionHTM = EditableSectionHTM.Substring(IndexBeginTag + 1, IndexEndTag - (IndexBeginTag + 1));
                                        if (EditableSectionHTM.Contains("ItemWidth") &&
                                            EditableSectionHTM.Contains("ItemHeight") &&
                                            EditableSectionHTM.Contains("RotatorHeight"))
                                        {
                                            // Same offset parse as in the MultiRowCarousel case:
                                            // the width starts six characters after the first '=',
                                            // and the height starts seven after the next '='.
                                            EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 6);
                                            string ItemWidthStr = EditableSectionHTM.Substring(0, EditableSectionHTM.IndexOf("\""));
                                            if (Int32.TryParse(ItemWidthStr.Trim(), out thumbWidth))
                                            {
                                                EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 7);
                                                if (Int32.TryParse(EditableSectionHTM.Trim(), out thumbHeight))
                                                {
                                                    // The module takes the template sizes only when both
                                                    // parsed.
                                                    currentModule.ThumbW = thumbWidth;
                                                    currentModule.ThumbH = thumbHeight;
                                                    currentModule.CreateThumbnail = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Saved after the template step so the row holds the final thumb size.
                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {
                                //Preinsertando Parallax, resto de configuraciones
                                MultiRotatorController.MultiRotatorSettings MultiSett = ParseSettings(ParallaxTHFilePath);
                                MultiSett.ModuleID = this.ModuleId;
                                RotatorSettingsAreSaved = MultiRotatorController.InsertUpdateSettings(MultiSett);
                            }
                            break;
                        // Same template flow under the ContentGrid folder. Its script name is the
                        // MultiRowCarousel one.
                        case RotatorType.ContentGrid:
                            string ContentGridTHFilePath;
                            currentModule.RotatorTypeID = selectedRotatorType;
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            currentModule.PictureW = Convert.ToInt32(tbxMultiRWidth.Text);
                            currentModule.PictureH = Convert.ToInt32(tbxMultiRHeight.Text);
                            currentModule.ThumbW = thumbWidth;
                            currentModule.ThumbH = thumbHeight;
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text);
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue;
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue;
                            if (string.IsNullOrEmpty(ddlCssClassSelect.SelectedValue) || ddlCssClassSelect.SelectedValue == "<None>")
                            {
                                currentModule.CssClass = "";
                            }
                            else
                            {
                                currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            }
                            currentModule.ShadowCss = string.Empty;
                            currentModule.ShadowStyle = string.Empty;
                            currentModule.MCBorderSize = 0;
                            currentModule.MCBorderColor = "#ffffff";
                            // The full size equals the picture size from the shared MultiR boxes.
                            currentModule.FullRotatorW = Convert.ToInt32(tbxMultiRWidth.Text);
                            currentModule.FullRotatorH = Convert.ToInt32(tbxMultiRHeight.Text);
                            currentModule.Fallback = cbjsFallback.Checked;
                            currentModule.MainWidthType = false;
                            currentModule.MainHeightType = false;
                            currentModule.HtmTemplate = ddlHtmTemplate.SelectedValue;
                            currentModule.ScriptVersion = string.Empty;
                            currentModule.ScriptName = "jquery.MultiRowCarousel.js";
                            currentModule.ItemWidthType = false;
                            currentModule.ItemHeightType = false;
                            currentModule.CreateMainPicture = true;
                            currentModule.CreateThumbnail = false;
                            currentModule.ThumbW = thumbWidth;
                            currentModule.ThumbH = thumbHeight;

                            ContentGridTHFilePath =
                                this.Server.MapPath(this.ControlPath + @"ContentGrid/" + Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue) + "/" + ddlHtmTemplate.SelectedValue);
                            // A missing file leaves the page thumb size and no thumbnails.
                            if (File.Exists(ContentGridTHFilePath))
                            {
                                string ContentGridTHRootHTM = System.IO.File.ReadAllText(ContentGridTHFilePath, Encoding.UTF8);
                                string BeginTag = @"<!--LanraVexRotatorEditablesBegin-->";
                                string EndTag = @"<!--LanraVexRotatorEditablesEnd-->";
                                int IndexBeginTag = ContentGridTHRootHTM.IndexOf(BeginTag);
                                int IndexEndTag = ContentGridTHRootHTM.IndexOf(EndTag);
                                if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                {
                                    string EditableSectionHTM = ContentGridTHRootHTM.Substring(IndexBeginTag + BeginTag.Length, IndexEndTag - (IndexBeginTag + BeginTag.Length));
                                    IndexBeginTag = EditableSectionHTM.IndexOf("<");
                                    IndexEndTag = EditableSectionHTM.IndexOf(">");
                                    if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                    {
                                        EditableSectionHTM = EditableSectionHTM.Substring(IndexBeginTag + 1, IndexEndTag - (IndexBeginTag + 1));
                                        if (EditableSectionHTM.Contains("ItemWidth") &&
                                            EditableSectionHTM.Contains("ItemHeight") &&
                                            EditableSectionHTM.Contains("RotatorHeight"))
                                        {
                                            // Width and height are found by the same '=' offsets
                                            // of six and seven as in the cases above.
                                            EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 6);
                                            string ItemWidthStr = EditableSectionHTM.Substring(0, EditableSectionHTM.IndexOf("\""));
                                            if (Int32.TryParse(ItemWidthStr.Trim(), out thumbWidth))
                                            {
                                                EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 7);
                                                if (Int32.TryParse(EditableSectionHTM.Trim(), out thumbHeight))
                                                {
                                                    // Both values must parse before the module takes
                                                    // them.
                                                    currentModule.ThumbW = thumbWidth;
                                                    currentModule.ThumbH = thumbHeight;
                                                    currentModule.CreateThumbnail = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The module row is written first; the grid settings depend on it
                            // succeeding.
                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {
                                // ParseSettings reads the same ContentGrid path used for the thumb
                                // size.
                                MultiRotatorController.MultiRotatorSettings MultiSett = ParseSettings(ContentGridTHFilePath);
                                MultiSett.ModuleID = this.ModuleId;
                                RotatorSettingsAreSaved = MultiRotatorController.InsertUpdateSettings(MultiSett);
                            }
                            break;
                        // Same template flow under the ImageGalleryGrid folder. After saving, the
                        // stored row is read back to rebuild the template path.
                        case RotatorType.ImageGalleryGrid:
                            string ImageGalleryGridTHFilePath;
                            currentModule.RotatorTypeID = selectedRotatorType;
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            currentModule.PictureW = Convert.ToInt32(tbxMultiRWidth.Text);
                            currentModule.PictureH = Convert.ToInt32(tbxMultiRHeight.Text);
                            currentModule.ThumbW = thumbWidth;
                            currentModule.ThumbH = thumbHeight;
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text);
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue;
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue;
                            if (string.IsNullOrEmpty(ddlCssClassSelect.SelectedValue) || ddlCssClassSelect.SelectedValue == "<None>")
                            {
                                currentModule.CssClass = "";
                            }
                            else
                            {
                                currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            }
                            currentModule.ShadowCss = string.Empty;
                            currentModule.ShadowStyle = string.Empty;
                            currentModule.MCBorderSize = 0;
                            currentModule.MCBorderColor = "#ffffff";
                            currentModule.FullRotatorW = Convert.ToInt32(tbxMultiRWidth.Text);
                            currentModule.FullRotatorH = Convert.ToInt32(tbxMultiRHeight.Text);
                            currentModule.Fallback = cbjsFallback.Checked;
                            currentModule.MainWidthType = false;
                            currentModule.MainHeightType = false;
                            currentModule.HtmTemplate = ddlHtmTemplate.SelectedValue;
                            currentModule.ScriptVersion = string.Empty;
                            currentModule.ScriptName = "jquery.MultiRowCarousel.js";
                            currentModule.ItemWidthType = false;
                            currentModule.ItemHeightType = false;
                            currentModule.CreateMainPicture = true;
                            currentModule.CreateThumbnail = false;
                            currentModule.ThumbW = thumbWidth;
                            currentModule.ThumbH = thumbHeight;

                            // The path uses the dropdown theme and template for the thumb parse;
                            // the reload further down uses the stored names instead.
                            ImageGalleryGridTHFilePath =
                                this.Server.MapPath(this.ControlPath + @"ImageGalleryGrid/" + Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue) + "/" + ddlHtmTemplate.SelectedValue);
                            if (File.Exists(ImageGalleryGridTHFilePath))
                            {
                                string ImageGalleryGridTHRootHTM = System.IO.File.ReadAllText(ImageGalleryGridTHFilePath, Encoding.UTF8);
                                string BeginTag = @"<!--LanraVexRotatorEditablesBegin-->";
                                string EndTag = @"<!--LanraVexRotatorEditablesEnd-->";
                                int IndexBeginTag = ImageGalleryGridTHRootHTM.IndexOf(BeginTag);
                                int IndexEndTag = ImageGalleryGridTHRootHTM.IndexOf(EndTag);
                                if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                {
                                    string EditableSectionHTM = ImageGalleryGridTHRootHTM.Substring(IndexBeginTag + BeginTag.Length, IndexEndTag - (IndexBeginTag + BeginTag.Length));
                                    IndexBeginTag = EditableSectionHTM.IndexOf("<");
                                    IndexEndTag = EditableSectionHTM.IndexOf(">");
                                    if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                    {
                                        EditableSectionHTM = EditableSectionHTM.Substring(IndexBeginTag + 1, IndexEndTag - (IndexBeginTag + 1));
                                        if (EditableSectionHTM.Contains("ItemWidth") &&
                                            EditableSectionHTM.Contains("ItemHeight") &&
                                            EditableSectionHTM.Contains("RotatorHeight"))
                                        {
                                            EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 6);
                                            string ItemWidthStr = EditableSectionHTM.Substring(0, EditableSectionHTM.IndexOf("\""));
                                            // Same width-then-height offset parse as the earlier
                                            // template cases.
                                            if (Int32.TryParse(ItemWidthStr.Trim(), out thumbWidth))
                                            {
                                                EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 7);
                                                if (Int32.TryParse(EditableSectionHTM.Trim(), out thumbHeight))
                                                {
                                                    currentModule.ThumbW = thumbWidth;
                                                    currentModule.ThumbH = thumbHeight;
                                                    currentModule.CreateThumbnail = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // The module row must be saved before the grid row and the reload.
                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {
                                // The settings object built here is both stored and passed to the
                                // reload below.
                                MultiRotatorController.MultiRotatorSettings MultiSett = ParseSettings(ImageGalleryGridTHFilePath);
                                MultiSett.ModuleID = this.ModuleId;
                                RotatorSettingsAreSaved = MultiRotatorController.InsertUpdateSettings(MultiSett);
                                // After saving, the module row is read back and the template path
                                // rebuilt from the stored theme and template names. What
                                // LoadSettingsIntoControls receives therefore follows the stored
                                // names, not the dropdowns.
                                RotatorModuleController.LanraVexRotatorModule savedGridModule = RotatorModuleController.GetRotatorModuleSettings(ModuleId);
                                // If the read returns null, the settings stay stored but the
                                // reload is skipped.
                                if (savedGridModule != null)
                                {
                                    string GridRootFilePath =
                                        this.Server.MapPath(this.ControlPath + @"ImageGalleryGrid/" + Path.GetFileNameWithoutExtension(savedGridModule.ThemeName) + "/" + savedGridModule.HtmTemplate);
                                    LoadSettingsIntoControls(GridRootFilePath, MultiSett, RotatorType.ImageGalleryGrid);
                                }
                            }
                            break;
                        // Same as ImageGalleryGrid but under the ImageGalleryMasonry folder, with
                        // a read-back and reload after saving.
                        case RotatorType.ImageGalleryMasonry:
                            string ImageGalleryMasonryTHFilePath;
                            currentModule.RotatorTypeID = selectedRotatorType;
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            currentModule.PictureW = Convert.ToInt32(tbxMultiRWidth.Text);
                            currentModule.PictureH = Convert.ToInt32(tbxMultiRHeight.Text);
                            currentModule.ThumbW = thumbWidth;
                            currentModule.ThumbH = thumbHeight;
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text);
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue;
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue;
                            if (string.IsNullOrEmpty(ddlCssClassSelect.SelectedValue) || ddlCssClassSelect.SelectedValue == "<None>")
                            {
                                currentModule.CssClass = "";
                            }
                            else
                            {
                                currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            }
                            currentModule.ShadowCss = string.Empty;
                            currentModule.ShadowStyle = string.Empty;
                            currentModule.MCBorderSize = 0;
                            currentModule.MCBorderColor = "#ffffff";
                            currentModule.FullRotatorW = Convert.ToInt32(tbxMultiRWidth.Text);
                            currentModule.FullRotatorH = Convert.ToInt32(tbxMultiRHeight.Text);
                            currentModule.Fallback = cbjsFallback.Checked;
                            currentModule.MainWidthType = false;
                            currentModule.MainHeightType = false;
                            currentModule.HtmTemplate = ddlHtmTemplate.SelectedValue;
                            currentModule.ScriptVersion = string.Empty;
                            currentModule.ScriptName = "jquery.MultiRowCarousel.js";
                            currentModule.ItemWidthType = false;
                            currentModule.ItemHeightType = false;
                            currentModule.CreateMainPicture = true;
                            currentModule.CreateThumbnail = false;
                            currentModule.ThumbW = thumbWidth;
                            currentModule.ThumbH = thumbHeight;

                            // The path is built from the Masonry folder and the dropdown theme and
                            // template.
                            ImageGalleryMasonryTHFilePath =
                                this.Server.MapPath(this.ControlPath + @"ImageGalleryMasonry/" + Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue) + "/" + ddlHtmTemplate.SelectedValue);
                            if (File.Exists(ImageGalleryMasonryTHFilePath))
                            {
                                string ImageGalleryMasonryTHRootHTM = System.IO.File.ReadAllText(ImageGalleryMasonryTHFilePath, Encoding.UTF8);
                                string BeginTag = @"<!--LanraVexRotatorEditablesBegin-->";
                                string EndTag = @"<!--LanraVexRotatorEditablesEnd-->";
                                int IndexBeginTag = ImageGalleryMasonryTHRootHTM.IndexOf(BeginTag);
                                int IndexEndTag = ImageGalleryMasonryTHRootHTM.IndexOf(EndTag);
                                if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                {
                                    string EditableSectionHTM = ImageGalleryMasonryTHRootHTM.Substring(IndexBeginTag + BeginTag.Length, IndexEndTag - (IndexBeginTag + BeginTag.Length));
                                    IndexBeginTag = EditableSectionHTM.IndexOf("<");
                                    IndexEndTag = EditableSectionHTM.IndexOf(">");
                                    if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                    {
                                        EditableSectionHTM = EditableSectionHTM.Substring(IndexBeginTag + 1, IndexEndTag - (IndexBeginTag + 1));
                                        if (EditableSectionHTM.Contains("ItemWidth") &&
                                            EditableSectionHTM.Contains("ItemHeight") &&
                                            EditableSectionHTM.Contains("RotatorHeight"))
                                        {
                                            EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 6);
                                            string ItemWidthStr = EditableSectionHTM.Substring(0, EditableSectionHTM.IndexOf("\""));
                                            // Same offset parse for width and height.
                                            if (Int32.TryParse(ItemWidthStr.Trim(), out thumbWidth))
                                            {
                                                EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 7);
                                                if (Int32.TryParse(EditableSectionHTM.Trim(), out thumbHeight))
                                                {
                                                    currentModule.ThumbW = thumbWidth;
                                                    currentModule.ThumbH = thumbHeight;
                                                    currentModule.CreateThumbnail = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {
                                // ParseSettings reads the Masonry template path built above.
                                MultiRotatorController.MultiRotatorSettings MultiSett = ParseSettings(ImageGalleryMasonryTHFilePath);
                                MultiSett.ModuleID = this.ModuleId;
                                RotatorSettingsAreSaved = MultiRotatorController.InsertUpdateSettings(MultiSett);
                                // Reads the row just saved so that the reload path uses the stored
                                // theme and template.
                                RotatorModuleController.LanraVexRotatorModule savedMasonryModule = RotatorModuleController.GetRotatorModuleSettings(ModuleId);
                                if (savedMasonryModule != null)
                                {
                                    string MasonryRootFilePath =
                                        this.Server.MapPath(this.ControlPath + @"ImageGalleryMasonry/" + Path.GetFileNameWithoutExtension(savedMasonryModule.ThemeName) + "/" + savedMasonryModule.HtmTemplate);
                                    // The Masonry type is passed along with the stored path and
                                    // the settings just written.
                                    LoadSettingsIntoControls(MasonryRootFilePath, MultiSett, RotatorType.ImageGalleryMasonry);
                                }
                            }
                            break;
                        // In this case thumbnails default to the picture size, not the page thumb
                        // size, and CreateThumbnail starts true. A missing or unreadable template
                        // therefore still yields thumbnails at picture size.
                        case RotatorType.ImageGallery:
                            string ImgGalleryTHFilePath = string.Empty;
                            currentModule.RotatorTypeID = selectedRotatorType; 
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            currentModule.PictureW = Convert.ToInt32(tbxMultiRWidth.Text);
                            currentModule.PictureH = Convert.ToInt32(tbxMultiRHeight.Text);
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text);
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue;
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue;
                            if (string.IsNullOrEmpty(ddlCssClassSelect.SelectedValue) || ddlCssClassSelect.SelectedValue == "<None>")
                            {
                                currentModule.CssClass = "";
                            }
                            else
                            {
                                currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            }
                            currentModule.ShadowCss = string.Empty; 
                            currentModule.ShadowStyle = string.Empty; 
                            currentModule.MCBorderSize = 0;
                            currentModule.MCBorderColor = "#ffffff";
                            currentModule.FullRotatorW = Convert.ToInt32(tbxMultiRWidth.Text);
                            currentModule.FullRotatorH = Convert.ToInt32(tbxMultiRHeight.Text);
                            currentModule.Fallback = cbjsFallback.Checked; 
                            currentModule.MainWidthType = false; 
                            currentModule.MainHeightType = false;
                            currentModule.HtmTemplate = ddlHtmTemplate.SelectedValue;
                            currentModule.ScriptVersion = string.Empty; 
                            currentModule.ScriptName = "jquery.ImageGallery.js";
                            currentModule.ItemWidthType = false;
                            currentModule.ItemHeightType = false;
                            currentModule.CreateMainPicture = true;
                            currentModule.CreateThumbnail = true;
                            // Thumb size copies the picture size parsed just above.
                            currentModule.ThumbW = currentModule.PictureW;
                            currentModule.ThumbH = currentModule.PictureH;

                            // The template sizes, when they parse, replace the picture-size
                            // default.
                            ImgGalleryTHFilePath =
                                this.Server.MapPath(this.ControlPath + @"ImageGallery/" + Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue) + "/" + ddlHtmTemplate.SelectedValue);
                            if (File.Exists(ImgGalleryTHFilePath))
                            {
                                string ImageGalleryTHRootHTM = System.IO.File.ReadAllText(ImgGalleryTHFilePath, Encoding.UTF8);
                                string BeginTag = @"<!--LanraVexRotatorEditablesBegin-->";
                                string EndTag = @"<!--LanraVexRotatorEditablesEnd-->";
                                int IndexBeginTag = ImageGalleryTHRootHTM.IndexOf(BeginTag);
                                int IndexEndTag = ImageGalleryTHRootHTM.IndexOf(EndTag);
                                if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                {
                                    string EditableSectionHTM = ImageGalleryTHRootHTM.Substring(IndexBeginTag + BeginTag.Length, IndexEndTag - (IndexBeginTag + BeginTag.Length));
                                    IndexBeginTag = EditableSectionHTM.IndexOf("<");
                                    IndexEndTag = EditableSectionHTM.IndexOf(">");
                                    if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                    {
                                        EditableSectionHTM = EditableSectionHTM.Substring(IndexBeginTag + 1, IndexEndTag - (IndexBeginTag + 1));
                                        if (EditableSectionHTM.Contains("ItemWidth") &&
                                            EditableSectionHTM.Contains("ItemHeight") &&
                                            EditableSectionHTM.Contains("RotatorHeight"))
                                        {
                                            EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 6);
                                            string ItemWidthStr = EditableSectionHTM.Substring(0, EditableSectionHTM.IndexOf("\""));
                                            // Same offset parse as the other template cases.
                                            if (Int32.TryParse(ItemWidthStr.Trim(), out thumbWidth))
                                            {
                                                EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 7);
                                                if (Int32.TryParse(EditableSectionHTM.Trim(), out thumbHeight))
                                                {
                                                    currentModule.ThumbW = thumbWidth;
                                                    currentModule.ThumbH = thumbHeight;
                                                    currentModule.CreateThumbnail = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {
                                //Preinsertando ImageGallery, resto de configuraciones
                                MultiRotatorController.MultiRotatorSettings MultiSett = ParseSettings(ImgGalleryTHFilePath);
                                MultiSett.ModuleID = this.ModuleId;
                                RotatorSettingsAreSaved = MultiRotatorController.InsertUpdateSettings(MultiSett);
                                // Reads back the saved row so the reload follows the stored names.
                                RotatorModuleController.LanraVexRotatorModule myLanraVexRotatorModule = RotatorModuleController.GetRotatorModuleSettings(ModuleId);
                                if (myLanraVexRotatorModule != null)
                                {
                                    string ImageGalleryRootFilePath =
                                    this.Server.MapPath(this.ControlPath + @"ImageGallery/" + Path.GetFileNameWithoutExtension(myLanraVexRotatorModule.ThemeName) + "/" + myLanraVexRotatorModule.HtmTemplate);
                                    // Passes the ImageGallery type with the rebuilt path and the
                                    // settings just stored.
                                    LoadSettingsIntoControls(ImageGalleryRootFilePath, MultiSett, RotatorType.ImageGallery);
                                }
                            }                            
                            break;
                        // Same as ImageGallery under the ImageGalleryFlow folder. It also stores
                        // video options as JSON on the settings row.
                        case RotatorType.ImageGalleryFlow:
                            string ImageGalleryFlowFilePath = string.Empty;
                            currentModule.RotatorTypeID = selectedRotatorType; 
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            currentModule.PictureW = Convert.ToInt32(tbxMultiRWidth.Text);
                            currentModule.PictureH = Convert.ToInt32(tbxMultiRHeight.Text);
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text);
                            currentModule.ControlName = ddlRotatorTemplate.SelectedValue;
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue;
                            if (string.IsNullOrEmpty(ddlCssClassSelect.SelectedValue) || ddlCssClassSelect.SelectedValue == "<None>")
                            {
                                currentModule.CssClass = "";
                            }
                            else
                            {
                                currentModule.CssClass = ddlCssClassSelect.SelectedValue;
                            }
                            currentModule.ShadowCss = string.Empty;
                            currentModule.ShadowStyle = string.Empty;
                            currentModule.MCBorderSize = 0;
                            currentModule.MCBorderColor = "#ffffff";
                            currentModule.FullRotatorW = Convert.ToInt32(tbxMultiRWidth.Text);
                            currentModule.FullRotatorH = Convert.ToInt32(tbxMultiRHeight.Text);
                            currentModule.Fallback = cbjsFallback.Checked; 
                            currentModule.MainWidthType = false; 
                            currentModule.MainHeightType = false; 
                            currentModule.HtmTemplate = ddlHtmTemplate.SelectedValue;
                            currentModule.ScriptVersion = string.Empty; 
                            currentModule.ScriptName = "jquery.ImageGalleryFlow.js";
                            currentModule.ItemWidthType = false;
                            currentModule.ItemHeightType = false;
                            currentModule.CreateMainPicture = true;
                            currentModule.CreateThumbnail = true;
                            // Thumb size starts at the picture size, as in ImageGallery.
                            currentModule.ThumbW = currentModule.PictureW;
                            currentModule.ThumbH = currentModule.PictureH;

                            // The template sizes may replace that default below.
                            ImageGalleryFlowFilePath =
                                this.Server.MapPath(this.ControlPath + @"ImageGalleryFlow/" + Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue) + "/" + ddlHtmTemplate.SelectedValue);
                            if (File.Exists(ImageGalleryFlowFilePath))
                            {
                                string ImageGalleryFlowRootHTM = System.IO.File.ReadAllText(ImageGalleryFlowFilePath, Encoding.UTF8);
                                string BeginTag = @"<!--LanraVexRotatorEditablesBegin-->";
                                string EndTag = @"<!--LanraVexRotatorEditablesEnd-->";
                                int IndexBeginTag = ImageGalleryFlowRootHTM.IndexOf(BeginTag);
                                int IndexEndTag = ImageGalleryFlowRootHTM.IndexOf(EndTag);
                                if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                {
                                    string EditableSectionHTM = ImageGalleryFlowRootHTM.Substring(IndexBeginTag + BeginTag.Length, IndexEndTag - (IndexBeginTag + BeginTag.Length));
                                    IndexBeginTag = EditableSectionHTM.IndexOf("<");
                                    IndexEndTag = EditableSectionHTM.IndexOf(">");
                                    if (IndexBeginTag != -1 && IndexEndTag != -1 && IndexBeginTag < IndexEndTag)
                                    {
                                        EditableSectionHTM = EditableSectionHTM.Substring(IndexBeginTag + 1, IndexEndTag - (IndexBeginTag + 1));
                                        if (EditableSectionHTM.Contains("ItemWidth") &&
                                            EditableSectionHTM.Contains("ItemHeight") &&
                                            EditableSectionHTM.Contains("RotatorHeight"))
                                        {
                                            EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 6);
                                            string ItemWidthStr = EditableSectionHTM.Substring(0, EditableSectionHTM.IndexOf("\""));
                                            // Same offset parse for width and height.
                                            if (Int32.TryParse(ItemWidthStr.Trim(), out thumbWidth))
                                            {
                                                EditableSectionHTM = EditableSectionHTM.Substring(EditableSectionHTM.IndexOf("=") + 7);
                                                if (Int32.TryParse(EditableSectionHTM.Trim(), out thumbHeight))
                                                {
                                                    currentModule.ThumbW = thumbWidth;
                                                    currentModule.ThumbH = thumbHeight;
                                                    currentModule.CreateThumbnail = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {
                                //Preinsertando ImageGalleryFlow, resto de configuraciones
                                MultiRotatorController.MultiRotatorSettings MultiSett = ParseSettings(ImageGalleryFlowFilePath);
                               
                                // Video options are gathered into their own object and stored as a
                                // JSON string on the settings row, set before the row is written.
                                MultiRotatorController.MultiRotatorVideoParameters multiRotatorVideoParameters = new MultiRotatorController.MultiRotatorVideoParameters();
                                
                                multiRotatorVideoParameters.Mute = cbMultiRVideoMute.Checked;
                                multiRotatorVideoParameters.Loop = cbMultiRVideoLoop.Checked;
                                multiRotatorVideoParameters.Autopause = cbMultiRVideoAutopause.Checked;
                                // The fill mode is the raw dropdown text.
                                multiRotatorVideoParameters.FillMode = ddlMultiRVideoFillMode.SelectedValue;

                                // JsonHelper serializes the video options object into the JSON
                                // string.
                                MultiSett.VideoParametersJson = Helpers.JsonHelper.Serialize<MultiRotatorController.MultiRotatorVideoParameters>(multiRotatorVideoParameters);
                                MultiSett.ModuleID = this.ModuleId;

                                // The row is inserted or updated with the template settings, the
                                // video JSON and the module id.
                                RotatorSettingsAreSaved = MultiRotatorController.InsertUpdateSettings(MultiSett);

                                // Reads back the saved row so the reload uses the stored theme and
                                // template names.
                                RotatorModuleController.LanraVexRotatorModule myLanraVexRotatorModule = RotatorModuleController.GetRotatorModuleSettings(ModuleId);
                                if (myLanraVexRotatorModule != null)
                                {
                                    string ImageGalleryFRootFilePath =
                                        this.Server.MapPath(this.ControlPath + @"ImageGalleryFlow/" + Path.GetFileNameWithoutExtension(myLanraVexRotatorModule.ThemeName) + "/" + myLanraVexRotatorModule.HtmTemplate);
                                    // Passes the Flow type with the rebuilt path and the settings
                                    // just stored.
                                    LoadSettingsIntoControls(ImageGalleryFRootFilePath, MultiSett, RotatorType.ImageGalleryFlow);
                                }
                            }
                                     
                            break;
                        // The control name is fixed to CarouselSwiper.ascx whatever the template
                        // dropdown shows, and the size comes from the swiper boxes. FullRotatorW
                        // and FullRotatorH are not assigned, so they keep the values the new
                        // module object got at construction.
                        case RotatorType.ImageGalleryCoverflow:
                            currentModule.RotatorTypeID = selectedRotatorType;
                            currentModule.SettingsName = "LanraVexRotatorSettView" + this.ModuleId;
                            currentModule.PictureW = Convert.ToInt32(tbxCarouselSwiperRotatorWidth.Text); 
                            currentModule.PictureH = Convert.ToInt32(tbxCarouselSwiperRotatorHeight.Text); 
                            currentModule.ThumbW = thumbWidth; 
                            currentModule.ThumbH = thumbHeight;
                            currentModule.NumToRotate = Convert.ToInt32(tbxRotatorNumToRotate.Text); 
                            currentModule.ControlName = "CarouselSwiper.ascx"; 
                            currentModule.ThemeName = ddlRotatorTheme.SelectedValue; 
                            currentModule.CssClass = ddlCssClassSelect.SelectedValue; 
                            currentModule.ShadowCss = "";
                            currentModule.ShadowStyle = "";
                            currentModule.MCBorderSize = 0;
                            currentModule.MCBorderColor = "#ffffff";                           
                            currentModule.Fallback = cbjsFallback.Checked; 
                            currentModule.MainWidthType = false; 
                            currentModule.MainHeightType = false;
                            currentModule.HtmTemplate = ddlHtmTemplate.SelectedValue;
                            // The version and script name are fixed for this layout.
                            currentModule.ScriptVersion = "0.7.2"; 
                            currentModule.ScriptName = "jquery.CarouselSwiper.js"; 
                            currentModule.ItemWidthType = false;
                            currentModule.ItemHeightType = false;
                            currentModule.CreateMainPicture = true;
                            // Main pictures only; thumbnails are not made.
                            currentModule.CreateThumbnail = false;
                            // The swiper row below is written only when this call returns true.
                            IsOk = RotatorModuleController.IURotatorSettings(currentModule);
                            if (IsOk)
                            {
                                //Preguardando Carousel Swiper, el resto de configuraciones
                                CarouselSwiperRotatorController.CarouselSwiperRotatorSettings sCsrSett = new CarouselSwiperRotatorController.CarouselSwiperRotatorSettings();
                                sCsrSett.ModuleID = this.ModuleId;
                                // This row is stored under the CarouselSwiper type id, while the
                                // module row carries ImageGalleryCoverflow.
                                sCsrSett.RotatorTypeID = (int)RotatorType.CarouselSwiper;

                                // A new random UID from 100 to 9999 is drawn on every save, so the
                                // stored UID changes each time settings are saved.
                                System.Random rnd = new Random();
                                sCsrSett.UID = rnd.Next(100, 10000);

                                sCsrSett.DisplayTitle = cbCsrDisplayTitle.Checked;
                                // Limits, slides per view, delays, speed, spacing and slides per
                                // column all go through Convert.ToInt32 and throw on blank text.
                                sCsrSett.ItemTitleLimit = Convert.ToInt32(tbxCsrItemTitleLimit.Text);
                                sCsrSett.DisplayDescription = cbCsrDisplayDescription.Checked;
                                sCsrSett.ItemDescriptionLimit = Convert.ToInt32(tbxCsrItemDescriptionLimit.Text);
                                sCsrSett.SlidesPerView = Convert.ToInt32(tbxCsrSlidesPerView.Text);

                                // Radio value 0 sets automatic slides per view. The number typed
                                // above is still parsed and stored either way.
                                if (rblCsrSlidesPerView.SelectedValue == "0")
                                {
                                    sCsrSett.AutoSlidesPerView = true;
                                }
                                else
                                {
                                    sCsrSett.AutoSlidesPerView = false;
                                }

                                sCsrSett.Autoplay = cbCsrAutoplay.Checked;
                                sCsrSett.AutoplayDelay = Convert.ToInt32(tbxCsrAutoplayDelay.Text);
                                sCsrSett.TransitionSpeed = Convert.ToInt32(tbCsrTransitionSpeed.Text);
                                
                                sCsrSett.SpaceBetweenSlides = Convert.ToInt32(tbxScrSpaceBetweenSlides.Text);
                                sCsrSett.SlidesPerColumn = Convert.ToInt32(tbxScrSlidesPerColumn.Text);                                
                                sCsrSett.IsPaginationEnabled = cbCsrIsPaginationEnabled.Checked;
                                
                                // A C# enum cast accepts any int, so the stored value is whatever
                                // number the radio list holds.
                                sCsrSett.PaginationType = (CarouselSwiperRotatorController.CarouselPaginationType)Convert.ToInt32(rblPaginationType.SelectedValue);
                                sCsrSett.IsNavigationEnabled = cbCsrIsNavigationEnabled.Checked;
                                // The swiper row result only affects the label.
                                RotatorSettingsAreSaved = CarouselSwiperRotatorController.InsertUpdateSettings(sCsrSett);

                            }
                           
                            break;
                        // An unhandled type shows the not-available message. IsOk stays false and
                        // no module row is written, but the cache clear and the source block still
                        // run.
                        default:
                            lblSaveSettingsErr.Visible = true;
                            lblSaveSettingsErr.Text = Localization.GetString("ControlNotAvailable", this.LocalResourceFile);
                            lblSaveSettingsErr.CssClass = "X-Small Free-red";
                            break;
                    }
                    // Runs after every case that did not throw, even when its saves returned
                    // false.
                    CacheWrappersController.edsClearSettingsCache(PortalId, ModuleId);
                }
                catch (Exception e)
                {
                    Utility.LogMessage("Error On " + Name + "\nMessage: " + e.Message + "\nInnerException: "+e.InnerException + "\n", "RotatorSettingsFailed", UserId, ModuleId, this.PortalSettings);
                    IsOk = false;
                }


                // The label is set from the rotator result before the source block runs. Both the
                // module save and the per-layout save must succeed for the success text.
                lblSaveSettingsErr.Visible = true;
                if (IsOk && RotatorSettingsAreSaved != false)
                {
                    lblSaveSettingsErr.Text = Localization.GetString("RotatorSettingsSuccess", this.LocalResourceFile);
                    lblSaveSettingsErr.CssClass = "X-Small Free-darkGreen";
                }
                else
                {
                    lblSaveSettingsErr.Text = Localization.GetString("ControlNotAvailable", this.LocalResourceFile);
                    lblSaveSettingsErr.CssClass = "X-Small Free-red";
                }



                // Runs whatever the rotator part did, including after a failure logged by the
                // inner catch.
                switch (a_RotatorSourceType)
                {
                    case EvriRen.Modules.LanraVexRotator.Administration.Components.RotatorSourceType.News:
                        // Author and group items are deleted first, then added again from the tree
                        // only when not all authors are shown. With all authors shown, none remain
                        // stored.
                        NewsModule.RotatorNewsDB.DeleteModuleAuthorItems(this.ModuleId);
                        EvriRen.Modules.LanraVexRotator.NewsModule.RotatorNewsDB.DeleteModuleGroupItems(this.ModuleId);
                        // A social instance forces show-all-authors on the page and hides the
                        // author row, so the tree is not saved.
                        if (cbIsSocialInstance.Checked)
                        {
                            cbShowAllAuthors.Checked = true;
                            rowNewsAuthorsSelect.Visible = false;
                        }
                        if (cbShowAllAuthors.Checked == false)
                        {
                            // Only the root nodes are visited here; each one is passed to
                            // SaveSelectedAuthorsAndGroups.
                            foreach (TreeNode node in tvAuthorAndGroupSelection.Nodes)
                            {
                                SaveSelectedAuthorsAndGroups(node);
                            }
                        }
                        
                        // These are the values stored when event filtering is off.
                        bool AllEvents = false;
                        bool PastEvents = false;
                        int LimitEventsByDays = 0;

                        if (cbFilterByEvents.Checked)
                        {
                            // "0" sets all events, "1" sets past events only, and "2" keeps a day
                            // limit (the values the load selects). At most one of these is set.
                            // Any other value, or events unchecked, leaves all three at false or 0.
                            if (rblLimitBackEvents.SelectedValue == "0")//Futuros
                            {
                                AllEvents = true;
                            }
                            else if (rblLimitBackEvents.SelectedValue == "1")//Pasados
                            {
                                PastEvents = true;
                            }
                            else if (rblLimitBackEvents.SelectedValue == "2")//Limitados
                            {
                                // A bad or blank day count leaves 0.
                                int.TryParse(tbxPastEventLimit.Text, out LimitEventsByDays);
                            }
                        }
                        // The news settings object is new on each save; every field below is set
                        // from the page or the values worked out above.
                        LanraVexRotatorNewsSettings l_LanraVexRotatorNewsSettings = new LanraVexRotatorNewsSettings();
                        // Guardando configuracion
                        l_LanraVexRotatorNewsSettings.ModuleID = this.ModuleId;
                        l_LanraVexRotatorNewsSettings.NewsModuleToOpen = ddlSelectNewsLinkOpen.SelectedValue;
                        l_LanraVexRotatorNewsSettings.FeaturedArticles = this.cbDisplayfeaturedArticles.Checked;                        
                        l_LanraVexRotatorNewsSettings.CategoriesToDisplay = cbDisplayAllCategories.Checked;
                        // Selection method 0 stores 0 per category. Any other method stores the
                        // typed count if it is positive, and 0 for blank, zero, negative or bad
                        // text. Example: 5 stores 5 and -2 stores 0.
                        if (rblNewsSelectMethod.SelectedValue == "0")
                        {
                            l_LanraVexRotatorNewsSettings.ViewPerCategory = 0;
                        }
                        else
                        {
                            int lc_ViewPerCategory;
                            if (int.TryParse(tbxNumOfNewsPerCat.Text, out lc_ViewPerCategory) && Convert.ToInt32(tbxNumOfNewsPerCat.Text) > 0)
                            {
                                l_LanraVexRotatorNewsSettings.ViewPerCategory = lc_ViewPerCategory;
                            }
                            else
                            {
                                l_LanraVexRotatorNewsSettings.ViewPerCategory = 0;
                            }
                        }
                        
                        int OrderBy1ValueSelected;
                        // A numeric first order value is a custom field id. For example, 7 stores
                        // OrderBy1 as CustomColumn with field 7. Any integer counts here, 0 and
                        // negatives included; a non-numeric value is stored as the column name
                        // itself.
                        if (int.TryParse(ddlOrderRotationBy1.SelectedValue, out OrderBy1ValueSelected))
                        {
                            l_LanraVexRotatorNewsSettings.OrderBy1 = "CustomColumn";
                            l_LanraVexRotatorNewsSettings.OrderByCustomFieldID = OrderBy1ValueSelected;
                        }
                        else
                        {                            
                            l_LanraVexRotatorNewsSettings.OrderBy1 = ddlOrderRotationBy1.SelectedValue;
                            l_LanraVexRotatorNewsSettings.OrderByCustomFieldID = null;
                        }
                        
                        // The direction dropdown text is stored as is.
                        l_LanraVexRotatorNewsSettings.OrderType1 = ddlAscOrder1.SelectedValue;
                                                
                        // The second and third orders need a positive number to become a custom
                        // field. A value of 0 falls through, and the text 0 is stored as the
                        // column name.
                        if (int.TryParse(ddlOrderRotationBy2.SelectedValue, out OrderBy1ValueSelected) && OrderBy1ValueSelected > 0)
                        {
                            l_LanraVexRotatorNewsSettings.OrderBy2 = "CustomColumn";
                            l_LanraVexRotatorNewsSettings.OrderBySecondCustomFieldID = OrderBy1ValueSelected;
                        }
                        else
                        {                            
                            l_LanraVexRotatorNewsSettings.OrderBy2 = ddlOrderRotationBy2.SelectedValue;
                            l_LanraVexRotatorNewsSettings.OrderBySecondCustomFieldID = null;
                        }
                       
                        l_LanraVexRotatorNewsSettings.OrderType2 = ddlAscOrder2.SelectedValue;
                        if (int.TryParse(ddlOrderRotationBy3.SelectedValue, out OrderBy1ValueSelected) && OrderBy1ValueSelected > 0)
                        {
                            l_LanraVexRotatorNewsSettings.OrderBy3 = "CustomColumn";
                            l_LanraVexRotatorNewsSettings.OrderByThirdCustomFieldID = OrderBy1ValueSelected;
                        }
                        else
                        {
                            l_LanraVexRotatorNewsSettings.OrderBy3 = ddlOrderRotationBy3.SelectedValue;
                            l_LanraVexRotatorNewsSettings.OrderByThirdCustomFieldID = null;
                        }
                        l_LanraVexRotatorNewsSettings.OrderType3 = ddlAscOrder3.SelectedValue;
                        // Convert.ToByte throws on non-numeric text or values over 255. The throw
                        // sends the rest of the source block to the outer catch, after the author
                        // and group deletes have already run.
                        l_LanraVexRotatorNewsSettings.PermissionSource = Convert.ToByte(rblPermissionSource.SelectedValue);
                        l_LanraVexRotatorNewsSettings.PermissionModuleID = ParseModuleId(ddlPermFromModuleInstance.SelectedValue);
                        
                        // The scheduler flag stored here is also passed to EnsureRotatorSchedule
                        // below.
                        l_LanraVexRotatorNewsSettings.UseScheduler = cbUseScheduler.Checked;
                        // This is the cleanup time parsed at the start of the method, 0 on bad
                        // text.
                        l_LanraVexRotatorNewsSettings.CleanUpTime = newsCleanTime;
                        l_LanraVexRotatorNewsSettings.DescriptionSource = Convert.ToByte(rblNewsDescriptionSource.SelectedValue);
                        // Events and articles are two independent flags, each taken from its own
                        // box.
                        l_LanraVexRotatorNewsSettings.OnlyEvents = cbFilterByEvents.Checked;
                        l_LanraVexRotatorNewsSettings.ShowArticles = cbFilterByArticles.Checked;
                        // At most one of these three carries a non-default value, from the events
                        // choice above.
                        l_LanraVexRotatorNewsSettings.ShowAllEvents = AllEvents;
                        l_LanraVexRotatorNewsSettings.LimitEventsByDay = LimitEventsByDays;                            
                        l_LanraVexRotatorNewsSettings.ShowOnlyPastEvents = PastEvents;
                        // The only-with-images and social flags are taken straight from their
                        // boxes.
                        l_LanraVexRotatorNewsSettings.OnlyWithImages = cbnsOnlyWithImages.Checked;
                        l_LanraVexRotatorNewsSettings.IsSocialInstance = cbIsSocialInstance.Checked;
                        l_LanraVexRotatorNewsSettings.ShowAllAuthors = cbShowAllAuthors.Checked;
                        l_LanraVexRotatorNewsSettings.DynamicallyFilterByCategory = cbDynamicallyFilterByCategory.Checked;
                        l_LanraVexRotatorNewsSettings.FilterByArticleTags = cbFilterByArticleTags.Checked;

                        // Null means no date restriction. Only choice 1 with a positive number
                        // that fits in a short sets it. Example: 30 stores 30, while 0, -3, text
                        // or 40000 (too large for a short) leave null.
                        l_LanraVexRotatorNewsSettings.RestrictionByDateRange = null;

                        if (rblRestrictionByDateRange.SelectedValue == "1")
                        {
                            short rtt;
                            if (Int16.TryParse(tbxRestrictionByDateRange.Text, out rtt) && rtt > 0)
                            {
                                l_LanraVexRotatorNewsSettings.RestrictionByDateRange = rtt;
                            }
                        }

                        // The news settings row is written before the portal sharing list and
                        // before the second cache clear.
                        EvriRen.Modules.LanraVexRotator.NewsModule.RotatorNewsDB.InsertUpdateNewsSettings(l_LanraVexRotatorNewsSettings);


                        // The list of sharing portals is stored on every save of a News source.
                        EvriRen.Modules.LanraVexRotator.NewsModule.RotatorNewsDB.InsertUpdatePortalSharingModuleSettings(PortalId, this.ModuleId, selectedSharingPortalIds);
                        // The cache is cleared again after the news rows, because the first clear
                        // ran before they were written.
                        CacheWrappersController.edsClearSettingsCache(this.PortalId, this.ModuleId);

                        // Called with the scheduler box whether it is ticked or not.
                        EnsureRotatorSchedule(cbUseScheduler.Checked);

                        // Article links are deleted on every save. The category tree is saved only
                        // when not all categories are shown.
                        EvriRen.Modules.LanraVexRotator.NewsModule.RotatorNewsDB.DelArticleLink(ModuleId);
                        if (!cbDisplayAllCategories.Checked)
                        {
                            // The tree save is handed the news link dropdown.
                            categoryTree.Save(this.ddlSelectNewsLinkOpen);
                        }                        
                        break;
                    // Gallery source: the settings row is written, the category and item lists for
                    // this module are deleted, and the chosen categories are inserted again.
                    case EvriRen.Modules.LanraVexRotator.Administration.Components.RotatorSourceType.Gravity:                        
                        EvriRen.Modules.LanraVexRotator.Gallery.GalleryContentController.GallerySettings GallerySettings = new EvriRen.Modules.LanraVexRotator.Gallery.GalleryContentController.GallerySettings();

                        GallerySettings.RotatorModuleID = ModuleId;
                        // The order field and direction are the raw dropdown values.
                        GallerySettings.OrderBy = ddlGravityOrderBy.SelectedValue;
                        GallerySettings.OrderType = ddlGravityOrderByType.SelectedValue;
                        GallerySettings.DisplayAllCategories = cbGravityAllCategories.Checked;

                        int repPortalShraingIDInt;

                        // The sharing portal id is set only when sharing is enabled and the value
                        // parses to 0 or more; otherwise it is null.
                        if (isGallerySharingEnabled && int.TryParse(ddlGalleryPortalSharing.SelectedValue, out repPortalShraingIDInt) && repPortalShraingIDInt >= 0)
                        {
                            GallerySettings.PortalSharingID = repPortalShraingIDInt;
                        }
                        else
                        {
                            GallerySettings.PortalSharingID = null;
                        }
                        // The where-to-open value is a tab id and a module id separated by ';'.
                        // Example: 57;412 sets OpenInTabID 57 and OpenInGalleryModuleID 412. Empty
                        // parts are dropped, so 57;;412 also counts as two parts. Any other part
                        // count, or a non-numeric part, leaves both fields as the new object set
                        // them.
                        string[] repGravityWhereToOpenStr = ddlGravityWhereToOpen.SelectedValue.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries);
                        if (repGravityWhereToOpenStr.Length == 2)
                        {
                            int repGravityOpenInTabID = 0;
                            int repGravityOpenInModInstID = 0;
                            if (int.TryParse(repGravityWhereToOpenStr[0], out repGravityOpenInTabID) &&
                                int.TryParse(repGravityWhereToOpenStr[1], out repGravityOpenInModInstID))
                            {
                                GallerySettings.OpenInGalleryModuleID = repGravityOpenInModInstID;
                                GallerySettings.OpenInTabID = repGravityOpenInTabID;
                            }
                        }

                        // TryParse writes 0 on failure, so bad text stores 0 rather than 30.
                        int rgCleanUpTime = 30;
                        int.TryParse(tbxGravityCleanUpTime.Text, out rgCleanUpTime);
                        GallerySettings.UseScheduler = cbGravityUseScheduler.Checked;
                        GallerySettings.CleanUpTime = rgCleanUpTime;

                        // Runs before the gallery settings are stored.
                        EnsureRotatorSchedule(cbGravityUseScheduler.Checked);
                        
                        // The gallery settings row is written before the category and item
                        // deletes.
                        EvriRen.Modules.LanraVexRotator.Gallery.GalleryContentController.IUGallerySettings(GallerySettings);

                        // Stores and delete the Definitive Categories from/to the other table
                        EvriRen.Modules.LanraVexRotator.Gallery.GalleryContentDB.DeleteGalleryCategoryItems(ModuleId);

                        //Also delete from the items table too
                        EvriRen.Modules.LanraVexRotator.Gallery.GalleryContentDB.DelItemFromRotatorGalleryBridgeByID(ModuleId);

                        // With all categories shown, the lists stay empty after the deletes above.
                        // Otherwise each listbox value is inserted as a category id. A non-numeric
                        // value throws into the outer catch, after earlier inserts have been
                        // written.
                        if (!GallerySettings.DisplayAllCategories)
                        {
                            foreach (ListItem item in this.lboxSelectedCategories.Items)
                            {                                
                                EvriRen.Modules.LanraVexRotator.Gallery.GalleryContentDB.InsertGalleryCategoryItems(ModuleId, Convert.ToInt32(item.Value));
                            }
                        }                                                
                        break;
                    // Other source types store nothing beyond the rotator settings.
                    default:
                        break;
                }

                // Runs after the source settings are stored, so a failed rotator save still ends
                // with the red message even though the news or gallery settings above were
                // written.
                if (IsOk == false)
                {
                    lblSaveSettingsErr.Visible = true;
                    lblSaveSettingsErr.Text = Localization.GetString("ControlNotAvailable", this.LocalResourceFile);
                    lblSaveSettingsErr.CssClass = "X-Small Free-red";
                }
            }
            catch (Exception e)
            {
                // Logged under RotatorGlobalSettingsFailed, unlike the RotatorSettingsFailed
                // entries of the inner catch, so the log shows which stage failed. The label is
                // not changed here.
                Utility.LogMessage("Error On " + Name + "\nMessage: " + e.Message + "\nInnerException: " + e.InnerException + "\n", "RotatorGlobalSettingsFailed", UserId, ModuleId, this.PortalSettings);
                IsOk = false;
            }
            
            // Reflects the module row save only, and is false after any exception that reached
            // either catch.
            return IsOk;

        }

    }
}
