/*
 * Turns the edit form's controls into three JSON-like configuration strings, one each for the
 * advanced rotator, the carousel and the perspective view. Each method builds its text with a
 * StringBuilder and reads control values directly. Checkboxes become lowercase true or false,
 * dropdown values are quoted, and most text boxes are inserted unquoted exactly as typed. A few
 * numeric inputs are parsed first and written with the invariant culture, so a failed parse
 * becomes 0 and decimals use a dot. The methods share no state beyond the page's controls, so they
 * can be called in any order.
 */
using System;
using System.Web.UI.WebControls;
using System.IO;
using System.Text;
using EvriRen.Modules.LanraVexRotator.Library;
using System.Globalization;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase

    {

        /// <summary>
        /// Builds one object with flat top-level settings plus two nested objects, "alignment" and
        /// "btT". Every key but the last in each object ends with a comma, and the closing braces
        /// are written by hand, so adding or removing a key means keeping those commas balanced.
        /// </summary>
        private string GetAdvancedViewState()
        {
            StringBuilder configuration = new StringBuilder();
            configuration.Append("{");

          // mainPictureWidth and mainPictureHeight are concatenated as they stand, and the text
          // box values below are copied verbatim with no parsing.
          configuration.Append("\"width\": " + mainPictureWidth + "," );
            configuration.Append("\"height\": " + mainPictureHeight + "," );
            configuration.Append("\"itemWidth\": " + tbxItemW.Text + "," );
            configuration.Append("\"itemHeight\": " + tbxItemH.Text + "," );
            configuration.Append("\"numOfItems\": " + tbxNumOfItems.Text + "," );
            configuration.Append("\"vAlign\": \"" + ddlAlignList.SelectedValue + "\",");
            configuration.Append("\"scrolling\": \"" + ddlScrollingType.SelectedValue + "\",");
            // bool.ToString() yields "True" or "False", and ToLower turns that into a JSON
            // literal.
            configuration.Append("\"irotStart\": " + cbImageRotationStart.Checked.ToString().ToLower() + "," );
            configuration.Append("\"delay\": " + tbxDelay.Text + "," );
            configuration.Append("\"transition\": \"" + ddlTransition.SelectedValue + "\",");
            configuration.Append("\"trans_sp\": " + tbxTransitionSpeed.Text + "," );
            // Opens the nested "alignment" object, which is closed after "timerAlign", the only
            // key in it written without a trailing comma.
            configuration.Append("\"alignment\": {");

                configuration.Append("\"autoCenter\": " + cbAutoCenterImages.Checked.ToString().ToLower() + "," );
            configuration.Append("\"dPlay\": " + cbDPlayButton.Checked.ToString().ToLower()+ ",");
            configuration.Append("\"dImageNum\": " + cbDImageNum.Checked.ToString().ToLower()+ ",");
            configuration.Append("\"dTimer\": " + cbDisplayTimer.Checked.ToString().ToLower()+ ",");
            configuration.Append("\"dSel\": " + cbDisplaySel.Checked.ToString().ToLower() + ",");
            configuration.Append("\"dThumb\": " + cbDisplayThumb.Checked.ToString().ToLower()+ ",");
            configuration.Append("\"svis\": " + cbScrollVis.Checked.ToString().ToLower()+ ",");
            configuration.Append("\"rPause\": " + cbRotationPause.Checked.ToString().ToLower()+ ",");  
            configuration.Append("\"cpAppears\": " + cbCPappears.Checked.ToString().ToLower() + ",");
            configuration.Append("\"tbAppears\": " + cbTBappears.Checked.ToString().ToLower() + ",");
            configuration.Append("\"tb_trans\": \"" + ddlTBtrans.SelectedValue + "\",");
            configuration.Append("\"tiSync\": " + cbTISync.Checked.ToString().ToLower() + ",");
            configuration.Append("\"cpAlign\": \"" + ddlCPAlign.SelectedValue + "\",");
            configuration.Append("\"timerAlign\": \"" + ddlTimerAlign.SelectedValue + "\"");
            configuration.Append("},");

            // Opens the nested "btT" object, whose last key is "theme".
            configuration.Append("\"btT\": {");
            configuration.Append("\"autoAdjust\": " + cbAutoAdjust.Checked.ToString().ToLower() + "," );
            configuration.Append("\"shfl\": " + cbShuffle.Checked.ToString().ToLower() + "," );
            configuration.Append("\"poo\": " + cbPlayOnlyOnce.Checked.ToString().ToLower() + "," );
            configuration.Append("\"sbSize\": " + tbxSizeBlock.Text + "," );
            configuration.Append("\"sSizeV\": " + tbxSizeVStripe.Text + "," );
            configuration.Append("\"sSizeH\": " + tbxSizeHStripe.Text + "," );
            configuration.Append("\"BTdelay\": " + tbxDelayB.Text + "," );
            configuration.Append( "\"VSdelay\": " + tbxDelayVS.Text + "," );
            configuration.Append( "\"HSdelay\": " + tbxDelayHS.Text + "," );
            // GetFileNameWithoutExtension keeps only the bare name of the selected theme, so a
            // value such as "themes/dark.css" is written as "dark".
            configuration.Append("\"theme\": \"" + Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue) + "\""  );
            configuration.Append("}");

            configuration.Append("}");
            return configuration.ToString();
        }

        /// <summary>
        /// Builds the carousel object from the form. Offsets marked as ratios are entered as
        /// percentages and written as fractions. Margins are parsed as integers, and the arrow and
        /// pagination blocks become null when their display boxes are unchecked. A second object
        /// holding the module id is appended right after the closing brace.
        /// </summary>
        private string BuildCarouselSettingsString()
        {

            StringBuilder configuration = new StringBuilder();
            var imageOnly = false;
            // imageOnly becomes true if either main size type list has "false" selected, so it
            // takes only one of the two.
            if (rblCarouselMainWidthType.SelectedValue == "false" || rblCarouselMainHeightType.SelectedValue == "false")
            {
                imageOnly = true;
            }

            // The offsets start out as the raw box text. Calling ToString with a culture on a
            // string returns the same text, so non-ratio offsets are written exactly as typed.
            var arrPrevPosHOff = tbxCarouselArrPrevPosHOff.Text.ToString(CultureInfo.InvariantCulture);
            var arrPrevPosVOff = tbxCarouselArrPrevPosVOff.Text.ToString(CultureInfo.InvariantCulture);
            var arrNextPosHOff = tbxCarouselArrNextPosHOff.Text.ToString(CultureInfo.InvariantCulture);
            var arrNextPosVOff = tbxCarouselArrNextPosVOff.Text.ToString(CultureInfo.InvariantCulture);
            var pagiPosHOff = tbxCarouselPagiPosHOff.Text.ToString(CultureInfo.InvariantCulture);
            var pagiPosVOff = tbxCarouselPagiPosVOff.Text.ToString(CultureInfo.InvariantCulture);

            // These start at 0 and are only overwritten by TryParse in the ratio branches.
            double arrPrevPosHOffValue = 0, arrPrevPosVOffValue = 0, arrNextPosHOffValue = 0, arrNextPosVOffValue = 0, pagiPosHOffValue = 0, pagiPosVOffValue = 0;

            // Convert.ToBoolean accepts "true" or "false" in any case, and a value such as "25" is
            // written as 25 / 100 = 0.25. If the text does not parse, TryParse leaves 0 and the
            // offset is written as "0".
            if (Convert.ToBoolean(ddlArrPrevHAsRatio.SelectedValue))
            {
                // The parse here uses the current culture, but the result is written below with
                // the invariant culture.
                if (Double.TryParse(tbxCarouselArrPrevPosHOff.Text, out arrPrevPosHOffValue))
                {
                    arrPrevPosHOffValue /= 100;
                }
                arrPrevPosHOff = arrPrevPosHOffValue.ToString(CultureInfo.InvariantCulture);
            }
            if (Convert.ToBoolean(ddlArrPrevVAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxCarouselArrPrevPosVOff.Text, out arrPrevPosVOffValue))
                {
                    arrPrevPosVOffValue /= 100;
                }
                arrPrevPosVOff = arrPrevPosVOffValue.ToString(CultureInfo.InvariantCulture);
            }
            if (Convert.ToBoolean(ddlArrNextHAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxCarouselArrNextPosHOff.Text, out arrNextPosHOffValue))
                {
                    arrNextPosHOffValue /= 100;
                }
                arrNextPosHOff = arrNextPosHOffValue.ToString(CultureInfo.InvariantCulture);
            }
            if (Convert.ToBoolean(ddlArrNextVAsRatio.SelectedValue))
            {
                if (Double.TryParse(tbxCarouselArrNextPosVOff.Text, out arrNextPosVOffValue))
                {
                    arrNextPosVOffValue /= 100;
                }
                arrNextPosVOff = arrNextPosVOffValue.ToString(CultureInfo.InvariantCulture);
            }
            if (Convert.ToBoolean(ddlCarouselPagiPosHRatio.SelectedValue))
            {
                if (Double.TryParse(tbxCarouselPagiPosHOff.Text, out pagiPosHOffValue))
                {
                    pagiPosHOffValue /= 100;
                }
                pagiPosHOff = pagiPosHOffValue.ToString(CultureInfo.InvariantCulture);
            }
            if (Convert.ToBoolean(ddlCarouselPagiPosVRatio.SelectedValue))
            {
                if (Double.TryParse(tbxCarouselPagiPosVOff.Text, out pagiPosVOffValue))
                {
                    pagiPosVOffValue /= 100;
                }
                pagiPosVOff = pagiPosVOffValue.ToString(CultureInfo.InvariantCulture);
            }

            // Each margin stays 0 if its text is not an integer.
            var compTop = 0;
            var compBottom = 0;
            var compLeft = 0;
            var compRight = 0;

            int.TryParse(tbxCarCompensationTopMargin.Text, out compTop);
            int.TryParse(tbxCarCompensationRightMargin.Text, out compRight);
            int.TryParse(tbxCarCompensationBottomMargin.Text, out compBottom);
            int.TryParse(tbxCarCompensationLeftMargin.Text, out compLeft);

            // Re-reads the left and right margins from the same boxes when the main width type is
            // false, which gives the same values already parsed above.
            if (rblCarouselMainWidthType.SelectedValue != null && !Convert.ToBoolean(rblCarouselMainWidthType.SelectedValue))
            {
                int.TryParse(tbxCarCompensationRightMargin.Text, out compRight);
                int.TryParse(tbxCarCompensationLeftMargin.Text, out compLeft);
            }


            // The opening brace here is closed only by the last append, the one that writes
            // "autoplay".
            configuration.Append("{\"imageOnly\": " + imageOnly.ToString().ToLower() +
                                ",\"orient\": \"" + ddlCarouselOrientation.SelectedValue + "\", ");
            // The array order is top, bottom, left, right, which differs from the order in which
            // the margins were parsed.
            configuration.Append("\"compensation\": [" + compTop.ToString(CultureInfo.InvariantCulture) +
                                "," + compBottom.ToString(CultureInfo.InvariantCulture) + "," + compLeft.ToString(CultureInfo.InvariantCulture) +
                                "," + compRight.ToString(CultureInfo.InvariantCulture) + "],");



            if (cbCarouselArrDisplay.Checked)
            {
                // Builds the "arrows" object with a theme name stripped of folder and extension
                // and an autohide flag. The previous and next objects each carry x, y, offsX,
                // offsY and the two ratio flags. The ratio flags are the dropdown values inserted
                // unquoted, so they rely on those values being true or false literals.
                configuration.Append("\"arrows\":{" + "\"theme\": \"" + Path.GetFileNameWithoutExtension(ddlThemeArrows.SelectedValue) + "\"" +
                                ",\"autohide\" : " + cbCarouselArrAutoHide.Checked.ToString().ToLower() + "," +
                                "\"previous\": { \"x\": \"" + ddlCarouselArrPrevPosH.SelectedValue + "\", \"y\": \"" + ddlCarouselArrPrevPosV.SelectedValue + "\", \"offsX\": " + arrPrevPosHOff +
                                ", \"offsY\": " + arrPrevPosVOff + ", \"hAsRatio\": " + ddlArrPrevHAsRatio.SelectedValue + ", \"vAsRatio\": " + ddlArrPrevVAsRatio.SelectedValue + "}," +
                                "\"next\": { \"x\": \"" + ddlCarouselArrNextPosH.SelectedValue + "\", \"y\": \"" + ddlCarouselArrNextPosV.SelectedValue + "\", \"offsX\": " + arrNextPosHOff +
                                ", \"offsY\": " + arrNextPosVOff + ", \"hAsRatio\": " + ddlArrNextHAsRatio.SelectedValue + ", \"vAsRatio\": " + ddlArrNextVAsRatio.SelectedValue + "}" +
                                "},");
            }
            else
            {
                // Keeps the key present with null so the object keeps the same shape when arrows
                // are hidden.
                configuration.Append("\"arrows\":null,");
            }

            if (cbCarouselPagiDisplay.Checked)
            {
                configuration.Append("\"pagination\":{");

                // The pagination position uses the same layout as an arrow position, with the
                // offsets prepared by the ratio branches above.
                configuration.Append("\"pos\":{ \"x\": \"" + ddlCarouselPagiPosH.SelectedValue + "\", \"y\": \"" + ddlCarouselPagiPosV.SelectedValue + "\", \"offsX\": " + pagiPosHOff +
                                    ", \"offsY\": " + pagiPosVOff + ", \"hAsRatio\": " + ddlCarouselPagiPosHRatio.SelectedValue + ", \"vAsRatio\": " + ddlCarouselPagiPosVRatio.SelectedValue + "}");
                configuration.Append("},");
            }
            else
            {
                configuration.Append("\"pagination\":null,");
            }

            configuration.Append("\"drag\":" + cbIsDraggable.Checked.ToString().ToLower() + ",");

            // Autoplay is 0 when its checkbox is clear or the text is not an integer, and
            // otherwise it is the parsed number.
            var autoplay = 0;
            if (cbCarouselAutoplay.Checked)
            {
                int.TryParse(tbxCarouselAutoplay.Text, out autoplay);
            }
            // The "effect" key appears only when the scroll type is "page". For any other step
            // type, the reader must cope without it.
            configuration.Append("\"duration\": " + tbxCarouselSlideDuration.Text + ",\"scroll_type\": \"" + ddlCarouselStep.SelectedValue + "\", " +
                                (ddlCarouselStep.SelectedValue == "page" ? "\"effect\": \"" + ddlCarouselPageEffect.SelectedValue + "\", " : "") +
                                "\"circular\": " + cbCarouselInfinite.Checked.ToString().ToLower() + ",\"easing\": \"" + ddlCarouselEasing.SelectedValue + "\",\"autoplay\": " + autoplay.ToString() + "}");
            // Appends a second object with the module id directly after the first, with no
            // separator, so whatever reads the result gets both objects back to back.
            configuration.Append("{\"dnnCarouselId\":" + ModuleId + "}");
            return configuration.ToString();


        }

        /// <summary>
        /// Builds one flat object of keys with a "pkr" prefix for the perspective view. Margins,
        /// back zoom and the reflection height and opacity are parsed as doubles and written with
        /// the invariant culture, while the other numeric boxes are copied as typed.
        /// </summary>
        private string BuildPerspectiveSettingsString()
        {

            double pkrAlignValue = 0;
            StringBuilder configuration = new StringBuilder();
            configuration.Append("{");
            configuration.Append("\"pkrhAlign\":\"" + ddlpkrhAlign.SelectedValue + "\",");
            configuration.Append("\"pkrvAlign\":\"" + ddlpkrvAlign.SelectedValue + "\",");

            // A failed parse leaves 0, so an empty or non-numeric margin is written as 0.
            Double.TryParse(tbxpkrhMargin.Text, out pkrAlignValue);
            configuration.Append("\"pkrhMargin\":" + pkrAlignValue.ToString(CultureInfo.InvariantCulture) + ",");
            // The shared value is reset to 0 before each parse that reuses it.
            pkrAlignValue = 0;
            Double.TryParse(tbxpkrvMargin.Text, out pkrAlignValue);
            configuration.Append("\"pkrvMargin\":" + pkrAlignValue.ToString(CultureInfo.InvariantCulture) + ",");

            configuration.Append("\"pkrfrontWidth\":" + tbxpkrfrontWidth.Text + ",");
            configuration.Append("\"pkrfrontHeight\":" + tbxpkrfrontHeight.Text + ",");
            configuration.Append("\"pkrcarouselWidth\":" + tbxpkrcarouselWidth.Text + ",");
            configuration.Append("\"pkrcarouselHeight\":" + tbxpkrcarouselHeight.Text + ",");
            configuration.Append("\"pkrleft\":" + tbxpkrleft.Text + ",");
            configuration.Append("\"pkrright\":" + tbxpkrright.Text + ",");
            configuration.Append("\"pkrtop\":" + tbxpkrtop.Text + ",");
            configuration.Append("\"pkrbottom\":" + tbxpkrbottom.Text + ",");


            pkrAlignValue = 0;
            Double.TryParse(tbxpkrbackZoom.Text, out pkrAlignValue);
            configuration.Append("\"pkrbackZoom\":" + pkrAlignValue.ToString(CultureInfo.InvariantCulture) + ",");



                // Unlike the parsed fields, this and the other text box values are inserted
                // verbatim.
                configuration.Append("\"pkrrotatorIDnumToRotate\":" + tbxRotatorNumToRotate.Text + ",");
            configuration.Append("\"pkrspeed\":" + tbxpkrspeed.Text + ",");
            configuration.Append("\"pkrvbuttonNav\":\"" + ddlpkrvbuttonNav.SelectedValue + "\",");
            // From here on, each append puts its comma before its key, so no comma follows the
            // last one.
            configuration.Append("\"pkrdirectionNav\":" + cbpkrdirectionNav.Checked.ToString().ToLower());
            configuration.Append(",\"pkrautoplay\":" + cbpkrautoplay.Checked.ToString().ToLower());
            configuration.Append(",\"pkrautoplayInterval\":" + tbxpkrautoplayInterval.Text);
            configuration.Append(", \"pkrpauseOnHover\":" + cbpkrpauseOnHover.Checked.ToString().ToLower());
            configuration.Append(", \"pkrmouse\":" + cbpkrmouse.Checked.ToString().ToLower());
            configuration.Append(", \"pkrshadow\":" + cbpkrshadow.Checked.ToString().ToLower());
            configuration.Append(", \"pkrreflection\":" + cbpkrreflection.Checked.ToString().ToLower());

            pkrAlignValue = 0;
            Double.TryParse(tbxpkrreflectionHeight.Text, out pkrAlignValue);
            configuration.Append(", \"pkrreflectionHeight\":" + pkrAlignValue.ToString(CultureInfo.InvariantCulture));
            pkrAlignValue = 0;
            Double.TryParse(tbxpkrreflectionOpacity.Text, out pkrAlignValue);
            configuration.Append(", \"pkrreflectionOpacity\":" + pkrAlignValue.ToString(CultureInfo.InvariantCulture));

            configuration.Append(", \"pkrdescription\":" + cbpkrdescription.Checked.ToString().ToLower());


            configuration.Append(", \"pkrbackOpacity\":" + tbxpkrbackOpacity.Text);
            // "display" is always written as false whatever the form holds.
            configuration.Append(",\"display\":false");



            // Closes the single object. No second object is appended here, unlike the carousel
            // string.
            configuration.Append("}");
            return configuration.ToString();

        }






    }
}
