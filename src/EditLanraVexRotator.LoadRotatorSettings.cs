#pragma warning disable 1591

using System;
using System.IO;

namespace EvriRen.Modules.LanraVexRotator.Administration {
    
    
    public partial class EditLanraVexRotator : EvriRen.Modules.LanraVexRotator.Library.RotatorBase {
        /// <summary>
        /// Fills the edit form from stored settings for the given rotator type, in two passes. The
        /// first switch takes the shared module record, from args when given, otherwise from
        /// storage by moduleID. The common fields after it are filled for every type. The second
        /// switch loads each type's own settings from its controller. A type with no entry in
        /// either switch gets the "infoRotatorTypeDoesntSupport" message instead of
        /// "infoLoadRotatorSettings".
        /// </summary>
        private void LoadRotatorSettings(EvriRen.Modules.LanraVexRotator.Administration.Components.RotatorType type, int moduleID, LoadSettingsArgs args) 
    {
        
        // The row starts visible for every type. The template-driven cases and CarouselSwiper in
        // the second switch hide it again, so this line must stay ahead of that switch.
        trAscxControlSelect.Visible = true;
        this.lblLoadSettingsInfo.Visible = true;
        this.lblLoadSettingsInfo.Text = DotNetNuke.Services.Localization.Localization.GetString("infoLoadRotatorSettings", this.LocalResourceFile);

        RotatorModuleController.LanraVexRotatorModule rotatorModule = new RotatorModuleController.LanraVexRotatorModule();

        if (args != null) {
            rotatorModule = args.Module;
        } else {

            rotatorModule = RotatorModuleController.GetRotatorModuleSettings(moduleID);
        }

        // When no module record is found, the first switch and the common fields are skipped. The
        // type-specific pass below still runs.
        if (rotatorModule != null) {

            switch (type){

            case Components.RotatorType.Chameleon:
                    this.tbxCRMainPictureW.Text = rotatorModule.PictureW.ToString();
                    this.tbxCRMainPictureH.Text = rotatorModule.PictureH.ToString();
                    this.tbxCRThumbW.Text = rotatorModule.ThumbW.ToString();
                    this.tbxCRThumbH.Text = rotatorModule.ThumbH.ToString();

                this.ddlCRSliderWAsRatio.SelectedValue = rotatorModule.MainWidthType.ToString();
                this.ddlCRSliderHAsRatio.SelectedValue = rotatorModule.MainHeightType.ToString();
                this.ddlMPItemWAsRatio.SelectedValue = rotatorModule.ItemWidthType.ToString();
                this.ddlMPItemHAsRatio.SelectedValue = rotatorModule.ItemHeightType.ToString();

                    // The template list is keyed by the theme name without its extension, so
                    // "Blue.css" lists the templates of "Blue". BindCssClasses below gets the full
                    // ThemeName instead.
                    this.LoadTemplateList("Chameleon", Path.GetFileNameWithoutExtension(rotatorModule.ThemeName));
                    // The list must be loaded before the stored template can be selected. The
                    // FindByValue check keeps the default selection when the stored template is
                    // not in the list, instead of assigning a value the list does not hold.
                    if (this.ddlHtmTemplate.Items.FindByValue(rotatorModule.HtmTemplate) != null) {
                        this.ddlHtmTemplate.SelectedValue = rotatorModule.HtmTemplate;
                    }
                this.BindCssClasses("Chameleon", rotatorModule.ThemeName, rotatorModule.CssClass);
                    this.BindShadowFolders("Chameleon");

                    // Order matters in this block. The shadow folders are bound first, then the
                    // stored folder is selected. The style list is filled for that selected
                    // folder, and only then is the stored style selected. Filling the styles
                    // before the folder is selected would list the styles of the wrong folder.
                    Helpers.ControlMethods.SetDropDownListValue(this.ddlShadowSelect, rotatorModule.ShadowCss, "");
                    this.FillShadowStyleDDL("Chameleon", this.ddlShadowSelect.SelectedValue, "");
                    Helpers.ControlMethods.SetDropDownListValue(this.ddlShadowStyle, rotatorModule.ShadowStyle, "");

                    // When reading a border value throws, the size box is left empty and the
                    // colour falls back to "#ffffff".
                    try { this.tbxRotatorBorderSize.Text = rotatorModule.MCBorderSize.ToString(); }
                    catch { this.tbxRotatorBorderSize.Text = ""; }
                    try { this.tbxRotatorBorderColor.Text = rotatorModule.MCBorderColor; }
                    catch { this.tbxRotatorBorderColor.Text = "#ffffff"; }
                    this.tbxRotatorBorderSize.Enabled = true;
                    this.tbxRotatorBorderColor.Enabled = true;

                break;

            case Components.RotatorType.Advanced:
                    this.tbxARMainPictureW.Text = rotatorModule.PictureW.ToString();
                    this.tbxARMainPictureH.Text = rotatorModule.PictureH.ToString();
                    this.tbxARThumbW.Text = rotatorModule.ThumbW.ToString();
                    this.tbxARThumbH.Text = rotatorModule.ThumbH.ToString();

                this.BindCssClasses("Advanced", rotatorModule.ThemeName, rotatorModule.CssClass);
                    this.BindShadowFolders("Advanced");

                    Helpers.ControlMethods.SetDropDownListValue(this.ddlShadowSelect, rotatorModule.ShadowCss, "");
                    this.FillShadowStyleDDL("Advanced", this.ddlShadowSelect.SelectedValue, "");
                    Helpers.ControlMethods.SetDropDownListValue(this.ddlShadowStyle, rotatorModule.ShadowStyle, "");

                    try { this.tbxRotatorBorderSize.Text = rotatorModule.MCBorderSize.ToString(); }
                    catch { this.tbxRotatorBorderSize.Text = ""; }
                    try { this.tbxRotatorBorderColor.Text = rotatorModule.MCBorderColor; }
                    catch { this.tbxRotatorBorderColor.Text = "#ffffff"; }
                    this.tbxRotatorBorderSize.Enabled = true;
                    this.tbxRotatorBorderColor.Enabled = true;

                break;

                case Components.RotatorType.FlashCube:
                    this.tbxFCMainPictureW.Text = rotatorModule.PictureW.ToString();
                    this.tbxFCMainPictureH.Text = rotatorModule.PictureH.ToString();
                    // With module settings, elements 2 and 3 of pictureAndThumbSizes give the
                    // thumb width and height. Without them the thumbs default to 64 by 64. Only
                    // the fields are set; no thumb text box is filled for this type.
                    if (this.hasModuleSettings) {
                        this.thumbWidth = this.pictureAndThumbSizes[2];
                        this.thumbHeight = this.pictureAndThumbSizes[3];
                    } else {
                        this.thumbWidth = 64;
                        this.thumbHeight = 64;
                    }
                    this.BindCssClasses("FlashCube", rotatorModule.ThemeName, rotatorModule.CssClass);
                    this.BindShadowFolders("FlashCube");
                    // Unlike the Chameleon and Advanced cases, no stored shadow folder is selected
                    // here. The style list is filled for whatever folder BindShadowFolders left
                    // selected, and no stored style is applied.
                    this.FillShadowStyleDDL("FlashCube", this.ddlShadowSelect.SelectedValue, "");

                    // FlashCube is the only type here that disables the border fields. The
                    // Chameleon, Advanced and Carousel cases enable them again.
                    this.tbxRotatorBorderSize.Enabled = false;
                    this.tbxRotatorBorderColor.Enabled = false;

                break;

            case Components.RotatorType.Carousel:
                    // For Carousel this is only a first value. When carousel settings load, the
                    // second switch replaces it with FullRotatorW/H minus the compensation
                    // margins.
                    this.tbxCarouselRSliderW.Text = rotatorModule.FullRotatorW.ToString();
                    this.tbxCarouselRSliderH.Text = rotatorModule.FullRotatorH.ToString();

                    // The list values are the "true"/"false" the save reads with Convert.ToBoolean.
                    this.rblCarouselMainWidthType.SelectedValue = (this.isMainWidthRelative) ? "true" : "false";
                    this.rblCarouselMainHeightType.SelectedValue = (this.isMainHeightRelative) ? "true" : "false";
                    this.tbxCarouselItemW.Text = rotatorModule.PictureW.ToString();
                    this.tbxCarouselItemH.Text = rotatorModule.PictureH.ToString();
                    this.tbxCarouselThumbW.Text = rotatorModule.ThumbW.ToString();
                    this.tbxCarouselThumbH.Text = rotatorModule.ThumbH.ToString();

                    this.LoadTemplateList("Carousel", Path.GetFileNameWithoutExtension(rotatorModule.ThemeName));
                    if (this.ddlHtmTemplate.Items.FindByValue(rotatorModule.HtmTemplate) != null) {
                        this.ddlHtmTemplate.SelectedValue = rotatorModule.HtmTemplate;
                    }
                    
                    this.BindCssClasses("Carousel", rotatorModule.ThemeName, rotatorModule.CssClass);
                    
                    this.tbxRotatorBorderSize.Enabled = true;
                    this.tbxRotatorBorderColor.Enabled = true;

                break;

            // These two boxes are overwritten in the second switch by carouselWidth/carouselHeight
            // when poker carousel settings exist.
            case Components.RotatorType.PokerCarousel:
                    this.tbxpkrcarouselWidth.Text = rotatorModule.FullRotatorW.ToString();
                    this.tbxpkrcarouselHeight.Text = rotatorModule.FullRotatorH.ToString();
                break;

            case Components.RotatorType.SizeShifter:
                    this.tbxSizeShifterWidth.Text = rotatorModule.FullRotatorW.ToString();
                    this.tbxSizeShifterHeight.Text = rotatorModule.FullRotatorH.ToString();

                break;

            // NewsTicker has no size fields at module level. Its own settings are loaded in the
            // second switch.
            case Components.RotatorType.NewsTicker:
                break;

            case Components.RotatorType.MultiRotator:

                this.LoadTemplateList("MultiRotator", Path.GetFileNameWithoutExtension(rotatorModule.ThemeName));
                if (this.ddlHtmTemplate.Items.FindByValue(rotatorModule.HtmTemplate) != null) {
                    this.ddlHtmTemplate.SelectedValue = rotatorModule.HtmTemplate;
                }
                this.BindCssClasses("MultiRotator", rotatorModule.ThemeName, rotatorModule.CssClass);

                // The stored CSS class is selected again after binding. This happens only when it
                // is non-empty and present in the list; otherwise the selection made by
                // BindCssClasses stands.
                if (!String.IsNullOrEmpty(rotatorModule.CssClass)) {
                    if (this.ddlCssClassSelect.Items.FindByValue(rotatorModule.CssClass) != null) {
                        this.ddlCssClassSelect.SelectedValue = rotatorModule.CssClass;
                    }
                }
                
                break;

            case Components.RotatorType.TabbedRotator:

                this.LoadTemplateList("TabbedRotator", Path.GetFileNameWithoutExtension(rotatorModule.ThemeName));
                if (this.ddlHtmTemplate.Items.FindByValue(rotatorModule.HtmTemplate) != null) {
                    this.ddlHtmTemplate.SelectedValue = rotatorModule.HtmTemplate;
                }
                this.BindCssClasses("TabbedRotator", rotatorModule.ThemeName, rotatorModule.CssClass);
                
                if (!String.IsNullOrEmpty(rotatorModule.CssClass)) {
                    if (this.ddlCssClassSelect.Items.FindByValue(rotatorModule.CssClass) != null) {
                        this.ddlCssClassSelect.SelectedValue = rotatorModule.CssClass;
                    }
                }
                
                break;

            case Components.RotatorType.GalleryRotator:

                this.LoadTemplateList("GalleryRotator", Path.GetFileNameWithoutExtension(rotatorModule.ThemeName));
                if (this.ddlHtmTemplate.Items.FindByValue(rotatorModule.HtmTemplate) != null) {
                    this.ddlHtmTemplate.SelectedValue = rotatorModule.HtmTemplate;
                }
                this.BindCssClasses("GalleryRotator", rotatorModule.ThemeName, rotatorModule.CssClass);
                
                if (!String.IsNullOrEmpty(rotatorModule.CssClass)) {
                    if (this.ddlCssClassSelect.Items.FindByValue(rotatorModule.CssClass) != null) {
                        this.ddlCssClassSelect.SelectedValue = rotatorModule.CssClass;
                    }
                }
                
                    break;

                case Components.RotatorType.ListRotator:

                    this.LoadTemplateList("ListRotator", Path.GetFileNameWithoutExtension(rotatorModule.ThemeName));
                    if (this.ddlHtmTemplate.Items.FindByValue(rotatorModule.HtmTemplate) != null) {
                        this.ddlHtmTemplate.SelectedValue = rotatorModule.HtmTemplate;
                    }
                    this.BindCssClasses("ListRotator", rotatorModule.ThemeName, rotatorModule.CssClass);

                    if (!String.IsNullOrEmpty(rotatorModule.CssClass)) {
                        if (this.ddlCssClassSelect.Items.FindByValue(rotatorModule.CssClass) != null) {
                            this.ddlCssClassSelect.SelectedValue = rotatorModule.CssClass;
                        }
                    }

                    break;

                case Components.RotatorType.DropRotator:
                    this.LoadTemplateList("DropRotator", Path.GetFileNameWithoutExtension(rotatorModule.ThemeName));
                    if (this.ddlHtmTemplate.Items.FindByValue(rotatorModule.HtmTemplate) != null) {
                        this.ddlHtmTemplate.SelectedValue = rotatorModule.HtmTemplate;
                    }
                    this.BindCssClasses("DropRotator", rotatorModule.ThemeName, rotatorModule.CssClass);

                    if (!String.IsNullOrEmpty(rotatorModule.CssClass)) {
                        if (this.ddlCssClassSelect.Items.FindByValue(rotatorModule.CssClass) != null) {
                            this.ddlCssClassSelect.SelectedValue = rotatorModule.CssClass;
                        }
                    }

                    break;

                case Components.RotatorType.FlipRotator:
                    this.LoadTemplateList("FlipRotator", Path.GetFileNameWithoutExtension(rotatorModule.ThemeName));
                    if (this.ddlHtmTemplate.Items.FindByValue(rotatorModule.HtmTemplate) != null) {
                        this.ddlHtmTemplate.SelectedValue = rotatorModule.HtmTemplate;
                    }
                    this.BindCssClasses("FlipRotator", rotatorModule.ThemeName, rotatorModule.CssClass);

                    if (!String.IsNullOrEmpty(rotatorModule.CssClass)) {
                        if (this.ddlCssClassSelect.Items.FindByValue(rotatorModule.CssClass) != null) {
                            this.ddlCssClassSelect.SelectedValue = rotatorModule.CssClass;
                        }
                    }

                    break;

                case Components.RotatorType.FlowRotator:
                    this.LoadTemplateList("FlowRotator", Path.GetFileNameWithoutExtension(rotatorModule.ThemeName));
                    if (this.ddlHtmTemplate.Items.FindByValue(rotatorModule.HtmTemplate) != null) {
                        this.ddlHtmTemplate.SelectedValue = rotatorModule.HtmTemplate;
                    }
                    this.BindCssClasses("FlowRotator", rotatorModule.ThemeName, rotatorModule.CssClass);

                    if (!String.IsNullOrEmpty(rotatorModule.CssClass)) {
                        if (this.ddlCssClassSelect.Items.FindByValue(rotatorModule.CssClass) != null) {
                            this.ddlCssClassSelect.SelectedValue = rotatorModule.CssClass;
                        }

                    }

                    break;

                case Components.RotatorType.CarouselSwiper:
                    this.LoadTemplateList("CarouselSwiper", Path.GetFileNameWithoutExtension(rotatorModule.ThemeName));
                    if (this.ddlHtmTemplate.Items.FindByValue(rotatorModule.HtmTemplate) != null) {
                        this.ddlHtmTemplate.SelectedValue = rotatorModule.HtmTemplate;
                    }
                    this.BindCssClasses("CarouselSwiper", rotatorModule.ThemeName, rotatorModule.CssClass);

                    if (!string.IsNullOrEmpty(rotatorModule.CssClass)) {
                        if (this.ddlCssClassSelect.Items.FindByValue(rotatorModule.CssClass) != null) {
                            this.ddlCssClassSelect.SelectedValue = rotatorModule.CssClass;
                        }
                    }

                    // For CarouselSwiper the rotator size comes from PictureW/H, not from
                    // FullRotatorW/H as for the other full-size types.
                    this.tbxCarouselSwiperRotatorWidth.Text = rotatorModule.PictureW.ToString();
                    this.tbxCarouselSwiperRotatorHeight.Text = rotatorModule.PictureH.ToString();

                break;

            // The unsupported-type message replaces the load info text set at the top. The common
            // fields after the switch are still filled for such a type.
            default:
                this.lblLoadSettingsInfo.Visible = true;
                this.lblLoadSettingsInfo.Text = DotNetNuke.Services.Localization.Localization.GetString("infoRotatorTypeDoesntSupport", this.LocalResourceFile);
                break;
            }
            
            if (this.ddlRotatorTemplate.Items.FindByValue(rotatorModule.ControlName) != null) {
                this.ddlRotatorTemplate.SelectedValue = rotatorModule.ControlName;
            }
            
            // The theme is selected after the first switch and before the second. The
            // PokerCarousel, NewsTicker, SizeShifter and CarouselSwiper cases below bind CSS
            // classes from ddlRotatorTheme.SelectedValue. When ThemeName is not in the list, those
            // cases use whichever theme was already selected.
            if (this.ddlRotatorTheme.Items.FindByValue(rotatorModule.ThemeName) != null) {
                this.ddlRotatorTheme.SelectedValue = rotatorModule.ThemeName;
            }

            this.tbxJpegQuality.Text = rotatorModule.GlobalJpegQuality.ToString();
            this.cbRandomizeContent.Checked = rotatorModule.Randomize;

            // Crop methods are matched by their string form. A stored method not in the list
            // leaves the current selection.
            if (this.rblCropMethod.Items.FindByValue(rotatorModule.CropMethod.ToString()) != null) {
                this.rblCropMethod.SelectedValue = rotatorModule.CropMethod.ToString();
            }

            this.cbEnableWebpImages.Checked = rotatorModule.EnableWebpImages;
            this.tbxWebpImageQuality.Text = rotatorModule.WebpImageQuality.ToString();
        }

        //bind controls

        int carouselInterval = 0;
        // Each case asks its own controller for settings by moduleID. When the controller returns
        // null, the controls of that type keep their current values.
        switch (type){

            case Components.RotatorType.Chameleon:
                ChameleonRotatorController.ChameleonRotatorSettings settings = new ChameleonRotatorController.ChameleonRotatorSettings();
                settings = ChameleonRotatorController.GetSettings(moduleID, true);

            if (settings != null) {
                this.tbxCRSliderW.Text = settings.SliderWidth.ToString();
                this.tbxCRSliderH.Text = settings.SliderHeight.ToString();

                    this.cbCRAPEnabled.Checked = settings.APEnabled;
                this.tbxAPInterval.Text = settings.APInterval.ToString();
                    this.cbAPPauseOnHover.Checked = settings.APPauseOnHover;
                    this.cbAPIndiDisplay.Checked = settings.APIndiDisplay;
                    this.ddlAPIndPosV.SelectedValue = settings.APIndPosV;
                    this.ddlAPIndPosH.SelectedValue = settings.APIndPosH;
                this.tbxAPIndPosHOff.Text = settings.APIndPosHOff.ToString();
                this.tbxAPIndPosVOff.Text = settings.APIndPosVOff.ToString();
                this.ddlAPIndOrientation.SelectedValue = settings.APIndOrientation;
                    this.cbAPIndFlipDriect.Checked = settings.APIndFlipDriect;
                this.tbxAPIndWidth.Text = settings.APIndWidth.ToString();
                this.tbxAPIndHeight.Text = settings.APIndHeight.ToString();

                    this.cbArrDisplay.Checked = settings.ArrDisplay;
                    this.cbArrAutoHide.Checked = settings.ArrAutoHide;
                this.tbxArrHideSpeed.Text = settings.ArrHideSpeed.ToString();
                this.ddlArrPrevPosV.SelectedValue = settings.ArrPrevPosV;
                this.ddlArrPrevPosH.SelectedValue = settings.ArrPrevPosH;
                this.tbxArrPrevPosHOff.Text = settings.ArrPrevPosHOff.ToString();
                this.tbxArrPrevPosVOff.Text = settings.ArrPrevPosVOff.ToString();
                this.ddlArrNextPosV.SelectedValue = settings.ArrNextPosV;
                this.ddlArrNextPosH.SelectedValue = settings.ArrNextPosH;
                this.tbxArrNextPosHOff.Text = settings.ArrNextPosHOff.ToString();
                this.tbxArrNextPosVOff.Text = settings.ArrNextPosVOff.ToString();

                    this.cbAPTDisplay.Checked = settings.APTDisplay;
                    this.cbAPTAutoHide.Checked = settings.APTAutoHide;
                this.tbxAPTHideSpeed.Text = settings.APTHideSpeed.ToString();
                this.ddlAPTPosV.SelectedValue = settings.APTPosV;
                this.ddlAPTPosH.SelectedValue = settings.APTPosH;
                this.tbxAPTPosHOff.Text = settings.APTPosHOff.ToString();
                this.tbxAPTPosVOff.Text = settings.APTPosVOff.ToString();

                    this.cbItemInfDisplay.Checked = settings.ItemInfDisplay;
                this.tbxItemInfHeight.Text = settings.ItemInfHeight.ToString();
                this.tbxItemInfWidth.Text = settings.ItemInfWidth.ToString();

                    this.ddlItemInfWAsRatio.SelectedValue = settings.ItemInfWAsRatio.ToString();
                    this.ddlItemInfHAsRatio.SelectedValue = settings.ItemInfHAsRatio.ToString();

                    this.ddlItemInfPosV.SelectedValue = settings.ItemInfPosV;
                    this.ddlItemInfPosH.SelectedValue = settings.ItemInfPosH;
                this.tbxItemInfPosHOff.Text = settings.ItemInfPosHOff.ToString();
                this.tbxItemInfPosVOff.Text = settings.ItemInfPosVOff.ToString();
                this.tbxItemInfTitleLenght.Text = settings.ItemInfTitleLenght.ToString();
                this.tbxItemInfDescriptionLenght.Text = settings.ItemInfDescriptionLenght.ToString();
                    this.cbChameleonStripHtmlDesc.Checked = settings.StripDescription; 

                    this.cbThumbsDisplay.Checked = settings.ThumbsDisplay;
                    this.cbThumbsAutoHide.Checked = settings.ThumbsAutoHide;
                this.tbxThumbsHideSpeed.Text = settings.ThumbsHideSpeed.ToString();
                    this.cbThumbCaptions.Checked = settings.ThumbCaptions;
                this.tbxThumbTitleLenght.Text = settings.ThumbTitleLenght.ToString();
                this.ddlThumbPagiDirection.SelectedValue = settings.ThumbPagiDirection;
                this.tbxThumbPagiDuration.Text = settings.ThumbPagiDuration.ToString();
                this.ddlThumbPagiEasing.SelectedValue = settings.ThumbPagiEasing;
                this.tbxThumbContW.Text = settings.ThumbContW.ToString();
                this.tbxThumbContH.Text = settings.ThumbContH.ToString();
                this.ddlThumbContPosV.SelectedValue = settings.ThumbContPosV;
                this.ddlThumiContPosH.SelectedValue = settings.ThumiContPosH;
                this.tbxThumbContPosVOff.Text = settings.ThumbContPosVOff.ToString();
                this.tbxThumbContPosHOff.Text = settings.ThumbContPosHOff.ToString();

                    this.cbPagiDisplay.Checked = settings.PagiDisplay;
                this.tbxPagiPageAtOnce.Text = settings.PagiPageAtOnce.ToString();
                this.ddlPagiDirection.SelectedValue = settings.PagiDirection;
                this.ddlPagiPosV.SelectedValue = settings.PagiPosV;
                this.ddlPagiPosH.SelectedValue = settings.PagiPosH;
                this.tbxPagiPosHOff.Text = settings.PagiPosHOff.ToString();
                this.tbxPagiPosVOff.Text = settings.PagiPosVOff.ToString();

                    this.cbSocialDisplay.Checked = settings.SocialDisplay;
                this.ddlSocialDirection.SelectedValue = settings.SocialDirection;
                    this.cbSocialLoadAfterEffect.Checked = settings.SocialLoadAfterEffect;
                this.ddlSocialPosV.SelectedValue = settings.SocialPosV;
                this.ddlSocialPosH.SelectedValue = settings.SocialPosH;
                this.tbxSocialPosHOff.Text = settings.SocialPosHOff.ToString();
                this.tbxSocialPosVOff.Text = settings.SocialPosVOff.ToString();
                    this.cbSocialButtFace.Checked = settings.SocialButtFace;
                    this.cbSocialButtGoogle.Checked = settings.SocialButtGoogle;
                    this.cbSocialButtTwitter.Checked = settings.SocialButtTwitter;

                    this.cbMPDisplay.Checked = settings.MPDisplay;
                this.ddlMPPosV.SelectedValue = settings.MPPosV;
                this.ddlMPPosH.SelectedValue = settings.MPPosH;
                this.tbxMPPosHOff.Text = settings.MPPosHOff.ToString();
                this.tbxMPPosVOff.Text = settings.MPPosVOff.ToString();
                this.tbxMPTransDuration.Text = settings.MPTransDuration.ToString();
                    this.cbMPEffSlideDown.Checked = settings.MPEffSlideDown;
                    this.cbMPEffSlideUp.Checked = settings.MPEffSlideUp;
                    this.cbMPEffSlideLeft.Checked = settings.MPEffSlideLeft;
                    this.cbMPEffSlideRight.Checked = settings.MPEffSlideRight;
                    // Precedence here: any single slide direction wins and sets the type to
                    // "None". Otherwise SlideForceH wins over SlideForceV. When no direction and
                    // neither force flag is set, the slide effect is unchecked and its panel
                    // hidden. In the two forced branches the direction picker is hidden because
                    // the direction is fixed.
                    if (this.cbMPEffSlideDown.Checked || this.cbMPEffSlideUp.Checked || this.cbMPEffSlideLeft.Checked || this.cbMPEffSlideRight.Checked) {
                        this.rblMPEffSlideType.SelectedValue = "None";
                    } else if (settings.SlideForceH) {
                        this.rblMPEffSlideType.SelectedValue = "Horizontal";
                        this.rblMPEffSlideSelectDirections.Style.Add("display", "none");
                    } else if (settings.SlideForceV) {
                        this.rblMPEffSlideType.SelectedValue = "Vertical";
                        this.rblMPEffSlideSelectDirections.Style.Add("display", "none");
                    } else {
                        // cbMPEffSlide is only ever cleared here. In the other three branches it
                        // keeps whatever state it already had.
                        this.cbMPEffSlide.Checked = false;
                        this.pnlMOEffSlide.Style.Add("display", "none");
                    }
                    this.cbMPEffFade.Checked = settings.MPEffFade;
                    this.cbMPEffStripes.Checked = settings.MPEffStripes;
                    // The stripes panel is hidden by a style rule rather than Visible, so its
                    // controls are still rendered and keep their values on save.
                    if (!this.cbMPEffStripes.Checked) {
                        this.pnlMPEffStripes.Style.Add("display", "none");
                    }
                this.tbxMPEffStripesNumOf.Text = settings.MPEffStripesNumOf.ToString();
                this.ddlMPEffStripesOrientation.SelectedValue = settings.MPEffStripesOrientation;
                this.ddlMPEffStripesDirection.SelectedValue = settings.MPEffStripesDirection.ToString();
                this.ddlMPEffStripesStartAt.SelectedValue = settings.MPEffStripesStartAt.ToString();
                this.cbMPEffStripesRandOrient.Checked = settings.MPEffStripesRandOrient;
                    this.cbMPEffStripesRandDirect.Checked = settings.MPEffStripesRandDirect;
                    this.cbMPEffStripesRandStartAt.Checked = settings.MPEffStripesRandStartAt;

                    this.cbKeyBrowse.Checked = settings.KeyBrowse;
                    this.cbRediOnClick.Checked = settings.RediOnClick;
                    this.ddlRediOnClickTarget.SelectedValue = settings.RediOnClickTarget;

                    this.ddlMPPosVAsRatio.SelectedValue = settings.MPPosVAsRatio.ToString();
                    this.ddlMPPosHAsRatio.SelectedValue = settings.MPPosHAsRatio.ToString();
                    this.ddlThumbContWAsRatio.SelectedValue = settings.ThumbContWAsRatio.ToString();
                    this.ddlThumbContHAsRatio.SelectedValue = settings.ThumbContHAsRatio.ToString();
                    this.ddlThumbContPosVAsRatio.SelectedValue = settings.ThumbContPosVAsRatio.ToString();
                    this.ddlThumbContPosHAsRatio.SelectedValue = settings.ThumbContPosHAsRatio.ToString();
                    this.ddlItemInfPosVAsRatio.SelectedValue = settings.ItemInfPosVAsRatio.ToString();
                    this.ddlItemInfPosHAsRatio.SelectedValue = settings.ItemInfPosHAsRatio.ToString();
                    this.ddlArrPrevPosVAsRatio.SelectedValue = settings.ArrPrevPosVAsRatio.ToString();
                    this.ddlArrPrevPosHAsRatio.SelectedValue = settings.ArrPrevPosHAsRatio.ToString();
                    this.ddlArrnextPosVAsRatio.SelectedValue = settings.ArrnextPosVAsRatio.ToString();
                    this.ddlArrnextPosHAsRatio.SelectedValue = settings.ArrnextPosHAsRatio.ToString();
                    this.ddlAPindPosVAsRatio.SelectedValue = settings.APindPosVAsRatio.ToString();
                    this.ddlAPindPosHAsRatio.SelectedValue = settings.APindPosHAsRatio.ToString();
                    this.ddlAPindWAsRatio.SelectedValue = settings.APindWAsRatio.ToString();
                    this.ddlAPindHAsRatio.SelectedValue = settings.APindHAsRatio.ToString();
                    this.ddlATTPosVAsRatio.SelectedValue = settings.ATTPosVAsRatio.ToString();
                    this.ddlATTPosHAsRatio.SelectedValue = settings.ATTPosHAsRatio.ToString();
                    this.ddlPagiPosVAsRatio.SelectedValue = settings.PagiPosVAsRatio.ToString();
                    this.ddlPagiPosHAsRatio.SelectedValue = settings.PagiPosHAsRatio.ToString();
                    this.ddlSocialPosVAsRatio.SelectedValue = settings.SocialPosVAsRatio.ToString();
                    this.ddlSocialPosHAsRatio.SelectedValue = settings.SocialPosHAsRatio.ToString();
                this.cbCRTooltips.Checked = settings.TooltipsDisplay;
                // The tooltip details are loaded only when tooltips are on. When they are off, the
                // panel is hidden and its controls keep their previous values.
                if (this.cbCRTooltips.Checked){

                        this.pnlTooltips.Style.Add("display", "block");
                        this.cbCRTooltipTitle.Checked = settings.TooltipsTitle;
                        this.tbxCRTooltipTitleLenght.Text = settings.TooltipsTitleLenght.ToString();
                        this.cbCRTooltipDescript.Checked = settings.TooltipsDescription;
                        this.tbxCRTooltipDescriptLenght.Text = settings.TooltipsDescriptionLenght.ToString();
                        if (this.ddlCRToolTipPosition.Items.FindByValue(settings.TooltipsPosition) != null) {
                            this.ddlCRToolTipPosition.SelectedValue = settings.TooltipsPosition;
                        }
                        if (this.ddlCRToolTipClasss.Items.FindByValue(settings.TooltipsCssClass) != null) {
                            this.ddlCRToolTipClasss.SelectedValue = settings.TooltipsCssClass;
                        }
                    
                    } else {
                        this.pnlTooltips.Style.Add("display", "none");
                    }
                    this.cbChameleonStrechImage.Checked = settings.StrechImage;
                    this.cbcrResizeToContent.Checked = settings.ResizeToContent;
                this.ddlCRmainPanelImageAlign.SelectedValue = settings.MainPanelImageAlign.ToString();
                    // The stripes block is shown only when the main panel image align is "0", so
                    // it depends on the align value set on the line above.
                    this.divCRStripes.Visible = this.ddlCRmainPanelImageAlign.SelectedValue == "0";
                this.cbcrShowOnHover.Checked = settings.ItemInfShowOnHover;
                    this.cbCRVideoAutoPlay.Checked = settings.VideoAutoPlay;
                this.cbChameleonHeightReferencesWidth.Checked = settings.HeightReferencesWidth;
                // Removing the display rule shows the row when height follows width. When the box
                // is unchecked, no style is touched and the row keeps the display it already has.
                if (this.cbChameleonHeightReferencesWidth.Checked){
                    this.trHeightReferencesWidthContainer.Style.Remove("display");
                }
                    this.cbChameleonDragNavigation.Checked = settings.DragNavigation;
            }

            break;

            case Components.RotatorType.Advanced:
                AdvancedRotatorController.AdvancedRotatorSettings settings2 = new AdvancedRotatorController.AdvancedRotatorSettings();
                settings2 = AdvancedRotatorController.GetSettings(moduleID);
            if (settings2 != null) {
                this.tbxItemW.Text = settings2.ItemWidth.ToString();
                this.tbxItemH.Text = settings2.ItemHeight.ToString();
                this.tbxNumOfItems.Text = settings2.NumListItems.ToString();
                this.tbxARTitleLenght.Text = settings2.TitleLenght.ToString();
                this.tbxARSubTitleLenght.Text = settings2.SubTitleLenght.ToString();
                this.tbxARDescriptionLenght.Text = settings2.DescriptionLenght.ToString();
                this.ddlAlignList.SelectedValue = settings2.AligneList;
                this.ddlScrollingType.SelectedValue = settings2.ScrolType;
                    this.cbImageRotationStart.Checked = settings2.RotationStart;
                this.tbxDelay.Text = settings2.Delay.ToString();
                this.ddlTransition.SelectedValue = settings2.Transition;
                this.tbxTransitionSpeed.Text = settings2.TransitionSpeed.ToString();
                this.tbxSizeBlock.Text = settings2.SizeBlock.ToString();
                this.tbxSizeVStripe.Text = settings2.SizeVStripe.ToString();
                this.tbxSizeHStripe.Text = settings2.SizeHStripe.ToString();
                this.tbxDelayB.Text = settings2.DelayBlock.ToString();
                this.tbxDelayVS.Text = settings2.DelayVStripe.ToString();
                this.tbxDelayHS.Text = settings2.DelayHStripe.ToString();
                    this.cbAutoCenterImages.Checked = settings2.CenterImages;
                    this.cbDPlayButton.Checked = settings2.DisplayButton;
                    this.cbDImageNum.Checked = settings2.DisplayNumber;
                    this.cbDisplayTimer.Checked = settings2.DisplayIndicator;
                    this.cbDisplaySel.Checked = settings2.DisplaySelArrow;
                    this.cbDisplayThumb.Checked = settings2.DisplayThumb;
                    this.cbScrollVis.Checked = settings2.ScrollVisible;
                    this.cbRotationPause.Checked = settings2.PauseRotation;
                    this.cbCPappears.Checked = settings2.CPappears;
                    this.cbTBappears.Checked = settings2.TBappears;
                this.ddlTBtrans.SelectedValue = settings2.TBtransition;
                    this.cbTISync.Checked = settings2.TISync;
                this.ddlCPAlign.SelectedValue = settings2.CPaligment;
                this.ddlTimerAlign.SelectedValue = settings2.Timeraligment;
                    this.cbAutoAdjust.Checked = settings2.AutoAjust;
                    this.cbShuffle.Checked = settings2.Shuffle;
                    this.cbPlayOnlyOnce.Checked = settings2.PlayOnce;
                this.tbTBW.Text = settings2.TextBoxW.ToString();
                this.tbTBH.Text = settings2.TextBoxH.ToString();
                this.tbPosTop.Text = settings2.TBPosTop.ToString();
                this.tbPosLeft.Text = settings2.TBPosLeft.ToString();
                // The save stores TBTitleLenght too; without this line the box came back empty.
                this.tbxTBTitleLenght.Text = settings2.TBTitleLenght.ToString();
            }

            break;

            case Components.RotatorType.FlashCube:
                FlashCubeController.FlashCubeRotatorSettings settings3 = new FlashCubeController.FlashCubeRotatorSettings();
                settings3 = FlashCubeController.GetSettings(moduleID);
                
            if (settings3 != null) {
                this.tbxFCRLoaderColor.Text = settings3.LoaderColor;
                    this.tbxFCRInnerSideColor.Text = settings3.InnerSideColor;
                    this.tbxFCRSideShadowAlpha.Text = settings3.SideShadowAlpha;
                    this.tbxFCRDropShadowAlpha.Text = settings3.DropShadowAlpha;
                    this.tbxFCRDropShadowDistance.Text = settings3.DropShadowDistance;
                    this.tbxFCRDropShadowScale.Text = settings3.DropShadowScale;
                    this.tbxFCRDropShadowBlurX.Text = settings3.DropShadowBlurX;
                    this.tbxFCRDropShadowBlurY.Text = settings3.DropShadowBlurY;
                    this.tbxFCRMenuDistanceX.Text = settings3.MenuDistanceX;
                    this.tbxFCRMenuDistanceY.Text = settings3.MenuDistanceY;
                    this.tbxFCRMenuColor1.Text = settings3.MenuColor1;
                    this.tbxFCRMenuColor2.Text = settings3.MenuColor2;
                    this.tbxFCRMenuColor3.Text = settings3.MenuColor3;
                    this.tbxFCRControlSize.Text = settings3.ControlSize;
                    this.tbxFCRControlDistance.Text = settings3.ControlDistance;
                    this.tbxFCRControlColor1.Text = settings3.ControlColor1;
                    this.tbxFCRControlColor2.Text = settings3.ControlColor2;
                    this.tbxFCRControlAlpha.Text = settings3.ControlAlpha;
                    this.tbxFCRControlAlphaOver.Text = settings3.ControlAlphaOver;
                    this.tbxFCRControlsX.Text = settings3.ControlsX;
                    this.tbxFCRControlsY.Text = settings3.ControlsY;
                    this.ddlFCRControlsAlign.SelectedValue = settings3.ControlsAlign;
                    this.tbxFCRTooltipHeight.Text = settings3.TooltipHeight;
                    this.tbxFCRTooltipColor.Text = settings3.TooltipColor;
                    this.tbxFCRTooltipTextY.Text = settings3.TooltipTextY;
                    this.tbxFCRTooltipTextStyle.Text = settings3.TooltipTextStyle;
                    this.tbxFCRTooltipTextColor.Text = settings3.TooltipTextColor;
                    this.tbxFCRTooltipMarginLeft.Text = settings3.TooltipMarginLeft;
                    this.tbxFCRTooltipMarginRight.Text = settings3.TooltipMarginRight;
                    this.tbxFCRTooltipTextSharpness.Text = settings3.TooltipTextSharpness;
                    this.tbxFCRTooltipTextThickness.Text = settings3.TooltipTextThickness;
                    this.tbxFCRInfoWidth.Text = settings3.InfoWidth;
                    this.tbxFCRInfoBackground.Text = settings3.InfoBackground;
                    this.tbxFCRInfoBackgroundAlpha.Text = settings3.InfoBackgroundAlpha;
                    this.tbxFCRInfoMargin.Text = settings3.InfoMargin;
                    this.tbxFCRInfoSharpness.Text = settings3.InfoSharpness;
                    this.tbxFCRInfoThickness.Text = settings3.InfoThickness;
                    this.tbxFCRAutoplay.Text = settings3.Autoplay;
                    this.tbxFCRFieldOfView.Text = settings3.FieldOfView;
                    this.ddlFCRTransition.SelectedValue = settings3.Transition;
                    this.tbxFCRPieces.Text = settings3.Pieces;
                    this.tbxFCRTime.Text = settings3.Time;
                    this.tbxFCRDelay.Text = settings3.Delay;
                    this.tbxFCRDepthOffset.Text = settings3.DepthOffset;
                    this.tbxFCRCubeDistance.Text = settings3.CubeDistance;
            }

            break;

            case Components.RotatorType.Carousel:
                CarouselRotatorController.CarouselRotatorSettings settings4 = new CarouselRotatorController.CarouselRotatorSettings();
                settings4 = CarouselRotatorController.GetSettings(moduleID);
                
                if (settings4 != null) {
                    this.ddlCarouselOrientation.SelectedValue = settings4.Orientation;
                this.tbxCarouselSlideDuration.Text = settings4.SlideDuration.ToString();
                this.ddlCarouselStep.SelectedValue = settings4.SlideStep;
                    // The handler is called directly with null sender and null args. This applies
                    // the step-dependent state of the form as if the user had changed the list, so
                    // the handler must not dereference either argument. It runs before the page
                    // effect is read, so the "page" check below sees the loaded step.
                    this.ddlCarouselStep_SelectedIndexChanged(null, null);
                if (this.ddlCarouselStep.SelectedValue == "page")
                    {
                        // The page effect is restored only when the step is "page". For any other
                        // step the effect list keeps its current selection.
                        if (this.ddlCarouselPageEffect.Items.FindByValue(settings4.StepPageEffect) != null)
                        {
                            this.ddlCarouselPageEffect.SelectedValue = settings4.StepPageEffect;
                        }
                    }
                    this.cbCarouselInfinite.Checked = settings4.Infinite;
                this.tbxCarouselnumOfRows.Text = settings4.NumOfRows.ToString();
                this.tbxCarouselnumOfColumns.Text = settings4.NumOfColumns.ToString();
                this.tbxCarouselItemInfTitleLenght.Text = settings4.TitleLenght.ToString();
                this.tbxCarouselItemInfDescriptionLenght.Text = settings4.DescriptionLenght.ToString();

                    this.cbCarouselArrDisplay.Checked = settings4.ArrDisplay;
                // The arrow panel is hidden with a display rule, so its settings are still loaded
                // below and rendered with the page.
                if (!this.cbCarouselArrDisplay.Checked)
                    {
                        this.pnlCarouselArrDisplay.Style.Add("display", "none");
                    }
                    this.cbCarouselArrAutoHide.Checked = settings4.ArrAutoHide;
                this.ddlCarouselArrPrevPosV.SelectedValue = settings4.ArrPrevPosV.ToString();
                this.tbxCarouselArrPrevPosVOff.Text = settings4.ArrPrevPosVOff.ToString();

                // The ratio lists hold the strings "true" and "false", so the booleans are mapped
                // to those exact values.
                if (settings4.ArrPrevVAsRatio)
                    {
                        this.ddlArrPrevVAsRatio.SelectedValue = "true";
                    }
                    else
                    {
                        this.ddlArrPrevVAsRatio.SelectedValue = "false";
                    }

                this.ddlCarouselArrPrevPosH.SelectedValue = settings4.ArrPrevPosH.ToString();
                this.tbxCarouselArrPrevPosHOff.Text = settings4.ArrPrevPosHOff.ToString();

                    if (settings4.ArrPrevHAsRatio)
                    {
                        this.ddlArrPrevHAsRatio.SelectedValue = "true";
                    }
                    else
                    {
                        this.ddlArrPrevHAsRatio.SelectedValue = "false";
                    }

                this.ddlCarouselArrNextPosV.SelectedValue = settings4.ArrNextPosV.ToString();
                this.tbxCarouselArrNextPosVOff.Text = settings4.ArrNextPosVOff.ToString();

                    if (settings4.ArrNextVAsRatio)
                    {
                        this.ddlArrNextVAsRatio.SelectedValue = "true";
                    }
                    else
                    {
                        this.ddlArrNextVAsRatio.SelectedValue = "false";
                    }

                this.ddlCarouselArrNextPosH.SelectedValue = settings4.ArrNextPosH.ToString();
                this.tbxCarouselArrNextPosHOff.Text = settings4.ArrNextPosHOff.ToString();

                    if (settings4.ArrNextHAsRatio)
                    {
                        this.ddlArrNextHAsRatio.SelectedValue = "true";
                    }
                    else
                    {
                        this.ddlArrNextHAsRatio.SelectedValue = "false";
                    }

                this.tbxItemTopPadding.Text = settings4.ItemTopPadding.ToString();
                this.tbxItemLeftPadding.Text = settings4.ItemLeftPadding.ToString();
                this.tbxCarCompensationTopMargin.Text = settings4.WTopMargin.ToString();
                this.tbxCarCompensationRightMargin.Text = settings4.WRightMargin.ToString();
                this.tbxCarCompensationBottomMargin.Text = settings4.WBottomMargin.ToString();
                this.tbxCarCompensationLeftMargin.Text = settings4.WLeftMargin.ToString();

                    // The compensation is the sum of opposite margins. With WLeftMargin 10 and
                    // WRightMargin 15, compensationW is 25; with WTopMargin 5 and WBottomMargin 5,
                    // compensationH is 10.
                    int compensationW = settings4.WRightMargin + settings4.WLeftMargin;
                    int compensationH = settings4.WTopMargin + settings4.WBottomMargin;

                    // This overwrites the slider size written in the first switch with the full
                    // rotator size minus the margins. A FullRotatorW of 800 with 25 of horizontal
                    // margin shows 775. This only happens when CarouselRotatorController returns
                    // settings; otherwise the box keeps the uncompensated FullRotatorW.
                    this.tbxCarouselRSliderW.Text = (rotatorModule.FullRotatorW - compensationW).ToString();
                    this.tbxCarouselRSliderH.Text = (rotatorModule.FullRotatorH - compensationH).ToString();

                    this.cbCarouselPagiDisplay.Checked = settings4.PagiDisplay;
                    if (!this.cbCarouselPagiDisplay.Checked)
                {
                        this.pnlCarouselPagiDisplay.Style.Add("display", "none");
                    }

                this.ddlCarouselPagiPosH.SelectedValue = settings4.PagiPosH;
                this.ddlCarouselPagiPosV.SelectedValue = settings4.PagiPosV;

                this.tbxCarouselPagiPosVOff.Text = settings4.PagiPosVOff;
                this.tbxCarouselPagiPosHOff.Text = settings4.PagiPosHOff;

                    if (settings4.PagiHAsRatio)
                    {
                        this.ddlCarouselPagiPosHRatio.SelectedValue = "true";
                    }
                    else
                    {
                        this.ddlCarouselPagiPosHRatio.SelectedValue = "false";
                    }

                    if (settings4.PagiVAsRatio)
                    {
                        this.ddlCarouselPagiPosVRatio.SelectedValue = "true";
                    }
                    else
                    {
                        this.ddlCarouselPagiPosVRatio.SelectedValue = "false";
                    }

                if (this.ddlCarouselEasing.Items.FindByValue(settings4.Easing) != null)
                {
                        this.ddlCarouselEasing.SelectedValue = settings4.Easing;
                    }

                    carouselInterval = 0;
                    // The interval goes through its string form into int.TryParse. A value that
                    // does not parse as an int leaves carouselInterval at 0, and 0 is treated the
                    // same as autoplay switched off.
                    int.TryParse(settings4.Interval.ToString(), out carouselInterval);
                    // An interval of 0 unchecks autoplay, clears the box and disables it. An
                    // interval of 3000 checks autoplay and shows "3000" in an enabled box.
                    if (carouselInterval == 0)
                {
                        this.cbCarouselAutoplay.Checked = false;
                        this.tbxCarouselAutoplay.Text = "";
                        this.tbxCarouselAutoplay.Enabled = false;
                    }
                    else
                    {
                        this.cbCarouselAutoplay.Checked = true;
                        this.tbxCarouselAutoplay.Text = settings4.Interval.ToString();
                        this.tbxCarouselAutoplay.Enabled = true;
                    }

                    this.cbIsDraggable.Checked = settings4.IsDraggable;

                    if (this.ddlCarouselLinkOpen.Items.FindByValue(settings4.RediOnClickTarget) != null)
                {
                        this.ddlCarouselLinkOpen.SelectedValue = settings4.RediOnClickTarget;
                    }

                    this.UpdateCarouselSliderWidth(rotatorModule.FullRotatorW);
                    this.UpdateCarouselSliderHeight(rotatorModule.FullRotatorH);

                    // The arrow list must be loaded before the stored arrow type is selected.
                    // BindThemeArrowsClasses gets the arrow type without its extension, in the
                    // same way templates get the theme name.
                    this.LoadThemeArrows("Carousel");
                    if (this.ddlThemeArrows.Items.FindByValue(settings4.ArrowsType) != null){
                        this.ddlThemeArrows.SelectedValue = settings4.ArrowsType.ToString();
                    }
                    this.BindThemeArrowsClasses("Carousel", Path.GetFileNameWithoutExtension(settings4.ArrowsType), settings4.ArrowsStyle);

                    this.cbCarouselStripHtmlDesc.Checked = settings4.StripHtmlDesc;

                }

            break;

            case Components.RotatorType.PokerCarousel:
                PokerCarouselRotatorController.PokerCarouselRotatorSettings settings5 = new PokerCarouselRotatorController.PokerCarouselRotatorSettings();
                settings5 = PokerCarouselRotatorController.GetSettings(moduleID);
                
            if (settings5 != null) {
                    this.ddlpkrhAlign.SelectedValue = settings5.hAlign;
                    this.ddlpkrvAlign.SelectedValue = settings5.vAlign;
                    this.tbxpkrhMargin.Text = settings5.hMargin;
                    this.tbxpkrvMargin.Text = settings5.vMargin;
                this.tbxpkrfrontWidth.Text = settings5.frontWidth.ToString();
                this.tbxpkrfrontHeight.Text = settings5.frontHeight.ToString();
                // These two values replace the FullRotatorW/H written to the same boxes in the
                // first switch.
                this.tbxpkrcarouselWidth.Text = settings5.carouselWidth.ToString();
                this.tbxpkrcarouselHeight.Text = settings5.carouselHeight.ToString();
                this.tbxpkrleft.Text = settings5.left.ToString();
                this.tbxpkrright.Text = settings5.right.ToString();
                this.tbxpkrtop.Text = settings5.top.ToString();
                this.tbxpkrbottom.Text = settings5.bottom.ToString();
                    this.tbxpkrbackZoom.Text = settings5.backZoom.ToString();
                this.tbxpkrspeed.Text = settings5.speed.ToString();
                    this.ddlpkrvbuttonNav.SelectedValue = settings5.buttonNav;
                    this.cbpkrdirectionNav.Checked = settings5.directionNav;
                    this.cbpkrautoplay.Checked = settings5.autoplay;
                this.tbxpkrautoplayInterval.Text = settings5.autoplayInterval.ToString();
                    this.cbpkrpauseOnHover.Checked = settings5.pauseOnHover;
                    this.cbpkrmouse.Checked = settings5.mouse;
                    this.cbpkrshadow.Checked = settings5.shadow;
                    this.cbpkrreflection.Checked = settings5.reflection;
                    this.tbxpkrreflectionHeight.Text = settings5.reflectionHeight;
                    this.tbxpkrreflectionOpacity.Text = settings5.reflectionOpacity;
                    this.cbpkrdescription.Checked = settings5.description;
                    this.tbxpkrbackOpacity.Text = settings5.backOpacity;
                this.tbxpkrTitleLenght.Text = settings5.titleLenght.ToString();
                this.tbxpkrDescriptionLenght.Text = settings5.descriptionLenght.ToString();
                    // The theme comes from the list selection made after the first switch, not
                    // from rotatorModule.ThemeName. The CSS class still comes from rotatorModule.
                    this.BindCssClasses("PokerCarousel", this.ddlRotatorTheme.SelectedValue, rotatorModule.CssClass);

                }
                
            break;

            case Components.RotatorType.NewsTicker:
                NewsTickerRotatorController.NewsTickerRotatorSettings settings6 = new NewsTickerRotatorController.NewsTickerRotatorSettings();
                settings6 = NewsTickerRotatorController.GetSettings(moduleID);
                
            if (settings6 != null) {
                    this.ddlntStyle.SelectedValue = settings6.style;
                this.tbxntstylespeed.Text = settings6.stylespeed.ToString();
                    this.cbntshowControls.Checked = settings6.showControls;
                    this.cbntautoStart.Checked = settings6.autoStart;
                    this.cbntpauseOnHover.Checked = settings6.pauseOnHover;
                    this.cbntShowTitleFromrescx.Checked = settings6.showTickerTitle;
                if (this.ddlTickerRedirectOnClickTarget.Items.FindByValue(settings6.RedirectOnClickTarget) != null) {
                    this.ddlTickerRedirectOnClickTarget.SelectedValue = settings6.RedirectOnClickTarget;
                }
                this.BindCssClasses("NewsTicker", this.ddlRotatorTheme.SelectedValue, rotatorModule.CssClass);

                }

            break;

            case Components.RotatorType.SizeShifter:
                SizeShifterRotatorController.SizeShifterRotatorSettings settings7 = new SizeShifterRotatorController.SizeShifterRotatorSettings();
                settings7 = SizeShifterRotatorController.GetSettings(moduleID);
                
                if (settings7 != null) {
                if (this.ddlSStransition.Items.FindByValue(settings7.transition) != null){
                        this.ddlSStransition.SelectedValue = settings7.transition;
                    }
                if (this.ddlSStransition.Items.FindByValue(settings7.fallback3d) != null){
                    this.ddlSStransition.SelectedValue = settings7.fallback3d;
                }
                    this.cbSSuseThumbs.Checked = settings7.useThumbs;
                    this.cbSSusePagination.Checked = settings7.usePagination;
                    this.cbSSuseArrows.Checked = settings7.useArrows;
                this.tbxSSthumbMargin.Text = settings7.thumbMargin.ToString();
                    this.cbSSautoPlay.Checked = settings7.autoPlay;
                this.tbxSSdelay.Text = settings7.delay.ToString();
                this.tbxSStransitionDuration.Text = settings7.transitionDuration.ToString();
                    this.cbSSkeyNav.Checked = settings7.keyNav;
                this.tbxSScaptionWidth.Text = settings7.captionWidth.ToString();
                this.tbxSStitleLenght.Text = settings7.titleLenght.ToString();
                this.tbxSSdescriptionLenght.Text = settings7.descriptionLenght.ToString();
                if (this.ddlSScontentPosition.Items.FindByValue(settings7.contentPosition) != null){
                        this.ddlSScontentPosition.SelectedValue = settings7.contentPosition;
                    }
                // The positions without a caption width, as ddlSScontentPosition_SelectedIndexChanged has them.
                if (this.ddlSScontentPosition.SelectedValue == "bl" || this.ddlSScontentPosition.SelectedValue == "tl")
                    {
                        this.rowSScaptionWidth.Visible = false;
                    }
                    else
                    {
                        this.rowSScaptionWidth.Visible = true;
                    }

                this.BindCssClasses("SizeShifter", this.ddlRotatorTheme.SelectedValue, rotatorModule.CssClass);
                    this.LoadThemeArrows("SizeShifter");
                    // For SizeShifter the template list is loaded here in the second pass, since
                    // its case in the first switch fills only the size boxes.
                    this.LoadTemplateList("SizeShifter", Path.GetFileNameWithoutExtension(rotatorModule.ThemeName));
                    if (this.ddlHtmTemplate.Items.FindByValue(rotatorModule.HtmTemplate) != null) {
                        this.ddlHtmTemplate.SelectedValue = rotatorModule.HtmTemplate;
                    }
                }
                break;

            case Components.RotatorType.MultiRotator:
                try {
                    MultiRotatorController.MultiRotatorSettings settings8 = null;
                    // The settings passed in args are used only when the module being edited is
                    // already of this rotator type. When the editor asks for a different type than
                    // the stored one, the settings are read from storage by moduleID instead. The
                    // cast assumes args.CurrentSettings holds a MultiRotatorSettings whenever the
                    // types match.
                    if (args != null && rotatorModule.RotatorTypeID == Components.RotatorType.MultiRotator) {
                        settings8 = (MultiRotatorController.MultiRotatorSettings)args.CurrentSettings;
                    } else {
                        settings8 = MultiRotatorController.GetSettings(moduleID);
                    }
                    if (settings8 != null) {
                        // ModuleID is overwritten with the module being edited, so settings taken
                        // from args are tied to this module before they reach the controls.
                        settings8.ModuleID = moduleID;
                        // The row shown at the top of the method is hidden only once
                        // template-driven settings were actually found. When no settings come
                        // back, the row stays visible.
                        trAscxControlSelect.Visible = false;
                        // The template file path is built from ControlPath, the rotator's folder,
                        // the theme name without its extension, and HtmTemplate. For example,
                        // ThemeName "Blue.css" with HtmTemplate "main.htm" maps to
                        // controls/MultiRotator/themes/Blue/main.htm under ControlPath.
                        // Server.MapPath then turns that into a physical path.
                        this.LoadSettingsIntoControls(Server.MapPath(this.ControlPath + "controls/MultiRotator/themes/" + Path.GetFileNameWithoutExtension(rotatorModule.ThemeName) + "/" + rotatorModule.HtmTemplate), settings8, Components.RotatorType.MultiRotator);
                    }
                } catch { }

                break;

            case Components.RotatorType.TabbedRotator:
                try {
                    // TabbedRotator, like the other template-driven types below, reads its
                    // settings through MultiRotatorController and differs only in the type check
                    // and the folder under controls.
                    MultiRotatorController.MultiRotatorSettings settings9 = null;
                    if (args != null && rotatorModule.RotatorTypeID == Components.RotatorType.TabbedRotator) {
                        settings9 = (MultiRotatorController.MultiRotatorSettings)args.CurrentSettings;
                    } else {
                        settings9 = MultiRotatorController.GetSettings(moduleID);
                    }
                    if (settings9 != null) {
                        settings9.ModuleID = moduleID;
                        trAscxControlSelect.Visible = false;
                        this.LoadSettingsIntoControls(Server.MapPath(this.ControlPath + "controls/TabbedRotator/themes/" + Path.GetFileNameWithoutExtension(rotatorModule.ThemeName) + "/" + rotatorModule.HtmTemplate), settings9, Components.RotatorType.TabbedRotator);
                    }
                } catch { }
                
                break;

            case Components.RotatorType.GalleryRotator:
                try {
                    MultiRotatorController.MultiRotatorSettings settings10 = null;
                    if (args != null && rotatorModule.RotatorTypeID == Components.RotatorType.GalleryRotator) {
                        settings10 = (MultiRotatorController.MultiRotatorSettings)args.CurrentSettings;
                    } else {
                        settings10 = MultiRotatorController.GetSettings(moduleID);
                    }
                    if (settings10 != null) {
                        settings10.ModuleID = moduleID;
                        trAscxControlSelect.Visible = false;
                        this.LoadSettingsIntoControls(Server.MapPath(this.ControlPath + "controls/GalleryRotator/themes/" + Path.GetFileNameWithoutExtension(rotatorModule.ThemeName) + "/" + rotatorModule.HtmTemplate), settings10, Components.RotatorType.GalleryRotator);
                    }
                } catch { }

                break;

                case Components.RotatorType.ListRotator:
                    try{
                        MultiRotatorController.MultiRotatorSettings settings11 = null;
                        if (args != null && rotatorModule.RotatorTypeID == Components.RotatorType.ListRotator) {
                            settings11 = (MultiRotatorController.MultiRotatorSettings)args.CurrentSettings;
                        }else{
                             settings11 = MultiRotatorController.GetSettings(moduleID);
                        }
                        if (settings11 != null) {
                            settings11.ModuleID = moduleID;
                            trAscxControlSelect.Visible = false;
                            this.LoadSettingsIntoControls(Server.MapPath(this.ControlPath + "controls/ListRotator/themes/" + Path.GetFileNameWithoutExtension(rotatorModule.ThemeName) + "/" + rotatorModule.HtmTemplate), settings11, Components.RotatorType.ListRotator);
                        }
                    }catch {}
                break;

                case Components.RotatorType.DropRotator:
                    try {
                        MultiRotatorController.MultiRotatorSettings settings12 = null;
                        if (args != null && rotatorModule.RotatorTypeID == Components.RotatorType.DropRotator) {
                            settings12 = (MultiRotatorController.MultiRotatorSettings)args.CurrentSettings;
                        } else {
                            settings12 = MultiRotatorController.GetSettings(moduleID);
                        }
                        if (settings12 != null) {
                            settings12.ModuleID = moduleID;
                            trAscxControlSelect.Visible = false;
                            this.LoadSettingsIntoControls(Server.MapPath(this.ControlPath + "controls/DropRotator/themes/" + Path.GetFileNameWithoutExtension(rotatorModule.ThemeName) + "/" + rotatorModule.HtmTemplate), settings12, Components.RotatorType.DropRotator);
                        }
                    } catch { }
                break;

                case Components.RotatorType.FlipRotator:
                    try {
                        MultiRotatorController.MultiRotatorSettings settings13 = null;
                        if (args != null && rotatorModule.RotatorTypeID == Components.RotatorType.FlipRotator) {
                            settings13 = (MultiRotatorController.MultiRotatorSettings)args.CurrentSettings;
                        } else {
                            settings13 = MultiRotatorController.GetSettings(moduleID);
                        }
                        if (settings13 != null) {
                            settings13.ModuleID = moduleID;
                            trAscxControlSelect.Visible = false;
                            this.LoadSettingsIntoControls(Server.MapPath(this.ControlPath + "controls/FlipRotator/themes/" + Path.GetFileNameWithoutExtension(rotatorModule.ThemeName) + "/" + rotatorModule.HtmTemplate), settings13, Components.RotatorType.FlipRotator);
                        }
                    } catch { }
                break;

                case Components.RotatorType.FlowRotator:
                    try {
                        MultiRotatorController.MultiRotatorSettings settings14 = null;
                        if (args != null && rotatorModule.RotatorTypeID == Components.RotatorType.FlowRotator) {
                            settings14 = (MultiRotatorController.MultiRotatorSettings)args.CurrentSettings;
                        } else {
                            settings14 = MultiRotatorController.GetSettings(moduleID);
                        }
                        if (settings14 != null) {
                            settings14.ModuleID = moduleID;
                            trAscxControlSelect.Visible = false;
                            this.LoadSettingsIntoControls(Server.MapPath(this.ControlPath + "controls/FlowRotator/themes/" + Path.GetFileNameWithoutExtension(rotatorModule.ThemeName) + "/" + rotatorModule.HtmTemplate), settings14, Components.RotatorType.FlowRotator);
                        }
                    } catch { }
                break;

                case Components.RotatorType.CarouselSwiper:
                CarouselSwiperRotatorController.CarouselSwiperRotatorSettings settings19 = new CarouselSwiperRotatorController.CarouselSwiperRotatorSettings();
                settings19 = CarouselSwiperRotatorController.GetSettings(moduleID);
                if (settings19 != null) {

                    //Item Info Settings
                    this.cbCsrDisplayTitle.Checked = settings19.DisplayTitle;
                    this.tbxCsrItemTitleLimit.Text = settings19.ItemTitleLimit.ToString();
                    this.cbCsrDisplayDescription.Checked = settings19.DisplayDescription;
                    this.tbxCsrItemDescriptionLimit.Text = settings19.ItemDescriptionLimit.ToString();

                    //Carousel Settings
                    this.tbxCsrSlidesPerView.Text = settings19.SlidesPerView.ToString();
                    this.cbCsrAutoplay.Checked = settings19.Autoplay;
                    this.tbxCsrAutoplayDelay.Text = settings19.AutoplayDelay.ToString();
                    this.tbCsrTransitionSpeed.Text = settings19.TransitionSpeed.ToString();
                    this.tbxScrSpaceBetweenSlides.Text = settings19.SpaceBetweenSlides.ToString();
                    this.tbxScrSlidesPerColumn.Text = settings19.SlidesPerColumn.ToString();

                    //Navigation and Pagination Settings
                    this.cbCsrIsPaginationEnabled.Checked = settings19.IsPaginationEnabled;
                    // The pagination list values are the numeric enum values, so the enum is cast
                    // to int before turning it into text.
                    this.rblPaginationType.SelectedValue = ((int)settings19.PaginationType).ToString();
                    this.cbCsrIsNavigationEnabled.Checked = settings19.IsNavigationEnabled;

                    //General Settings
                    if (settings19.AutoSlidesPerView) {
                        this.rblCsrSlidesPerView.SelectedValue = "0";
                    } else {
                        this.rblCsrSlidesPerView.SelectedValue = "-1";
                    }
                    this.BindCssClasses("CarouselSwiper", this.ddlRotatorTheme.SelectedValue, rotatorModule.CssClass);
                    this.LoadThemeArrows("CarouselSwiper");
                    // This reloads the template list already filled in the first switch and
                    // selects the stored template again.
                    this.LoadTemplateList("CarouselSwiper", Path.GetFileNameWithoutExtension(rotatorModule.ThemeName));
                    if (this.ddlHtmTemplate.Items.FindByValue(rotatorModule.HtmTemplate) != null) {
                        this.ddlHtmTemplate.SelectedValue = rotatorModule.HtmTemplate;
                    }

                    // CarouselSwiper hides the template row once its settings are found, even
                    // though it fills its controls directly instead of through
                    // LoadSettingsIntoControls.
                    trAscxControlSelect.Visible = false;

                }
            break;

            // Same message as the first switch, for types without their own settings controller.
            default:
                this.lblLoadSettingsInfo.Visible = true;
                this.lblLoadSettingsInfo.Text = DotNetNuke.Services.Localization.Localization.GetString("infoRotatorTypeDoesntSupport", this.LocalResourceFile);
                break;

            }
        }
    }
}

#pragma warning restore 1591
