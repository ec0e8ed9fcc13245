/*
 * Finds and reloads the XML configuration files that SaveRotatorConfig writes for the rotator edit
 * form. GetSettingsFilePath maps a folder and a name to a physical path under the portal.
 * GetSettingsFileItems lists the files in that folder whose names fit the same pattern, and the
 * item values it builds come back to LoadSettingsFromFile, which rebuilds the same path. For types
 * between BasicSliderV2 and SpotlightV2 the file is a module export, which ReadExportedSettings
 * turns into settings objects for LoadRotatorSettings. For the other types, each element named in
 * SettingsFileFields is copied into its control.
 */
using System.Collections.Generic;
using System.IO;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.Modules.LanraVexRotator.Library;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        /// <summary>
        /// The controls SaveRotatorConfig writes for each type, in its order: the index of the
        /// element name in the string table, then the control ID. The values that are not read
        /// from one control (the file name and the size fields) are not read back.
        /// </summary>
        private static readonly Dictionary<RotatorType, string> SettingsFileFields = new Dictionary<RotatorType, string>
        {
            { RotatorType.ChameleonSlider,
                "19064 tbxRotatorNumToRotate 19090 ddlRotatorTemplate 19116 ddlRotatorTheme "
                + "19138 ddlCssClassSelect 19158 ddlShadowSelect 19180 ddlShadowStyle "
                + "19206 tbxRotatorBorderSize 19234 tbxRotatorBorderColor 19264 cbjsFallback "
                + "19284 ddlCRSliderWAsRatio 19314 ddlCRSliderHAsRatio 19346 ddlMPItemWAsRatio "
                + "19376 ddlMPItemHAsRatio 19408 cbRandomizeContent 19430 tbxJpegQuality "
                + "19468 rblCropMethod 19526 tbxCRSliderW 19552 tbxCRSliderH 19580 cbCRAPEnabled "
                + "19602 tbxAPInterval 19626 cbAPPauseOnHover 19658 cbAPIndiDisplay 19688 ddlAPIndPosV "
                + "19710 ddlAPIndPosH 19732 tbxAPIndPosHOff 19760 tbxAPIndPosVOff "
                + "19788 ddlAPIndOrientation 19824 cbAPIndFlipDriect 19858 tbxAPIndWidth "
                + "19882 tbxAPIndHeight 19908 cbArrDisplay 19932 cbArrAutoHide 19958 tbxArrHideSpeed "
                + "19986 ddlArrPrevPosV 20012 ddlArrPrevPosH 20038 tbxArrPrevPosHOff "
                + "20070 tbxArrPrevPosVOff 20102 ddlArrNextPosV 20128 ddlArrNextPosH "
                + "20154 tbxArrNextPosHOff 20186 tbxArrNextPosVOff 20218 cbAPTDisplay "
                + "20242 cbAPTAutoHide 20268 tbxAPTHideSpeed 20296 ddlAPTPosV 20314 ddlAPTPosH "
                + "20332 tbxAPTPosHOff 20356 tbxAPTPosVOff 20380 cbItemInfDisplay 20412 tbxItemInfWidth "
                + "20440 tbxItemInfHeight 20470 ddlItemInfPosV 20496 ddlItemInfPosH "
                + "20522 tbxItemInfPosHOff 20554 tbxItemInfPosVOff 20586 tbxItemInfTitleLenght "
                + "20626 tbxItemInfDescriptionLenght 20678 cbThumbsDisplay 20708 cbThumbsAutoHide "
                + "20740 tbxThumbsHideSpeed 20774 cbThumbCaptions 20804 tbxThumbTitleLenght "
                + "20840 ddlThumbPagiDirection 20880 tbxThumbPagiDuration 20918 ddlThumbPagiEasing "
                + "20952 tbxThumbContW 20976 tbxThumbContH 21000 ddlThumbContPosV "
                + "21030 ddlThumiContPosH 21060 tbxThumbContPosVOff 21096 tbxThumbContPosHOff "
                + "21132 cbPagiDisplay 21158 tbxPagiPageAtOnce 21190 ddlPagiDirection 21220 ddlPagiPosV "
                + "21240 ddlPagiPosH 21260 tbxPagiPosHOff 21286 tbxPagiPosVOff 21312 cbSocialDisplay "
                + "21342 ddlSocialDirection 21376 cbSocialLoadAfterEffect 21422 ddlSocialPosV "
                + "21446 ddlSocialPosH 21470 tbxSocialPosHOff 21500 tbxSocialPosVOff "
                + "21530 cbSocialButtFace 21562 cbSocialButtGoogle 21598 cbSocialButtTwitter "
                + "21636 cbMPDisplay 21658 ddlMPPosV 21674 ddlMPPosH 21690 tbxMPPosHOff "
                + "21712 tbxMPPosVOff 21734 tbxMPTransDuration 21768 cbMPEffSlideDown "
                + "21800 cbMPEffSlideUp 21828 cbMPEffSlideLeft 21860 cbMPEffSlideRight "
                + "21894 cbMPEffFade 21916 cbMPEffStripes 21944 tbxMPEffStripesNumOf "
                + "21982 ddlMPEffStripesOrientation 22032 ddlMPEffStripesDirection "
                + "22078 ddlMPEffStripesStartAt 22120 cbMPEffStripesRandOrient "
                + "22168 cbMPEffStripesRandDirect 22216 cbMPEffStripesRandStartAt 22266 cbKeyBrowse "
                + "22288 cbRediOnClick 22314 ddlRediOnClickTarget 22404 ddlMPPosVAsRatio "
                + "22434 ddlMPPosHAsRatio 22464 ddlThumbContWAsRatio 22502 ddlThumbContHAsRatio "
                + "22540 ddlThumbContPosVAsRatio 22584 ddlThumbContPosHAsRatio 22628 ddlItemInfWAsRatio "
                + "22662 ddlItemInfHAsRatio 22696 ddlItemInfPosVAsRatio 22736 ddlItemInfPosHAsRatio "
                + "22776 ddlArrPrevPosVAsRatio 22816 ddlArrPrevPosHAsRatio 22856 ddlArrnextPosVAsRatio "
                + "22896 ddlArrnextPosHAsRatio 22936 ddlAPindPosVAsRatio 22972 ddlAPindPosHAsRatio "
                + "23008 ddlAPindWAsRatio 23038 ddlAPindHAsRatio 23068 ddlATTPosVAsRatio "
                + "23100 ddlATTPosHAsRatio 23132 ddlPagiPosVAsRatio 23166 ddlPagiPosHAsRatio "
                + "23200 ddlSocialPosVAsRatio 23238 ddlSocialPosHAsRatio 23276 cbCRTooltips "
                + "23310 cbCRTooltipTitle 23382 cbCRTooltipDescript 23478 ddlCRToolTipPosition "
                + "23514 ddlCRToolTipClasss 23550 cbChameleonStrechImage 23576 cbcrResizeToContent "
                + "23610 ddlCRmainPanelImageAlign 23652 cbcrShowOnHover 23692 cbCRVideoAutoPlay "
                + "23722 cbChameleonHeightReferencesWidth" },
            { RotatorType.BasicSlider,
                "19064 tbxRotatorNumToRotate 19090 ddlRotatorTemplate 19116 ddlRotatorTheme "
                + "19138 ddlCssClassSelect 19158 ddlShadowSelect 19180 ddlShadowStyle "
                + "19206 tbxRotatorBorderSize 19234 tbxRotatorBorderColor 19408 cbRandomizeContent "
                + "19430 tbxJpegQuality 19468 rblCropMethod 23768 tbxItemW 23790 tbxItemH "
                + "23814 tbxNumOfItems 23842 tbxARTitleLenght 23868 tbxARSubTitleLenght "
                + "23900 tbxARDescriptionLenght 23938 ddlAlignList 23962 ddlScrollingType "
                + "23984 cbImageRotationStart 24014 tbxDelay 24028 ddlTransition "
                + "24052 tbxTransitionSpeed 24086 tbxSizeBlock 24108 tbxSizeVStripe "
                + "24134 tbxSizeHStripe 24160 tbxDelayB 24184 tbxDelayVS 24212 tbxDelayHS "
                + "24240 cbAutoCenterImages 24268 cbDPlayButton 24298 cbDImageNum 24328 cbDisplayTimer "
                + "24364 cbDisplaySel 24398 cbDisplayThumb 24426 cbScrollVis 24456 cbRotationPause "
                + "24486 cbCPappears 24508 cbTBappears 24530 ddlTBtrans 24558 cbTISync 24574 ddlCPAlign "
                + "24598 ddlTimerAlign 24628 cbAutoAdjust 24650 cbShuffle 24668 cbPlayOnlyOnce "
                + "24688 tbTBW 24708 tbTBH 24728 tbPosTop 24748 tbPosLeft 24770 tbxTBTitleLenght" },
            { RotatorType.FlipCardsLegacy,
                "19064 tbxRotatorNumToRotate 19090 ddlRotatorTemplate 19116 ddlRotatorTheme "
                + "19408 cbRandomizeContent 19430 tbxJpegQuality 19468 rblCropMethod "
                + "24800 tbxFCRLoaderColor 24826 tbxFCRInnerSideColor 24858 tbxFCRSideShadowAlpha "
                + "24892 tbxFCRDropShadowAlpha 24926 tbxFCRDropShadowDistance "
                + "24966 tbxFCRDropShadowScale 25000 tbxFCRDropShadowBlurX 25034 tbxFCRDropShadowBlurY "
                + "25068 tbxFCRMenuDistanceX 25098 tbxFCRMenuDistanceY 25128 tbxFCRMenuColor1 "
                + "25152 tbxFCRMenuColor2 25176 tbxFCRMenuColor3 25200 tbxFCRControlSize "
                + "25226 tbxFCRControlDistance 25260 tbxFCRControlColor1 25290 tbxFCRControlColor2 "
                + "25320 tbxFCRControlAlpha 25348 tbxFCRControlAlphaOver 25384 tbxFCRControlsX "
                + "25406 tbxFCRControlsY 25428 ddlFCRControlsAlign 25458 tbxFCRTooltipHeight "
                + "25488 tbxFCRTooltipColor 25516 tbxFCRTooltipTextY 25544 tbxFCRTooltipTextStyle "
                + "25580 tbxFCRTooltipTextColor 25616 tbxFCRTooltipMarginLeft "
                + "25654 tbxFCRTooltipMarginRight 25694 tbxFCRTooltipTextSharpness "
                + "25738 tbxFCRTooltipTextThickness 25782 tbxFCRInfoWidth 25804 tbxFCRInfoBackground "
                + "25836 tbxFCRInfoBackgroundAlpha 25878 tbxFCRInfoMargin 25902 tbxFCRInfoSharpness "
                + "25932 tbxFCRInfoThickness 25962 tbxFCRAutoplay 25982 tbxFCRFieldOfView "
                + "24028 ddlFCRTransition 26008 tbxFCRPieces 26024 tbxFCRTime 24014 tbxFCRDelay "
                + "26036 tbxFCRDepthOffset 26062 tbxFCRCubeDistance" },
            { RotatorType.Carousel,
                "26090 tbxCarouselItemW 26104 tbxCarouselItemH 19032 tbxCarouselThumbW "
                + "19048 tbxCarouselThumbH 19064 tbxRotatorNumToRotate 19090 ddlRotatorTemplate "
                + "19116 ddlRotatorTheme 19138 ddlCssClassSelect 19284 rblCarouselMainWidthType "
                + "19314 rblCarouselMainHeightType 26118 ddlHtmTemplate 19408 cbRandomizeContent "
                + "19430 tbxJpegQuality 19468 rblCropMethod 26144 tbxCarouselRSliderW "
                + "26172 tbxCarouselRSliderH 26308 ddlCarouselOrientation 26334 tbxCarouselSlideDuration "
                + "26364 ddlCarouselStep 26386 ddlCarouselPageEffect 26418 ddlCarouselEasing "
                + "26434 cbCarouselInfinite 26454 cbIsDraggable 26480 tbxCarouselAutoplay "
                + "22314 ddlCarouselLinkOpen 26516 ddlThemeArrows 26566 tbxCarouselnumOfRows "
                + "26588 tbxCarouselnumOfColumns 26616 tbxItemTopPadding 26648 tbxItemLeftPadding "
                + "23842 tbxCarouselItemInfTitleLenght 26682 cbCarouselStripHtmlDesc "
                + "23900 tbxCarouselItemInfDescriptionLenght 19908 cbCarouselArrDisplay "
                + "19932 cbCarouselArrAutoHide 19986 ddlCarouselArrPrevPosV "
                + "20012 ddlCarouselArrPrevPosH 20038 tbxCarouselArrPrevPosHOff "
                + "20070 tbxCarouselArrPrevPosVOff 26726 ddlArrPrevHAsRatio 26760 ddlArrPrevVAsRatio "
                + "20102 ddlCarouselArrNextPosV 20128 ddlCarouselArrNextPosH "
                + "20154 tbxCarouselArrNextPosHOff 26794 tbxCarouselArrNextPosVOff "
                + "26826 ddlArrNextHAsRatio 26860 ddlArrNextVAsRatio 21132 cbCarouselPagiDisplay "
                + "21220 ddlCarouselPagiPosV 21240 ddlCarouselPagiPosH 21286 tbxCarouselPagiPosVOff "
                + "21260 tbxCarouselPagiPosHOff 26894 ddlCarouselPagiPosVRatio "
                + "26922 ddlCarouselPagiPosHRatio" },
            { RotatorType.PokerCarousel,
                "19064 tbxRotatorNumToRotate 19090 ddlRotatorTemplate 19116 ddlRotatorTheme "
                + "19138 ddlCssClassSelect 19264 cbjsFallback 19408 cbRandomizeContent "
                + "19430 tbxJpegQuality 19468 rblCropMethod 26950 ddlpkrhAlign 26966 ddlpkrvAlign "
                + "26982 tbxpkrhMargin 27000 tbxpkrvMargin 27018 tbxpkrfrontWidth "
                + "27042 tbxpkrfrontHeight 27068 tbxpkrcarouselWidth 27098 tbxpkrcarouselHeight "
                + "5558 tbxpkrleft 5614 tbxpkrright 5548 tbxpkrtop 5698 tbxpkrbottom "
                + "27130 tbxpkrbackZoom 2572 tbxpkrspeed 27150 ddlpkrvbuttonNav 2202 cbpkrautoplay "
                + "27172 tbxpkrautoplayInterval 27208 cbpkrpauseOnHover 27236 cbpkrmouse "
                + "27250 cbpkrshadow 27266 cbpkrreflection 27290 tbxpkrreflectionHeight "
                + "27326 tbxpkrreflectionOpacity 27364 cbpkrdescription 27390 tbxpkrbackOpacity "
                + "27416 tbxpkrTitleLenght 27442 tbxpkrDescriptionLenght" },
            { RotatorType.Spotlight,
                "19064 tbxRotatorNumToRotate 19090 ddlRotatorTemplate 19116 ddlRotatorTheme "
                + "19138 ddlCssClassSelect 19264 cbjsFallback 19408 cbRandomizeContent "
                + "19430 tbxJpegQuality 19468 rblCropMethod 27480 ddlntStyle 27494 tbxntstylespeed "
                + "27518 cbntshowControls 27546 cbntautoStart 27208 cbntpauseOnHover "
                + "27568 cbntShowTitleFromrescx" },
            { RotatorType.FancyCarousel,
                "19064 tbxRotatorNumToRotate 19090 ddlRotatorTemplate 19116 ddlRotatorTheme "
                + "19138 ddlCssClassSelect 19264 cbjsFallback 19408 cbRandomizeContent "
                + "19430 tbxJpegQuality 19468 rblCropMethod 27602 ddlSStransition 27626 cbSSuseThumbs "
                + "27648 cbSSusePagination 27678 cbSSuseArrows 27700 tbxSSthumbMargin "
                + "27726 cbSSautoPlay 27746 tbxSSdelay 27760 tbxSStransitionDuration 27800 cbSSkeyNav "
                + "27816 tbxSScaptionWidth 27416 tbxSStitleLenght 27442 tbxSSdescriptionLenght "
                + "27844 ddlSScontentPosition" },
            { RotatorType.CarouselSwiper,
                "18992 tbxCarouselSwiperRotatorWidth 19012 tbxCarouselSwiperRotatorHeight "
                + "19064 tbxRotatorNumToRotate 19090 ddlRotatorTemplate 19116 ddlRotatorTheme "
                + "19138 ddlCssClassSelect 26118 ddlHtmTemplate 19408 cbRandomizeContent "
                + "19430 tbxJpegQuality 27878 cbCsrDisplayTitle 27906 tbxCsrItemTitleLimit "
                + "27938 cbCsrDisplayDescription 27978 tbxCsrItemDescriptionLimit "
                + "28086 tbxCsrSlidesPerView 25962 cbCsrAutoplay 28116 tbxCsrAutoplayDelay "
                + "24052 tbCsrTransitionSpeed 28146 tbxScrSpaceBetweenSlides "
                + "28186 tbxScrSlidesPerColumn 28220 cbCsrIsPaginationEnabled 28262 rblPaginationType "
                + "28294 cbCsrIsNavigationEnabled" }
        };

        /// <summary>
        /// The file SaveRotatorConfig writes the configuration named name to, in folderPath.
        /// </summary>
        private string GetSettingsFilePath(string folderPath, string name)
        {
            // Concatenates ControlPath, string-table entry 18916, PortalId, entry 10380,
            // folderPath, entry 10380 again, name and entry 10400, then maps the virtual path to a
            // disk path with Server.MapPath. Because name sits directly before entry 10400, a call
            // with an empty name yields the folder plus the text that surrounds the name in every
            // file; GetSettingsFileItems relies on this to find the files. It and
            // LoadSettingsFromFile must both go through this method for the names they pass
            // between them to match.
            return Server.MapPath(ControlPath + StringResources.LocalizedStrings.GetString(18916) + PortalId + StringResources.LocalizedStrings.GetString(10380) + folderPath + StringResources.LocalizedStrings.GetString(10380) + name + StringResources.LocalizedStrings.GetString(10400));
        }

        /// <summary>
        /// The configuration files SaveRotatorConfig wrote for this module, as load-list items: the
        /// name as text, the name with rotatorXmlFullExtension as value.
        /// </summary>
        private List<ListItem> GetSettingsFileItems()
        {
            List<ListItem> items = new List<ListItem>();
            // The same entry GetSettingsFilePath appends after the name, so stripping it from a
            // file name undoes that step.
            string suffix = StringResources.LocalizedStrings.GetString(10400);
            // The path SaveRotatorConfig builds for an empty name: its folder, and the start of
            // the file names in it (empty when the path ends with a separator).
            string path = GetSettingsFilePath(GetSettingsFolderPath(), "");
            // Path.GetDirectoryName of the mapped path is the physical folder in which
            // GetSettingsFilePath places the files for this portal and folder path.
            DirectoryInfo folder = new DirectoryInfo(Path.GetDirectoryName(path));
            string prefix = Path.GetFileName(path);
            // Removing the suffix from the empty-name file part leaves the text that precedes the
            // name, so each matching file name splits as prefix, name and suffix.
            prefix = prefix.Substring(0, prefix.Length - suffix.Length);
            // A folder that does not exist gives an empty list instead of an exception from
            // GetFiles.
            if (folder.Exists)
            {
                // The pattern prefix*suffix keeps the list to files named by the same scheme; the
                // list order is whatever the file system returns.
                foreach (FileInfo file in folder.GetFiles(prefix + "*" + suffix))
                {
                    // Cuts the prefix and suffix off to recover the name: a file named prefix +
                    // "Winter" + suffix yields "Winter", which is the name GetSettingsFilePath was
                    // given.
                    string name = file.Name.Substring(prefix.Length, file.Name.Length - prefix.Length - suffix.Length);
                    // The item value carries rotatorXmlFullExtension; LoadSettingsFromFile removes
                    // the last extension again with Path.GetFileNameWithoutExtension before
                    // rebuilding the path, so the value itself is never used as a file name.
                    items.Add(new ListItem(name, name + rotatorXmlFullExtension));
                }
            }
            return items;
        }

        /// <summary>
        /// Reads a configuration file written by SaveRotatorConfig for this type (fileName is its
        /// load-list value) back into the controls it was written from; for the V2 types the file
        /// is the module export, which fills the form as the stored module would. False when the
        /// type has no field list, the export has no module row or the file is missing.
        /// </summary>
        private bool LoadSettingsFromFile(string fileName, string folderPath, RotatorType type)
        {
            string fields;
            // Path.GetFileNameWithoutExtension drops both the extension added in
            // GetSettingsFileItems and any directory part of fileName, so the file read is the one
            // GetSettingsFilePath names for the bare name inside folderPath.
            string filePath = GetSettingsFilePath(folderPath, Path.GetFileNameWithoutExtension(fileName));
            if (!File.Exists(filePath))
            {
                // A missing file changes no control and reports false, so the caller can tell that
                // nothing was loaded.
                return false;
            }
            XmlDocument document = new XmlDocument();
            // With no resolver, DTDs and external entities that the file references are not
            // fetched while Load parses it.
            document.XmlResolver = null;
            document.Load(filePath);
            // The range test uses the numeric order of RotatorType, so it holds only while the V2
            // members stay declared between BasicSliderV2 and SpotlightV2 inclusive; these types
            // never reach SettingsFileFields.
            if (type >= RotatorType.BasicSliderV2 && type <= RotatorType.SpotlightV2)
            {
                // Both sections are read from the one export. Module is required, while
                // CurrentSettings is null when the export has no MultiRotatorController element
                // and is passed on as null.
                LoadSettingsArgs args = new LoadSettingsArgs
                {
                    Module = ReadExportedSettings<RotatorModuleController.LanraVexRotatorModule>(document, "LanraVexRotatorModule"),
                    CurrentSettings = ReadExportedSettings<MultiRotatorController.MultiRotatorSettings>(document, nameof(MultiRotatorController))
                };
                if (args.Module == null)
                {
                    return false;
                }
                // The id is that of the module being edited; only the settings come from the file.
                LoadRotatorSettings(type, ModuleId, args);
                return true;
            }
            // Reached only for non-V2 types; a type with no entry in SettingsFileFields leaves
            // every control unchanged.
            if (!SettingsFileFields.TryGetValue(type, out fields))
            {
                return false;
            }
            // The list alternates a string-table index and a control ID, so even positions hold
            // indexes and odd ones hold IDs: "19064 tbxRotatorNumToRotate 19090
            // ddlRotatorTemplate" splits into four parts, read as two pairs at i = 0 and i = 2.
            // Each list must hold an even number of tokens for parts[i + 1] to exist.
            string[] parts = fields.Split(' ');
            for (int i = 0; i < parts.Length; i += 2)
            {
                // The string-table entry is the element name; "//" searches the whole document and
                // takes the first element with that name, however deeply it is nested. The same
                // index can feed differently named controls in different types, as 24028 does for
                // ddlTransition and ddlFCRTransition.
                XmlNode node = document.SelectSingleNode("//" + StringResources.LocalizedStrings.GetString(int.Parse(parts[i])));
                Control control = FindControl(parts[i + 1]);
                // An element absent from the file leaves its control as it was, so a file with
                // fewer elements fills only the fields it has.
                if (node == null)
                {
                    continue;
                }
                // Only three control kinds are handled; a null from FindControl or any other kind
                // fails every is test and is skipped. A check box is ticked only when the text
                // equals bool.TrueString, "True", by ordinal comparison, so "true" or "1" unticks
                // it. A list control takes the value only when one of its items has it; an unknown
                // value leaves the selection as it was rather than letting SelectedValue throw.
                if (control is TextBox)
                {
                    ((TextBox)control).Text = node.InnerText;
                }
                else if (control is CheckBox)
                {
                    ((CheckBox)control).Checked = node.InnerText == bool.TrueString;
                }
                else if (control is ListControl && ((ListControl)control).Items.FindByValue(node.InnerText) != null)
                {
                    ((ListControl)control).SelectedValue = node.InnerText;
                }
            }
            // True once the field list has been walked, even if no element in the file matched a
            // control.
            return true;
        }

        /// <summary>
        /// One kind of settings from a module export (LanraVexRotatorController.ExportModule): the
        /// element named after the kind, whose children are the setting names and values; null
        /// when the export has no such element.
        /// </summary>
        private static T ReadExportedSettings<T>(XmlDocument document, string kind) where T : class
        {
            // A document with no root element yields null, like a missing section; the indexer
            // returns the first child element of the root named kind.
            XmlElement element = document.DocumentElement == null ? null : document.DocumentElement[kind];
            if (element == null)
            {
                return null;
            }
            Dictionary<string, object> values = new Dictionary<string, object>();
            // Each child's element name is taken as a property name of T, and its text as the
            // value.
            foreach (XmlNode setting in element.ChildNodes)
            {
                // An empty element is a setting that was not set, and stays so.
                if (setting.InnerText.Length > 0)
                {
                    // A name that appears twice keeps the later value.
                    values[setting.Name] = setting.InnerText;
                }
            }
            // JavaScriptSerializer.ConvertToType sets T's properties from the dictionary entries
            // and converts each text to the property's type, so "12" becomes 12 for an int
            // property; a setting left out of the dictionary keeps T's default.
            return new JavaScriptSerializer().ConvertToType<T>(values);
        }
    }
}
