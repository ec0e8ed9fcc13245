/*
 * Drives the module's edit page on the shared Site through PageClient: choosing view types,
 * templates and dependent options, following close links, and saving settings and reading them
 * back. NewModule opens a module, picks a rotator list and sets the type. Save posts the form and
 * requires the confirmation text. Stored reads the saved settings straight from SQLite, and
 * OptionRows scrapes which template option rows the page renders. Some tests add theme and
 * template files to the shared module folder, and one removes its files again in a finally block.
 * Each test uses its own module ids, so saved settings do not collide.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace EvriRen.Modules.LanraVexRotator.Tests
{
    /// <summary>
    /// Choosing the view type, picking templates, the options that depend on other options,
    /// closing, and a stored module opened anew (module ids 300-399).
    /// </summary>
    [Collection("site")]
    public class ViewTypeTests
    {
        /// <summary>
        /// Prefix of posted form field names. It is used where a test posts raw field values
        /// through PostBack or Save instead of Choose.
        /// </summary>
        private const string N = "EditLanraVexRotator$";

        /// <summary>The type panel each view type shows inside its Panel1 child.</summary>
        private static readonly Dictionary<string, string> TypePanels = new Dictionary<string, string>
        {
            { "1", "pnlChameleonRotator" }, { "2", "pnlAdvancedRSettings" }, { "3", "pnlFCRotator" },
            { "10", "pnlCarouselRotator" }, { "11", "pnlPokerCarouselRotator" }, { "12", "pnlNewsTickerRotator" },
            { "13", "pnlSizeShifter" }, { "14", "pnlMultiROprions" }, { "15", "pnlMultiROprions" },
            { "16", "pnlMultiROprions" }, { "17", "pnlMultiROprions" }, { "18", "pnlMultiROprions" },
            { "19", "pnlMultiROprions" }, { "20", "pnlMultiROprions" }, { "21", "pnlCarouselSwiperRotatorSettings" }
        };

        private readonly Site site;

        public ViewTypeTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void EachViewTypeShowsItsPanelAndFillsItsLists()
        {
            var page = site.Open(301);
            // The view types are read from the rendered radio list, not hard-coded. Both sides are
            // ordered, so the assertion requires exactly the keys of TypePanels regardless of
            // radio order.
            var types = Regex.Matches(page.Html, "name=\"[^\"]*rblSelectViewType\" value=\"([0-9]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(TypePanels.Keys.OrderBy(k => k), types.OrderBy(k => k));
            // "1" is selected on a new module, so it is chosen after another type.
            foreach (var type in types.Skip(1).Concat(types.Take(1)))
            {
                // Each choice posts the page back, so every following assertion checks the page
                // the server returned for that type.
                page.Choose("rblSelectViewType", type);
                Assert.DoesNotContain("dnnFormValidationSummary", page.Html);
                // Types 14 to 20 share one panel, so the distinct panel ids are tested. For type
                // 15 the only shown panel must be pnlMultiROprions.
                Assert.Equal(new[] { TypePanels[type] }, TypePanels.Values.Distinct().Where(page.Shows));
                Assert.NotEmpty(page.Options("ddlRotatorTheme"));
                Assert.Contains("-1", page.Options("ddlRotatorLoadSettings"));
                Assert.Contains("<td>default.pst</td>", page.Html);
                // Whether the ascx or the htm template list applies depends on whether the
                // trAscxControlSelect row is shown.
                Assert.NotEmpty(page.Shows("trAscxControlSelect") ? page.Options("ddlRotatorTemplate") : page.Options("ddlHtmTemplate"));
            }
            page.Choose("rblSelectViewType", "10");
            Assert.Equal(new[] { "Default/" }, page.Options("ddlThemeArrows"));
            Assert.Contains("lvr-arrows", page.Options("ddlThemeArrowsClass"));
        }

        [Fact]
        public void TemplatePickShowsOnlyTheRowsItDeclares()
        {
            var page = site.Open(310);
            page.Choose("rblSelectViewType", "15");
            Assert.Equal("minimal.htm", page.Value("ddlHtmTemplate"));
            // OptionRows sorts ordinally, which is why "Dimensions" comes before the lowercase
            // names. minimal.htm is the default for type 15, and default.htm adds fullscreen, loop
            // and speed.
            Assert.Equal(new[] { "Dimensions", "autoplay", "limitdescription", "limittitle" }, OptionRows(page));
            page.Choose("ddlHtmTemplate", "default.htm");
            Assert.Equal(new[] { "Dimensions", "autoplay", "fullscreen", "limitdescription", "limittitle", "loop", "speed" }, OptionRows(page));

            // A theme that has only the fuller template: a theme change selects it and shows its rows.
            page = NewModule(312, "15");
            page.Choose("ddlHtmTemplate", "minimal.htm");
            // Saving with no extra fields stores minimal.htm as the template for module 312.
            Save(page, new Dictionary<string, string>());
            // The Wide theme gets only a copy of default.htm in both template places, so
            // minimal.htm does not exist for it.
            Directory.CreateDirectory(site.ModulePath("Themes/pulse/Wide"));
            Directory.CreateDirectory(site.ModulePath("Configuration/Theme_griddislay/Wide"));
            File.Copy(site.ModulePath("t1202Defaultt1176default.htm"), site.ModulePath("Configuration/Theme_griddislay/Wide/default.htm"));
            File.Copy(site.ModulePath("t1202Defaultt1176default.htm"), site.ModulePath("t1202Widet1176default.htm"));
            // Reopening shows the stored minimal.htm rows before the theme changes.
            page = site.Open(312);
            Assert.Equal(new[] { "Dimensions", "autoplay", "limitdescription", "limittitle" }, OptionRows(page));
            page.Choose("ddlRotatorTheme", "Wide.gif");
            // The folder was created empty just above, so a non-recursive delete removes it. The
            // copied template files stay in the module folder.
            Directory.Delete(site.ModulePath("Themes/pulse/Wide"));
            Assert.Equal("default.htm", page.Value("ddlHtmTemplate"));
            Assert.Equal(new[] { "Dimensions", "autoplay", "fullscreen", "limitdescription", "limittitle", "loop", "speed" }, OptionRows(page));

            // The easy-carousel type takes its size from the template, so its size row is hidden.
            page = site.Open(311);
            // Module 311 is separate from 310, so the type 17 check starts from a fresh form.
            page.Choose("rblSelectViewType", "17");
            Assert.DoesNotContain("Dimensions", OptionRows(page));
        }

        [Fact]
        public void DependentOptionsFollowTheirControls()
        {
            var page = site.Open(320);
            page.Choose("rblSelectViewType", "10");
            Assert.False(page.Shows("ddlCarouselPageEffect"));
            // The page effect list shows only while the step is "page", and it hides again for
            // "slide".
            page.Choose("ddlCarouselStep", "page");
            Assert.True(page.Shows("ddlCarouselPageEffect"));
            page.Choose("ddlCarouselStep", "slide");
            Assert.False(page.Shows("ddlCarouselPageEffect"));
            // The computed height counts a blank item padding as none.
            page.PostBack(page.Name("rblSelectViewType"), null, new Dictionary<string, string>
            {
                { N + "rblSelectViewType", "3" }, { N + "rblCarouselMainHeightType", "false" }, { N + "tbxItemTopPadding", "" }, { N + "tbxCarouselItemH", "100" }
            });
            // After the raw postback under type 3 with item height 100 and a blank top padding,
            // switching to the carousel must compute a height of 100.
            page.Choose("rblSelectViewType", "10");
            Assert.Equal("100", page.Value("tbxCarouselRSliderH"));

            page.Choose("rblSelectViewType", "14");
            page.Choose("ddlHtmTemplate", "default.htm");
            // The fullscreen margin row shows only once the fullscreen checkbox is on, and only
            // with default.htm, whose rows include fullscreen.
            Assert.False(page.Shows("rowMultiRfullscreenMargin"));
            page.Choose("cbMultiRfullscreen", "on");
            Assert.True(page.Shows("rowMultiRfullscreenMargin"));

            page.Choose("rblSelectViewType", "1");
            Assert.True(page.Shows("divCRStripes"));
            // Image align 1 hides the stripes block that the Chameleon type otherwise shows.
            page.Choose("ddlCRmainPanelImageAlign", "1");
            Assert.False(page.Shows("divCRStripes"));

            page.Choose("rblSelectViewType", "13");
            // Content position "tl" hides the caption width row, while "left" shows it.
            page.Choose("ddlSScontentPosition", "tl");
            Assert.False(page.Shows("rowSScaptionWidth"));
            page.Choose("ddlSScontentPosition", "left");
            Assert.True(page.Shows("rowSScaptionWidth"));
            // None of these postbacks may raise a validation summary.
            Assert.DoesNotContain("dnnFormValidationSummary", page.Html);
        }

        [Fact]
        public void CloseLinksLeadBackToTheTab()
        {
            var page = site.Open(330);
            page.Choose("rblSelectViewType", "12");
            foreach (var link in new[] { "btnTopclose", "lbBottomClose" })
            {
                // The regex expects id before href in the same anchor tag. If the order differs,
                // the group is empty and the assertion fails.
                var href = Regex.Match(page.Html, "<a[^>]*id=\"[^\"]*_" + link + "\"[^>]*href=\"([^\"]*)\"").Groups[1].Value;
                Assert.Equal("/Default.aspx?tabid=1", href);
            }
        }

        [Fact]
        public void StoredTemplateTypeShowsOnAFreshOpen()
        {
            var page = NewModule(340, "15");
            page.Choose("ddlHtmTemplate", "default.htm");
            // Values posted directly with the save are not set through Choose, so the fresh open
            // shows that they were stored, not just kept in the form.
            Save(page, new Dictionary<string, string>
            {
                { N + "tbxMultiRSpeed", "900" }, { N + "cbMultiRfullscreen", "on" }, { N + "tbxRotatorNumToRotate", "5" },
                { N + "tbxJpegQuality", "80" }, { N + "cbCacheContent", "on" }
            });

            // A new PageClient has no form state, so every value below comes from the database.
            page = site.Open(340);
            Assert.Equal(new[] { "pnlMultiROprions" }, TypePanels.Values.Distinct().Where(page.Shows));
            Assert.Equal("15", page.Value("rblSelectViewType"));
            // Content source "0" is what the form keeps by default; list "1" is the one NewModule
            // chose.
            Assert.Equal("0", page.Value("rblContentSourceSelection"));
            Assert.Equal("1", page.Value("ddlSelectCategoryRS"));
            Assert.Equal("default.htm", page.Value("ddlHtmTemplate"));
            Assert.Contains("fullscreenMargin", OptionRows(page));
            Assert.Equal("900", page.Value("tbxMultiRSpeed"));
            Assert.Equal("5", page.Value("tbxRotatorNumToRotate"));
            Assert.Equal("80", page.Value("tbxJpegQuality"));
            Assert.Equal("on", page.Value("cbCacheContent"));
            // A module of another type lists this one among the saved configurations of type 15.
            Assert.Contains("340", site.Open(341).Choose("rblSelectViewType", "15").Options("ddlRotatorLoadSettings"));
        }

        [Fact]
        public void StoredCarouselShowsItsListsAndComputesTheAutomaticHeight()
        {
            var page = NewModule(350, "10");
            // Step "page" makes the page effect list visible, so "fade" can be posted and saved.
            page.Choose("ddlCarouselStep", "page");
            Save(page, new Dictionary<string, string>
            {
                { N + "rblCarouselMainHeightType", "false" }, { N + "tbxCarouselItemH", "100" }, { N + "tbxItemTopPadding", "10" },
                { N + "ddlCarouselPageEffect", "fade" }, { N + "ddlArrPrevVAsRatio", "true" }
            });

            page = site.Open(350);
            Assert.Equal(new[] { "pnlCarouselRotator" }, TypePanels.Values.Distinct().Where(page.Shows));
            Assert.Equal("false", page.Value("rblCarouselMainHeightType"));
            Assert.Equal("fade", page.Value("ddlCarouselPageEffect"));
            // The stored value holds JSON inside a string, so its quotes appear escaped as \" in
            // the database text.
            Assert.Contains("\\\"effect\\\": \\\"fade\\\"", (string)site.Sql("SELECT group_concat(Value) FROM LanraVexRotator_Settings WHERE ModuleID = 350"));
            Assert.Equal("true", page.Value("ddlArrPrevVAsRatio"));
            Assert.True(page.Shows("tbxCarouselnumOfRows"));
            // The second save adds three rows to the stored item height 100 and top padding 10.
            Save(page, new Dictionary<string, string> { { N + "tbxCarouselnumOfRows", "3" } });

            page = site.Open(350);
            // With height type "false", the height is computed from those values as 320 and
            // rendered read-only. The regex accepts the attribute on either side of the id.
            Assert.Equal("320", page.Value("tbxCarouselRSliderH"));
            Assert.Matches("tbxCarouselRSliderH\"[^>]*readonly|readonly[^>]*tbxCarouselRSliderH\"", page.Html);
        }

        [Fact]
        public void StoredSettingsStringsHoldWhatTheFormShows()
        {
            // Pagination shown is not stored as hidden.
            Save(NewModule(360, "1"), new Dictionary<string, string> { { N + "cbPagiDisplay", "on" } });
            // Only the pagination keys are checked; a shown pagination must not be stored as
            // PagiDisplay false.
            Assert.Contains("PagiPage", Stored(360));
            Assert.DoesNotContain("\\\"PagiDisplay\\\":false", Stored(360));

            // The poker carousel and news ticker strings are each one object.
            foreach (var type in new[] { "11", "12" })
            {
                // Types 11 and 12 use module ids 361 and 362.
                var moduleId = 350 + int.Parse(type);
                Save(NewModule(moduleId, type), new Dictionary<string, string>());
                // Extracts the escaped SettingsViewState string, letting backslash escapes occur
                // inside it. The checks then require it to open with a brace and have balanced
                // braces.
                var settings = Regex.Match(Stored(moduleId), "SettingsViewState\\\":\\\"((?:[^\\\\\"]|\\\\.)*)\\\"").Groups[1].Value;
                Assert.StartsWith("{", settings);
                Assert.Equal(settings.Count(c => c == '{'), settings.Count(c => c == '}'));
            }

            // A template that offers full width stores it under its own key.
            var files = new[] { "Parallax/Default/full.htm", "Configuration/Theme_griddislay/Default/full.htm", "t1202Defaultt1176full.htm" };
            foreach (var file in files)
            {
                // The same template, which declares limittitle and Fullwidth, is written to the
                // theme, configuration and module-root locations.
                File.WriteAllText(site.ModulePath(file), "<objects><object limittitle,Fullwidth></objects>");
            }
            // The finally block deletes the three files, so other tests that read the shared
            // folder again see only the original templates.
            try
            {
                var page = NewModule(363, "15");
                page.Choose("ddlHtmTemplate", "full.htm");
                Assert.Contains("fullwidth", OptionRows(page));
                Save(page, new Dictionary<string, string> { { N + "cbMultiRFullwidth", "on" } });
                // The saved settings hold fullwidth as a "|key#value" pair, and no preload pair is
                // written for this template.
                Assert.Contains("|fullwidth#true", Stored(363));
                Assert.DoesNotContain("|preload#", Stored(363));
            }
            finally
            {
                foreach (var file in files)
                {
                    File.Delete(site.ModulePath(file));
                }
            }
        }

        /// <summary>The module's stored settings, all kinds.</summary>
        private string Stored(int moduleId)
        {
            // group_concat joins the Value of every settings row of the module with commas, so one
            // string covers all kinds of settings.
            return (string)site.Sql("SELECT group_concat(Value) FROM LanraVexRotator_Settings WHERE ModuleID = " + moduleId);
        }

        /// <summary>A new module with a rotator list chosen (what a save needs) and the view type set.</summary>
        private PageClient NewModule(int moduleId, string type)
        {
            var page = site.Open(moduleId);
            page.Choose("ddlSelectCategoryRS", "1");
            // The list is chosen before the type. Choose returns the page, so the result can be
            // chained or reused.
            return page.Choose("rblSelectViewType", type);
        }

        private static void Save(PageClient page, IDictionary<string, string> set)
        {
            // A save passes only if the status label reports that the settings were saved.
            // Otherwise the assertion shows the label text.
            Assert.Contains("were saved", page.Save(set).Text("lblSaveSettingsErr"));
        }

        /// <summary>The template option rows shown (the rowMultiR* suffixes), sorted.</summary>
        private static List<string> OptionRows(PageClient page)
        {
            // Distinct removes ids that appear more than once, VideoParameters is left out, and
            // the ordinal sort places capitalised names such as "Dimensions" before lowercase
            // ones.
            return Regex.Matches(page.Html, "id=\"[^\"]*_rowMultiR([A-Za-z]+)\"").Cast<Match>().Select(m => m.Groups[1].Value)
                .Where(r => r != "VideoParameters").Distinct().OrderBy(r => r, System.StringComparer.Ordinal).ToList();
        }
    }
}
