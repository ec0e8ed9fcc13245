/*
 * Fills and adjusts the rotator settings form by working only on page controls, with no fields of
 * its own. UpdateCarouselSliderHeight reads the carousel item size, row count, padding and margin
 * boxes and writes the slider height box, or unlocks that box for manual entry.
 * ApplyPresetDefaults writes one of three fixed sets of default values into the form, chosen by a
 * view type string. ShowSettingsPanel hides the panels directly under one container and shows a
 * second container together with all of its direct children.
 */
using System;
using System.Xml.XPath;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Serialization;

using DotNetNuke.UI.Modules;
using EvriRen.Modules.LanraVexRotator.Library;

namespace EvriRen.Modules.LanraVexRotator.Administration

{
    public partial class EditLanraVexRotator : RotatorBase
    {
        #region RotatorMain

        /// <summary>
        /// Sets the carousel slider height. In automatic mode ("false", the height type the save
        /// computes from the item grid) the height is computed from the form fields and the box
        /// is read-only. In any other mode the caller's itemHeight is shown and the user may edit it.
        /// </summary>
        private void UpdateCarouselSliderHeight(int itemHeight)
        {
            if (rblCarouselMainHeightType.SelectedValue == "false")
            {
                // Because the computed text is rewritten every time this branch runs, the box is
                // locked so that a typed value is not silently replaced.
                tbxCarouselRSliderH.ReadOnly = true;
                lblCarouselRSliderHType.Text = "Calculated";
                lblCarouselnumOfRows.Visible = true;
                tbxCarouselnumOfRows.Visible = true;
                // Clears the unit hint that the manual branch shows.
                lblCarouselRSliderHPXInfo.Text = "";

                int finalHieght = 0;
                int calculatedHeight = 0;
                int numberOfRows = 1;
                int itemHeightInt = 0;
                int tbxCarCompensationTopMarginInt = 0;
                int tbxCarCompensationBottomMarginInt = 0;
                // In this branch the itemHeight parameter is ignored and the item height comes
                // from tbxCarouselItemH. TryParse sets the value to 0 when the text cannot be
                // parsed.
                int.TryParse(tbxCarouselItemH.Text, out itemHeightInt);
                // An empty or non-numeric row count counts as the one row above.
                if (!int.TryParse(tbxCarouselnumOfRows.Text, out numberOfRows))
                    numberOfRows = 1;
                // Each margin falls back to 0 on empty or non-numeric text, because TryParse
                // writes 0 on failure.
                int.TryParse(tbxCarCompensationTopMargin.Text, out tbxCarCompensationTopMarginInt);
                int.TryParse(tbxCarCompensationBottomMargin.Text, out tbxCarCompensationBottomMarginInt);
                // Like the fields above, empty or non-numeric padding counts as zero.
                int ItemTopPadding = 0;
                int.TryParse(tbxItemTopPadding.Text, out ItemTopPadding);
                // Padding is added only between rows, so there are numberOfRows - 1 gaps. For
                // example, item 200, padding 10 and 3 rows give (200 + 10) * 2 + 200 = 620. With 1
                // row the result is just the item height, and with 0 rows it is minus the padding
                // (e.g. -10).
                calculatedHeight = (itemHeightInt + ItemTopPadding) * (numberOfRows - 1) + itemHeightInt;
                // Continuing the example, top and bottom margins of 5 each turn 620 into 630.
                finalHieght = calculatedHeight + tbxCarCompensationTopMarginInt + tbxCarCompensationBottomMarginInt;
                tbxCarouselRSliderH.Text = finalHieght.ToString();
            }
            else
            {
                // The CSS class is set only in this branch; the automatic branch leaves whatever
                // class the box already has.
                tbxCarouselRSliderH.CssClass = "DNNFormItem";
                tbxCarouselRSliderH.ReadOnly = false;
                // Shows the caller's value as a plain integer with no unit.
                tbxCarouselRSliderH.Text = itemHeight.ToString();
                lblCarouselRSliderHType.Text = "Manual";
                // The row count feeds only the automatic formula, so its label and box are hidden
                // here.
                lblCarouselnumOfRows.Visible = false;
                tbxCarouselnumOfRows.Visible = false;
                // Manual mode resets both compensation margins to "0". If the user switches back
                // to automatic, the computed height then starts without margins.
                tbxCarCompensationTopMargin.Text = "0";
                tbxCarCompensationBottomMargin.Text = "0";
                // The hint asks for a bare number, which matches the integer parsing used for
                // these boxes.
                lblCarouselRSliderHPXInfo.Text = "(please do not use XXXpx)";
            }
        }



