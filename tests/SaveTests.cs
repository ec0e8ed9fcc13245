/*
 * Drives the settings page end to end through PageClient against the shared site fixture. Each
 * test checks the outcome by reopening the page, querying tables with site.Sql, or reading files
 * under site.ModulePath. Most tests start from NewListModule, which picks list 1, then call Save,
 * which fills every blank text box with 7 before posting. The scheduler test reads the
 * LanraVexRotator_Schedule row with ID 1 and clears the host's Schedule table.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace EvriRen.Modules.LanraVexRotator.Tests
{
    /// <summary>
    /// Save and Save &amp; Close, the clean-up scheduler, loading settings, named configurations,
    /// the module export and the items file (module ids 500-599).
    /// </summary>
    [Collection("site")]
    public class SaveTests
    {
        private readonly Site site;

        public SaveTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void SaveAndCloseStoresTheGeneralOptionsAndReturnsToTheTab()
        {
            var page = NewListModule(500);
            // Save first fills blank boxes with 7, and these values override that. A checked box
            // is sent as on, the value Take records for a checkbox without a value attribute.
            page.Save(new Dictionary<string, string>
            {
                { page.Name("tbxJpegQuality"), "82" }, { page.Name("tbxRotatorNumToRotate"), "2" },
                { page.Name("cbCacheContent"), "on" }, { page.Name("cbRandomizeContent"), "on" },
                { page.Name("cbjsFallback"), "on" }, { page.Name("rblCropMethod"), "1" },
                { page.Name("rblModuleVisibility"), "2" }, { page.Name("cbHideUnlocalizedItems"), "on" }
            }, "lbSaveAndClose");
            // Save & Close answers with a redirect instead of a page, and the target is the tab
            // URL with no module query.
            Assert.Equal(302, (int)page.Status);
            Assert.Equal("/Default.aspx?tabid=1", page.Location);

            var fresh = site.Open(500);
            // expected pairs with ids by position. The last four were not set here: source 0,
            // category 1 chosen by NewListModule, list 1, and view type 1, the default
            // OpenPageTests also sees.
            var expected = new[] { "82", "2", "on", "on", "on", "1", "2", "on", "0", "1", "1", "1" };
            var ids = new[] { "tbxJpegQuality", "tbxRotatorNumToRotate", "cbCacheContent", "cbRandomizeContent", "cbjsFallback", "rblCropMethod",
                "rblModuleVisibility", "cbHideUnlocalizedItems", "rblContentSourceSelection", "ddlSelectCategoryRS", "ddlSelectListRS", "rblSelectViewType" };
            // Value returns null for a field the page does not post, such as an unchecked box, so
            // a lost checkbox fails the comparison instead of throwing.
            Assert.Equal(expected, ids.Select(fresh.Value));
            // The WebP box is usable exactly when the image handler answers a WebP request with WebP.
            var probe = new WebClient();
            probe.Headers[HttpRequestHeader.Accept] = "image/webp";
            probe.DownloadData("http://127.0.0.1:" + site.Port + "/DesktopModules/LanraVexRotator/ImageResizer.ashx");
            // StartsWith still matches when the content type carries parameters after image/webp.
            var webp = probe.ResponseHeaders[HttpResponseHeader.ContentType].StartsWith("image/webp");
            Assert.Equal(!webp, Regex.IsMatch(fresh.Html, "<input[^>]*\\$cbEnableWebpImages\"[^>]*disabled="));
        }

        [Fact]
        public void EachViewTypesSettingsReadBackOnAFreshOpen()
        {
            // The view types are read from a fresh page, so the loop covers every type the page
            // offers, and the count pins it at 15.
            var types = Regex.Matches(site.Open(520).Html, "\\$rblSelectViewType\" value=\"([0-9]+)\"").Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(15, types.Count);
            foreach (var type in types)
            {
                // Each type gets its own module, so one type's save leaves the others untouched;
                // type 11, for example, uses module 531.
                var moduleId = 520 + int.Parse(type);
                var page = NewListModule(moduleId);
                // Choosing the type posts back first, so the inputs scanned below are the ones
                // this type shows.
                page.Choose("rblSelectViewType", type);
                // Every blank box gets a value of its own and every box left unchecked is checked.
                var set = new Dictionary<string, string>();
                foreach (Match input in Regex.Matches(page.Html, "<input([^>]*)>"))
                {
                    var name = Regex.Match(input.Groups[1].Value, "name=\"([^\"]*)\"").Groups[1].Value;
                    var attributes = input.Groups[1].Value;
                    // Disabled inputs are not posted, and the export-name box belongs to the
                    // named-configuration flow, so both are skipped.
                    if (attributes.Contains("disabled=") || name.Contains("ExportSettings")) continue;
                    // Each blank box gets 11 plus the entries set so far, so no two boxes share a
                    // value: the first gets 11, the next 12, and a checkbox set in between also
                    // moves the count on.
                    if (attributes.Contains("type=\"text\"") && page.Fields[name] == "") set[name] = (11 + set.Count).ToString();
                    // Checkboxes that post back on change are left alone, because checking them
                    // changes the form rather than adding a stored value.
                    if (attributes.Contains("type=\"checkbox\"") && !attributes.Contains("checked=") && !attributes.Contains("__doPostBack")) set[name] = "on";
                }
                page.Save(set);
                Assert.True(page.Text("lblSaveSettingsErr").Contains("were saved"), "type " + type + ": " + page.Text("lblSaveSettingsErr"));
                var fresh = site.Open(moduleId);
                Assert.Equal(type, fresh.Value("rblSelectViewType"));
                // Only fields the fresh page still posts can be compared, and more than five must
                // remain for the check to mean anything.
                var shown = set.Keys.Where(fresh.Fields.ContainsKey).ToList();
                Assert.True(shown.Count > 5, "type " + type);
                // Pairs are compared as name=value text, so a failure names the field that
                // changed.
                Assert.Equal(shown.Select(k => k + "=" + set[k]), shown.Select(k => k + "=" + fresh.Fields[k]));
            }
        }

        [Fact]
        public void SaveWithoutTheSourcesChoiceIsRefusedAndStoresNothing()
        {
            var page = site.Open(502);
            // Source 3 shows ddlGalleryCategorySelect with 0 selected, and the save below leaves
            // it that way.
            page.Choose("rblContentSourceSelection", "3");
            Assert.Equal("0", page.Value("ddlGalleryCategorySelect"));
            // Save(null) still fills blank text boxes with 7, so blank boxes are not what is
            // missing.
            page.Save(null);
            Assert.Equal("The settings could not be saved.", page.Text("lblSaveSettingsErr"));
            // After the refusal, neither table may hold a row for module 502.
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM LanraVexRotator_Module WHERE ModuleID = 502"));
            Assert.Equal(0L, site.Sql("SELECT COUNT(*) FROM LanraVexRotator_Settings WHERE ModuleID = 502"));

            // In a browser the required boxes carry client validators, which stop the post.
            NewListModule(503).Save(null);
            var browser = new WebClient();
            // The request poses as a desktop browser, and the asserts then require the validator
            // array and the validator bound to tbxCRMainPictureW in the page's script.
            browser.Headers[HttpRequestHeader.UserAgent] = "Mozilla/5.0 (X11; Linux x86_64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36";
            var html = browser.DownloadString(site.Url(503));
            Assert.Contains("Page_Validators", html);
            Assert.Contains(".controltovalidate = \"EditLanraVexRotator_tbxCRMainPictureW\"", html);
        }

        [Fact]
        public void SchedulerIsAddedOnceThenReplacedWhenItsItemIsGone()
        {
            SaveNewsWithScheduler(504, "45");
            var scheduleId = site.Sql("SELECT ScheduleID FROM LanraVexRotator_Schedule WHERE ID = 1");
            // The stored ScheduleID must match exactly one host Schedule item, of the rotator's
            // scheduler type and with TimeLapse 12.
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM Schedule WHERE ScheduleID = " + scheduleId + " AND TypeFullName LIKE '%LanraVexRotatorScheduler%' AND TimeLapse = 12"));
            var count = site.Sql("SELECT COUNT(*) FROM Schedule");
            SaveNewsWithScheduler(505, "50");
            // A second save with another time must add no Schedule row and must keep the stored
            // ScheduleID.
            Assert.Equal(count, site.Sql("SELECT COUNT(*) FROM Schedule"));
            Assert.Equal(scheduleId, site.Sql("SELECT ScheduleID FROM LanraVexRotator_Schedule WHERE ID = 1"));
            var fresh = site.Open(504);
            Assert.Equal("on", fresh.Value("cbUseScheduler"));
            // Module 504 keeps its own cleanup time, 45, not the 50 saved for 505.
            Assert.Equal("45", fresh.Value("tbxNewsCleanUpTime"));

            // The host dropped the item: the next save adds a new one and stores its id.
            site.Sql("DELETE FROM Schedule");
            SaveNewsWithScheduler(506, "30");
            var newId = site.Sql("SELECT ScheduleID FROM LanraVexRotator_Schedule WHERE ID = 1");
            Assert.NotEqual(scheduleId, newId);
            // After the delete, the new item must have a different id and be present in Schedule.
            Assert.Equal(1L, site.Sql("SELECT COUNT(*) FROM Schedule WHERE ScheduleID = " + newId));

            // The gravity gallery source shows its own box and time again, so a save that changes nothing keeps them.
            var gravity = site.Open(512).Choose("rblContentSourceSelection", "5");
            // Source 5 uses its own scheduler box and cleanup-time box, separate from the news
            // ones.
            gravity.Save(new Dictionary<string, string> { { gravity.Name("cbGravityUseScheduler"), "on" }, { gravity.Name("tbxGravityCleanUpTime"), "14" } });
            // Save(null) on a fresh open posts the shown values back; only blank boxes get 7, so
            // the 14 in the time box survives.
            site.Open(512).Save(null);
            fresh = site.Open(512);
            Assert.Equal(new[] { "on", "14" }, new[] { "cbGravityUseScheduler", "tbxGravityCleanUpTime" }.Select(fresh.Value));
        }

        [Fact]
        public void LoadTakesAnotherModulesSettingsOrTheDefaults()
        {
            NewListModule(507).Save(Boxes("tbxCRSliderW", "640", "tbxJpegQuality", "81", "tbxCRMainPictureW", "420"));
            NewListModule(508).Save(Boxes("tbxCRSliderW", "500"));
            var page = site.Open(508);
            // ddlRotatorLoadSettings offers other modules by id, and 507 must be among them on
            // 508's page.
            Assert.Contains("507", page.Options("ddlRotatorLoadSettings"));
            Load(page, "507");
            Assert.Equal(new[] { "640", "81", "420" }, new[] { "tbxCRSliderW", "tbxJpegQuality", "tbxCRMainPictureW" }.Select(page.Value));
            // -1 loads the defaults: 700, 700 and 8 for these three boxes.
            Load(page, "-1");
            Assert.Equal(new[] { "700", "700", "8" }, new[] { "tbxCRSliderW", "tbxCRMainPictureW", "tbxRotatorNumToRotate" }.Select(page.Value));
            // Loading only fills the form, so 508's stored width stays 500 until a save.
            Assert.Equal("500", site.Open(508).Value("tbxCRSliderW"));
        }

        [Fact]
        public void NamedConfigurationRefusesBadNamesAndLoadsBack()
        {
            NewListModule(509).Save(Boxes("tbxCRSliderW", "640"));
            var page = site.Open(509);
            // Whitespace-only names and names with a slash are refused, each with its own message.
            ExportName(page, "btnExportSettingsSave", "  ");
            Assert.Equal("Enter a name; the settings were not saved.", page.Text("lblImportExportInfo"));
            ExportName(page, "btnExportSettingsSave", "a/b");
            Assert.Contains("not allowed", page.Text("lblImportExportInfo"));
            // 999 is posted with the click but never saved, so finding it in the loaded file shows
            // the file takes the posted form.
            page.PostBack(page.Name("btnExportSettingsSave"), null, new Dictionary<string, string> { { page.Name("tbxExportSettingsName"), "wide" }, { page.Name("tbxCRSliderW"), "999" } });
            Assert.Equal("The settings were saved to a file.", page.Text("lblImportExportInfo"));
            Assert.True(File.Exists(site.ModulePath("t189160t10380509t10380widet10400")));
            Assert.Contains("wide.xml", page.Options("ddlRotatorLoadSettings"));

            var fresh = site.Open(509);
            // Writing the file left the stored width at 640.
            Assert.Equal("640", fresh.Value("tbxCRSliderW"));
            Load(fresh, "wide.xml");
            Assert.Equal("999", fresh.Value("tbxCRSliderW"));
            Assert.Equal("The settings were loaded. Save to keep them.", fresh.Text("lblLoadSettingsInfo"));
            File.Delete(site.ModulePath("t189160t10380509t10380widet10400"));
            // The deleted file is still offered as wide.xml, and loading it must report the
            // failure.
            Load(fresh, "wide.xml");
            Assert.Equal("The settings file could not be loaded.", fresh.Text("lblLoadSettingsInfo"));
        }

        [Fact]
        public void PokerCarouselFixedHeightCarouselAndTemplateTypeConfigurationsLoadBack()
        {
            // After a view-type change the name box comes back with its checkbox.
            NewListModule(513).Save(null);
            var page = site.Open(513).Choose("rblSelectViewType", "11");
            Assert.False(page.Shows("tbxExportSettingsName"));
            page.Choose("cbExportSettings", "on");
            // Save sends btnExportSettingsSave as the event target instead of lbSaveSettings, so
            // the file gets zoom 321 plus 7 in each blank box.
            page.Save(Boxes("tbxExportSettingsName", "poker", "tbxpkrbackZoom", "321"), "btnExportSettingsSave");
            Assert.Equal("The settings were saved to a file.", page.Text("lblImportExportInfo"));
            Assert.Contains("poker.xml", page.Options("ddlRotatorLoadSettings"));
            // The load posts 5 as the zoom, and the loaded 321 must replace it.
            page.PostBack(page.Name("lbLoadSelectedSettings"), null, Boxes("ddlRotatorLoadSettings", "poker.xml", "tbxpkrbackZoom", "5"));
            Assert.Equal("321", page.Value("tbxpkrbackZoom"));
            // Choose with null drops the checkbox from the post, which unchecks it.
            page.Choose("cbExportSettings", null);
            Assert.False(page.Shows("tbxExportSettingsName"));

            // A template type's configuration is the module's export: it brings back what was stored when it was written.
            NewListModule(514).Choose("rblSelectViewType", "16").Save(Boxes("tbxMultiRSpeed", "900"));
            ExportName(site.Open(514), "btnExportSettingsSave", "multi");
            site.Open(514).Save(Boxes("tbxMultiRSpeed", "950"));
            page = site.Open(514);
            Load(page, "multi.xml");
            Assert.Equal("The settings were loaded. Save to keep them.", page.Text("lblLoadSettingsInfo"));
            Assert.Equal("900", page.Value("tbxMultiRSpeed"));

            // A carousel of fixed height keeps its height in its configuration.
            NewListModule(515).Choose("rblSelectViewType", "10").Save(Boxes("rblCarouselMainHeightType", "true", "tbxCarouselRSliderH", "333", "tbxCarouselItemW", "120"));
            ExportName(site.Open(515), "btnExportSettingsSave", "tall");
            site.Open(515).Save(Boxes("tbxCarouselRSliderH", "444"));
            page = site.Open(515);
            Load(page, "tall.xml");
            Assert.Equal(new[] { "333", "120" }, new[] { "tbxCarouselRSliderH", "tbxCarouselItemW" }.Select(page.Value));
        }

        [Fact]
        public void ExportWritesTheStoredSettingsToADatedFile()
        {
            NewListModule(510).Save(Boxes("tbxJpegQuality", "83"));
            var page = site.Open(510);
            // Passing the button posts it as a clicked submit button with an empty event target,
            // not as a link postback.
            page.PostBack("", page.Name("btnExportSettings"), new Dictionary<string, string> { { page.Name("tbxExportSettingsName"), "" } });
            Assert.Equal("Enter a name for the export file.", page.Text("lblImportExportInfo"));
            page.PostBack("", page.Name("btnExportSettings"), new Dictionary<string, string> { { page.Name("tbxExportSettingsName"), "backup510" } });
            // The export folder name includes today's date as yyyy-MM-dd.
            var file = site.ModulePath("t189160t10380" + DateTime.Now.ToString("yyyy-MM-dd") + "t10380/backup510.xml");
            var xml = File.ReadAllText(file);
            Assert.Contains("ModuleID=\"510\"", xml);
            // The file holds the module id and the stored JPEG quality of 83.
            Assert.Contains("<GlobalJpegQuality>83</GlobalJpegQuality>", xml);
        }

        [Fact]
        public void SavingViewTypeOneWritesTheListsItemsFile()
        {
            NewListModule(511).Save(null);
            // The items file for module 511 lists each item's imgTitle, and list 1 holds two
            // banners in this order.
            var items = Regex.Matches(File.ReadAllText(site.ModulePath("Settings/511t10400")), "<file [^>]*imgTitle=\"([^\"]*)\"").Cast<Match>().Select(m => m.Groups[1].Value);
            Assert.Equal(new[] { "Banner one", "Banner two" }, items);

            // An item that cannot be written is reported, not left out in silence.
            site.Sql("INSERT INTO LanraVexList_Items (ItemID, ListID, Title, ContentType, ImageOrder) VALUES (9, 1, 'No file yet', 'file', 0)");
            try
            {
                var page = NewListModule(516).Save(null);
                Assert.Contains("export file could not be written", page.Text("lblSaveSettingsErr"));
            }
            finally
            {
                // The finally block removes item 9 even when an assert fails, so list 1 keeps its
                // two items for other tests.
                site.Sql("DELETE FROM LanraVexList_Items WHERE ItemID = 9");
            }
        }

        private PageClient NewListModule(int moduleId)
        {
            // Choosing the list is a postback, and the returned client holds the page after it.
            return site.Open(moduleId).Choose("ddlSelectCategoryRS", "1");
        }

        private void SaveNewsWithScheduler(int moduleId, string cleanUpTime)
        {
            // Picks source 1, then checks show-all-categories and the scheduler box one postback
            // at a time so the later boxes appear, then saves the cleanup time and requires the
            // saved message.
            var page = site.Open(moduleId);
            page.Choose("rblContentSourceSelection", "1");
            page.PostBack(page.Name("cbDisplayAllCategories"), null, new Dictionary<string, string> { { page.Name("cbDisplayAllCategories"), "on" } });
            page.PostBack(page.Name("cbUseScheduler"), null, new Dictionary<string, string> { { page.Name("cbUseScheduler"), "on" } });
            page.Save(new Dictionary<string, string> { { page.Name("tbxNewsCleanUpTime"), cleanUpTime } });
            Assert.Contains("were saved", page.Text("lblSaveSettingsErr"));
        }

        private static void Load(PageClient page, string value)
        {
            // Selects the value in the load list and clicks lbLoadSelectedSettings in the same
            // post.
            page.PostBack(page.Name("lbLoadSelectedSettings"), null, new Dictionary<string, string> { { page.Name("ddlRotatorLoadSettings"), value } });
        }

        private static void ExportName(PageClient page, string link, string name)
        {
            // Posts the name box value with the given link or button as the event target.
            page.PostBack(page.Name(link), null, new Dictionary<string, string> { { page.Name("tbxExportSettingsName"), name } });
        }

        private static IDictionary<string, string> Boxes(params string[] idsAndValues)
        {
            var set = new Dictionary<string, string>();
            // Takes id and value pairs in turn, so the argument count must be even; each id gets
            // the EditLanraVexRotator$ prefix of the form's field names.
            for (var i = 0; i < idsAndValues.Length; i += 2)
            {
                set["EditLanraVexRotator$" + idsAndValues[i]] = idsAndValues[i + 1];
            }
            return set;
        }
    }
}
