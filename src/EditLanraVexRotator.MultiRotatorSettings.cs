/*
 * Converts between the multi-rotator edit form's controls and a
 * MultiRotatorController.MultiRotatorSettings object, in both directions. Both methods read a
 * comma-separated list of option names from the template at templateFilePath, and only the options
 * named there are read from or written to their controls. ParseSettings builds a settings object
 * from the posted form values, and also builds a pipe-delimited "key#value" string in
 * SettingsViewState from the options it handles. LoadSettingsIntoControls does the reverse: it
 * fills the controls from given or stored settings, then sets the video controls when the rotator
 * type is a video rotator. Because both methods switch on the same option names, a new option has
 * to be added to both switches to round-trip.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using EvriRen.Modules.LanraVexRotator.Library;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.UI.Utilities;
using DotNetNuke.Framework.JavaScriptLibraries;
using DotNetNuke.Common.Utilities;
using EvriRen.Rotators.FileSystem;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
    public partial class EditLanraVexRotator : RotatorBase
    {
        /// <summary>
        /// Builds a settings object from the form, keeping only the options that the template
        /// lists. Width, height, title length and description length are always parsed, and
        /// Convert.ToInt32 throws a FormatException on empty or non-numeric text, so these text
        /// boxes must hold whole numbers before this is called. The option loop appends to
        /// SettingsViewState in the order the template lists the names. For example, width 800,
        /// height 400 and a template list of "Start, Autoplay" with start 2 and autoplay checked
        /// gives "slider-pro#my-slider|width#800|height#400|start#2|autoplay#true".
        /// </summary>
        MultiRotatorController.MultiRotatorSettings ParseSettings(string templateFilePath)
        {
            MultiRotatorController.MultiRotatorSettings CurrentSettings = new MultiRotatorController.MultiRotatorSettings();
            // An empty entry, or a name that matches no case, is skipped by the switch, so a
            // template list with nothing usable leaves only the defaults set below.
            string[] settingArray = ReadTemplateOptionNames(templateFilePath).Split(new char[] { ',' });
            string settingItem = string.Empty;

            CurrentSettings.Width = Convert.ToInt32(this.tbxMultiRWidth.Text);
            CurrentSettings.Height = Convert.ToInt32(this.tbxMultiRHeight.Text);
            // ShowTitle, ShowDescription and ShowReadMore default to true here and are only
            // overwritten from their checkboxes when the template lists them. A template without
            // "ShowTitle" therefore always shows titles, whatever the checkbox says.
            CurrentSettings.ShowTitle = true;
            CurrentSettings.TitleLength = Convert.ToInt32(this.tbxMultiRTitleLength.Text);
            CurrentSettings.ShowDescription = true;
            CurrentSettings.DescriptionLength = Convert.ToInt32(this.tbxMultiRDescriptionLength.Text);
            CurrentSettings.StripDescription = this.cbMultiRStripDescription.Checked;
            CurrentSettings.ShowReadMore = true;
            // Every later option appends "|key#value" to this base string, so the base pairs must
            // stay first and unchanged in form.
            CurrentSettings.SettingsViewState = "slider-pro#my-slider|width#" + this.tbxMultiRWidth.Text + "|height#" + this.tbxMultiRHeight.Text; // default setup string - should always exists

            for (int currentSettingItem = 0; currentSettingItem < settingArray.Length; currentSettingItem++)
            {
                // Trim lets the template list use spaces after commas, as in "Start, Space". The
                // match below is case-sensitive, so "fullscreen" must appear in lower case and the
                // other names in the casing shown.
                settingItem = settingArray[currentSettingItem].Trim();

                switch (settingItem)
                {
                    // The show flags, SlideLink and, further down, Border only set properties and
                    // add nothing to SettingsViewState.
                    case "ShowTitle":
                        CurrentSettings.ShowTitle = this.cbMultiRShowTitle.Checked;
                        break;
                    case "ShowDescription":
                        CurrentSettings.ShowDescription = this.cbMultiRShowDescription.Checked;
                        break;
                    case "ShowReadMore":
                        CurrentSettings.ShowReadMore = this.cbMultiRShowReadMore.Checked;
                        break;
                    case "SlideLink":
                        CurrentSettings.SlideLink = this.cbMultiRSlideLink.Checked;
                        break;
                    case "Start":
                        // The number is parsed first and the raw text is appended afterwards, so
                        // non-numeric text throws here before the string is changed.
                        CurrentSettings.Start = Convert.ToInt32(this.tbxMultiRStart.Text);
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|start#" + this.tbxMultiRStart.Text;
                        break;
                    case "Space":
                        CurrentSettings.Space = Convert.ToInt32(this.tbxMultiRSpace.Text);
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|space#" + this.tbxMultiRSpace.Text;
                        break;
                    case "GrabCursor":
                        CurrentSettings.GrabCursor = this.cbMultiRGrabCursor.Checked;
                        // bool.ToString gives "True" or "False", so ToLower is needed to turn
                        // these into the lower-case true and false written into the string. Each
                        // checkbox case below follows the same pattern.
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|grabCursor#" + CurrentSettings.GrabCursor.ToString().ToLower();
                        break;
                    case "Swipe":
                        CurrentSettings.Swipe = this.cbMultiRSwipe.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|swipe#" + CurrentSettings.Swipe.ToString().ToLower();
                        break;
                    case "Mouse":
                        // The option is named "Mouse" in the template, but it sets mouseSwipe and
                        // is written under the mouseSwipe key.
                        CurrentSettings.mouseSwipe = this.cbMultiRMouse.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|mouseSwipe#" + CurrentSettings.mouseSwipe.ToString().ToLower();
                        break;
                    case "Wheel":
                        CurrentSettings.Wheel = this.cbMultiRWheel.Checked;
                        // Several string keys differ from the option names. "Wheel" becomes
                        // mouseWheel, "HeightLimit" becomes touchSwipeHeightLimit, "AutoHeight"
                        // becomes autoSlideHeight, "FillMode" becomes imageScaleMode, "HideLayers"
                        // becomes layersChangeType and "Speed" becomes slideDistance.
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|mouseWheel#" + CurrentSettings.Wheel.ToString().ToLower();
                        break;
                    case "Autoplay":
                        CurrentSettings.Autoplay = this.cbMultiRAutoplay.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|autoplay#" + CurrentSettings.Autoplay.ToString().ToLower();
                        break;
                    case "Loop":
                        CurrentSettings.Loop = this.cbMultiRLoop.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|loop#" + CurrentSettings.Loop.ToString().ToLower();
                        break;
                    case "Shuffle":
                        CurrentSettings.Shuffle = this.cbMultiRShuffle.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|shuffle#" + CurrentSettings.Shuffle.ToString().ToLower();
                        break;
                    case "Preload":
                        // Unlike Start and Space, the value is appended from the parsed integer
                        // rather than the raw text. Input such as "05" is therefore written as
                        // preload#5.
                        CurrentSettings.Preload = Convert.ToInt32(this.tbxMultiRPreload.Text);
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|preload#" + CurrentSettings.Preload.ToString();
                        break;
                    case "Fullwidth":
                        CurrentSettings.Fullwidth = this.cbMultiRFullwidth.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|fullwidth#" + CurrentSettings.Fullwidth.ToString().ToLower();
                        break;
                    case "Fullheight":
                        CurrentSettings.Fullheight = this.cbMultiRFullheight.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|fullheight#" + CurrentSettings.Fullheight.ToString().ToLower();
                        break;
                    case "Autofill":
                        CurrentSettings.Autofill = this.cbMultiRAutofill.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|autofill#" + CurrentSettings.Autofill.ToString().ToLower();
                        break;
                    case "HeightLimit":
                        CurrentSettings.HeightLimit = this.cbMultiRHeightLimit.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|touchSwipeHeightLimit#" + CurrentSettings.HeightLimit.ToString().ToLower();
                        break;
                    case "AutoHeight":
                        CurrentSettings.AutoHeight = this.cbMultiRAutoHeight.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|autoSlideHeight#" + CurrentSettings.AutoHeight.ToString().ToLower();
                        break;
                    case "SmoothHeight":
                        CurrentSettings.SmoothHeight = this.cbMultiRSmoothHeight.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|smoothHeight#" + CurrentSettings.SmoothHeight.ToString().ToLower();
                        break;
                    case "EndPause":
                        CurrentSettings.EndPause = this.cbMultiREndPause.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|endPause#" + CurrentSettings.EndPause.ToString().ToLower();
                        break;
                    case "OverPause":
                        CurrentSettings.OverPause = this.cbMultiROverPause.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|overPause#" + CurrentSettings.OverPause.ToString().ToLower();
                        break;
                    case "FillMode":
                        // The drop-down values are lowercased for the string but kept as-is on the
                        // settings object, so LoadSettingsIntoControls can later find them by
                        // their original casing.
                        CurrentSettings.FillMode = this.ddlMultiRFillMode.SelectedValue;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|imageScaleMode#" + CurrentSettings.FillMode.ToString().ToLower();
                        break;
                    case "CenterControls":
                        CurrentSettings.CenterControls = this.cbMultiRCenterControls.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|centerControls#" + CurrentSettings.CenterControls.ToString().ToLower();
                        break;
                    case "LayersMode":
                        CurrentSettings.LayersMode = this.ddlMultiRLayersMode.SelectedValue;
                        // "View" below also appends a layersMotion pair. When a template lists
                        // both options, the string holds two layersMotion entries, in the order
                        // the template lists them.
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|layersMotion#" + CurrentSettings.LayersMode.ToString().ToLower();
                        break;
                    case "HideLayers":
                        CurrentSettings.HideLayers = this.cbMultiRHideLayers.Checked;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|layersChangeType#" + CurrentSettings.HideLayers.ToString().ToLower();
                        break;
                    case "Border":
                        CurrentSettings.Border = this.cbMultiRBorder.Checked;
                        break;
                    case "Speed":
                        CurrentSettings.Speed = Convert.ToInt32(this.tbxMultiRSpeed.Text);
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|slideDistance#" + CurrentSettings.Speed.ToString();
                        break;
                    case "Dir":
                        // Dir is written without lowercasing, so the radio button value appears in
                        // the string exactly as it is defined.
                        CurrentSettings.Dir = this.rblMultiRDir.SelectedValue;
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|dir#" + CurrentSettings.Dir.ToString();
                        break;
                    case "View":
                        CurrentSettings.View = this.ddlMultiRTransitionTypes.SelectedValue;
                        // Choosing a view also appends a fixed slideRule#standardOut pair after
                        // the layersMotion entry.
                        CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|layersMotion#" + CurrentSettings.View.ToString() + "|slideRule#standardOut";
                        break;
                    case "fullscreen":
                        // Only the checked state does anything here. When the box is unchecked,
                        // Layout, FullscreenMargin and the string are left as they were.
                        if (this.cbMultiRfullscreen.Checked)
                        {
                            CurrentSettings.Layout = "fullscreen";
                            CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|forceSize#fullWidth";
                            int fullscreenMargin;
                            // The margin uses TryParse, unlike the other numbers, so bad input
                            // falls back to 0 instead of throwing. For example, "abc" stores 0 and
                            // appends fullscreenMargin#0, while "20" stores 20 and appends
                            // fullscreenMargin#20.
                            if (Int32.TryParse(this.MultiRfullscreenMargin.Text, out fullscreenMargin))
                            {
                                CurrentSettings.FullscreenMargin = fullscreenMargin;
                                CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|fullscreenMargin#" + fullscreenMargin; 
                            }
                            else
                            {
                                CurrentSettings.FullscreenMargin = 0;
                                CurrentSettings.SettingsViewState = CurrentSettings.SettingsViewState + "|fullscreenMargin#0";
                            }
                        }
                        break;
                }
            }

            // Properties for options missing from the template keep whatever value a new
            // MultiRotatorSettings has by default.
            return CurrentSettings;
        }

        /// <summary>
        /// Fills the form controls from settings. When no settings are passed, it falls back to the
        /// settings stored for this module, and if those are also null no control is touched. Only
        /// controls for options that the template lists are set, and a stored value that is null
        /// leaves its control unchanged. Apart from the "fullscreen" branch, this method mirrors
        /// the switch in ParseSettings, so editing and saving a stored configuration gives the same
        /// values back.
        /// </summary>
        void LoadSettingsIntoControls(string templateFilePath, MultiRotatorController.MultiRotatorSettings settings, Components.RotatorType rotatorType)
        {
            if (settings == null)
            {
                // The lookup uses ModuleId, so the result belongs to the current module instance.
                settings = MultiRotatorController.GetSettings(ModuleId);
            }

            if (settings != null)
            {
                // This call comes before any control value is assigned, so the values set below
                // are applied after whatever it changes in the form for this rotator type.
                ApplyRotatorTypeOptions(rotatorType);

                // The same template list drives both this method and ParseSettings, so a control
                // that is not listed keeps its markup default here and is also ignored on save.
                string[] settingArray = ReadTemplateOptionNames(templateFilePath).Split(new char[] { ',' });
                string settingItem = string.Empty;

                // These five controls are filled whether or not the template lists them, matching
                // the fields that ParseSettings always reads.
                this.tbxMultiRWidth.Text = settings.Width.ToString();
                this.tbxMultiRHeight.Text = settings.Height.ToString();
                this.tbxMultiRTitleLength.Text = settings.TitleLength.ToString();
                this.tbxMultiRDescriptionLength.Text = settings.DescriptionLength.ToString();
                this.cbMultiRStripDescription.Checked = settings.StripDescription;

                for (int currentSettingItem = 0; currentSettingItem < settingArray.Length; currentSettingItem++)
                {
                    settingItem = settingArray[currentSettingItem].Trim();

                    switch (settingItem)
                    {
                        // The show flags are assigned without a null check, unlike the options
                        // from Start onward.
                        case "ShowTitle":
                            this.cbMultiRShowTitle.Checked = settings.ShowTitle;
                            break;
                        case "ShowDescription":
                            this.cbMultiRShowDescription.Checked = settings.ShowDescription;
                            break;
                        case "ShowReadMore":
                            this.cbMultiRShowReadMore.Checked = settings.ShowReadMore;
                            break;
                        case "SlideLink":
                            this.cbMultiRSlideLink.Checked = settings.SlideLink;
                            break;
                        case "Start":
                            // Every option below is checked for null before its control is set, so
                            // a value never saved leaves the control's current state, rather than
                            // forcing a false or empty value. The (bool) casts rely on this check.
                            if (settings.Start != null)
                            {
                                this.tbxMultiRStart.Text = settings.Start.ToString();
                            }
                            break;
                        case "Space":
                            if (settings.Space != null)
                            {
                                this.tbxMultiRSpace.Text = settings.Space.ToString();
                            }
                            break;
                        case "GrabCursor":
                            if (settings.GrabCursor != null)
                            {
                                this.cbMultiRGrabCursor.Checked = (bool)settings.GrabCursor;
                            }
                            break;
                        case "Swipe":
                            if (settings.Swipe != null)
                            {
                                this.cbMultiRSwipe.Checked = (bool)settings.Swipe;
                            }
                            break;
                        case "Mouse":
                            if (settings.mouseSwipe != null)
                            {
                                this.cbMultiRMouse.Checked = (bool)settings.mouseSwipe;
                            }
                            break;
                        case "Wheel":
                            if (settings.Wheel != null)
                            {
                                this.cbMultiRWheel.Checked = (bool)settings.Wheel;
                            }
                            break;
                        case "Autoplay":
                            if (settings.Autoplay != null)
                            {
                                this.cbMultiRAutoplay.Checked = (bool)settings.Autoplay;
                            }
                            break;
                        case "Loop":
                            if (settings.Loop != null)
                            {
                                this.cbMultiRLoop.Checked = (bool)settings.Loop;
                            }
                            break;
                        case "Shuffle":
                            if (settings.Shuffle != null)
                            {
                                this.cbMultiRShuffle.Checked = (bool)settings.Shuffle;
                            }
                            break;
                        case "Preload":
                            if (settings.Preload != null)
                            {
                                this.tbxMultiRPreload.Text = settings.Preload.ToString();
                            }
                            break;
                        case "Fullwidth":
                            if (settings.Fullwidth != null)
                            {
                                this.cbMultiRFullwidth.Checked = (bool)settings.Fullwidth;
                            }
                            break;
                        case "Fullheight":
                            if (settings.Fullheight != null)
                            {
                                this.cbMultiRFullheight.Checked = (bool)settings.Fullheight;
                            }
                            break;
                        case "Autofill":
                            if (settings.Autofill != null)
                            {
                                this.cbMultiRAutofill.Checked = (bool)settings.Autofill;
                            }
                            break;
                        case "HeightLimit":
                            if (settings.HeightLimit != null)
                            {
                                this.cbMultiRHeightLimit.Checked = (bool)settings.HeightLimit;
                            }
                            break;
                        case "AutoHeight":
                            if (settings.AutoHeight != null)
                            {
                                this.cbMultiRAutoHeight.Checked = (bool)settings.AutoHeight;
                            }
                            break;
                        case "SmoothHeight":
                            if (settings.SmoothHeight != null)
                            {
                                this.cbMultiRSmoothHeight.Checked = (bool)settings.SmoothHeight;
                            }
                            break;
                        case "EndPause":
                            if (settings.EndPause != null)
                            {
                                this.cbMultiREndPause.Checked = (bool)settings.EndPause;
                            }
                            break;
                        case "OverPause":
                            if (settings.OverPause != null)
                            {
                                this.cbMultiROverPause.Checked = (bool)settings.OverPause;
                            }
                            break;
                        case "FillMode":
                            if (settings.FillMode != null)
                            {
                                // Assigning a SelectedValue that is not among the items throws
                                // ArgumentOutOfRangeException in ASP.NET, so FindByValue guards
                                // each list assignment. An unknown stored value leaves the current
                                // selection in place.
                                if (this.ddlMultiRFillMode.Items.FindByValue(settings.FillMode.ToString()) != null)
                                {
                                    this.ddlMultiRFillMode.SelectedValue = settings.FillMode.ToString();
                                }
                            }
                            break;
                        case "CenterControls":
                            if (settings.CenterControls != null)
                            {
                                this.cbMultiRCenterControls.Checked = (bool)settings.CenterControls;
                            }
                            break;
                        case "LayersMode":
                            if (settings.LayersMode != null)
                            {
                                if (this.ddlMultiRLayersMode.Items.FindByValue(settings.LayersMode.ToString()) != null)
                                {
                                    this.ddlMultiRLayersMode.SelectedValue = settings.LayersMode.ToString();
                                }
                            }
                            break;
                        case "HideLayers":
                            if (settings.HideLayers != null)
                            {
                                this.cbMultiRHideLayers.Checked = (bool)settings.HideLayers;
                            }
                            break;
                        case "Border":
                            if (settings.Border != null)
                            {
                                this.cbMultiRBorder.Checked = (bool)settings.Border;
                            }
                            break;
                        case "Speed":
                            if (settings.Speed != null)
                            {
                                this.tbxMultiRSpeed.Text = settings.Speed.ToString();
                            }
                            break;
                        case "Dir":
                            if (settings.Dir != null)
                            {
                                // The same guard covers the radio button list, so a direction
                                // value missing from the list keeps the control's current
                                // selection.
                                if (this.rblMultiRDir.Items.FindByValue(settings.Dir.ToString()) != null)
                                {
                                    this.rblMultiRDir.SelectedValue = settings.Dir.ToString();
                                }
                            }
                            break;
                        case "View":
                            if (settings.View != null)
                            {
                                // The transition drop-down is guarded the same way before its
                                // stored value is selected.
                                if (this.ddlMultiRTransitionTypes.Items.FindByValue(settings.View.ToString()) != null)
                                {
                                    this.ddlMultiRTransitionTypes.SelectedValue = settings.View.ToString();
                                }
                            }
                            break;
                        case "fullscreen":
                            // Any non-empty Layout counts as fullscreen here. This matches
                            // ParseSettings, which only ever sets Layout to "fullscreen" and only
                            // when the box is checked.
                            if (!String.IsNullOrEmpty(settings.Layout))
                            {
                                this.cbMultiRfullscreen.Checked = true;
                                // Setting Checked in code does not raise the CheckedChanged event,
                                // so the handler is called directly to run whatever it does for
                                // the checked state. Because it receives null for sender and event
                                // arguments, the handler must not depend on them.
                                this.cbMultiRfullscreen_CheckedChanged(null, null);

                                // A missing margin shows as "0", which matches the value
                                // ParseSettings stores when the margin text fails to parse.
                                if (settings.FullscreenMargin != null)
                                {
                                    this.MultiRfullscreenMargin.Text = settings.FullscreenMargin.ToString();
                                }
                                else {
                                    this.MultiRfullscreenMargin.Text = "0";
                                }
                            }

                            break;
                    }
                }

                // The video options sit outside the template loop and are set only for the video
                // rotator type, whatever the template lists. They are read from
                // settings.MultiRotatorVideoParameters, which this branch dereferences without a
                // null check.
                if (rotatorType == Components.RotatorType.MultiRotatorVideo)
                {
                    this.cbMultiRVideoMute.Checked = settings.MultiRotatorVideoParameters.Mute;
                    this.cbMultiRVideoLoop.Checked = settings.MultiRotatorVideoParameters.Loop;
                    this.cbMultiRVideoAutopause.Checked = settings.MultiRotatorVideoParameters.Autopause;

                    // The video fill mode uses the same FindByValue guard as the other lists, so
                    // an unknown stored value keeps the current selection and does not throw.
                    if (this.ddlMultiRVideoFillMode.Items.FindByValue(settings.MultiRotatorVideoParameters.FillMode) != null)
                    {
                        this.ddlMultiRVideoFillMode.SelectedValue = settings.MultiRotatorVideoParameters.FillMode;
                    }
                }
            }
        }
    }
}