        #endregion //RotatorMain

        #region EditRotator


        /// <summary>
        /// Prefixes "% " to the item's string form. A null item throws NullReferenceException from
        /// ToString.
        /// </summary>
        private string FormatCaption(object item)
        {
            return "% " + item.ToString();
        }

        /// <summary>
        /// Returns false on every call; it reads no state.
        /// </summary>
        private bool IsUnset()
        {
            return false;
        }

        /// <summary>
        /// Fills every field of one preset with its default values: the view type values "1"
        /// (Carousel, the tbxCR* boxes), "2" (Auto Rotator, tbxAR*) and "3" (FancyFlash, tbxFC*),
        /// which is what the caller passes. Any other rotType changes nothing.
        /// </summary>
        private void ApplyPresetDefaults(string rotType)
        {
            // Matches the exact string, so "01" or " 1" falls through with no changes.
            switch (rotType)
            {
                case "1":
                    // The picture, thumbnail and slider sizes here are plain pixel numbers kept as
                    // text.
                    tbxCRMainPictureW.Text = "700";
                    tbxCRMainPictureH.Text = "200";
                    tbxCRThumbW.Text = "140";
                    tbxCRThumbH.Text = "200";
                    tbxRotatorNumToRotate.Text = "8";
                    // In ASP.NET, assigning a SelectedValue that is not in the list throws. The
                    // empty catch keeps the previous selection and lets the rest of the defaults
                    // load.
                    try
                    {
                        ddlRotatorTemplate.SelectedValue = "Carousel";
                    }
                    catch { }
                    try
                    {
                        // The carousel preset selects the theme named "Auto Rotator", as written.
                        ddlRotatorTheme.SelectedValue = "Auto Rotator";
                    }
                    catch { }
                    try
                    {
                        // Rebinds the CSS class list using whichever theme is selected after the
                        // line above; if that assignment failed, the old theme is used.
                        BindCssClasses("AutoRotator", ddlRotatorTheme.SelectedValue, "0");
                    }
                    catch { }

                    // The list assignments from here on are not wrapped in try. A value missing
                    // from any list throws out of the method, leaving earlier fields set and later
                    // ones unchanged.
                    tbxCRSliderW.Text = "700";
                    tbxCRSliderH.Text = "220";
                    cbCRAPEnabled.Checked = true;
                    // The autoplay interval is left empty rather than given a number.
                    tbxAPInterval.Text = "";
                    cbAPPauseOnHover.Checked = true;
                    cbAPIndiDisplay.Checked = true;
                    ddlAPIndPosV.SelectedValue = "Bottom";
                    ddlAPIndPosH.SelectedValue = "Left";
                    tbxAPIndPosHOff.Text = "0";
                    tbxAPIndPosVOff.Text = "0";
                    ddlAPIndOrientation.SelectedValue = "Horizontal";
                    cbAPIndFlipDriect.Checked = false;
                    tbxAPIndWidth.Text = "14";
                    tbxAPIndHeight.Text = "14";
                    cbArrDisplay.Checked = true;
                    cbArrAutoHide.Checked = true;
                    // Hide speeds and durations are decimal text such as "2.3", not integers.
                    tbxArrHideSpeed.Text = "2.3";
                    ddlArrPrevPosV.SelectedValue = "Bottom";
                    ddlArrPrevPosH.SelectedValue = "Left";
                    tbxArrPrevPosHOff.Text = "0";
                    tbxArrPrevPosVOff.Text = "7";
                    ddlArrNextPosV.SelectedValue = "Bottom";
                    ddlArrNextPosH.SelectedValue = "Right";
                    tbxArrNextPosHOff.Text = "0";
                    tbxArrNextPosVOff.Text = "7";
                    cbAPTDisplay.Checked = true;
                    cbAPTAutoHide.Checked = true;
                    tbxAPTHideSpeed.Text = "2.3";
                    ddlAPTPosV.SelectedValue = "Bottom";
                    ddlAPTPosH.SelectedValue = "Left";
                    tbxAPTPosHOff.Text = "11";
                    tbxAPTPosVOff.Text = "32";
                    cbItemInfDisplay.Checked = true;
                    tbxItemInfWidth.Text = "140";
                    tbxItemInfHeight.Text = "14";
                    ddlItemInfPosV.SelectedValue = "Bottom";
                    ddlItemInfPosH.SelectedValue = "Left";
                    tbxItemInfPosHOff.Text = "0";
                    tbxItemInfPosVOff.Text = "17";
                    tbxItemInfTitleLenght.Text = "35";
                    tbxItemInfDescriptionLenght.Text = "35";
                    cbThumbsDisplay.Checked = true;
                    cbThumbsAutoHide.Checked = false;
                    tbxThumbsHideSpeed.Text = "2.3";
                    cbThumbCaptions.Checked = false;
                    tbxThumbTitleLenght.Text = "10";
                    ddlThumbPagiDirection.SelectedValue = "Horizontal";
                    tbxThumbPagiDuration.Text = "2.3";
                    ddlThumbPagiEasing.SelectedValue = "easeInQuad";
                    tbxThumbContW.Text = "700";
                    tbxThumbContH.Text = "140";
                    ddlThumbContPosV.SelectedValue = "Top";
                    ddlThumiContPosH.SelectedValue = "Left";
                    tbxThumbContPosVOff.Text = "0";
                    // Some offsets carry a "px" suffix ("0px") while others are bare numbers; the
                    // values are stored exactly as written.
                    tbxThumbContPosHOff.Text = "0px";
                    cbPagiDisplay.Checked = true;
                    tbxPagiPageAtOnce.Text = "6";
                    ddlPagiDirection.SelectedValue = "Horizontal";
                    ddlPagiPosV.SelectedValue = "Top";
                    ddlPagiPosH.SelectedValue = "Right";
                    tbxPagiPosHOff.Text = "0px";
                    tbxPagiPosVOff.Text = "31";
                    cbSocialDisplay.Checked = false;
                    ddlSocialDirection.SelectedValue = "Horizontal";
                    cbSocialLoadAfterEffect.Checked = true;
                    ddlSocialPosV.SelectedValue = "Top";
                    ddlSocialPosH.SelectedValue = "Right";
                    tbxSocialPosHOff.Text = "0px";
                    tbxSocialPosVOff.Text = "31";
                    cbSocialButtFace.Checked = false;
                    cbSocialButtGoogle.Checked = false;
                    cbSocialButtTwitter.Checked = false;
                    cbMPDisplay.Checked = true;
                    ddlMPPosV.SelectedValue = "Center";
                    ddlMPPosH.SelectedValue = "Center";
                    tbxMPPosHOff.Text = "0";
                    tbxMPPosVOff.Text = "0";
                    tbxMPTransDuration.Text = "1.3";
                    cbMPEffSlideDown.Checked = true;
                    cbMPEffSlideUp.Checked = true;
                    cbMPEffSlideLeft.Checked = true;
                    cbMPEffSlideRight.Checked = true;
                    cbMPEffFade.Checked = true;
                    // All six main picture effects are enabled. The stripe settings below set a
                    // default orientation, direction and start point, and also turn on randomizing
                    // for each of them.
                    cbMPEffStripes.Checked = true;
                    tbxMPEffStripesNumOf.Text = "7";
                    ddlMPEffStripesOrientation.SelectedValue = "Horizontal";
                    ddlMPEffStripesDirection.SelectedValue = "Increase";
                    ddlMPEffStripesStartAt.SelectedValue = "FromLeft";
                    cbMPEffStripesRandOrient.Checked = true;
                    cbMPEffStripesRandDirect.Checked = true;
                    cbMPEffStripesRandStartAt.Checked = true;
                    cbKeyBrowse.Checked = true;
                    cbRediOnClick.Checked = false;
                    // The click target defaults to the same window, and redirect on click is
                    // turned off above.
                    ddlRediOnClickTarget.SelectedValue = "_self";
                    break;
                    // The Auto Rotator preset writes the shared tbxRotatorNumToRotate box as well.
                    // Each preset leaves its own count there: 8, 6 or 12.
                    case "2":
                    tbxARMainPictureW.Text = "560";
                    tbxARMainPictureH.Text = "200";
                    tbxRotatorNumToRotate.Text = "6";
                    tbxItemW.Text = "140";
                    tbxItemH.Text = "200";
                    tbxARThumbW.Text = "70";
                    tbxARThumbH.Text = "70";
                    tbxNumOfItems.Text = "6";
                    tbxARTitleLenght.Text = "15";
                    tbxARSubTitleLenght.Text = "15";
                    tbxARDescriptionLenght.Text = "200";
                    ddlAlignList.SelectedValue = "Left";
                    // Like the carousel lists, the Auto Rotator lists are set without try, so a
                    // missing item throws here.
                    ddlScrollingType.SelectedValue = "None";
                    cbImageRotationStart.Checked = true;
                    tbxDelay.Text = "3";
                    // The transition is picked by its full display text, which must exist in the
                    // list exactly.
                    ddlTransition.SelectedValue = "Vertical Stripe - Left to Right";
                    tbxTransitionSpeed.Text = "400";
                    tbxSizeBlock.Text = "200";
                    tbxSizeVStripe.Text = "140";
                    tbxSizeHStripe.Text = "140";
                    tbxDelayB.Text = "3";
                    // Delays for the stripe transitions are fractional seconds as text, while the
                    // block delay is a whole "3".
                    tbxDelayVS.Text = "0.3";
                    tbxDelayHS.Text = "0.3";
                    cbAutoCenterImages.Checked = true;
                    cbDPlayButton.Checked = true;
                    cbDImageNum.Checked = true;
                    cbDisplayTimer.Checked = true;
                    cbDisplaySel.Checked = true;
                    cbDisplayThumb.Checked = true;
                    cbScrollVis.Checked = true;
                    cbRotationPause.Checked = false;
                    cbCPappears.Checked = false;
                    cbTBappears.Checked = false;
                    ddlTBtrans.SelectedValue = "No - Instant";
                    cbTISync.Checked = true;
                    ddlCPAlign.SelectedValue = "Top";
                    ddlTimerAlign.SelectedValue = "Bottom";
                    cbAutoAdjust.Checked = true;
                    cbShuffle.Checked = false;
                    cbPlayOnlyOnce.Checked = false;
                    tbTBW.Text = "140";
                    tbTBH.Text = "200";
                    tbPosTop.Text = "50";
                    tbPosLeft.Text = "50";
                    // Only the theme selection is guarded in this case; a missing theme keeps the
                    // previous one.
                    try
                    {
                        ddlRotatorTheme.SelectedValue = "Auto Rotator";
                    }
                    catch { }
                    break;
                // FancyFlash colors are given as six hex digits with no leading "#".
                case "3":
                    tbxFCMainPictureW.Text = "700";
                    tbxFCMainPictureH.Text = "250";
                    tbxRotatorNumToRotate.Text = "12";
                    tbxFCRLoaderColor.Text = "333333";
                    tbxFCRInnerSideColor.Text = "000000";
                    tbxFCRSideShadowAlpha.Text = "60";
                    tbxFCRDropShadowAlpha.Text = "40";
                    tbxFCRDropShadowDistance.Text = "15";
                    tbxFCRDropShadowScale.Text = "50";
                    tbxFCRDropShadowBlurX.Text = "35";
                    tbxFCRDropShadowBlurY.Text = "5";
                    tbxFCRMenuDistanceX.Text = "25";
                    tbxFCRMenuDistanceY.Text = "15";
                    tbxFCRMenuColor1.Text = "0099FF";
                    tbxFCRMenuColor2.Text = "000000";
                    tbxFCRMenuColor3.Text = "FFFFFF";
                    tbxFCRControlSize.Text = "15";
                    tbxFCRControlDistance.Text = "25";
                    tbxFCRControlColor1.Text = "333333";
                    tbxFCRControlColor2.Text = "FFFFFF";
                    tbxFCRControlAlpha.Text = "30";
                    tbxFCRControlAlphaOver.Text = "100";
                    tbxFCRControlsX.Text = "20";
                    tbxFCRControlsY.Text = "30";
                    // The alignment value is uppercase "LEFT", unlike the mixed-case values used
                    // in the other presets.
                    ddlFCRControlsAlign.SelectedValue = "LEFT";
                    tbxFCRTooltipHeight.Text = "20";
                    tbxFCRTooltipColor.Text = "000000";
                    tbxFCRTooltipTextY.Text = "4";
                    tbxFCRTooltipTextStyle.Text = "10";
                    tbxFCRTooltipTextColor.Text = "FFFFFF";
                    tbxFCRTooltipMarginLeft.Text = "4";
                    tbxFCRTooltipMarginRight.Text = "8";
                    tbxFCRTooltipTextSharpness.Text = "15";
                    tbxFCRTooltipTextThickness.Text = "25";
                    tbxFCRInfoWidth.Text = "190";
                    tbxFCRInfoBackground.Text = "FFFFFF";
                    tbxFCRInfoBackgroundAlpha.Text = "30";
                    tbxFCRInfoMargin.Text = "10";
                    tbxFCRInfoSharpness.Text = "0";
                    tbxFCRInfoThickness.Text = "0";
                    tbxFCRAutoplay.Text = "10";
                    tbxFCRFieldOfView.Text = "400";
                    ddlFCRTransition.SelectedValue = "Simple";
                    tbxFCRPieces.Text = "5";
                    tbxFCRTime.Text = "1";
                    // Values such as "0.025" stay as text; this method does no numeric check.
                    tbxFCRDelay.Text = "0.025";
                    tbxFCRDepthOffset.Text = "50";
                    tbxFCRCubeDistance.Text = "80";
                    // As in the other cases, the theme is set last and any failure is ignored.
                    try
                    {
                        ddlRotatorTheme.SelectedValue = "Fancy Flash";
                    }
                    catch { }
                    break;
            }

        }

        /// <summary>
        /// OldControl must not be null, because its Controls collection is read first.
        /// </summary>
        private void ShowSettingsPanel(Control OldControl, Control NewControl)
        {
            if (OldControl.Controls.Count > 0)
            {
                // Only direct children that are Panels are hidden. Nested panels and other control
                // types keep their visibility.
                foreach (Control thisc in OldControl.Controls)
                {
                    if (thisc is Panel)
                    {
                        thisc.Visible = false;
                    }
                }
            }
            // A null NewControl hides the panels without showing anything, and it also leaves
            // pnlBottomButtons as it was. The type's own panel inside NewControl starts hidden
            // (the saved-type load shows only that one), so it is shown with it.
            if (NewControl != null)
            {
                // The bottom buttons are shown only when there is a panel to show.
                pnlBottomButtons.Visible = true;
                NewControl.Visible = true;
                foreach (Control innerPanel in NewControl.Controls)
                {
                    // Every direct child becomes visible, not only Panels, so any control placed
                    // inside NewControl is shown as well.
                    innerPanel.Visible = true;
                }
            }
        }


        #endregion
    }
}
