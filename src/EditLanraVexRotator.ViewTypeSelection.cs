/*
 * Rebuilds the rotator edit form when the admin picks a display type in the rblSelectViewType
 * radio list. The chosen value is parsed into a RotatorType, and every optional settings row is
 * reset to visible. A switch then shows that type's settings panel, loads its saved settings,
 * binds its theme, template, shadow and preset sources, and hides the rows that type does not use.
 * Last, the preset list the branch returned is bound to dlPreSettingsLoad. Most branches call
 * ddlRotatorTheme_SelectedIndexChanged directly and then read ddlRotatorTheme.SelectedValue, so
 * their calls must stay in that order.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using DotNetNuke.Entities.Modules;
using DotNetNuke.Security;
using DotNetNuke.Services.Exceptions;
using DotNetNuke.Services.FileSystem;
using DotNetNuke.Services.Localization;
using DotNetNuke.UI.Skins.Controls;
using DotNetNuke.UI.WebControls;
using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.Modules.LanraVexRotator.Library;
using System.Web.UI.WebControls;

namespace EvriRen.Modules.LanraVexRotator.Administration
{
	public partial class EditLanraVexRotator : RotatorBase
	{
		/// <summary>
		/// Postback handler for the type radio list, and the only entry point here. All form state
		/// it changes is reset or set on each run, so switching types repeatedly leaves no rows
		/// hidden by an earlier choice.
		/// </summary>
		protected void rblSelectViewType_SelectedIndexChanged(object sender, EventArgs e)
		{
			int SelType;
			// An empty or non-numeric SelectedValue, such as when nothing is selected, fails
			// TryParse and leaves the whole form untouched.
			if (!int.TryParse(rblSelectViewType.SelectedValue, out SelType))
				return;
			// Hides the load-settings message and the export panel, so output from a previous
			// action is not shown under a newly chosen type.
			lblLoadSettingsInfo.Visible = false;
			pnlExportSettings.Visible = false;

			// The cast does not check the value, so an integer with no matching enum member
			// matches no case below; then only the generic resets run and an empty preset list is
			// bound.
			RotatorType srotator = (RotatorType)SelType;
			// Starts empty so the binding at the end still has a list when no case assigns one.
			List<PreSetsDisplayClass> presetsDispList = new List<PreSetsDisplayClass>();
			// Every optional row is made visible first, and the branches below only hide rows.
			// Without this reset, a row hidden for the previous type would stay hidden for the new
			// one.
			pnlRotatorSettings.Visible = true;
			rowShadowSelect.Visible = true;
			rowShadowStyle.Visible = true;
			rowBorderStyle.Visible = true;
			rowHtmTemplate.Visible = true;
			rowjsFallback.Visible = true;
			rowThemeArrows.Visible = true;
			rowCropMethode.Visible = true;
			trEnableWebpImages.Visible = true;
			trWebpImageQuality.Visible = true;
			trAscxControlSelect.Visible = true;
			    // Only NivoSlider and MultiR let the admin toggle the "only with images" option.
			    // Every other type disables it and forces it checked, which overwrites any earlier
			    // value.
			    if (srotator == RotatorType.LanraVexNivoSlider
									|| srotator == RotatorType.LanraVexMultiR)
						{
							cbnsOnlyWithImages.Enabled = true;
						}
						else
						{
							cbnsOnlyWithImages.Enabled = false;
							cbnsOnlyWithImages.Checked = true;
						}
						// No branch shows the MultiR video parameter row again, so it stays hidden
						// for every type.
						rowMultiRVideoParameters.Visible = false;

			switch (srotator)
			{
				#region LanraVex jQuery Slider
                case RotatorType.LanraVexSlider:
					// Each branch passes the shared "Panel1" plus its own type panel. FindControl
					// returns null when no control has that id, and the as cast gives null when
					// the control is not a Panel.
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel1012") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexSlider.Header", LocalResourceFile);
					// Saved settings are loaded before the template, theme and preset lists are
					// bound for this type.
					LoadRotatorSettings(srotator);
					BindTemplateFiles("lanravexslider");
					BindRotatorThemes("lanravexslider");
					presetsDispList = LoadPreSets("LanraVexSlider_Presets.xml");
					BindShadowFolders("lanravexslider");
					BindTemplateOptions("lanravexslider", "external", "");
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    // Path.GetFileNameWithoutExtension removes the folder and the last extension,
                    // so a selected theme value of "dark.css" yields "dark", and an empty
                    // selection yields an empty string.
                    LoadTemplateList("lanravexslider", Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
					// Turns the arrows row off again after the generic reset above.
					rowThemeArrows.Visible = false;
				break;
				#endregion

				#region LanraVex CrossFade Slider
                case RotatorType.LanraVexCFR:
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel1532") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexCFR.Header", LocalResourceFile);
					// The transition list is filled from GetTemplateItems using its Text and Value
					// properties, and is bound before LoadRotatorSettings runs.
					ddlTransition.DataSource = GetTemplateItems(srotator);
					ddlTransition.DataTextField = "Text";
					ddlTransition.DataValueField = "Value";
					ddlTransition.DataBind();
					LoadRotatorSettings(srotator);
					BindTemplateFiles("crossfadeslider");
					BindRotatorThemes("crossfadeslider");
					presetsDispList = LoadPreSets("LanraVexCFR_Presets.xml");
					BindShadowFolders("crossfadeslider");
					BindTemplateOptions("crossfadeslider", "external", "");
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    // CrossFade and RSS are the two branches that call LoadTemplateList with two
                    // empty strings instead of a folder key and a theme name.
                    LoadTemplateList("", "");
					rowHtmTemplate.Visible = false;
					rowThemeArrows.Visible = false;
				break;
				#endregion

				#region LanraVex RSSReader
                case RotatorType.LanraVexRSS:
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel5") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexRSS.Header", LocalResourceFile);
					ddlFCRTransition.DataSource = GetTemplateItems(srotator);
					ddlFCRTransition.DataTextField = "Text";
					ddlFCRTransition.DataValueField = "Value";
					ddlFCRTransition.DataBind();
					LoadRotatorSettings(srotator);
					BindTemplateFiles("rssslider");
					BindRotatorThemes("rssslider");
					presetsDispList = LoadPreSets("LanraVexRSS_Presets.xml");
					BindShadowFolders("LanraVexRSS_Presets.xml");
					BindTemplateOptions("LanraVexRSS_Presets.xml", "external", "");
					// RSS is the only branch that disables the border size and color boxes. Every
					// other branch enables them again, so the state tracks the current type.
					tbxRotatorBorderSize.Enabled = false;
					tbxRotatorBorderColor.Enabled = false;
                    LoadTemplateList("", "");
					rowShadowSelect.Visible = false;
					rowShadowStyle.Visible = false;
					rowBorderStyle.Visible = false;
					rowHtmTemplate.Visible = false;
					rowThemeArrows.Visible = false;
					// RSS is the only type that hides the WebP image rows.
					trEnableWebpImages.Visible = false;
					trWebpImageQuality.Visible = false;
				break;
				#endregion

				#region LanraVex NivoSlider
                case RotatorType.LanraVexNivoSlider:
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel1013") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexNivoSlider.Header", LocalResourceFile);
					LoadRotatorSettings(srotator);
					BindTemplateFiles("nivoslider");
					BindRotatorThemes("nivoslider");
					// Arrow themes are loaded before the theme-change handler and before
					// BindThemeArrowsClasses, which reads ddlThemeArrows.SelectedValue.
					LoadThemeArrows("nivoslider");
					presetsDispList = LoadPreSets("LanraVexNivoSlider_Presets.xml");
					// The theme handler is called directly with this event's sender and arguments,
					// so theme-dependent controls are refreshed before the template list reads
					// ddlRotatorTheme.SelectedValue.
					ddlRotatorTheme_SelectedIndexChanged(sender, e);
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    LoadTemplateList("nivoslider", Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
					// The null third argument is passed unchanged. The arrow classes depend on the
					// arrow theme selected after LoadThemeArrows ran.
					BindThemeArrowsClasses("nivoslider", ddlThemeArrows.SelectedValue, null);
					// These two width and height updates with 100 happen only in the NivoSlider
					// branch.
					UpdateCarouselSliderWidth(100);
					UpdateCarouselSliderHeight(100);
					rowShadowSelect.Visible = false;
					rowShadowStyle.Visible = false;
					rowBorderStyle.Visible = false;
					// NivoSlider is the only branch that leaves the theme-arrows row visible,
					// while hiding the shadow, border and JavaScript fallback rows.
					rowjsFallback.Visible = false;
				break;
				#endregion 

				#region LanraVexDefault
                case RotatorType.LanraVexDefault:
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel1014") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexDefault.Header", LocalResourceFile);
					LoadRotatorSettings(srotator);
					BindTemplateFiles("default");
					BindRotatorThemes("default");
					LoadThemeArrows("default");
					presetsDispList = LoadPreSets("LanraVexDefault_Presets.xml");
					BindShadowFolders("LanraVexDefault_Presets.xml");
					BindTemplateOptions("LanraVexDefault_Presets.xml", "external", "");
					// Like NivoSlider, the theme handler runs before LoadTemplateList and
					// BindThemeArrowsClasses read the theme and arrow selections.
					ddlRotatorTheme_SelectedIndexChanged(sender, e);
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    LoadTemplateList("default", Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
					BindThemeArrowsClasses("default", ddlThemeArrows.SelectedValue, null);
					rowThemeArrows.Visible = false;
					rowHtmTemplate.Visible = false;
					rowShadowSelect.Visible = false;
					rowShadowStyle.Visible = false;
					rowBorderStyle.Visible = false;
					rowjsFallback.Visible = false;
				break;
				#endregion

				#region LanraVexMultiR
                case RotatorType.LanraVexMultiR:
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel10125") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexMultiR.Header", LocalResourceFile);
					LoadRotatorSettings(srotator);
					BindTemplateFiles("multirotator");
					BindRotatorThemes("multirotator");
					LoadThemeArrows("multirotator");
					presetsDispList = LoadPreSets("LanraVexMultiR_Presets.xml");
					BindShadowFolders("LanraVexMultiR_Presets.xml");
					BindTemplateOptions("LanraVexMultiR_Presets.xml", "external", "");
					// MultiR follows the same order as Default: bind the lists, refresh through
					// the theme handler, then load the template list for the selected theme.
					ddlRotatorTheme_SelectedIndexChanged(sender, e);
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    LoadTemplateList("multirotator", Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
					BindThemeArrowsClasses("multirotator", ddlThemeArrows.SelectedValue, null);
					rowThemeArrows.Visible = false;
					rowHtmTemplate.Visible = false;
					rowShadowSelect.Visible = false;
					rowShadowStyle.Visible = false;
					rowBorderStyle.Visible = false;
					rowjsFallback.Visible = false;
				break;
				#endregion

				#region LanraVexLightbox
				case RotatorType.LanraVexLightbox:
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel1033") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexLightbox.Header", LocalResourceFile);
					LoadRotatorSettings(srotator);
					BindTemplateFiles("lightbox");
					BindRotatorThemes("lightbox");
					presetsDispList = LoadPreSets("LanraVexLightbox_Presets.xml");
					BindShadowFolders("LanraVexLightbox_Presets.xml");
					BindTemplateOptions("LanraVexLightbox_Presets.xml", "external", "");
					ddlRotatorTheme_SelectedIndexChanged(sender, e);
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    LoadTemplateList("lightbox", Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
					BindThemeArrowsClasses("lightbox", ddlThemeArrows.SelectedValue, null);
					rowThemeArrows.Visible = false;
					rowShadowSelect.Visible = false;
					rowShadowStyle.Visible = false;
					rowBorderStyle.Visible = false;
					rowjsFallback.Visible = false;
					// Lightbox forces the crop method to "external" and then hides its row, so the
					// admin cannot pick another method. Setting SelectedValue requires an
					// "external" item in rblCropMethod; otherwise the list control throws.
					rblCropMethod.SelectedValue = "external";
					rowCropMethode.Visible = false;
				break;
				#endregion 

				#region LanraVexLightslider
				case RotatorType.LanraVexLightSlider:
					// LightSlider, GD, MBL, LRB, MWB, MBL5 and MBL6 all open the same Panel10191
					// and differ only in header key, theme and preset key, and the type passed to
					// ApplyRotatorTypeOptions.
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel10191") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexLightSlider.Header", LocalResourceFile);
					LoadRotatorSettings(srotator);
					BindRotatorThemes("lightslider");
					// These branches pass a bare folder-style key to LoadPreSets instead of an XML
					// file name, and they do not call BindTemplateFiles, BindShadowFolders or
					// BindTemplateOptions.
					presetsDispList = LoadPreSets("lightslider");
					ddlRotatorTheme_SelectedIndexChanged(sender, e);
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    LoadTemplateList("lightslider", Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
					rowThemeArrows.Visible = false;
					rowShadowSelect.Visible = false;
					rowShadowStyle.Visible = false;
					rowBorderStyle.Visible = false;
					rowjsFallback.Visible = false;
					rblCropMethod.SelectedValue = "external";
					rowCropMethode.Visible = false;
					// The ASCX control selector is hidden for this grid-style group and for
					// SimpleGrid.
					trAscxControlSelect.Visible = false;
			    // ApplyRotatorTypeOptions runs last in the branch, after all the generic
			    // visibility changes, so whatever it sets is the final state for this type.
			    ApplyRotatorTypeOptions(RotatorType.LanraVexLightSlider);
				break;
				#endregion

				#region LanraVexGridDisplay
				// Same sequence as LightSlider, with "griddislay" as the theme, preset and
				// template key and LanraVexGD passed to ApplyRotatorTypeOptions.
				case RotatorType.LanraVexGD:
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel10191") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexGD.Header", LocalResourceFile);
					LoadRotatorSettings(srotator);
					BindRotatorThemes("griddislay");
					presetsDispList = LoadPreSets("griddislay");
					ddlRotatorTheme_SelectedIndexChanged(sender, e);
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    LoadTemplateList("griddislay", Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
					rowThemeArrows.Visible = false;
					rowShadowSelect.Visible = false;
					rowShadowStyle.Visible = false;
					rowBorderStyle.Visible = false;
					rowjsFallback.Visible = false;
					rblCropMethod.SelectedValue = "external";
					rowCropMethode.Visible = false;
					trAscxControlSelect.Visible = false;
					ApplyRotatorTypeOptions(RotatorType.LanraVexGD);
				break;
				#endregion

				#region LanraVexMBL
				// Same sequence as LightSlider, using the "masonry" key and LanraVexMBL.
				case RotatorType.LanraVexMBL:
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel10191") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexMBL.Header", LocalResourceFile);
					LoadRotatorSettings(srotator);
					BindRotatorThemes("masonry");
					presetsDispList = LoadPreSets("masonry");
					ddlRotatorTheme_SelectedIndexChanged(sender, e);
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    LoadTemplateList("masonry", Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
					rowThemeArrows.Visible = false;
					rowShadowSelect.Visible = false;
					rowShadowStyle.Visible = false;
					rowBorderStyle.Visible = false;
					rowjsFallback.Visible = false;
					rblCropMethod.SelectedValue = "external";
					rowCropMethode.Visible = false;
					trAscxControlSelect.Visible = false;
					ApplyRotatorTypeOptions(RotatorType.LanraVexMBL);
				break;
				#endregion

				#region LanraVexLRBLines
				// Same sequence as LightSlider, using the "lrb" key and LanraVexLRB.
				case RotatorType.LanraVexLRB:
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel10191") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexLRB.Header", LocalResourceFile);
					LoadRotatorSettings(srotator);
					BindRotatorThemes("lrb");
					presetsDispList = LoadPreSets("lrb");
					ddlRotatorTheme_SelectedIndexChanged(sender, e);
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    LoadTemplateList("lrb", Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
					rowThemeArrows.Visible = false;
					rowShadowSelect.Visible = false;
					rowShadowStyle.Visible = false;
					rowBorderStyle.Visible = false;
					rowjsFallback.Visible = false;
					rblCropMethod.SelectedValue = "external";
					rowCropMethode.Visible = false;
					trAscxControlSelect.Visible = false;
					ApplyRotatorTypeOptions(RotatorType.LanraVexLRB);
				break;
				#endregion

				#region LanraVexMWBlocks
				// Same sequence as LightSlider, using the "mwb" key and LanraVexMWB.
				case RotatorType.LanraVexMWB:
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel10191") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexMWB.Header", LocalResourceFile);
					LoadRotatorSettings(srotator);
					BindRotatorThemes("mwb");
					presetsDispList = LoadPreSets("mwb");
					ddlRotatorTheme_SelectedIndexChanged(sender, e);
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    LoadTemplateList("mwb", Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
					rowThemeArrows.Visible = false;
					rowShadowSelect.Visible = false;
					rowShadowStyle.Visible = false;
					rowBorderStyle.Visible = false;
					rowjsFallback.Visible = false;
					rblCropMethod.SelectedValue = "external";
					rowCropMethode.Visible = false;
					trAscxControlSelect.Visible = false;
					ApplyRotatorTypeOptions(RotatorType.LanraVexMWB);
				break;
				#endregion

				#region LanraVexMBL5
				// Same sequence as LightSlider, using the "mbl5" key and LanraVexMBL5.
				case RotatorType.LanraVexMBL5:
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel10191") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexMBL5.Header", LocalResourceFile);
					LoadRotatorSettings(srotator);
					BindRotatorThemes("mbl5");
					presetsDispList = LoadPreSets("mbl5");
					ddlRotatorTheme_SelectedIndexChanged(sender, e);
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    LoadTemplateList("mbl5", Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
					rowThemeArrows.Visible = false;
					rowShadowSelect.Visible = false;
					rowShadowStyle.Visible = false;
					rowBorderStyle.Visible = false;
					rowjsFallback.Visible = false;
					rblCropMethod.SelectedValue = "external";
					rowCropMethode.Visible = false;
					trAscxControlSelect.Visible = false;
					ApplyRotatorTypeOptions(RotatorType.LanraVexMBL5);
				break;
				#endregion

				#region LanraVexMBL6
				// Same sequence as LightSlider, using the "mbl6" key and LanraVexMBL6.
				case RotatorType.LanraVexMBL6:
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel10191") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexMBL6.Header", LocalResourceFile);
					LoadRotatorSettings(srotator);
					BindRotatorThemes("mbl6");
					presetsDispList = LoadPreSets("mbl6");
					ddlRotatorTheme_SelectedIndexChanged(sender, e);
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    LoadTemplateList("mbl6", Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
					rowThemeArrows.Visible = false;
					rowShadowSelect.Visible = false;
					rowShadowStyle.Visible = false;
					rowBorderStyle.Visible = false;
					rowjsFallback.Visible = false;
					rblCropMethod.SelectedValue = "external";
					rowCropMethode.Visible = false;
					trAscxControlSelect.Visible = false;
					ApplyRotatorTypeOptions(RotatorType.LanraVexMBL6);
				break;
				#endregion

				#region LanraVexSimpleGrid
				// SimpleGrid binds its templates, themes and arrows from the "CarouselSwiper" key
				// and opens its own Panel10246. Unlike the grid-style group above, it does not
				// call ApplyRotatorTypeOptions.
				case RotatorType.LanraVexSG:
					ShowSettingsPanel(FindControl("Panel1") as Panel, FindControl("Panel10246") as Panel);
					lblRotatorSettingsNameHeader.Text = Localization.GetString("pnlLanraVexSG.Header", LocalResourceFile);
					LoadRotatorSettings(srotator);
					BindTemplateFiles("CarouselSwiper");
					BindRotatorThemes("CarouselSwiper");
					LoadThemeArrows("CarouselSwiper");
					presetsDispList = LoadPreSets("LanraVexSG_Presets.xml");
					ddlRotatorTheme_SelectedIndexChanged(sender, e);
					tbxRotatorBorderSize.Enabled = true;
					tbxRotatorBorderColor.Enabled = true;
                    LoadTemplateList("CarouselSwiper", Path.GetFileNameWithoutExtension(ddlRotatorTheme.SelectedValue));
					rowThemeArrows.Visible = false;
					rowShadowSelect.Visible = false;
					rowShadowStyle.Visible = false;
					rowBorderStyle.Visible = false;
					rowjsFallback.Visible = false;
					rblCropMethod.SelectedValue = "external";
					rowCropMethode.Visible = false;
					trAscxControlSelect.Visible = false;
				break;
				#endregion
			}
            // With no presets, for example when no case matched, the presets label text is cleared
            // instead of being left from the previous type.
            if (presetsDispList.Count == 0)
				lblLoadMainSettings.Text = "";
			// The data list is rebound on every path, so presets from a previously selected type
			// are replaced, by an empty list if need be.
			dlPreSettingsLoad.DataSource = presetsDispList;
			dlPreSettingsLoad.DataBind();
			// The layout step runs after DataBind on every path, including when no case matched.
			ApplyDataListLayout();
		}
	}
}
