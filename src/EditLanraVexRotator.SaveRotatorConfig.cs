/*
 * Saves a rotator's settings as an XML file in a folder for the current portal and reports whether
 * the write finished. SaveRotatorConfig first fills the shared size fields through LoadSizeFields,
 * then builds the target path from ControlPath, PortalId, folderPath and fileName, and creates the
 * folder if it is missing. For seven V2 rotator types it parses the XML string that
 * LanraVexRotatorController.ExportModule returns for ModuleId and saves that document as it is.
 * For the other types it opens one XmlTextWriter on the path, and a switch picks a case: eight
 * cases copy the edit form's controls into a root element holding a general group and a content
 * group, while six named types and the default write nothing. Every element name is fetched from
 * StringResources.LocalizedStrings.GetString by numeric key, so cases that pass the same key ask
 * for the same name, and each writing case sets the result inside its own try, catch and finally.
 */
using System;
using System.Data;
using System.Xml.Serialization;
using System.Xml;
using System.Text;
using System.Net.Mail;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.IO;
using EvriRen.Modules.LanraVexRotator.Library;
using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.LanraVexRotator;
using DotNetNuke.Common;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Services.Localization;



namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {

        /// <summary>
        /// Returns true only when the chosen path runs to its end: either the V2 export was saved,
        /// or a switch case reached its WriteEndDocument call. It returns false when a switch case
        /// catches an exception, and for the six types and the default that write nothing.
        /// Exceptions from LoadSizeFields, from path mapping, from directory creation, from the V2
        /// export and parse, or from the XmlTextWriter constructor are not caught in this method
        /// and reach the caller. A false result can leave a partly written or empty file at the
        /// target path, because the file is opened before writing starts.
        /// </summary>
        private bool SaveRotatorConfig(string fileName, string folderPath, RotatorType type)
        {
            // Only a path that finishes writing sets this to true. The value returned is therefore
            // the state of the last step reached: false from the start, true after a complete
            // write, and false again if a switch case's catch block runs.
            bool result = false;
            // This must run before any branch reads mainPictureWidth, mainPictureHeight, thumbWidth
            // or thumbHeight, because those fields are written straight into the file.
            LoadSizeFields();

            // The path joins ControlPath, a fixed folder segment, the portal id, a separator, the
            // module ID, a separator, fileName and a suffix. So each portal and module gets its own
            // folder, and fileName names the file inside it.
            string xmlPath = Server.MapPath(ControlPath + StringResources.LocalizedStrings.GetString(18916) + PortalId + StringResources.LocalizedStrings.GetString(10380) + folderPath + StringResources.LocalizedStrings.GetString(10380) + fileName + StringResources.LocalizedStrings.GetString(10400));
            //create a folder for saving data
            if (!(System.IO.Directory.Exists(Server.MapPath(ControlPath + StringResources.LocalizedStrings.GetString(18916) + PortalId + StringResources.LocalizedStrings.GetString(10380) + folderPath + StringResources.LocalizedStrings.GetString(10380) ))))
            {
                // The folder expression here and in the Exists test must stay identical to the
                // folder part of xmlPath. If they drift apart, the file goes to a folder that was
                // never created, and XmlTextWriter or XmlWriter.Create fails with a
                // DirectoryNotFoundException. CreateDirectory also creates any missing parent
                // folders, so a new portal id or folderPath needs no earlier setup. The segment
                // after PortalId is the folderPath argument exactly as the caller passed it.
                System.IO.Directory.CreateDirectory(Server.MapPath(ControlPath + StringResources.LocalizedStrings.GetString(18916) + PortalId + StringResources.LocalizedStrings.GetString(10380) + folderPath + StringResources.LocalizedStrings.GetString(10380) ));
            }
            // The seven V2 types skip the form entirely: the file content is whatever the
            // controller exports for this ModuleId. Every other value falls to the else branch,
            // including types that have no case below. That branch opens the file before it knows
            // whether its case will write anything.
            if (type == RotatorType.BasicSliderV2 || type == RotatorType.FlipCardsV2 || type == RotatorType.FloatingPanelsV2 || type == RotatorType.FancyCarouselV2 || type == RotatorType.ParallaxV2 || type == RotatorType.CarouselSwiperV2 || type == RotatorType.SpotlightV2)
            {
                // In this branch fileName only picks the path. The saved content is the exported
                // document, and no element in it repeats the name or any form value, unlike every
                // switch case below.
                var xmlContent = new XmlDocument();
                // With XmlResolver set to null, the document resolves no external DTDs or entities
                // while it parses the exported string.
                xmlContent.XmlResolver = null;
                // ExportModule returns the module's data as a string. LoadXml throws XmlException
                // if that string is not well-formed XML. This branch has no try block, so that
                // exception, or any exception from ExportModule, goes straight to the caller
                // before XmlWriter.Create runs, and any file already at xmlPath stays as it was.
                xmlContent.LoadXml(new LanraVexRotatorController().ExportModule(ModuleId));
                // XmlWriter.Create opens the file at xmlPath and overwrites it. The settings keep
                // the XML declaration, require a single-root document and declare UTF-8. Indent
                // keeps its default of false, so the file is not pretty-printed. The using block
                // disposes the writer, which flushes and closes the file even if Save throws.
                using (var xmlWriter = XmlWriter.Create(xmlPath, new XmlWriterSettings
                {
                    OmitXmlDeclaration = false,
                    ConformanceLevel = ConformanceLevel.Document,
                    Encoding = System.Text.Encoding.UTF8,
                }))
                {
                    // Save writes the parsed document, not the original string. Insignificant
                    // white space that LoadXml dropped, because PreserveWhitespace is false by
                    // default, does not reach the file, so the bytes can differ from the export
                    // while the content stays the same.
                    xmlContent.Save(xmlWriter);
                }
                // result is set only after the using block has closed the writer, so a true from
                // this branch means the document was flushed to disk.
                result = true;
            }
            else
            {
                // The constructor creates or truncates the file at once, before the switch runs,
                // so even the cases that write nothing leave a file at xmlPath. It is outside
                // every try block, so an IO error while opening the file reaches the caller. The
                // writer keeps its default Formatting.None, so every file from the switch is
                // written without indentation.
                var xmlWriter = new XmlTextWriter(xmlPath, System.Text.Encoding.UTF8);
                // Each writing case has the same shape: try to write the whole document and set
                // result, catch any exception and set result to false, and close the writer in
                // finally. Inside a case, the order of the calls is the order of the elements in
                // the file, so moving a block of three calls moves that element.
                switch (type)
                {
                    // ChameleonSlider writes the longest element list of all cases. Before any XML
                    // is written, it settles the slide direction state, because the four direction
                    // checkboxes and two derived flags are saved from whatever this first step
                    // leaves behind.
                    case RotatorType.ChameleonSlider:
                        try
                        {
                            // Both flags start false. They can change only when cbMPEffSlide is
                            // checked and the selected slide type differs from the string under
                            // key 714. They are written near the end of the content group, apart
                            // from the four direction checkboxes.
                            bool mPEffSlideLeft = false;
                            bool mPEffSlideDown = false;

                            // This block can rewrite the four direction checkboxes before they are
                            // saved. Example: with cbMPEffSlide checked and rblMPEffSlideType set
                            // to the string under key 752, all four boxes are unchecked,
                            // mPEffSlideLeft becomes true and mPEffSlideDown stays false. The file
                            // then holds False for each direction box and True for the left flag.
                            if (cbMPEffSlide.Checked == true)
                            {
                                // When the selected slide type equals the string under key 714,
                                // nothing is cleared. The user's own direction boxes are then
                                // saved as they are, and both flags stay false.
                                if (rblMPEffSlideType.SelectedValue != StringResources.LocalizedStrings.GetString(714))
                                {
                                    // Clearing changes the checkbox controls themselves, not local
                                    // copies, so the form holds the unchecked state for the rest
                                    // of this request as well as in the file.
                                    cbMPEffSlideUp.Checked = false;
                                    cbMPEffSlideLeft.Checked = false;
                                    cbMPEffSlideDown.Checked = false;
                                    cbMPEffSlideRight.Checked = false;

                                    // Each ternary yields the same bool as the comparison alone. A
                                    // selection that matches the string under key 752 sets the
                                    // left flag, one that matches key 818 sets the down flag, and
                                    // any other selection leaves both false while still clearing
                                    // the four boxes.
                                    mPEffSlideLeft = rblMPEffSlideType.SelectedValue == StringResources.LocalizedStrings.GetString(752) ? true : false;
                                    mPEffSlideDown = rblMPEffSlideType.SelectedValue == StringResources.LocalizedStrings.GetString(818) ? true : false;

                                }
                            }
                            else {

                                // With the slide effect off, all four direction boxes are cleared
                                // and both flags stay false, so the file records no slide
                                // direction at all.
                                cbMPEffSlideUp.Checked = false;
                                cbMPEffSlideLeft.Checked = false;
                                cbMPEffSlideDown.Checked = false;
                                cbMPEffSlideRight.Checked = false;
                            }

                            // Every branch writes the same opening: a root element, then a general
                            // group containing the fileName value first.
                            xmlWriter.WriteStartDocument();
                            // The root element opened here is not closed by name in this case.
                            // WriteEndDocument at the end of the try block closes every element
                            // still open, and that is what ends the root.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18944));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18964));

                            // The element holding fileName comes first inside the general group in every
                            // branch, and it repeats the value that names the file.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(10510));

                            // WriteString escapes markup characters, so a fileName containing an
                            // ampersand or a less-than sign is stored as an entity reference, not
                            // as raw text.
                            xmlWriter.WriteString(fileName);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18992));
                            // These four values are the fields that LoadSizeFields filled at the
                            // start of the method, not text boxes. Their ToString output is
                            // written unchanged.
                            xmlWriter.WriteString(mainPictureWidth.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19012));
                            xmlWriter.WriteString(mainPictureHeight.ToString());
                            xmlWriter.WriteEndElement();

                            // thumbWidth and thumbHeight also come from LoadSizeFields. The
                            // Carousel case writes its own thumbnail text boxes under these two
                            // keys instead.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19032));
                            xmlWriter.WriteString(thumbWidth.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19048));
                            xmlWriter.WriteString(thumbHeight.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19064));
                            // Text box values are written exactly as typed, with no parsing,
                            // trimming or range check. An empty box gives an element with no text.
                            xmlWriter.WriteString(tbxRotatorNumToRotate.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19090));
                            // SelectedValue is the value of the chosen list item, or an empty
                            // string when no item is selected. In that case the element is written
                            // with no text.
                            xmlWriter.WriteString(ddlRotatorTemplate.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19116));
                            xmlWriter.WriteString(ddlRotatorTheme.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19138));
                            xmlWriter.WriteString(ddlCssClassSelect.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19158));
                            xmlWriter.WriteString(ddlShadowSelect.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19180));
                            xmlWriter.WriteString(ddlShadowStyle.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19206));
                            // Border size and color are copied as typed. No unit or color format
                            // is checked before saving.
                            xmlWriter.WriteString(tbxRotatorBorderSize.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19234));
                            xmlWriter.WriteString(tbxRotatorBorderColor.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19264));
                            // Checked.ToString writes True or False with a capital first letter.
                            // Convert.ToBoolean and bool.Parse both read that form back.
                            xmlWriter.WriteString(cbjsFallback.Checked.ToString());
                            xmlWriter.WriteEndElement();
                             


                            // Keys 19284 and 19314 are also used by the Carousel case. There they
                            // hold rblCarouselMainWidthType and rblCarouselMainHeightType, not
                            // these ratio drop-downs, so the same element name carries different
                            // selections depending on the rotator type.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19284));
                            xmlWriter.WriteString(ddlCRSliderWAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19314));
                            xmlWriter.WriteString(ddlCRSliderHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19346));
                            // The item ratio choices follow the slider ratio choices. Keys 19346
                            // and 19376 appear only in this case.
                            xmlWriter.WriteString(ddlMPItemWAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19376));
                            xmlWriter.WriteString(ddlMPItemHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            //general
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19408));
                            // Despite the label above, these elements are still inside the general
                            // group. These three settings appear in this order in every writing
                            // case except CarouselSwiper, which writes only the first two.
                            xmlWriter.WriteString(cbRandomizeContent.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19430));
                            // tbxJpegQuality is written as text. No numeric range is applied to it
                            // in this method.
                            xmlWriter.WriteString(tbxJpegQuality.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19468));
                            // rblCropMethod.SelectedValue is saved as it is. CarouselSwiper is the
                            // only writing case that leaves this element out.
                            xmlWriter.WriteString(rblCropMethod.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // This closes the general group that was opened before fileName was written.
                            // Everything after it belongs to the content group.
                            xmlWriter.WriteEndElement(); //General

                            //Content
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19492));
                            // The slider width and height in the content group are the raw text
                            // box values. They can differ from the computed thumbWidth and
                            // thumbHeight written above.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19526));
                            xmlWriter.WriteString(tbxCRSliderW.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19552));
                            xmlWriter.WriteString(tbxCRSliderH.Text);
                            xmlWriter.WriteEndElement();

                            //autoPanel
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19580));
                            // Every auto panel value is written whether or not cbCRAPEnabled is
                            // checked. Turning the feature off therefore keeps its interval and
                            // hover setting in the file.
                            xmlWriter.WriteString(cbCRAPEnabled.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19602));
                            // The interval is raw text, so a blank box is saved as an empty
                            // element rather than as a default number.
                            xmlWriter.WriteString(tbxAPInterval.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19626));
                            // The pause-on-hover flag is saved from cbAPPauseOnHover, which is a
                            // separate checkbox from the pause flag that the PokerCarousel and
                            // Spotlight cases write under key 27208.
                            xmlWriter.WriteString(cbAPPauseOnHover.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            //individual
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19658));
                            // The indicator block uses the layout that the arrow, title and other
                            // blocks below also follow: a display flag, a vertical and a
                            // horizontal position choice, then the horizontal offset followed by
                            // the vertical offset as raw text.
                            xmlWriter.WriteString(cbAPIndiDisplay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19688));
                            xmlWriter.WriteString(ddlAPIndPosV.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19710));
                            xmlWriter.WriteString(ddlAPIndPosH.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19732));
                            // Offsets are raw text, so a value such as -10 is kept exactly as
                            // typed. The matching ratio choices for these positions are written
                            // much later, near the end of the group.
                            xmlWriter.WriteString(tbxAPIndPosHOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19760));
                            xmlWriter.WriteString(tbxAPIndPosVOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19788));
                            // The orientation choice and the flag after it are indicator-only
                            // settings. Neither has a matching element in any other case.
                            xmlWriter.WriteString(ddlAPIndOrientation.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19824));
                            xmlWriter.WriteString(cbAPIndFlipDriect.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19858));
                            // Indicator width and height are raw text, and their ratio choices are
                            // written later under keys 23008 and 23038.
                            xmlWriter.WriteString(tbxAPIndWidth.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19882));
                            xmlWriter.WriteString(tbxAPIndHeight.Text);
                            xmlWriter.WriteEndElement();

                            //arrows
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19908));
                            // All keys in this arrow block except 19958 and 20186 reappear in the
                            // Carousel case. The Carousel writes no hide speed, and it puts its
                            // next-arrow vertical offset under key 26794 instead of 20186.
                            xmlWriter.WriteString(cbArrDisplay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19932));
                            // The auto-hide flag and the hide speed after it are written even when
                            // cbArrDisplay is unchecked.
                            xmlWriter.WriteString(cbArrAutoHide.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19958));
                            // The hide speed is raw text. The aTitle and thumbs blocks below write
                            // their own hide speeds under separate keys.
                            xmlWriter.WriteString(tbxArrHideSpeed.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19986));
                            // The previous-arrow position takes four elements: vertical choice,
                            // horizontal choice, horizontal offset and vertical offset, in that
                            // order.
                            xmlWriter.WriteString(ddlArrPrevPosV.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20012));
                            xmlWriter.WriteString(ddlArrPrevPosH.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20038));
                            xmlWriter.WriteString(tbxArrPrevPosHOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20070));
                            xmlWriter.WriteString(tbxArrPrevPosVOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20102));
                            // The next-arrow position repeats the previous-arrow layout with its
                            // own keys and controls.
                            xmlWriter.WriteString(ddlArrNextPosV.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20128));
                            xmlWriter.WriteString(ddlArrNextPosH.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20154));
                            xmlWriter.WriteString(tbxArrNextPosHOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20186));
                            xmlWriter.WriteString(tbxArrNextPosVOff.Text);
                            xmlWriter.WriteEndElement();

                            //aTitle
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20218));
                            // cbAPTDisplay and the rest of the aTitle settings are written even
                            // when the title is hidden, so turning it back on restores the saved
                            // positions.
                            xmlWriter.WriteString(cbAPTDisplay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20242));
                            xmlWriter.WriteString(cbAPTAutoHide.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20268));
                            // Like the arrows, the aTitle block has its own hide speed text,
                            // separate from the arrow and thumbs hide speeds.
                            xmlWriter.WriteString(tbxAPTHideSpeed.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20296));
                            xmlWriter.WriteString(ddlAPTPosV.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20314));
                            xmlWriter.WriteString(ddlAPTPosH.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20332));
                            xmlWriter.WriteString(tbxAPTPosHOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20356));
                            xmlWriter.WriteString(tbxAPTPosVOff.Text);
                            xmlWriter.WriteEndElement();

                            //iTitle
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20380));
                            // The iTitle block starts with its display flag, then its size, then
                            // its position, and ends with two length limits.
                            xmlWriter.WriteString(cbItemInfDisplay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20412));
                            // Width and height are raw text, and their ratio choices are written
                            // later under keys 22628 and 22662.
                            xmlWriter.WriteString(tbxItemInfWidth.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20440));
                            xmlWriter.WriteString(tbxItemInfHeight.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20470));
                            xmlWriter.WriteString(ddlItemInfPosV.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20496));
                            xmlWriter.WriteString(ddlItemInfPosH.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20522));
                            xmlWriter.WriteString(tbxItemInfPosHOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20554));
                            xmlWriter.WriteString(tbxItemInfPosVOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20586));
                            // These length limits are copied as text, while the tooltip lengths
                            // further down are parsed to integers first. A non-numeric entry
                            // therefore survives here but becomes 0 there.
                            xmlWriter.WriteString(tbxItemInfTitleLenght.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20626));
                            xmlWriter.WriteString(tbxItemInfDescriptionLenght.Text);
                            xmlWriter.WriteEndElement();

                            //thumbs
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20678));
                            // The thumbs block holds display, auto-hide and hide speed flags,
                            // caption settings, paging settings, and the container's size and
                            // position.
                            xmlWriter.WriteString(cbThumbsDisplay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20708));
                            xmlWriter.WriteString(cbThumbsAutoHide.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20740));
                            // The thumbs hide speed is raw text, kept even when cbThumbsAutoHide
                            // is unchecked.
                            xmlWriter.WriteString(tbxThumbsHideSpeed.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20774));
                            // The caption flag and the title length after it are independent. The
                            // length is saved even when captions are off.
                            xmlWriter.WriteString(cbThumbCaptions.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20804));
                            xmlWriter.WriteString(tbxThumbTitleLenght.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20840));
                            // Direction, duration and easing for thumbnail paging are written in
                            // that order. Only the duration is free text.
                            xmlWriter.WriteString(ddlThumbPagiDirection.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20880));
                            xmlWriter.WriteString(tbxThumbPagiDuration.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20918));
                            xmlWriter.WriteString(ddlThumbPagiEasing.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20952));
                            // Container width and height are raw text, and their ratio choices are
                            // written later under keys 22464 and 22502.
                            xmlWriter.WriteString(tbxThumbContW.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20976));
                            xmlWriter.WriteString(tbxThumbContH.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21000));
                            xmlWriter.WriteString(ddlThumbContPosV.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21030));
                            xmlWriter.WriteString(ddlThumiContPosH.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21060));
                            // Unlike the other position blocks in this case, the thumbnail
                            // container writes its vertical offset before its horizontal one.
                            xmlWriter.WriteString(tbxThumbContPosVOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21096));
                            xmlWriter.WriteString(tbxThumbContPosHOff.Text);
                            xmlWriter.WriteEndElement();

                            //Pagination
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21132));
                            // Pagination keys 21132, 21220, 21240, 21260 and 21286 are reused by
                            // the Carousel case. The keys for tbxPagiPageAtOnce and
                            // ddlPagiDirection, 21158 and 21190, appear only here.
                            xmlWriter.WriteString(cbPagiDisplay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21158));
                            // The page count is raw text and is not checked against the number of
                            // items.
                            xmlWriter.WriteString(tbxPagiPageAtOnce.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21190));
                            // After the direction choice, the position follows the usual order:
                            // vertical choice, horizontal choice, horizontal offset, vertical
                            // offset.
                            xmlWriter.WriteString(ddlPagiDirection.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21220));
                            xmlWriter.WriteString(ddlPagiPosV.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21240));
                            xmlWriter.WriteString(ddlPagiPosH.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21260));
                            xmlWriter.WriteString(tbxPagiPosHOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21286));
                            xmlWriter.WriteString(tbxPagiPosVOff.Text);
                            xmlWriter.WriteEndElement();

                            //Social Icons
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21312));
                            // The social block writes a display flag, a direction choice, a load
                            // flag and a position, and then three separate button flags.
                            xmlWriter.WriteString(cbSocialDisplay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21342));
                            // ddlSocialDirection is saved by value. Its ratio choices for position
                            // come later, under keys 23200 and 23238.
                            xmlWriter.WriteString(ddlSocialDirection.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21376));
                            // This flag comes from cbSocialLoadAfterEffect and is saved whether or
                            // not the social block is shown.
                            xmlWriter.WriteString(cbSocialLoadAfterEffect.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21422));
                            xmlWriter.WriteString(ddlSocialPosV.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21446));
                            xmlWriter.WriteString(ddlSocialPosH.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21470));
                            xmlWriter.WriteString(tbxSocialPosHOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21500));
                            xmlWriter.WriteString(tbxSocialPosVOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21530));
                            // Each of the three button flags is its own checkbox, and all three
                            // are written every time, so a button can be saved as enabled while
                            // cbSocialDisplay is off.
                            xmlWriter.WriteString(cbSocialButtFace.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21562));
                            xmlWriter.WriteString(cbSocialButtGoogle.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21598));
                            xmlWriter.WriteString(cbSocialButtTwitter.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            //MediaPanel
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21636));
                            // The media panel block writes its display flag, its position and its
                            // transition duration. The effect settings follow under their own
                            // label.
                            xmlWriter.WriteString(cbMPDisplay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21658));
                            // The media panel position uses the usual order of vertical choice,
                            // horizontal choice, horizontal offset, vertical offset.
                            xmlWriter.WriteString(ddlMPPosV.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21674));
                            xmlWriter.WriteString(ddlMPPosH.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21690));
                            xmlWriter.WriteString(tbxMPPosHOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21712));
                            xmlWriter.WriteString(tbxMPPosVOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21734));
                            // The transition duration is raw text from tbxMPTransDuration.
                            xmlWriter.WriteString(tbxMPTransDuration.Text);
                            xmlWriter.WriteEndElement();

                            //MediaPanel filters           
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21768));
                            // These four direction boxes carry the state left by the block at the
                            // top of this case, not necessarily what the user ticked. When the
                            // slide effect is off, or a slide type other than the key 714 string
                            // is chosen, all four are written as False.
                            xmlWriter.WriteString(cbMPEffSlideDown.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21800));
                            xmlWriter.WriteString(cbMPEffSlideUp.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21828));
                            xmlWriter.WriteString(cbMPEffSlideLeft.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21860));
                            xmlWriter.WriteString(cbMPEffSlideRight.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21894));
                            // Fade and stripes are independent flags. Both can be saved as True
                            // together, because nothing here makes them exclusive.
                            xmlWriter.WriteString(cbMPEffFade.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21916));
                            xmlWriter.WriteString(cbMPEffStripes.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21944));
                            // The stripe count is raw text. The three stripe choices after it are
                            // drop-down values, followed by three random flags.
                            xmlWriter.WriteString(tbxMPEffStripesNumOf.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21982));
                            // Orientation, direction and start point are each written as a
                            // SelectedValue, and each has a matching random flag further down that
                            // is saved alongside it.
                            xmlWriter.WriteString(ddlMPEffStripesOrientation.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22032));
                            xmlWriter.WriteString(ddlMPEffStripesDirection.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22078));
                            xmlWriter.WriteString(ddlMPEffStripesStartAt.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22120));
                            // The three random flags follow the same order as the three stripe
                            // choices above: orientation, direction, start point.
                            xmlWriter.WriteString(cbMPEffStripesRandOrient.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22168));
                            xmlWriter.WriteString(cbMPEffStripesRandDirect.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22216));
                            xmlWriter.WriteString(cbMPEffStripesRandStartAt.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            //redirections
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22266));
                            // The redirection block writes the key browse flag, the click redirect
                            // flag and the click target.
                            xmlWriter.WriteString(cbKeyBrowse.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22288));
                            // cbRediOnClick and the target choice after it are written together,
                            // so the target is kept even when redirecting on click is off.
                            xmlWriter.WriteString(cbRediOnClick.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22314));
                            // Key 22314 for the click target is also used by the Carousel case,
                            // which fills it from ddlCarouselLinkOpen.
                            xmlWriter.WriteString(ddlRediOnClickTarget.SelectedValue);
                            xmlWriter.WriteEndElement();


                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22352));
                            // The two flags computed at the top of this case are written here,
                            // after the redirection settings and away from the media panel block.
                            // Both are False unless the slide effect is on and the slide type
                            // matches key 752 or key 818.
                            xmlWriter.WriteString(mPEffSlideLeft.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22378));
                            xmlWriter.WriteString(mPEffSlideDown.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22404));
                            // From here to the tooltip label, every element takes the
                            // SelectedValue of an AsRatio drop-down for a position or size that
                            // was written earlier in the group.
                            xmlWriter.WriteString(ddlMPPosVAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22434));
                            xmlWriter.WriteString(ddlMPPosHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22464));
                            xmlWriter.WriteString(ddlThumbContWAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22502));
                            xmlWriter.WriteString(ddlThumbContHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22540));
                            xmlWriter.WriteString(ddlThumbContPosVAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22584));
                            xmlWriter.WriteString(ddlThumbContPosHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22628));
                            xmlWriter.WriteString(ddlItemInfWAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22662));
                            xmlWriter.WriteString(ddlItemInfHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22696));
                            xmlWriter.WriteString(ddlItemInfPosVAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22736));
                            xmlWriter.WriteString(ddlItemInfPosHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22776));
                            // Ratio choices for the previous arrow come first, then the next
                            // arrow, using ddlArrnextPosVAsRatio and ddlArrnextPosHAsRatio as
                            // named.
                            xmlWriter.WriteString(ddlArrPrevPosVAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22816));
                            xmlWriter.WriteString(ddlArrPrevPosHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22856));
                            xmlWriter.WriteString(ddlArrnextPosVAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22896));
                            xmlWriter.WriteString(ddlArrnextPosHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22936));
                            xmlWriter.WriteString(ddlAPindPosVAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22972));
                            xmlWriter.WriteString(ddlAPindPosHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();


                            // Width and height ratio choices for the indicator sit between its
                            // position ratios and the aTitle ratios.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23008));
                            xmlWriter.WriteString(ddlAPindWAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23038));
                            xmlWriter.WriteString(ddlAPindHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // The two ratio choices written next come from ddlATTPosVAsRatio and
                            // ddlATTPosHAsRatio.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23068));
                            xmlWriter.WriteString(ddlATTPosVAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();


                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23100));
                            xmlWriter.WriteString(ddlATTPosHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();


                            // Pagination and social ratio choices close the ratio run, each as a
                            // vertical then horizontal pair.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23132));
                            xmlWriter.WriteString(ddlPagiPosVAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23166));
                            xmlWriter.WriteString(ddlPagiPosHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23200));
                            xmlWriter.WriteString(ddlSocialPosVAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23238));
                            xmlWriter.WriteString(ddlSocialPosHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();
                            //Tooltips

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23276));
                            // The tooltip block writes an on flag, then title and description
                            // flags, each followed by its length, then a position and a class
                            // choice.
                            xmlWriter.WriteString(cbCRTooltips.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23310));
                            // The title flag is saved before the title length, which is parsed
                            // below.
                            xmlWriter.WriteString(cbCRTooltipTitle.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // The tooltip lengths are the only text values in this case that are
                            // parsed to int before writing. int.TryParse sets the variable to 0
                            // when parsing fails. Example: "25" and " 25 " are both written as 25,
                            // since surrounding white space is allowed, while "25px", an empty box
                            // or a number beyond int range is written as 0.
                            int tooltipTitleLenght = 0;
                            int tooltipDescriptionLenght = 0;
                            int.TryParse(tbxCRTooltipTitleLenght.Text, out tooltipTitleLenght);
                            int.TryParse(tbxCRTooltipDescriptLenght.Text, out tooltipDescriptionLenght);
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23340));
                            // The title length goes in before the description flag, and the
                            // description length after it, so flags and lengths alternate in the
                            // file.
                            xmlWriter.WriteString(tooltipTitleLenght.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23382));
                            xmlWriter.WriteString(cbCRTooltipDescript.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23424));
                            xmlWriter.WriteString(tooltipDescriptionLenght.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23478));
                            // The tooltip position is written as a SelectedValue from
                            // ddlCRToolTipPosition.
                            xmlWriter.WriteString(ddlCRToolTipPosition.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23514));
                            // The class choice is saved from ddlCRToolTipClasss by value, with no
                            // check against any list of classes.
                            xmlWriter.WriteString(ddlCRToolTipClasss.SelectedValue);
                            xmlWriter.WriteEndElement();

                            //main panel

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23550));
                            // The main panel block writes five flags and one alignment choice, all
                            // of which apply to the main panel of this rotator type.
                            xmlWriter.WriteString(cbChameleonStrechImage.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23576));
                            // The resize flag comes from cbcrResizeToContent and is independent of
                            // the stretch flag above.
                            xmlWriter.WriteString(cbcrResizeToContent.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23610));
                            xmlWriter.WriteString(ddlCRmainPanelImageAlign.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23652));
                            xmlWriter.WriteString(cbcrShowOnHover.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23692));
                            // The video autoplay flag is saved from cbCRVideoAutoPlay whether or
                            // not the main panel shows video.
                            xmlWriter.WriteString(cbCRVideoAutoPlay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23722));
                            // This is the last element of the content group. New content settings
                            // for this type belong before the WriteEndElement that follows.
                            xmlWriter.WriteString(cbChameleonHeightReferencesWidth.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            


                            // This closes the content group only. The root is still open at this
                            // point.
                            xmlWriter.WriteEndElement(); //Content

                            // WriteEndDocument closes every open element, which here means the
                            // root. result becomes true only if every write above succeeded.
                            xmlWriter.WriteEndDocument();
                            result = true;
                        }
                        catch
                        {
                            // Any exception raised while writing lands here and is swallowed, so
                            // the caller sees only false. The partly written file is still closed
                            // in finally and stays at xmlPath.
                            result = false;
                        }
                        finally
                        {
                            // Closing in finally flushes what was written and releases the file on
                            // success and on failure. The Close after the switch repeats this
                            // call.
                            xmlWriter.Close();
                        }
                        // break leaves the switch, and the writer is closed once more after it.
                        break;
                    // BasicSlider writes the same general opening as ChameleonSlider up to the
                    // border color, but without cbjsFallback and the four ratio drop-downs. It
                    // then closes the root explicitly before ending the document.
                    case RotatorType.BasicSlider:
                        try
                        {
                            xmlWriter.WriteStartDocument();
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18944));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18964));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(10510));

                            xmlWriter.WriteString(fileName);
                            xmlWriter.WriteEndElement();

                            // The size values are the LoadSizeFields results, written the same way
                            // as in ChameleonSlider, so a change to those fields shows up in both
                            // files.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18992));
                            xmlWriter.WriteString(mainPictureWidth.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19012));
                            xmlWriter.WriteString(mainPictureHeight.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19032));
                            xmlWriter.WriteString(thumbWidth.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19048));
                            xmlWriter.WriteString(thumbHeight.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19064));
                            xmlWriter.WriteString(tbxRotatorNumToRotate.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19090));
                            xmlWriter.WriteString(ddlRotatorTemplate.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19116));
                            xmlWriter.WriteString(ddlRotatorTheme.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19138));
                            xmlWriter.WriteString(ddlCssClassSelect.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19158));
                            xmlWriter.WriteString(ddlShadowSelect.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19180));
                            xmlWriter.WriteString(ddlShadowStyle.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19206));
                            xmlWriter.WriteString(tbxRotatorBorderSize.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19234));
                            xmlWriter.WriteString(tbxRotatorBorderColor.Text);
                            xmlWriter.WriteEndElement();


                            //general
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19408));
                            // The general group ends with the three shared settings, with nothing
                            // between them and the close below.
                            xmlWriter.WriteString(cbRandomizeContent.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19430));
                            xmlWriter.WriteString(tbxJpegQuality.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19468));
                            xmlWriter.WriteString(rblCropMethod.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // This ends the general group. Every element after it belongs to the
                            // content group until the next WriteEndElement that is marked Content.
                            xmlWriter.WriteEndElement(); //General

                            //Content
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19492));

                            // Item width and height come from tbxItemW and tbxItemH as typed. They
                            // are independent of the mainPictureWidth and mainPictureHeight values
                            // written in the general group.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23768));
                            xmlWriter.WriteString(tbxItemW.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23790));
                            xmlWriter.WriteString(tbxItemH.Text);
                            xmlWriter.WriteEndElement();

                            // The item count is raw text and is not compared with the rotate count
                            // written in the general group.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23814));
                            xmlWriter.WriteString(tbxNumOfItems.Text);
                            xmlWriter.WriteEndElement();

                            // Keys 23842 and 23900 for the title and description lengths are
                            // reused by the Carousel case for its own item info lengths.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23842));
                            xmlWriter.WriteString(tbxARTitleLenght.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23868));
                            xmlWriter.WriteString(tbxARSubTitleLenght.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23900));
                            xmlWriter.WriteString(tbxARDescriptionLenght.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23938));
                            // Alignment and scrolling type are SelectedValue strings. The rotation
                            // start flag after them is a checkbox.
                            xmlWriter.WriteString(ddlAlignList.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23962));
                            xmlWriter.WriteString(ddlScrollingType.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23984));
                            xmlWriter.WriteString(cbImageRotationStart.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // Key 24014 for tbxDelay is also written by FlipCardsLegacy from
                            // tbxFCRDelay, and key 24028 below is written by FlipCardsLegacy from
                            // ddlFCRTransition.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24014));
                            xmlWriter.WriteString(tbxDelay.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24028));
                            xmlWriter.WriteString(ddlTransition.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // Key 24052 for the transition speed reappears in CarouselSwiper,
                            // where it is filled from tbCsrTransitionSpeed.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24052));
                            xmlWriter.WriteString(tbxTransitionSpeed.Text);
                            xmlWriter.WriteEndElement();

                            // The three size texts and the three delay texts that follow come in
                            // matching order: block, vertical stripe, horizontal stripe.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24086));
                            xmlWriter.WriteString(tbxSizeBlock.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24108));
                            xmlWriter.WriteString(tbxSizeVStripe.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24134));
                            xmlWriter.WriteString(tbxSizeHStripe.Text);
                            xmlWriter.WriteEndElement();

                            // These delay texts come from tbxDelayB, tbxDelayVS and tbxDelayHS and
                            // are separate from the tbxDelay value above.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24160));
                            xmlWriter.WriteString(tbxDelayB.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24184));
                            xmlWriter.WriteString(tbxDelayVS.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24212));
                            xmlWriter.WriteString(tbxDelayHS.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24240));
                            // A long run of checkbox flags starts here. Each is written as True or
                            // False whatever the other settings are.
                            xmlWriter.WriteString(cbAutoCenterImages.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24268));
                            xmlWriter.WriteString(cbDPlayButton.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24298));
                            xmlWriter.WriteString(cbDImageNum.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // The timer flag and the ddlTimerAlign choice further down are written
                            // independently of each other.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24328));
                            xmlWriter.WriteString(cbDisplayTimer.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24364));
                            xmlWriter.WriteString(cbDisplaySel.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24398));
                            xmlWriter.WriteString(cbDisplayThumb.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24426));
                            xmlWriter.WriteString(cbScrollVis.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24456));
                            xmlWriter.WriteString(cbRotationPause.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // The two appear flags that start here are followed by ddlTBtrans and
                            // the sync flag.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24486));
                            xmlWriter.WriteString(cbCPappears.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24508));
                            xmlWriter.WriteString(cbTBappears.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // ddlTBtrans is saved by value between the checkbox flags.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24530));
                            xmlWriter.WriteString(ddlTBtrans.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // The two alignment choices that follow the sync flag come from
                            // ddlCPAlign and ddlTimerAlign.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24558));
                            xmlWriter.WriteString(cbTISync.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24574));
                            xmlWriter.WriteString(ddlCPAlign.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24598));
                            xmlWriter.WriteString(ddlTimerAlign.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // Auto adjust, shuffle and play-once are three independent flags.
                            // Shuffle here is separate from cbRandomizeContent in the general
                            // group.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24628));
                            xmlWriter.WriteString(cbAutoAdjust.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24650));
                            xmlWriter.WriteString(cbShuffle.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24668));
                            xmlWriter.WriteString(cbPlayOnlyOnce.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // tbTBW and tbTBH are raw text, as are the two position texts and the
                            // title length after them.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24688));
                            xmlWriter.WriteString(tbTBW.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24708));
                            xmlWriter.WriteString(tbTBH.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24728));
                            // The position texts from tbPosTop and tbPosLeft are copied as typed,
                            // so they keep any unit or sign the user entered.
                            xmlWriter.WriteString(tbPosTop.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24748));
                            xmlWriter.WriteString(tbPosLeft.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24770));
                            // This is the last element of the BasicSlider content group.
                            xmlWriter.WriteString(tbxTBTitleLenght.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteEndElement(); //Content


                            // Unlike ChameleonSlider, this case ends the root by name. The output
                            // is the same, because WriteEndDocument would close the root anyway.
                            xmlWriter.WriteEndElement(); //Rotator

                            xmlWriter.WriteEndDocument();
                            // result is set after WriteEndDocument, so a failure in any write
                            // above leaves it false through the catch.
                            result = true;
                        }
                        catch
                        {
                            // As in every case, the exception is swallowed and the partly written
                            // file is kept.
                            result = false;
                        }
                        finally
                        {
                            xmlWriter.Close();
                        }
                        break;
                    // FlipCardsLegacy's general group stops after the theme, with no CSS class,
                    // shadow or border elements. Its content group is a long run of tbxFCR text
                    // boxes copied as typed.
                    case RotatorType.FlipCardsLegacy:
                        try
                        {
 
                            xmlWriter.WriteStartDocument();
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18944));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18964));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(10510));

                            xmlWriter.WriteString(fileName);
                            xmlWriter.WriteEndElement();

                            // The LoadSizeFields values are written here exactly as in
                            // ChameleonSlider and BasicSlider.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18992));
                            xmlWriter.WriteString(mainPictureWidth.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19012));
                            xmlWriter.WriteString(mainPictureHeight.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19032));
                            xmlWriter.WriteString(thumbWidth.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19048));
                            xmlWriter.WriteString(thumbHeight.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19064));
                            xmlWriter.WriteString(tbxRotatorNumToRotate.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19090));
                            xmlWriter.WriteString(ddlRotatorTemplate.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // The theme is the last form value in this general group before the
                            // three shared settings.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19116));
                            xmlWriter.WriteString(ddlRotatorTheme.SelectedValue);
                            xmlWriter.WriteEndElement();


                            //general
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19408));
                            xmlWriter.WriteString(cbRandomizeContent.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19430));
                            xmlWriter.WriteString(tbxJpegQuality.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19468));
                            xmlWriter.WriteString(rblCropMethod.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // The general group closes after the crop method, without any of the
                            // extra general settings that other cases add.
                            xmlWriter.WriteEndElement(); //General

                            //Content
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19492));


                            // The loader and inner side colors are raw text. No color format is
                            // checked.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24800));
                            xmlWriter.WriteString(tbxFCRLoaderColor.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24826));
                            xmlWriter.WriteString(tbxFCRInnerSideColor.Text);
                            xmlWriter.WriteEndElement();

                            // The alpha, distance, scale and blur values from here on are all raw
                            // text, written in the order of the tbxFCR boxes.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24858));
                            xmlWriter.WriteString(tbxFCRSideShadowAlpha.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24892));
                            xmlWriter.WriteString(tbxFCRDropShadowAlpha.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24926));
                            xmlWriter.WriteString(tbxFCRDropShadowDistance.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24966));
                            xmlWriter.WriteString(tbxFCRDropShadowScale.Text);
                            xmlWriter.WriteEndElement();

                            // The blur X and Y values are saved as separate elements in that
                            // order.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25000));
                            xmlWriter.WriteString(tbxFCRDropShadowBlurX.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25034));
                            xmlWriter.WriteString(tbxFCRDropShadowBlurY.Text);
                            xmlWriter.WriteEndElement();

                            // The menu distances come first, then three menu colors, each from its
                            // own text box.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25068));
                            xmlWriter.WriteString(tbxFCRMenuDistanceX.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25098));
                            xmlWriter.WriteString(tbxFCRMenuDistanceY.Text);
                            xmlWriter.WriteEndElement();

                            // The three menu colors are independent text boxes, numbered 1 to 3 in
                            // both control name and order.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25128));
                            xmlWriter.WriteString(tbxFCRMenuColor1.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25152));
                            xmlWriter.WriteString(tbxFCRMenuColor2.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25176));
                            xmlWriter.WriteString(tbxFCRMenuColor3.Text);
                            xmlWriter.WriteEndElement();

                            // The control size, distance, colors and alpha values are grouped,
                            // then positioned by tbxFCRControlsX and tbxFCRControlsY.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25200));
                            xmlWriter.WriteString(tbxFCRControlSize.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25226));
                            xmlWriter.WriteString(tbxFCRControlDistance.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25260));
                            xmlWriter.WriteString(tbxFCRControlColor1.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25290));
                            xmlWriter.WriteString(tbxFCRControlColor2.Text);
                            xmlWriter.WriteEndElement();

                            // Two alpha texts follow: tbxFCRControlAlpha and
                            // tbxFCRControlAlphaOver.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25320));
                            xmlWriter.WriteString(tbxFCRControlAlpha.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25348));
                            xmlWriter.WriteString(tbxFCRControlAlphaOver.Text);
                            xmlWriter.WriteEndElement();

                            // Control X and Y are raw text. The alignment choice after them is the
                            // only drop-down in this block.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25384));
                            xmlWriter.WriteString(tbxFCRControlsX.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25406));
                            xmlWriter.WriteString(tbxFCRControlsY.Text);
                            xmlWriter.WriteEndElement();

                            // ddlFCRControlsAlign is written by SelectedValue. Every other value
                            // in this group up to the transition comes from a text box.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25428));
                            xmlWriter.WriteString(ddlFCRControlsAlign.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // The tooltip block holds height, color, text position, style and
                            // color, margins, sharpness and thickness, all as text.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25458));
                            xmlWriter.WriteString(tbxFCRTooltipHeight.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25488));
                            xmlWriter.WriteString(tbxFCRTooltipColor.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25516));
                            xmlWriter.WriteString(tbxFCRTooltipTextY.Text);
                            xmlWriter.WriteEndElement();

                            // The tooltip text style is free text from tbxFCRTooltipTextStyle.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25544));
                            xmlWriter.WriteString(tbxFCRTooltipTextStyle.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25580));
                            xmlWriter.WriteString(tbxFCRTooltipTextColor.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25616));
                            xmlWriter.WriteString(tbxFCRTooltipMarginLeft.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25654));
                            xmlWriter.WriteString(tbxFCRTooltipMarginRight.Text);
                            xmlWriter.WriteEndElement();

                            // Sharpness and thickness are stored for both the tooltip and the info
                            // block, under different keys.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25694));
                            xmlWriter.WriteString(tbxFCRTooltipTextSharpness.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25738));
                            xmlWriter.WriteString(tbxFCRTooltipTextThickness.Text);
                            xmlWriter.WriteEndElement();

                            // The info block holds width, background, background alpha, margin,
                            // sharpness and thickness.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25782));
                            xmlWriter.WriteString(tbxFCRInfoWidth.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25804));
                            xmlWriter.WriteString(tbxFCRInfoBackground.Text);
                            xmlWriter.WriteEndElement();

                            // The background alpha is raw text, independent of the tooltip and
                            // control alpha values.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25836));
                            xmlWriter.WriteString(tbxFCRInfoBackgroundAlpha.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25878));
                            xmlWriter.WriteString(tbxFCRInfoMargin.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25902));
                            xmlWriter.WriteString(tbxFCRInfoSharpness.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25932));
                            xmlWriter.WriteString(tbxFCRInfoThickness.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25962));
                            // Key 25962 holds tbxFCRAutoplay text here, while CarouselSwiper
                            // writes a True or False checkbox value under the same key. The
                            // content format of that element therefore depends on the rotator
                            // type.
                            xmlWriter.WriteString(tbxFCRAutoplay.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25982));
                            // The field of view is raw text from tbxFCRFieldOfView.
                            xmlWriter.WriteString(tbxFCRFieldOfView.Text);
                            xmlWriter.WriteEndElement();

                            // The transition uses key 24028 and the delay below uses key 24014,
                            // the same keys BasicSlider uses for ddlTransition and tbxDelay.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24028));
                            xmlWriter.WriteString(ddlFCRTransition.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // Pieces and time are raw text that sit between the transition and the
                            // delay.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26008));
                            xmlWriter.WriteString(tbxFCRPieces.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26024));
                            xmlWriter.WriteString(tbxFCRTime.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24014));
                            xmlWriter.WriteString(tbxFCRDelay.Text);
                            xmlWriter.WriteEndElement();

                            // Depth offset and cube distance are the last content elements for
                            // this type.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26036));
                            xmlWriter.WriteString(tbxFCRDepthOffset.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26062));
                            xmlWriter.WriteString(tbxFCRCubeDistance.Text);
                            xmlWriter.WriteEndElement();




                            // The content group closes here, and the root is closed by name on the
                            // next call.
                            xmlWriter.WriteEndElement(); //Content


                            xmlWriter.WriteEndElement(); //Rotator

                            xmlWriter.WriteEndDocument();
                            result = true;

                            result = true;
                        }
                        catch
                        {
                            // A failure at any write leaves result false. Values already flushed
                            // stay in the file.
                            result = false;
                        }
                        finally
                        {
                            xmlWriter.Close();
                        }
                        break;
                    // Carousel is the only case that computes values. When a size is not fixed,
                    // the rotator width and height are summed from item size, padding, margins and
                    // the column or row count, and the margins used are then written into the
                    // content group. Convert.ToInt32 and Convert.ToBoolean throw on text they
                    // cannot read, and the catch turns that into false.
                    case RotatorType.Carousel:
                        try
                        {

                            // additionalRotatorW and additionalRotatorH stay 0 in this method, as
                            // do itemRightPadding and itemBottomPadding declared below, so they
                            // add nothing to the size sums.
                            int additionalRotatorW = 0;
                            int additionalRotatorH = 0;

                            xmlWriter.WriteStartDocument();
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18944));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18964));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(10510));

                            xmlWriter.WriteString(fileName);
                            xmlWriter.WriteEndElement();


                            // The Carousel writes item width and height under keys 26090 and 26104
                            // instead of the main picture keys. It fills the thumbnail keys 19032
                            // and 19048 from its own text boxes rather than from the thumbWidth
                            // and thumbHeight fields.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26090));
                            xmlWriter.WriteString(tbxCarouselItemW.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26104));
                            xmlWriter.WriteString(tbxCarouselItemH.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19032));
                            xmlWriter.WriteString(tbxCarouselThumbW.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19048));
                            xmlWriter.WriteString(tbxCarouselThumbH.Text);
                            xmlWriter.WriteEndElement();


                            // From the rotate count to the CSS class, the general elements match
                            // the other cases. Then come the two size type choices and the
                            // template.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19064));
                            xmlWriter.WriteString(tbxRotatorNumToRotate.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19090));
                            xmlWriter.WriteString(ddlRotatorTemplate.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19116));
                            xmlWriter.WriteString(ddlRotatorTheme.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19138));
                            xmlWriter.WriteString(ddlCssClassSelect.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // Key 19284 holds rblCarouselMainWidthType here, the same key
                            // ChameleonSlider uses for ddlCRSliderWAsRatio. Its value must be text
                            // that Convert.ToBoolean accepts, because the width test below reads
                            // it again.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19284));
                            xmlWriter.WriteString(rblCarouselMainWidthType.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // The height type is saved the same way under key 19314 and read again
                            // by the height test.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19314));
                            xmlWriter.WriteString(rblCarouselMainHeightType.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // Text on a list control returns its selected value, so this writes
                            // the chosen template exactly as SelectedValue would.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26118));
                            xmlWriter.WriteString(ddlHtmTemplate.Text);
                            xmlWriter.WriteEndElement();

                            //general
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19408));
                            xmlWriter.WriteString(cbRandomizeContent.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19430));
                            xmlWriter.WriteString(tbxJpegQuality.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19468));
                            xmlWriter.WriteString(rblCropMethod.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // The margins start at 0 and keep that value unless their size is
                            // computed. The content group writes them either way.
                            int rightMargin = 0;

                            int leftMargin = 0;
                            int leftOffset = 0;
                            int itemRightPadding = 0;

                            int leftPadding = 0;
                            // A left padding that does not parse becomes 0. leftOffset copies it,
                            // so the left padding enters the width sum once on its own and once
                            // per column.
                            int.TryParse(tbxItemLeftPadding.Text, out leftPadding);
                            leftOffset = leftPadding;
                            
                            // Convert.ToBoolean accepts True or False in any letter case and
                            // ignores surrounding white space. Any other text, including an empty
                            // selection, throws FormatException, and the whole case returns false.
                            if (System.Convert.ToBoolean(rblCarouselMainWidthType.SelectedValue))
                            {
                                xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26144));
                                // In the fixed case the width text goes in as typed and the margin
                                // boxes are never read, so leftMargin and rightMargin are written
                                // as 0 later.
                                xmlWriter.WriteString(tbxCarouselRSliderW.Text);
                                xmlWriter.WriteEndElement();
                            }
                            else
                            {
                                // In the computed case the compensation margins are parsed with
                                // TryParse, so unreadable text counts as 0 instead of failing the
                                // save.
                                int.TryParse(tbxCarCompensationRightMargin.Text, out rightMargin);
                                int.TryParse(tbxCarCompensationLeftMargin.Text, out leftMargin);

                                // Example: margins 5 and 5, left padding 10, item width 200 and 3
                                // columns give 5 + 5 + 0 + 10 + (10 + 0 + 200) * 3 = 650. Item
                                // width and column count go through Convert.ToInt32, so an empty
                                // or non-numeric box throws FormatException and a number beyond
                                // int range throws OverflowException. In the default unchecked
                                // context a sum past int range wraps without an error.
                                int rotatorWidth = rightMargin + leftMargin + additionalRotatorW + leftOffset + (leftPadding + itemRightPadding + System.Convert.ToInt32(tbxCarouselItemW.Text)) * System.Convert.ToInt32(tbxCarouselnumOfColumns.Text);
                                xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26144));
                                xmlWriter.WriteString(rotatorWidth.ToString());
                                xmlWriter.WriteEndElement();
                                
                            }
                            
                            // The height uses the same pattern as the width, with top padding and
                            // top and bottom margins in place of left padding and side margins.
                            int topOffset = 0;

                            int topPadding = 0;
                            int topMargin = 0;
                            int bottomMargin = 0;
                            int itemBottomPadding = 0;

                            int.TryParse(tbxItemTopPadding.Text, out topPadding);
                            // topOffset copies the top padding, as leftOffset does for the width,
                            // so the top padding is counted once more than the row count.
                            topOffset = topPadding;


                            // In the fixed-height case the element is filled from the height box,
                            // as the fixed width is from the width box.
                            if (System.Convert.ToBoolean(rblCarouselMainHeightType.SelectedValue))
                            {
                                // A fixed height leaves topMargin and bottomMargin at 0, and those
                                // zeros are what the content group writes.
                                xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26172));
                                xmlWriter.WriteString(tbxCarouselRSliderH.Text);
                                xmlWriter.WriteEndElement();
                            }
                            else
                            {
                                // Unreadable top or bottom margin text counts as 0 here instead of
                                // failing the save.
                                int.TryParse(tbxCarCompensationTopMargin.Text, out topMargin);
                                int.TryParse(tbxCarCompensationBottomMargin.Text, out bottomMargin);

                                // Example: top and bottom margins 4 and 6, top padding 8, item
                                // height 150 and 2 rows give 4 + 6 + 0 + 8 + (8 + 0 + 150) * 2 =
                                // 334. Item height and row count fail through Convert.ToInt32 in
                                // the same way as in the width sum.
                                int rotatorHeight = topMargin + bottomMargin + additionalRotatorH + topOffset + (topPadding + itemBottomPadding + System.Convert.ToInt32(tbxCarouselItemH.Text)) * System.Convert.ToInt32(tbxCarouselnumOfRows.Text);
                                xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26172));
                                xmlWriter.WriteString(rotatorHeight.ToString());
                                xmlWriter.WriteEndElement();
                            }

                            // Both rotator size elements end up inside the general group, after
                            // the crop method, because the group closes only here.
                            xmlWriter.WriteEndElement(); //General

                            //Content
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19492));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26200));
                            // These margins are the parsed values, not the box text: 0 whenever
                            // their size was fixed or the box did not parse. Example: with a fixed
                            // width and 12 in tbxCarCompensationLeftMargin, this element still
                            // holds 0.
                            xmlWriter.WriteString(leftMargin.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26226));
                            xmlWriter.WriteString(rightMargin.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26254));
                            // The top and bottom margins follow the same rule and hold 0 when the
                            // height is fixed.
                            xmlWriter.WriteString(topMargin.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26278));
                            xmlWriter.WriteString(bottomMargin.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26308));
                            // Orientation, slide duration, step, page effect and easing are
                            // written next. Only the duration is free text.
                            xmlWriter.WriteString(ddlCarouselOrientation.SelectedValue);
                            xmlWriter.WriteEndElement();


                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26334));
                            xmlWriter.WriteString(tbxCarouselSlideDuration.Text);
                            xmlWriter.WriteEndElement();


                            // ddlCarouselStep and ddlCarouselPageEffect are saved by value with no
                            // cross-check between them.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26364));
                            xmlWriter.WriteString(ddlCarouselStep.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26386));
                            xmlWriter.WriteString(ddlCarouselPageEffect.SelectedValue);
                            xmlWriter.WriteEndElement();


                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26418));
                            xmlWriter.WriteString(ddlCarouselEasing.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // Infinite and draggable are checkbox flags. Autoplay after them is
                            // text from tbxCarouselAutoplay.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26434));
                            xmlWriter.WriteString(cbCarouselInfinite.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26454));
                            xmlWriter.WriteString(cbIsDraggable.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // The autoplay value is raw text, so an empty box saves an empty
                            // element.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26480));
                            xmlWriter.WriteString(tbxCarouselAutoplay.Text);
                            xmlWriter.WriteEndElement();

                            // Key 22314 is the same one ChameleonSlider uses for its click target.
                            // Here it is filled from ddlCarouselLinkOpen.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(22314));
                            xmlWriter.WriteString(ddlCarouselLinkOpen.SelectedValue);
                            xmlWriter.WriteEndElement();


                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26516));
                            // The arrow theme is saved by value. The class after it goes through a
                            // comparison first.
                            xmlWriter.WriteString(ddlThemeArrows.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26540));
                            // A selection equal to the string under key 204 is stored as an empty
                            // element, and any other selection is stored as it is. CarouselSwiper
                            // compares rblCsrSlidesPerView with the same key.
                            xmlWriter.WriteString(ddlThemeArrowsClass.SelectedValue == StringResources.LocalizedStrings.GetString(204) ? "" : ddlThemeArrowsClass.SelectedValue);
                            xmlWriter.WriteEndElement();
                            
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26566));
                            // The row and column counts are written as typed. When a size was
                            // computed, they had to parse for the sum above, but with both sizes
                            // fixed any text is accepted.
                            xmlWriter.WriteString(tbxCarouselnumOfRows.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26588));
                            xmlWriter.WriteString(tbxCarouselnumOfColumns.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26616));
                            // The padding boxes are written as raw text here, while the sums used
                            // their parsed values. An unreadable padding counts as 0 in the size
                            // but keeps its text in this element.
                            xmlWriter.WriteString(tbxItemTopPadding.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26648));
                            xmlWriter.WriteString(tbxItemLeftPadding.Text);
                            xmlWriter.WriteEndElement();

                            // Keys 23842 and 23900 match the BasicSlider title and description
                            // lengths. The strip flag under key 26682 sits between them.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23842));
                            xmlWriter.WriteString(tbxCarouselItemInfTitleLenght.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26682));
                            xmlWriter.WriteString(cbCarouselStripHtmlDesc.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // The description length is raw text from
                            // tbxCarouselItemInfDescriptionLenght.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(23900));
                            xmlWriter.WriteString(tbxCarouselItemInfDescriptionLenght.Text);
                            xmlWriter.WriteEndElement();

                            // The arrow display and auto-hide flags reuse ChameleonSlider's keys
                            // 19908 and 19932, without a hide speed.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19908));
                            xmlWriter.WriteString(cbCarouselArrDisplay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19932));
                            xmlWriter.WriteString(cbCarouselArrAutoHide.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19986));
                            xmlWriter.WriteString(ddlCarouselArrPrevPosV.SelectedValue);
                            xmlWriter.WriteEndElement();
                            
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20012));
                            xmlWriter.WriteString(ddlCarouselArrPrevPosH.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20038));
                            xmlWriter.WriteString(tbxCarouselArrPrevPosHOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20070));
                            xmlWriter.WriteString(tbxCarouselArrPrevPosVOff.Text);
                            xmlWriter.WriteEndElement();

                            // The Carousel writes its ratio keys 26726 and 26760 right after the
                            // previous arrow's offsets, rather than collecting ratio choices at
                            // the end of the group as ChameleonSlider does.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26726));
                            xmlWriter.WriteString(ddlArrPrevHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26760));
                            xmlWriter.WriteString(ddlArrPrevVAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20102));
                            xmlWriter.WriteString(ddlCarouselArrNextPosV.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20128));
                            xmlWriter.WriteString(ddlCarouselArrNextPosH.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(20154));
                            xmlWriter.WriteString(tbxCarouselArrNextPosHOff.Text);
                            xmlWriter.WriteEndElement();

                            // The next arrow's vertical offset uses key 26794, not the 20186 that
                            // ChameleonSlider uses, and its ratio choices under 26826 and 26860
                            // follow at once.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26794));
                            xmlWriter.WriteString(tbxCarouselArrNextPosVOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26826));
                            xmlWriter.WriteString(ddlArrNextHAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26860));
                            xmlWriter.WriteString(ddlArrNextVAsRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // The pagination flag and positions reuse the ChameleonSlider keys.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21132));
                            xmlWriter.WriteString(cbCarouselPagiDisplay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21220));
                            xmlWriter.WriteString(ddlCarouselPagiPosV.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21240));
                            xmlWriter.WriteString(ddlCarouselPagiPosH.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // The vertical offset is written before the horizontal one here, the
                            // reverse of ChameleonSlider's pagination block, although both use
                            // keys 21286 and 21260.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21286));
                            xmlWriter.WriteString(tbxCarouselPagiPosVOff.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(21260));
                            xmlWriter.WriteString(tbxCarouselPagiPosHOff.Text);
                            xmlWriter.WriteEndElement();

                            // The pagination ratio choices come from ddlCarouselPagiPosVRatio and
                            // ddlCarouselPagiPosHRatio under keys 26894 and 26922, which appear
                            // only in this case.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26894));
                            xmlWriter.WriteString(ddlCarouselPagiPosVRatio.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26922));
                            xmlWriter.WriteString(ddlCarouselPagiPosHRatio.SelectedValue);
                            xmlWriter.WriteEndElement();


                            // The content group closes, and the root is closed by name on the next
                            // call, as in BasicSlider.
                            xmlWriter.WriteEndElement(); //Content

                            xmlWriter.WriteEndElement(); //Rotator

                            xmlWriter.WriteEndDocument();
                            result = true;
                        }
                        catch
                        {
                            // A FormatException or OverflowException from the size sums also ends
                            // here, so a bad item size, count or type selection turns the whole
                            // save into false.
                            result = false;
                        }
                        finally
                        {
                            xmlWriter.Close();
                        }
                        break;
                    // The poker carousel writes margins and edge positions straight from their
                    // boxes, with no calculation.
                    case RotatorType.PokerCarousel:
                        try
                        {

                            // The PokerCarousel opening matches the other cases up to the CSS
                            // class. It then adds cbjsFallback and no shadow or border elements.
                            xmlWriter.WriteStartDocument();
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18944));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18964));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(10510));

                            xmlWriter.WriteString(fileName);
                            xmlWriter.WriteEndElement();

                            // The LoadSizeFields values are written here in the same four elements
                            // as in ChameleonSlider.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18992));
                            xmlWriter.WriteString(mainPictureWidth.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19012));
                            xmlWriter.WriteString(mainPictureHeight.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19032));
                            xmlWriter.WriteString(thumbWidth.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19048));
                            xmlWriter.WriteString(thumbHeight.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19064));
                            xmlWriter.WriteString(tbxRotatorNumToRotate.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19090));
                            xmlWriter.WriteString(ddlRotatorTemplate.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19116));
                            xmlWriter.WriteString(ddlRotatorTheme.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19138));
                            xmlWriter.WriteString(ddlCssClassSelect.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // cbjsFallback follows the CSS class directly. The three shared
                            // general settings come after it.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19264));
                            xmlWriter.WriteString(cbjsFallback.Checked.ToString());
                            xmlWriter.WriteEndElement();




                            //general
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19408));
                            xmlWriter.WriteString(cbRandomizeContent.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19430));
                            xmlWriter.WriteString(tbxJpegQuality.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19468));
                            xmlWriter.WriteString(rblCropMethod.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteEndElement(); //General

                            //Content
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19492));

                          
                            
                            // The two alignment choices come first, then two margins, then front
                            // and carousel sizes, all under keys used only in this case.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26950));
                            xmlWriter.WriteString(ddlpkrhAlign.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26966));
                            xmlWriter.WriteString(ddlpkrvAlign.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // The margins are raw text, copied as typed.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26982));
                            xmlWriter.WriteString(tbxpkrhMargin.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27000));
                            xmlWriter.WriteString(tbxpkrvMargin.Text);
                            xmlWriter.WriteEndElement();

                            // Front and carousel width and height are raw text from the tbxpkr
                            // boxes. They are separate from the mainPictureWidth and
                            // mainPictureHeight values in the general group.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27018));
                            xmlWriter.WriteString(tbxpkrfrontWidth.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27042));
                            xmlWriter.WriteString(tbxpkrfrontHeight.Text);
                            xmlWriter.WriteEndElement();

                            // Carousel width and height follow the front size and are copied as
                            // typed.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27068));
                            xmlWriter.WriteString(tbxpkrcarouselWidth.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27098));
                            xmlWriter.WriteString(tbxpkrcarouselHeight.Text);
                            xmlWriter.WriteEndElement();






                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(5558));
                            xmlWriter.WriteString(tbxpkrleft.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(5614));
                            xmlWriter.WriteString(tbxpkrright.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(5548));
                            xmlWriter.WriteString(tbxpkrtop.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(5698));
                            xmlWriter.WriteString(tbxpkrbottom.Text);
                            xmlWriter.WriteEndElement();


                            // The back zoom and speed texts come after the four edge positions.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27130));
                            xmlWriter.WriteString(tbxpkrbackZoom.Text);
                            xmlWriter.WriteEndElement();
                            
                            // tbxpkrspeed is raw text. The navigation choice after it is the only
                            // drop-down left in this group.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(2572));
                            xmlWriter.WriteString(tbxpkrspeed.Text);
                            xmlWriter.WriteEndElement();

                            // ddlpkrvbuttonNav is saved by value.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27150));
                            xmlWriter.WriteString(ddlpkrvbuttonNav.SelectedValue);
                            xmlWriter.WriteEndElement();


                            // The autoplay flag is a checkbox, while the interval after it is raw
                            // text. Both are written whether or not autoplay is on.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(2202));
                            xmlWriter.WriteString(cbpkrautoplay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27172));
                            xmlWriter.WriteString(tbxpkrautoplayInterval.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27208));
                            xmlWriter.WriteString(cbpkrpauseOnHover.Checked.ToString());
                            xmlWriter.WriteEndElement();




                            // The mouse, shadow and reflection flags are independent checkboxes.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27236));
                            xmlWriter.WriteString(cbpkrmouse.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27250));
                            xmlWriter.WriteString(cbpkrshadow.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // The reflection flag is followed by its height and opacity texts,
                            // which are saved even when reflection is off.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27266));
                            xmlWriter.WriteString(cbpkrreflection.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27290));
                            xmlWriter.WriteString(tbxpkrreflectionHeight.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27326));
                            xmlWriter.WriteString(tbxpkrreflectionOpacity.Text);
                            xmlWriter.WriteEndElement();



                            // The description flag is followed by the back opacity and two length
                            // limits.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27364));
                            xmlWriter.WriteString(cbpkrdescription.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27390));
                            xmlWriter.WriteString(tbxpkrbackOpacity.Text);
                            xmlWriter.WriteEndElement();

                            // Keys 27416 and 27442 for the title and description lengths are
                            // reused by FancyCarousel for its own limits.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27416));
                            xmlWriter.WriteString(tbxpkrTitleLenght.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27442));
                            xmlWriter.WriteString(tbxpkrDescriptionLenght.Text);
                            xmlWriter.WriteEndElement();



                            // The content group is closed by name, but the root is left to
                            // WriteEndDocument, as in ChameleonSlider.
                            xmlWriter.WriteEndElement(); //Content

                            xmlWriter.WriteEndDocument();
                            result = true;
                        }
                        catch
                        {
                            // The exception is swallowed, and the file stays in whatever state the
                            // writer reached.
                            result = false;
                        }
                        finally
                        {
                            xmlWriter.Close();
                        }
                        break;
                    



                    // Spotlight's content group is short: a style choice, its speed, and four
                    // checkbox flags.
                    case RotatorType.Spotlight:
                        try
                        {

                            xmlWriter.WriteStartDocument();
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18944));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18964));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(10510));

                            xmlWriter.WriteString(fileName);
                            xmlWriter.WriteEndElement();

                            // The LoadSizeFields values are written here as in the other cases
                            // that use them.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18992));
                            xmlWriter.WriteString(mainPictureWidth.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19012));
                            xmlWriter.WriteString(mainPictureHeight.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19032));
                            xmlWriter.WriteString(thumbWidth.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19048));
                            xmlWriter.WriteString(thumbHeight.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19064));
                            xmlWriter.WriteString(tbxRotatorNumToRotate.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19090));
                            xmlWriter.WriteString(ddlRotatorTemplate.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19116));
                            xmlWriter.WriteString(ddlRotatorTheme.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19138));
                            xmlWriter.WriteString(ddlCssClassSelect.SelectedValue);
                            xmlWriter.WriteEndElement();


                            //general
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19264));
                            xmlWriter.WriteString(cbjsFallback.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19408));
                            xmlWriter.WriteString(cbRandomizeContent.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19430));
                            xmlWriter.WriteString(tbxJpegQuality.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19468));
                            xmlWriter.WriteString(rblCropMethod.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteEndElement(); //General

                            //Content
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19492));



                            // ddlntStyle is saved by value, and its speed text follows.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27480));
                            xmlWriter.WriteString(ddlntStyle.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // The style speed is raw text from tbxntstylespeed.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27494));
                            xmlWriter.WriteString(tbxntstylespeed.Text);
                            xmlWriter.WriteEndElement();

                            // The controls and auto-start flags are independent checkboxes.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27518));
                            xmlWriter.WriteString(cbntshowControls.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27546));
                            xmlWriter.WriteString(cbntautoStart.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // This reuses the pause-on-hover element name from the
                            // PokerCarousel branch.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27208));
                            xmlWriter.WriteString(cbntpauseOnHover.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // The last flag in this group comes from cbntShowTitleFromrescx.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27568));
                            xmlWriter.WriteString(cbntShowTitleFromrescx.Checked.ToString());
                            xmlWriter.WriteEndElement();


                            // Only the content group is closed by name here. WriteEndDocument ends
                            // the root.
                            xmlWriter.WriteEndElement(); //Content

                            xmlWriter.WriteEndDocument();

                            result = true;
                        }
                        catch
                        {
                            // As in the other cases, any exception gives false and keeps the
                            // partly written file.
                            result = false;
                        }
                        finally
                        {
                            xmlWriter.Close();
                        }
                        break;





                    // FancyCarousel's general group matches PokerCarousel's, with cbjsFallback
                    // after the CSS class. Its content group uses ddlSS, cbSS and tbxSS controls.
                    case RotatorType.FancyCarousel:
                        try
                        {

                            xmlWriter.WriteStartDocument();
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18944));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18964));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(10510));

                            xmlWriter.WriteString(fileName);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18992));
                            xmlWriter.WriteString(mainPictureWidth.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19012));
                            xmlWriter.WriteString(mainPictureHeight.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19032));
                            xmlWriter.WriteString(thumbWidth.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19048));
                            xmlWriter.WriteString(thumbHeight.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19064));
                            xmlWriter.WriteString(tbxRotatorNumToRotate.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19090));
                            xmlWriter.WriteString(ddlRotatorTemplate.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19116));
                            xmlWriter.WriteString(ddlRotatorTheme.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19138));
                            xmlWriter.WriteString(ddlCssClassSelect.SelectedValue);
                            xmlWriter.WriteEndElement();

                            // cbjsFallback sits in the same place as in PokerCarousel, just before
                            // the shared general settings.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19264));
                            xmlWriter.WriteString(cbjsFallback.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            //general
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19408));
                            xmlWriter.WriteString(cbRandomizeContent.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19430));
                            xmlWriter.WriteString(tbxJpegQuality.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19468));
                            xmlWriter.WriteString(rblCropMethod.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteEndElement(); //General

                            //Content
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19492));

                            
                            // The transition choice opens the content group. Three display flags
                            // follow it directly.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27602));
                            xmlWriter.WriteString(ddlSStransition.SelectedValue);
                            xmlWriter.WriteEndElement();

                      
                            // The thumbnail, pagination and arrow flags are separate checkboxes
                            // written one after another.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27626));
                            xmlWriter.WriteString(cbSSuseThumbs.Checked.ToString());
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27648));
                            xmlWriter.WriteString(cbSSusePagination.Checked.ToString());
                            xmlWriter.WriteEndElement();
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27678));
                            xmlWriter.WriteString(cbSSuseArrows.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // The thumbnail margin is raw text and is saved even when
                            // cbSSuseThumbs is unchecked.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27700));
                            xmlWriter.WriteString(tbxSSthumbMargin.Text);
                            xmlWriter.WriteEndElement();

                            // The autoplay flag comes before the delay and transition duration
                            // texts.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27726));
                            xmlWriter.WriteString(cbSSautoPlay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27746));
                            xmlWriter.WriteString(tbxSSdelay.Text);
                            xmlWriter.WriteEndElement();

                            // The transition duration is raw text from tbxSStransitionDuration.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27760));
                            xmlWriter.WriteString(tbxSStransitionDuration.Text);
                            xmlWriter.WriteEndElement();

                            // The key navigation flag and the caption width after it are
                            // independent settings.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27800));
                            xmlWriter.WriteString(cbSSkeyNav.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // The caption width is raw text from tbxSScaptionWidth.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27816));
                            xmlWriter.WriteString(tbxSScaptionWidth.Text);
                            xmlWriter.WriteEndElement();

                            // These two lengths use the PokerCarousel keys 27416 and 27442, filled
                            // from tbxSStitleLenght and tbxSSdescriptionLenght.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27416));
                            xmlWriter.WriteString(tbxSStitleLenght.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27442));
                            xmlWriter.WriteString(tbxSSdescriptionLenght.Text);
                            xmlWriter.WriteEndElement();


                            // The content position is the last element of this group.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27844));
                            xmlWriter.WriteString(ddlSScontentPosition.SelectedValue);
                            xmlWriter.WriteEndElement();


                            // The content group closes. WriteEndDocument then ends the root.
                            xmlWriter.WriteEndElement(); //Content

                            xmlWriter.WriteEndDocument();
                            result = true;
                        }
                        catch
                        {
                            result = false;
                        }
                        finally
                        {
                            xmlWriter.Close();
                        }
                        break;


                    // The swiper stores its own rotator width and height under the main picture
                    // width and height element names. Its general group has no crop method.
                    case RotatorType.CarouselSwiper:
                        try
                        {

                            // The opening follows the shared pattern up to the element holding
                            // fileName. After that, this case writes its own sizes.
                            xmlWriter.WriteStartDocument();
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18944));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18964));

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(10510));

                            xmlWriter.WriteString(fileName);
                            xmlWriter.WriteEndElement();



                            // The swiper's rotator size is taken straight from its text boxes
                            // under the main picture keys, so LoadSizeFields has no effect on this
                            // file. Calling ToString on a string returns the same text.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(18992));
                            xmlWriter.WriteString(tbxCarouselSwiperRotatorWidth.Text.ToString());
                            xmlWriter.WriteEndElement();


                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19012));
                            xmlWriter.WriteString(tbxCarouselSwiperRotatorHeight.Text.ToString());
                            xmlWriter.WriteEndElement();


                            // After the two sizes, the rotate count, template, theme and CSS class
                            // match the other cases. No thumbnail size is written.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19064));
                            xmlWriter.WriteString(tbxRotatorNumToRotate.Text);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19090));
                            xmlWriter.WriteString(ddlRotatorTemplate.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19116));
                            xmlWriter.WriteString(ddlRotatorTheme.SelectedValue);
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19138));
                            xmlWriter.WriteString(ddlCssClassSelect.SelectedValue);
                            xmlWriter.WriteEndElement();


                            // Key 26118 holds the template choice, as in the Carousel case, and
                            // both read ddlHtmTemplate.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(26118));
                            xmlWriter.WriteString(ddlHtmTemplate.Text);
                            xmlWriter.WriteEndElement();


                            //general
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19408));
                            xmlWriter.WriteString(cbRandomizeContent.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19430));
                            xmlWriter.WriteString(tbxJpegQuality.Text);
                            xmlWriter.WriteEndElement();

                            // The general group closes after the two shared settings, with no crop
                            // method written for this type.
                            xmlWriter.WriteEndElement(); //General

                            //Content
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(19492));

                            // The title and description each have a display flag followed by a
                            // limit text, written in that order.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27878));
                            xmlWriter.WriteString(cbCsrDisplayTitle.Checked.ToString());
                            xmlWriter.WriteEndElement();



                            // The title limit is raw text and is saved even when cbCsrDisplayTitle
                            // is unchecked.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27906));
                            xmlWriter.WriteString(tbxCsrItemTitleLimit.Text);
                            xmlWriter.WriteEndElement();



                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27938));
                            xmlWriter.WriteString(cbCsrDisplayDescription.Checked.ToString());
                            xmlWriter.WriteEndElement();



                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(27978));
                            xmlWriter.WriteString(tbxCsrItemDescriptionLimit.Text);
                            xmlWriter.WriteEndElement();


                            // The element under key 28022 always gets one of two fixed strings,
                            // chosen by whether rblCsrSlidesPerView matches the string under key
                            // 204. The count typed in tbxCsrSlidesPerView is stored separately
                            // under key 28086 right after, in every save, so it stays in the file
                            // whichever choice is selected.
                            if (rblCsrSlidesPerView.SelectedValue == StringResources.LocalizedStrings.GetString(204))
                            {
                                xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(28022));
                                xmlWriter.WriteString(StringResources.LocalizedStrings.GetString(28060));
                                xmlWriter.WriteEndElement();
                            }
                            else
                            {
                                xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(28022));
                                xmlWriter.WriteString(StringResources.LocalizedStrings.GetString(28072));
                                xmlWriter.WriteEndElement();
                            }


                            // tbxCsrSlidesPerView is raw text, so a blank box gives an empty
                            // element.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(28086));
                            xmlWriter.WriteString(tbxCsrSlidesPerView.Text);
                            xmlWriter.WriteEndElement();


                            // Key 25962 stores a True or False checkbox value here, but a text box
                            // value in FlipCardsLegacy.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(25962));
                            xmlWriter.WriteString(cbCsrAutoplay.Checked.ToString());
                            xmlWriter.WriteEndElement();

                            // The autoplay delay is raw text, saved whether or not autoplay is on.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(28116));
                            xmlWriter.WriteString(tbxCsrAutoplayDelay.Text);
                            xmlWriter.WriteEndElement();

                            // Key 24052 is shared with BasicSlider's transition speed. Here it
                            // comes from tbCsrTransitionSpeed.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(24052));
                            xmlWriter.WriteString(tbCsrTransitionSpeed.Text);
                            xmlWriter.WriteEndElement();


                            // The space between slides and the slides per column are raw text from
                            // the tbxScr boxes.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(28146));
                            xmlWriter.WriteString(tbxScrSpaceBetweenSlides.Text);
                            xmlWriter.WriteEndElement();


                            // tbxScrSlidesPerColumn is copied as typed, with no parsing.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(28186));
                            xmlWriter.WriteString(tbxScrSlidesPerColumn.Text);
                            xmlWriter.WriteEndElement();


                            // The pagination flag is written before the pagination type.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(28220));
                            xmlWriter.WriteString(cbCsrIsPaginationEnabled.Checked.ToString());
                            xmlWriter.WriteEndElement();



                            // Text on a radio button list returns its selected value, so the
                            // pagination type is saved by value.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(28262));
                            xmlWriter.WriteString(rblPaginationType.Text);
                            xmlWriter.WriteEndElement();


                            // The navigation flag is the last content element for this type.
                            xmlWriter.WriteStartElement(StringResources.LocalizedStrings.GetString(28294));
                            xmlWriter.WriteString(cbCsrIsNavigationEnabled.Checked.ToString());
                            xmlWriter.WriteEndElement();

    




                            xmlWriter.WriteEndElement(); //Content


                            // The root is closed by name here, as in BasicSlider and Carousel,
                            // before the document ends.
                            xmlWriter.WriteEndElement(); //Rotator

                            xmlWriter.WriteEndDocument();
                            result = true;
                        }
                        catch
                        {
                            // A failure gives false, and the file keeps whatever was flushed
                            // before the exception.
                            result = false;
                        }
                        finally
                        {
                            xmlWriter.Close();
                        }
                        break;

                    // These six types, and any value not listed, exit the switch with nothing
                    // written. The file opened before the switch is closed below with no elements
                    // in it, and result stays false.
                    case RotatorType.BulletSlide: break;
                    case RotatorType.CrossSlider: break;
                    case RotatorType.FancySlider: break;
                    case RotatorType.FlipCards: break;
                    case RotatorType.FloatingPanels: break;
                    case RotatorType.Jukebox: break;
                    // The default case also covers any enum value that is neither a V2 type nor
                    // one of the cases above.
                    default:
                        break;
                }
                // For the cases that write nothing, this is the only Close. For the other cases it
                // repeats the Close already done in their finally blocks.
                xmlWriter.Close();
            }

            // The V2 branch reaches this line only with true, since any failure there throws
            // instead. Each switch case returns the true or false it set in its own try block.
            return result;
        }

      

    }

}
