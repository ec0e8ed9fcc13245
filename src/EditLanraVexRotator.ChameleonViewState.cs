/*
 * Turns the rotator's edit-form controls into a single JSON-style settings string.
 * GetChameleonViewState first copies every size and offset text box as raw text. For each one
 * whose paired AsRatio dropdown is true, it rewrites the value as the typed number divided by 100.
 * It then appends one section per feature in a fixed order: autoplay, arrows, timer, item info,
 * thumbnails, pagination, social and main panel. Each section is written either as its full option
 * set or as a single false display flag. Building the main-panel effects also unchecks the
 * slide-direction checkboxes in some cases, so the call changes the form as well as reading it.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Serialization;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using System.Globalization;
using DotNetNuke.Common;
using DotNetNuke.Common.Utilities;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Entities.Modules.Actions;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Entities.Users;
using DotNetNuke.Security;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Services.Localization;

using EvriRen.Modules.LanraVexRotator.Library;
using DotNetNuke.UI.Utilities;

#endregion

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        /// <summary>
        /// Returns the settings string. Besides the form controls it reads ControlPath, TabId and
        /// ModuleId. It has a side effect when the main panel is shown: it clears the four
        /// slide-direction checkboxes if the slide effect is off, or if a slide type other than
        /// None is chosen. Values from text boxes go into the output exactly as typed, unless their
        /// ratio flag turns them into a fraction.
        /// </summary>
        string GetChameleonViewState()
        {
            // Each of these starts as the raw box text and is sent unchanged when its AsRatio
            // dropdown is false, so a pixel width typed as 600 goes out as "600".
            string elSliderWValue = tbxCRSliderW.Text;
            string elSliderHValue = tbxCRSliderH.Text;
            string currPintureWValue = tbxCRMainPictureW.Text;
            string currPintureHValue = tbxCRMainPictureH.Text;

            string currPintPosVValue = tbxMPPosVOff.Text;
            string currPintPosHValue = tbxMPPosHOff.Text;

            string thumsContWValue = tbxThumbContW.Text;
            string thumsContHValue = tbxThumbContH.Text;

            string thumsContPosVValue = tbxThumbContPosVOff.Text;
            string thumsContPosHValue = tbxThumbContPosHOff.Text;

            string itemInfWValue = tbxItemInfWidth.Text;
            string itemInfHValue = tbxItemInfHeight.Text;

            string itemInfPosVValue = tbxItemInfPosVOff.Text;
            string itemInfPosHValue = tbxItemInfPosHOff.Text;

            string arrowPrevPosVValue = tbxArrPrevPosVOff.Text;
            string arrowPrevPosHValue = tbxArrPrevPosHOff.Text;
            string arrowNextPosVValue = tbxArrNextPosVOff.Text;
            string arrowNextPosHValue = tbxArrNextPosHOff.Text;

            string apIndPosVValue = tbxAPIndPosVOff.Text;
            string apIndPosHValue = tbxAPIndPosHOff.Text;
            string apIndHeightValue = tbxAPIndHeight.Text;
            string apIndWidthValue = tbxAPIndWidth.Text;

            string apTimerPosVValue = tbxAPTPosVOff.Text;
            string apTimerPosHValue = tbxAPTPosHOff.Text;

            string pagiPosVValue = tbxPagiPosVOff.Text;
            string pagiPosHValue = tbxPagiPosHOff.Text;

            string socialPosVValue = tbxSocialPosVOff.Text;
            string socialPosHValue = tbxSocialPosHOff.Text;

            // No initial values are needed, because TryParse always assigns its out argument and
            // sets it to 0 when parsing fails.
            double calcValueW, calcValueH, calcValueMpPosV, calcValueMpPosH, calcValueThContW, calcValueThContH, calcValueThContPosV, calcValueThContPosH,
                calcValueItemInfW, calcValueItemInfH, calcValueItemInfPosV, calcValueItemInfPosH,
                calcValueArrPrevPosV, calcValueArrPrevPosH, calcValueArrNextPosV, calcValueArrNextPosH,
                calcValueAPindPosV, calcValueAPindPosH, calcValueAPindH, calcValueAPindW,
                calcValueATTPosV, calcValueATTPosH, calcValuePagiPosV, calcValuePagiPosH, calcValueSocialPosV, calcValueSocialPosH;

            // Convert.ToBoolean accepts "true" or "false" in any letter case and throws
            // FormatException for any other non-null text. When the flag is true, the text "50"
            // parses to 50 and is written as "0.5". Text that does not parse, including an empty
            // box, leaves 0 and is written as "0". Parsing uses the current culture and output the
            // invariant one, so the written decimal separator is always a dot.
            if (Convert.ToBoolean(ddlCRSliderWAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxCRSliderW.Text, out calcValueW))
                {
                    calcValueW = calcValueW / 100;
                }
                elSliderWValue = calcValueW.ToString(CultureInfo.InvariantCulture);
            }

            // The slider height uses the same step, so "25" becomes "0.25".
            if (Convert.ToBoolean(ddlCRSliderHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxCRSliderH.Text, out calcValueH))
                {
                    calcValueH = calcValueH / 100;
                }
                elSliderHValue = calcValueH.ToString(CultureInfo.InvariantCulture);
            }

            // calcValueW and calcValueH are reused for the main picture. Overwriting them is
            // harmless because the slider results were already copied into elSliderWValue and
            // elSliderHValue.
            if (Convert.ToBoolean(ddlMPItemWAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxCRMainPictureW.Text, out calcValueW))
                {
                    calcValueW = calcValueW / 100;
                }
                currPintureWValue = calcValueW.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlMPItemHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxCRMainPictureH.Text, out calcValueH))
                {
                    calcValueH = calcValueH / 100;
                }
                currPintureHValue = calcValueH.ToString(CultureInfo.InvariantCulture);
            }

            // Offsets convert the same way, and a negative offset keeps its sign: "-10" becomes
            // "-0.1".
            if (Convert.ToBoolean(ddlMPPosVAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxMPPosVOff.Text, out calcValueMpPosV))
                {
                    calcValueMpPosV = calcValueMpPosV / 100;
                }
                currPintPosVValue = calcValueMpPosV.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlMPPosHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxMPPosHOff.Text, out calcValueMpPosH))
                {
                    calcValueMpPosH = calcValueMpPosH / 100;
                }
                currPintPosHValue = calcValueMpPosH.ToString(CultureInfo.InvariantCulture);
            }

            // The thumbnail container size and offsets follow the same parse-and-divide step. Each
            // block writes only its own string variable, so blocks do not affect one another.
            if (Convert.ToBoolean(ddlThumbContWAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxThumbContW.Text, out calcValueThContW))
                {
                    calcValueThContW = calcValueThContW / 100;
                }
                thumsContWValue = calcValueThContW.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlThumbContHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxThumbContH.Text, out calcValueThContH))
                {
                    calcValueThContH = calcValueThContH / 100;
                }
                thumsContHValue = calcValueThContH.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlThumbContPosVAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxThumbContPosVOff.Text, out calcValueThContPosV))
                {
                    calcValueThContPosV = calcValueThContPosV / 100;
                }
                thumsContPosVValue = calcValueThContPosV.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlThumbContPosHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxThumbContPosHOff.Text, out calcValueThContPosH))
                {
                    calcValueThContPosH = calcValueThContPosH / 100;
                }
                thumsContPosHValue = calcValueThContPosH.ToString(CultureInfo.InvariantCulture);
            }

            // Item info size and offsets use their own four flags, independent of the thumbnail
            // and main-panel flags.
            if (Convert.ToBoolean(ddlItemInfWAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxItemInfWidth.Text, out calcValueItemInfW))
                {
                    calcValueItemInfW = calcValueItemInfW / 100;
                }
                itemInfWValue = calcValueItemInfW.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlItemInfHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxItemInfHeight.Text, out calcValueItemInfH))
                {
                    calcValueItemInfH = calcValueItemInfH / 100;
                }
                itemInfHValue = calcValueItemInfH.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlItemInfPosVAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxItemInfPosVOff.Text, out calcValueItemInfPosV))
                {
                    calcValueItemInfPosV = calcValueItemInfPosV / 100;
                }
                itemInfPosVValue = calcValueItemInfPosV.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlItemInfPosHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxItemInfPosHOff.Text, out calcValueItemInfPosH))
                {
                    calcValueItemInfPosH = calcValueItemInfPosH / 100;
                }
                itemInfPosHValue = calcValueItemInfPosH.ToString(CultureInfo.InvariantCulture);
            }

            //Arrows
            if (Convert.ToBoolean(ddlArrPrevPosVAsRatio.SelectedValue))
            {
                // The previous and next arrows each have separate vertical and horizontal flags,
                // so one arrow can use a ratio while the other stays in pixels.
                if (Double.TryParse(tbxArrPrevPosVOff.Text, out calcValueArrPrevPosV))
                {
                    calcValueArrPrevPosV = calcValueArrPrevPosV / 100;
                }
                arrowPrevPosVValue = calcValueArrPrevPosV.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlArrPrevPosHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxArrPrevPosHOff.Text, out calcValueArrPrevPosH))
                {
                    calcValueArrPrevPosH = calcValueArrPrevPosH / 100;
                }
                arrowPrevPosHValue = calcValueArrPrevPosH.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlArrnextPosVAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxArrNextPosVOff.Text, out calcValueArrNextPosV))
                {
                    calcValueArrNextPosV = calcValueArrNextPosV / 100;
                }
                arrowNextPosVValue = calcValueArrNextPosV.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlArrnextPosHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxArrNextPosHOff.Text, out calcValueArrNextPosH))
                {
                    calcValueArrNextPosH = calcValueArrNextPosH / 100;
                }
                arrowNextPosHValue = calcValueArrNextPosH.ToString(CultureInfo.InvariantCulture);
            }

            //AutoPlay Elements
            if (Convert.ToBoolean(ddlAPindPosVAsRatio.SelectedValue))
            {
                // Autoplay indicator offsets. These values are used only if autoplay and the
                // indicator are both enabled further down.
                if (Double.TryParse(tbxAPIndPosVOff.Text, out calcValueAPindPosV))
                {
                    calcValueAPindPosV = calcValueAPindPosV / 100;
                }
                apIndPosVValue = calcValueAPindPosV.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlAPindPosHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxAPIndPosHOff.Text, out calcValueAPindPosH))
                {
                    calcValueAPindPosH = calcValueAPindPosH / 100;
                }
                apIndPosHValue = calcValueAPindPosH.ToString(CultureInfo.InvariantCulture);
            }

            // The indicator height and width have their own flags, ddlAPindHAsRatio and
            // ddlAPindWAsRatio, which are separate from the offset flags above.
            if (Convert.ToBoolean(ddlAPindHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxAPIndHeight.Text, out calcValueAPindH))
                {
                    calcValueAPindH = calcValueAPindH / 100;
                }
                apIndHeightValue = calcValueAPindH.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlAPindWAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxAPIndWidth.Text, out calcValueAPindW))
                {
                    calcValueAPindW = calcValueAPindW / 100;
                }
                apIndWidthValue = calcValueAPindW.ToString(CultureInfo.InvariantCulture);
            }

            // Timer offsets are read from the tbxAPT boxes but flagged by the ddlATT dropdowns.
            // The same pairing is used when the timer block is written.
            if (Convert.ToBoolean(ddlATTPosVAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxAPTPosVOff.Text, out calcValueATTPosV))
                {
                    calcValueATTPosV = calcValueATTPosV / 100;
                }
                apTimerPosVValue = calcValueATTPosV.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlATTPosHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxAPTPosHOff.Text, out calcValueATTPosH))
                {
                    calcValueATTPosH = calcValueATTPosH / 100;
                }
                apTimerPosHValue = calcValueATTPosH.ToString(CultureInfo.InvariantCulture);
            }

            // Pagination offsets are converted the same way and are used only when pagination is
            // shown.
            if (Convert.ToBoolean(ddlPagiPosVAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxPagiPosVOff.Text, out calcValuePagiPosV))
                {
                    calcValuePagiPosV = calcValuePagiPosV / 100;
                }
                pagiPosVValue = calcValuePagiPosV.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlPagiPosHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxPagiPosHOff.Text, out calcValuePagiPosH))
                {
                    calcValuePagiPosH = calcValuePagiPosH / 100;
                }
                pagiPosHValue = calcValuePagiPosH.ToString(CultureInfo.InvariantCulture);
            }

            // Social offsets are the last conversion. After this point every offset and size
            // string is final.
            if (Convert.ToBoolean(ddlSocialPosVAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxSocialPosVOff.Text, out calcValueSocialPosV))
                {
                    calcValueSocialPosV = calcValueSocialPosV / 100;
                }
                socialPosVValue = calcValueSocialPosV.ToString(CultureInfo.InvariantCulture);
            }

            if (Convert.ToBoolean(ddlSocialPosHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxSocialPosHOff.Text, out calcValueSocialPosH))
                {
                    calcValueSocialPosH = calcValueSocialPosH / 100;
                }
                socialPosHValue = calcValueSocialPosH.ToString(CultureInfo.InvariantCulture);
            }
            

            // The object is assembled by hand. Every later Append starts with a comma, so only
            // this first entry may omit one. The matching closing brace is added just before the
            // return.
            StringBuilder settingsValue = new StringBuilder();
            // mpr is the control path with mpresources/ appended, and cpr is the control path
            // alone.
            settingsValue.Append("{\"mpr\":\"" + ControlPath + "mpresources/\"");
            settingsValue.AppendFormat(",\"cpr\":\"{0}\"", ControlPath);
            // The MID key carries TabId. ModuleId is written only inside RediOnClick at the end.
            settingsValue.AppendFormat(",\"MID\":\"{0}\"", TabId);
            settingsValue.AppendFormat(",\"SliderW\":\"{0}\"", elSliderWValue);
            settingsValue.AppendFormat(",\"SliderH\":\"{0}\"", elSliderHValue);
            // AsRatio flags are written as quoted strings such as "true", while checkbox flags
            // like cmHeightsW below are bare booleans. Code that reads the output must handle the
            // two kinds differently.
            settingsValue.AppendFormat(",\"SliderWasRatio\":\"{0}\"", ddlCRSliderWAsRatio.SelectedValue.ToLower());
            settingsValue.AppendFormat(",\"SliderHasRatio\":\"{0}\"", ddlCRSliderHAsRatio.SelectedValue.ToLower());
            settingsValue.AppendFormat(",\"cmHeightsW\":{0}", cbChameleonHeightReferencesWidth.Checked.ToString().ToLower());
            
            // With autoplay off, three false flags are written together, so neither the indicator
            // nor video autoplay can appear enabled. With autoplay on, the interval is written
            // quoted as typed, followed by either the indicator block or APIndiDisplay:false.
            if (cbCRAPEnabled.Checked)
            {
                settingsValue.AppendFormat(",\"AutoPlayInterval\":\"{0}\",\"AutoPlayPauseOnHover\":{1},\"CRVideoAutoPlay\":{2}", tbxAPInterval.Text, cbAPPauseOnHover.Checked.ToString().ToLower(), cbCRVideoAutoPlay.Checked.ToString().ToLower());

                if (cbAPIndiDisplay.Checked)
                {
                    // Slot {2} is the horizontal offset and {3} the vertical one, matching the
                    // PosHOff and PosVOff keys. Slots {8} and {9} take the width and height ratio
                    // flags in that order. Reordering any argument shifts values under the wrong
                    // keys.
                    settingsValue.AppendFormat(",\"APIndiPosV\":\"{0}\",\"APIndiPosH\":\"{1}\",\"APIndiPosHOff\":\"{2}\",\"APIndiPosVOff\":\"{3}\",\"APIndiPosVAsRatio\":\"{4}\",\"APIndiPosHAsRatio\":\"{5}\",\"APIndiHeight\":\"{6}\",\"APIndiWidth\":\"{7}\",\"APIndiWidthAsRatio\":\"{8}\",\"APIndiHeightAsRatio\":\"{9}\",\"APIndiOrientation\":\"{10}\",\"APIndiFlipDirect\":{11}", ddlAPIndPosV.SelectedValue, ddlAPIndPosH.SelectedValue, apIndPosHValue, apIndPosVValue, ddlAPindPosVAsRatio.SelectedValue.ToLower(), ddlAPindPosHAsRatio.SelectedValue.ToLower(), apIndHeightValue, apIndWidthValue, ddlAPindWAsRatio.SelectedValue.ToLower(), ddlAPindHAsRatio.SelectedValue.ToLower(), ddlAPIndOrientation.SelectedValue, cbAPIndFlipDriect.Checked.ToString().ToLower());
                }
                else
                {
                    settingsValue.Append(",\"APIndiDisplay\":false");
                }
            }
            else
            {
                settingsValue.Append(",\"APDisplay\":false,\"APIndiDisplay\":false,\"CRVideoAutoPlay\":false");
            }

            // The arrow block writes both arrows' positions together. ArrowDisplay appears only as
            // false; the shown case omits the key entirely.
            if (cbArrDisplay.Checked) {
                settingsValue.AppendFormat(",\"ArrowAutoHide\":{0},\"ArrowHideSpeed\":\"{1}\",\"ArrPrevPosV\":\"{2}\",\"ArrPrevPosH\":\"{3}\",\"ArrPrevPosHOff\":\"{4}\",\"ArrPrevPosVOff\":\"{5}\",\"ArrPrevPosVAsRatio\":\"{6}\",\"ArrPrevPosHAsRatio\":\"{7}\",\"ArrNextPosV\":\"{8}\",\"ArrNextPosH\":\"{9}\",\"ArrNextPosHOff\":\"{10}\",\"ArrNextPosVOff\":\"{11}\",\"ArrNextPosVAsRatio\":\"{12}\",\"ArrNextPosHAsRatio\":\"{13}\"", cbArrAutoHide.Checked.ToString().ToLower(), tbxArrHideSpeed.Text, ddlArrPrevPosV.SelectedValue, ddlArrPrevPosH.SelectedValue, arrowPrevPosHValue, arrowPrevPosVValue, ddlArrPrevPosVAsRatio.SelectedValue.ToLower(), ddlArrPrevPosHAsRatio.SelectedValue.ToLower(), ddlArrNextPosV.SelectedValue, ddlArrNextPosH.SelectedValue, arrowNextPosHValue, arrowNextPosVValue, ddlArrnextPosVAsRatio.SelectedValue.ToLower(), ddlArrnextPosHAsRatio.SelectedValue.ToLower());
            } else {
                settingsValue.Append(",\"ArrowDisplay\":false");
            }

            if (cbAPTDisplay.Checked)
            {
                // Inside the shown-timer block, APTimerHide is always written as false, next to
                // the separate APTimerAutoHide flag.
                settingsValue.AppendFormat(",\"APTimerAutoHide\":{0},\"APTimerHideSpeed\":\"{1}\",\"APTimerPosV\":\"{2}\",\"APTimerPosH\":\"{3}\",\"APTimerPosHOff\":\"{4}\",\"APTimerPosVOff\":\"{5}\",\"APTimerPosVAsRatio\":\"{6}\",\"APTimerPosHAsRatio\":\"{7}\",\"APTimerHide\":false", cbAPTAutoHide.Checked.ToString().ToLower(), tbxAPTHideSpeed.Text, ddlAPTPosV.SelectedValue, ddlAPTPosH.SelectedValue, apTimerPosHValue, apTimerPosVValue, ddlATTPosVAsRatio.SelectedValue.ToLower(), ddlATTPosHAsRatio.SelectedValue.ToLower());
            }
            else
            {
                settingsValue.Append(",\"APTimerDisplay\":false");
            }

            if (cbItemInfDisplay.Checked)
            {
                // Height precedes width here. Slots {2} and {3} take the W and H ratio flags,
                // which match the ItemInfWasRatio and ItemInfHasRatio keys.
                settingsValue.AppendFormat(",\"ItemInfHeight\":\"{0}\",\"ItemInfWidth\":\"{1}\",\"ItemInfWasRatio\":\"{2}\",\"ItemInfHasRatio\":\"{3}\",\"ItemInfResizeToContent\":{4}, \"ItemInfShowOnHover\":{5}, \"ItemInfPosV\":\"{6}\", \"ItemInfPosH\":\"{7}\",\"ItemInfPosHOff\":\"{8}\",\"ItemInfPosVOff\":\"{9}\",\"ItemInfPosVAsRatio\":\"{10}\",\"ItemInfPosHAsRatio\":\"{11}\"", itemInfHValue, itemInfWValue, ddlItemInfWAsRatio.SelectedValue.ToLower(), ddlItemInfHAsRatio.SelectedValue.ToLower(), cbcrResizeToContent.Checked.ToString().ToLower(), cbcrShowOnHover.Checked.ToString().ToLower(), ddlItemInfPosV.SelectedValue, ddlItemInfPosH.SelectedValue, itemInfPosHValue, itemInfPosVValue, ddlItemInfPosVAsRatio.SelectedValue.ToLower(), ddlItemInfPosHAsRatio.SelectedValue.ToLower());
            }
            else
            {
                settingsValue.Append(",\"ItemInfDisplay\":false");
            }

            if (cbThumbsDisplay.Checked)
            {
                // ThumbW and ThumbH come from thumbWidth and thumbHeight, which are defined on
                // the class and not in this method. They are written unquoted, so they must
                // already format as valid JSON values.
                settingsValue.AppendFormat(",\"ThumbsAutoHide\":{0},\"ThumbsHideSpeed\":\"{1}\",\"ThumbW\":{2},\"ThumbH\":{3},\"ThumbCaptions\":{4},\"ThumbPagiDirection\":\"{5}\",\"ThumbPagiDuetion\":\"{6}\",\"ThumbPagiEasing\":\"{7}\"", cbThumbsAutoHide.Checked.ToString().ToLower(), tbxThumbsHideSpeed.Text, thumbWidth, thumbHeight, cbThumbCaptions.Checked.ToString().ToLower(), ddlThumbPagiDirection.SelectedValue, tbxThumbPagiDuration.Text, ddlThumbPagiEasing.SelectedValue);


                // Tooltips are written only inside the thumbnail block. They need tooltips on and
                // at least one of title or description checked; otherwise ToolTips:false is
                // written.
                if (cbCRTooltips.Checked && (cbCRTooltipTitle.Checked || cbCRTooltipDescript.Checked))
                {
                    // This is the fallback for any position value other than the four cases below:
                    // a flat string under the capitalised key Position. Each case replaces it with
                    // a lowercase position object. Its my/at pair sets an offset of 20 away from
                    // the chosen side, and its using field holds the same class dropdown value.
                    string toolTipPosition = ",\"Position\":\"" + ddlCRToolTipClasss.SelectedValue + "\"";

                    switch (ddlCRToolTipPosition.SelectedValue)
                    {
                        case "top":
                            toolTipPosition = ",\"position\":{\"my\":\"center bottom-20\",\"at\":\"center top\",\"using\":\"" + ddlCRToolTipClasss.SelectedValue + "\"}";
                            break;
                        case "left":
                            toolTipPosition = ",\"position\":{\"my\":\"right\",\"at\":\"left-20 center\",\"using\":\"" + ddlCRToolTipClasss.SelectedValue + "\"}";
                            break;
                        case "bottom":
                            toolTipPosition = ",\"position\":{\"my\":\"center top\",\"at\":\"center bottom+20\",\"using\":\"" + ddlCRToolTipClasss.SelectedValue + "\"}";
                            break;
                        case "right":
                            toolTipPosition = ",\"position\":{\"my\":\"left\",\"at\":\"right+20 center\",\"using\":\"" + ddlCRToolTipClasss.SelectedValue + "\"}";
                            break;
                    }
                    // Doubled braces are literal braces in AppendFormat. With title checked and
                    // description unchecked, this writes "ToolTips" :
                    // {"ControlsFilter":{"title":true,"descript":false}, followed by the position
                    // entry and a closing brace.
                    settingsValue.AppendFormat(",\"ToolTips\" :  {{\"ControlsFilter\":{{\"title\":{0},\"descript\":{1}}}{2}}}", cbCRTooltipTitle.Checked.ToString().ToLower(), cbCRTooltipDescript.Checked.ToString().ToLower(), toolTipPosition);
                }
                else
                {
                    settingsValue.Append(",\"ToolTips\":false");
                }


                // Thumbnail container size and position come after the tooltip entry. The
                // horizontal position is read from ddlThumiContPosH.
                settingsValue.AppendFormat(",\"ThumbContH\":\"{0}\",\"ThumbContW\":\"{1}\",\"ThumbContWAsRatio\":\"{2}\",\"ThumbContHAsRatio\":\"{3}\",\"ThumbContPosV\":\"{4}\",\"ThumbContPosH\":\"{5}\",\"ThumbContPosHOff\":\"{6}\",\"ThumbContPosVOff\":\"{7}\",\"ThumbContPosVAsRatio\":\"{8}\",\"ThumbContPosHAsRatio\":\"{9}\"", thumsContHValue, thumsContWValue, ddlThumbContWAsRatio.SelectedValue.ToLower(), ddlThumbContHAsRatio.SelectedValue.ToLower(), ddlThumbContPosV.SelectedValue, ddlThumiContPosH.SelectedValue, thumsContPosHValue, thumsContPosVValue, ddlThumbContPosVAsRatio.SelectedValue.ToLower(), ddlThumbContPosHAsRatio.SelectedValue.ToLower());
            }
            else
            {
                // Hiding thumbnails also forces ToolTips:false, because tooltips exist only within
                // the thumbnail section.
                settingsValue.Append(",\"ThumbsDisplay\":false,\"ToolTips\":false");
            }

            if (cbPagiDisplay.Checked)
            {
                // As with the thumbnails, PagiDisplay is written only when pagination is off.
                settingsValue.AppendFormat(",\"PagiPage\":\"{0}\",\"PagiDirection\":\"{1}\",\"PagiPosV\":\"{2}\",\"PagiPosH\":\"{3}\",\"PagiPosHOff\":\"{4}\",\"PagiPosVOff\":\"{5}\",\"PagiPosVAsRatio\":\"{6}\",\"PagiPosHAsRatio\":\"{7}\"", tbxPagiPageAtOnce.Text, ddlPagiDirection.SelectedValue, ddlPagiPosV.SelectedValue, ddlPagiPosH.SelectedValue, pagiPosHValue, pagiPosVValue, ddlPagiPosVAsRatio.SelectedValue.ToLower(), ddlPagiPosHAsRatio.SelectedValue.ToLower());
            }
            else
            {
                settingsValue.Append(",\"PagiDisplay\":false");
            }

            if (cbSocialDisplay.Checked)
            {
                // The three service checkboxes are written as bare booleans. Direction and
                // positions are quoted like the other sections.
                settingsValue.AppendFormat(",\"SocialDirection\": \"{0}\",\"SocialLoadAfterEffect\": {1},\"SocialPosV\":\"{2}\",\"SocialPosH\":\"{3}\",\"SocialPosHOff\":\"{4}\",\"SocialPosVOff\":\"{5}\",\"SocialPosVAsRatio\":\"{6}\",\"SocialPosHAsRatio\":\"{7}\",\"SocialButtFace\":{8},\"SocialButtGoogle\":{9},\"SocialButtTwitter\":{10}", ddlSocialDirection.SelectedValue, cbSocialLoadAfterEffect.Checked.ToString().ToLower(), ddlSocialPosV.SelectedValue, ddlSocialPosH.SelectedValue, socialPosHValue, socialPosVValue, ddlSocialPosVAsRatio.SelectedValue.ToLower(), ddlSocialPosHAsRatio.SelectedValue.ToLower(), cbSocialButtFace.Checked.ToString().ToLower(), cbSocialButtGoogle.Checked.ToString().ToLower(), cbSocialButtTwitter.Checked.ToString().ToLower());
            }
            else
            {
                settingsValue.Append(",\"SocialDisplay\":false");
            }

            // MainPanel Start
            bool effSlideToUp = false;
            // effSlideToUp and effSlideToLeft stay false unless the slide effect is on and the
            // radio list chose a direction. They feed the ToUp and ToLeft values written below.
            bool effSlideToLeft = false;

            // When the main panel is hidden, none of the effect checkboxes are touched and only
            // MPDisplay:false is written.
            if (cbMPDisplay.Checked)
            {
                if (cbMPEffSlide.Checked)
                {
                    // The slide type values are the list's "None", "Vertical" (ToUp) and
                    // "Horizontal" (ToLeft), which the save and the load use too.
                    if (rblMPEffSlideType.SelectedValue != "None")
                    {
                        // A chosen slide type replaces the individual directions. Clearing the
                        // four boxes here, before they are read further down, means no eff array
                        // is written. The form also shows the boxes unchecked afterwards.
                        cbMPEffSlideUp.Checked = false;
                        cbMPEffSlideLeft.Checked = false;
                        cbMPEffSlideDown.Checked = false;
                        cbMPEffSlideRight.Checked = false;

                    // "Vertical" sets ToUp and "Horizontal" sets ToLeft.
                    effSlideToUp = (rblMPEffSlideType.SelectedValue == "Vertical" ? true : false);
                        effSlideToLeft = (rblMPEffSlideType.SelectedValue == "Horizontal" ? true : false);
                    } 
                }
                else
                {
                    // With the slide effect off, the directions are cleared too, so neither kind
                    // of slide entry can be written.
                    cbMPEffSlideUp.Checked = false;
                    cbMPEffSlideLeft.Checked = false;
                    cbMPEffSlideDown.Checked = false;
                    cbMPEffSlideRight.Checked = false;
                }

                // An image align of "none" is sent as "noimage". The same "none" value also blocks
                // the stripes effect further down.
                settingsValue.AppendFormat(",\"ImageAlign\":\"{0}\",\"ChameleonStrechImage\":{1},\"ChameleonDragNavigation\":{2},\"ItemW\":\"{3}\",\"ItemH\":\"{4}\",\"ItemWAsRatio\":\"{5}\",\"ItemHAsRatio\":\"{6}\",\"MPPosV\":\"{7}\",\"MPPosH\":\"{8}\",\"MPPosHOff\":\"{9}\",\"MPPosVOff\":\"{10}\",\"MPPosVAsRatio\":\"{11}\",\"MPPosHAsRatio\":\"{12}\"", ddlCRmainPanelImageAlign.SelectedValue == "none" ? "noimage" : ddlCRmainPanelImageAlign.SelectedValue, cbChameleonStrechImage.Checked.ToString().ToLower(), cbChameleonDragNavigation.Checked.ToString().ToLower(), currPintureWValue, currPintureHValue, ddlMPItemWAsRatio.SelectedValue.ToLower(), ddlMPItemHAsRatio.SelectedValue.ToLower(), ddlMPPosV.SelectedValue, ddlMPPosH.SelectedValue, currPintPosHValue, currPintPosVValue, ddlMPPosVAsRatio.SelectedValue.ToLower(), ddlMPPosHAsRatio.SelectedValue.ToLower());

                // Each effect piece is added with a trailing comma, and one comma is trimmed at
                // the end. Any combination of fade, slide and stripes therefore joins correctly.
                string elEffects = string.Empty;
                string elEffectsSlide = string.Empty;

                if (cbMPEffFade.Checked)
                {
                    elEffects += "\"fade\",";
                }

                // Directions are always written in the order Down, Up, Left, Right, whatever order
                // the boxes were checked in.
                if (cbMPEffSlideDown.Checked)
                {
                    elEffectsSlide += "\"Down\",";
                }
                if (cbMPEffSlideUp.Checked)
                {
                    elEffectsSlide += "\"Up\",";
                }
                if (cbMPEffSlideLeft.Checked)
                {
                    elEffectsSlide += "\"Left\",";
                }
                if (cbMPEffSlideRight.Checked)
                {
                    elEffectsSlide += "\"Right\",";
                }

                // This check runs only when the slide type was None, since any other type cleared
                // every direction box above.
                if (!String.IsNullOrEmpty(elEffectsSlide))
                {
                    // remove last comma
                    elEffectsSlide = elEffectsSlide.Remove(elEffectsSlide.Length - 1, 1);

                    // With Down and Left checked, the trimmed list is "Down","Left". That gives
                    // "slide":{"eff":["Down","Left"],"ToUp":false,"ToLeft":false}, with a trailing
                    // comma for the final trim.
                    elEffectsSlide = "\"slide\":{\"eff\":[" + elEffectsSlide + "],\"ToUp\":" + effSlideToUp.ToString().ToLower() + ",\"ToLeft\":" + effSlideToLeft.ToString().ToLower() + "},";

                    elEffects += elEffectsSlide;
                }
                else
                {
                    // With no direction boxes checked, a slide entry is written when the radio
                    // list chose Vertical (ToUp) or Horizontal (ToLeft); "None" writes none.
                    if (effSlideToUp || effSlideToLeft)
                    {
                        // With type Vertical this writes "slide":{"ToUp":true,"ToLeft":false},
                        // with no eff array.
                        elEffectsSlide = "\"slide\":{\"ToUp\":" + effSlideToUp.ToString().ToLower() + ",\"ToLeft\":" + effSlideToLeft.ToString().ToLower() + "},";

                        elEffects += elEffectsSlide;
                    }
                }

                // numOf goes in unquoted, straight from its text box, so that box must hold a
                // plain number for the output to keep its structure. The other stripe values are
                // quoted dropdown values, and the three random flags are bare booleans.
                if (cbMPEffStripes.Checked && ddlCRmainPanelImageAlign.SelectedValue != "none")
                {
                    elEffects += "\"stripes\":{\"numOf\":" + tbxMPEffStripesNumOf.Text + ",\"orient\":\"" + ddlMPEffStripesOrientation.SelectedValue + "\",\"direction\":\"" + ddlMPEffStripesDirection.SelectedValue + "\",\"startAt\":\"" + ddlMPEffStripesStartAt.SelectedValue + "\",\"randOrient\":" + cbMPEffStripesRandOrient.Checked.ToString().ToLower() + ",\"randDirect\":" + cbMPEffStripesRandDirect.Checked.ToString().ToLower() + ",\"randStartAt\":" + cbMPEffStripesRandStartAt.Checked.ToString().ToLower() + "},";
                }

                // If no effect is selected, elEffects stays empty, nothing is trimmed, and
                // MPEffects is written as an empty object.
                if (!String.IsNullOrEmpty(elEffects))
                {
                    // remove last comma
                    elEffects = elEffects.Remove(elEffects.Length - 1, 1);
                }

                // TransDuration is quoted text taken as typed. Unlike the sizes, it is never
                // converted to a ratio.
                settingsValue.Append(",\"TransDuration\":\"" + tbxMPTransDuration.Text + "\",\"MPEffects\":{" + elEffects + "}");
            }
            else
            {
                // Only MPDisplay:false is written here, so ImageAlign, ItemW and the effect
                // settings are all absent from the output.
                settingsValue.Append(",\"MPDisplay\":false");
            }

            // This entry is written whatever the display choices are. KeyBrowse is a bare boolean.
            // RediOnClick nests the active flag, the target dropdown value and ModuleId as a
            // quoted module string.
            settingsValue.Append(",\"KeyBrowse\":" + cbKeyBrowse.Checked.ToString().ToLower() + ",\"RediOnClick\":{\"active\":" + cbRediOnClick.Checked.ToString().ToLower() + ",\"target\":\"" + ddlRediOnClickTarget.SelectedValue + "\",\"module\":\"" + ModuleId + "\"}");

            // This brace closes the object opened by the first Append, after every branch has
            // written its section.
            settingsValue.Append("}");

            // The result always ends with the KeyBrowse and RediOnClick entries. Sections for
            // hidden features contain only their false display flag.
            return settingsValue.ToString();         // MainPanel End
        }
    }
}
