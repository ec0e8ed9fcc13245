/*
 * Drives the rotator's edit page on the shared running site through each content source: rotator
 * list, news, gallery and gravity gallery. For each source it checks which panel and options the
 * page shows, then saves, opens the page afresh and checks the stored choices. Every test uses the
 * one Site fixture of the "site" collection and opens a different number, so saved settings of one
 * test are not read by another. Tests that change database rows with site.Sql put them back in a
 * finally block. Save checks both the HTTP status and the saved notice before any fresh Open reads
 * values back.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace EvriRen.Modules.LanraVexRotator.Tests
{
    /// <summary>
    /// The content sources: rotator lists, gallery, gravity gallery, news and its portal
    /// sharing, each chosen on the running site, saved and shown again on a fresh open.
    /// </summary>
    [Collection("site")]
    public class ContentSourceTests
    {
        /// <summary>
        /// Prefix of the news category tree's dynamic form fields. A full key adds a suffix such as
        /// categoryList_440_1 or ddlSelectNewsLinkOpen440_2, and the tests post and read these keys
        /// raw through Fields.
        /// </summary>
        private const string Tree = "EditLanraVexRotator$phDinamicTreeView_";
        /// <summary>
        /// Prefix of the author-and-group tree's checkbox fields. Suffixes such as 0 and 0_0 are
        /// posted with the value "on" and read back raw through Fields.
        /// </summary>
        private const string Authors = "EditLanraVexRotator_tvAuthorAndGroupSelection_cs_";
        /// <summary>
        /// Update panels by position, matching the sources array in EachSourceShowsItsOwnPanel: 0
        /// is the rotator list, 1 news, 3 gallery and 5 gravity gallery.
        /// </summary>
        private static readonly string[] Panels = { "upRotatorListContentSource", "upNewsContentSource", "upGalleryContentSource", "upGravityGalleryContentSource" };
        /// <summary>
        /// xUnit gives every class in the "site" collection the same instance, so rows and files
        /// changed here are still changed for the other tests.
        /// </summary>
        private readonly Site site;

        public ContentSourceTests(Site site)
        {
            this.site = site;
        }

        [Fact]
        public void EachSourceShowsItsOwnPanel()
        {
            // Source values by panel position. The loop starts at 1 because the list source is
            // checked separately below, by switching away from it and back.
            var sources = new[] { "0", "1", "3", "5" };
            // Opens 401, 402 and 403 for news, gallery and gravity in turn, so each source starts
            // from a page that has never been saved.
            for (int i = 1; i < 4; i++)
            {
                var page = site.Open(400 + i).Choose("rblContentSourceSelection", sources[i]);
                Assert.Equal(sources[i], page.Value("rblContentSourceSelection"));
                // Panels.Where(page.Shows) keeps every visible panel. Comparing it to a
                // one-element array fails both when the wanted panel is missing and when another
                // panel is also shown.
                Assert.Equal(new[] { Panels[i] }, Panels.Where(page.Shows).ToArray());
            }
            // Choosing news and then the list source on 404 checks that the list panel comes back
            // after a postback has hidden it, and not only on first load.
            var back = site.Open(404).Choose("rblContentSourceSelection", "1").Choose("rblContentSourceSelection", "0");
            Assert.Equal(new[] { Panels[0] }, Panels.Where(back.Shows).ToArray());
        }

        [Fact]
        public void ListsCategoryThenListNoImagesNoticeAndSelectEntryHidesSettings()
        {
            // Category 1 fills the list picker with its lists 1 and 2, shows the rotator settings
            // and a notice that contains "without images".
            var page = site.Open(410).Choose("ddlSelectCategoryRS", "1");
            Assert.Equal(new[] { "1", "2" }, page.Options("ddlSelectListRS"));
            Assert.True(page.Shows("pnlRotatorSettings"));
            Assert.Contains("without images", page.Text("lblCategoryListSelectInfo"));

            // Category 0 is the empty choice. The list picker falls back to the single value -1,
            // and the settings panel stays hidden until a category is picked.
            page.Choose("ddlSelectCategoryRS", "0");
            Assert.Equal(new[] { "-1" }, page.Options("ddlSelectListRS"));
            Assert.False(page.Shows("pnlRotatorSettings"));
            Assert.Contains("Select a category first", page.Text("lblCategoryListSelectInfo"));

            // The page was left on category 0, so category 1 is chosen again before saving. The
            // wanted list 2 is posted under the form name that page.Name returns.
            page.Choose("ddlSelectCategoryRS", "1");
            Save(page, new Dictionary<string, string> { { page.Name("ddlSelectListRS"), "2" } });
            // A fresh open reads only stored values, so source 0, category 1 and list 2 all
            // showing proves all three were stored.
            var fresh = site.Open(410);
            Assert.Equal("0", fresh.Value("rblContentSourceSelection"));
            Assert.Equal("1", fresh.Value("ddlSelectCategoryRS"));
            Assert.Equal("2", fresh.Value("ddlSelectListRS"));

            // Another list deletes the module's stored content and makes its folder anew, empty.
            var folder = Path.Combine(site.Folder, "Portals", "0", "LanraVexRotatorData", "410");
            // A file is placed in the data folder for 410 so the next save can be seen clearing
            // it.
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "list9.jpg"), "");
            // Saving list 1 in place of 2 must leave the folder in place but without the placed
            // file.
            Save(fresh, new Dictionary<string, string> { { fresh.Name("ddlSelectListRS"), "1" } });
            Assert.True(Directory.Exists(folder));
            Assert.False(File.Exists(Path.Combine(folder, "list9.jpg")));
        }

        [Fact]
        public void CategoryPickersOpenOnAPortalWithoutCategories()
        {
            // Moving every gallery and list category to portal 1 leaves portal 0 with none. Each
            // picker must still open and offer only its 0 entry.
            site.Sql("UPDATE Gallery_Categories SET PortalID = 1");
            site.Sql("UPDATE LanraVexList_Categories SET PortalID = 1");
            try
            {
                var page = site.Open(421);
                Assert.Equal(new[] { "0" }, page.Options("ddlSelectCategoryRS"));
                page.Choose("rblContentSourceSelection", "3");
                Assert.Equal(new[] { "0" }, page.Options("ddlGalleryCategorySelect"));
            }
            finally
            {
                // The gallery restore only covers categories numbered below 3, so any gallery
                // category numbered 3 or above stays on portal 1.
                site.Sql("UPDATE Gallery_Categories SET PortalID = 0 WHERE CategoryID < 3");
                site.Sql("UPDATE LanraVexList_Categories SET PortalID = 0");
            }
        }

        [Fact]
        public void GalleryCategoryThenGallery()
        {
            // The gallery source opens with category 0 and the gallery placeholder 0. Only after
            // category 1 is chosen does gallery 1 appear.
            var page = site.Open(420).Choose("rblContentSourceSelection", "3");
            Assert.Equal(new[] { "0", "1", "2" }, page.Options("ddlGalleryCategorySelect"));
            Assert.Equal(new[] { "0" }, page.Options("ddlGalleryGalleriesSelect"));
            page.Choose("ddlGalleryCategorySelect", "1");
            Assert.Equal(new[] { "1" }, page.Options("ddlGalleryGalleriesSelect"));
            // No extra fields are posted, so the gallery saved is the one the page selected after
            // the category change.
            Save(page);
            var fresh = site.Open(420);
            Assert.Equal("3", fresh.Value("rblContentSourceSelection"));
            Assert.Equal("1", fresh.Value("ddlGalleryCategorySelect"));
            Assert.Equal("1", fresh.Value("ddlGalleryGalleriesSelect"));
        }

        [Fact]
        public void GravityMovesCategoriesAndTheirGalleries()
        {
            // The where-to-open value joins a tab and a module as "57;420". These are the 57 and
            // 420 that GalleryChoicesReadBack stores as OpenInTabID and OpenInGalleryModuleID.
            var page = site.Open(430).Choose("rblContentSourceSelection", "5");
            Assert.Equal(new[] { "57;420" }, page.Options("ddlGravityWhereToOpen"));
            Assert.Equal(new[] { "0", "1" }, page.Options("ddlGalleryPortalSharing"));
            // The category lists stay hidden while cbGravityAllCategories is checked. After it is
            // chosen with null, both categories show as not selected, and the saved page later
            // reads the box back as null.
            Assert.False(page.Shows("pnlGravitySelectCategories"));
            page.Choose("cbGravityAllCategories", null);
            Assert.Equal(new[] { "1", "2" }, page.Options("lboxNotSelectedCategories"));

            // Adding category 1 brings its gallery 1 into the gallery list.
            page.PostBack("", page.Name("btnAddCategory"), new Dictionary<string, string> { { page.Name("lboxNotSelectedCategories"), "1" } });
            Assert.Equal(new[] { "2" }, page.Options("lboxNotSelectedCategories"));
            Assert.Equal(new[] { "1" }, page.Options("lboxSelectedCategories"));
            Assert.Equal(new[] { "1" }, page.Options("lboxNotSelectedGalleries"));
            page.PostBack("", page.Name("btnAddGallery"), new Dictionary<string, string> { { page.Name("lboxNotSelectedGalleries"), "1" } });
            Assert.Empty(page.Options("lboxNotSelectedGalleries"));
            Assert.Equal(new[] { "1" }, page.Options("lboxSelectedGalleries"));
            // Removing category 1 also drops its chosen gallery and hides the gallery panel, so no
            // selected gallery is left without its category.
            page.PostBack("", page.Name("btnRemoveCategory"), new Dictionary<string, string> { { page.Name("lboxSelectedCategories"), "1" } });
            Assert.Empty(page.Options("lboxSelectedGalleries"));
            Assert.False(page.Shows("pnlGravitySelectGalleries"));
            // Adding category 2 then offers gallery 2, the gallery that category holds, so the
            // gallery list follows the selected categories.
            page.PostBack("", page.Name("btnAddCategory"), new Dictionary<string, string> { { page.Name("lboxNotSelectedCategories"), "2" } });
            Assert.Equal(new[] { "2" }, page.Options("lboxNotSelectedGalleries"));

            // Sort field and direction are posted with the save. The reload must show them, the
            // unchecked all-categories box and category 2 as the only selected category.
            Save(page, new Dictionary<string, string> { { page.Name("ddlGravityOrderBy"), "Title" }, { page.Name("ddlGravityOrderByType"), "DESC" } });
            var fresh = site.Open(430);
            Assert.Equal("5", fresh.Value("rblContentSourceSelection"));
            Assert.Equal("57;420", fresh.Value("ddlGravityWhereToOpen"));
            Assert.Equal("Title", fresh.Value("ddlGravityOrderBy"));
            Assert.Equal("DESC", fresh.Value("ddlGravityOrderByType"));
            Assert.Null(fresh.Value("cbGravityAllCategories"));
            Assert.Equal(new[] { "2" }, fresh.Options("lboxSelectedCategories"));
        }

        [Fact]
        public void NewsCategoriesOpenInAuthorsAndGroupsAreStored()
        {
            // A category name is shown as text.
            site.Sql("UPDATE News_Categories SET CategoryName = 'R&D <Labs>' WHERE CategoryID = 1");
            // Declared outside the try so the page can still be used after the finally has renamed
            // the category back. The HTML was already fetched, so the restore does not change what
            // is asserted.
            PageClient page;
            try
            {
                page = site.Open(440).Choose("rblContentSourceSelection", "1");
            }
            finally
            {
                site.Sql("UPDATE News_Categories SET CategoryName = 'Company' WHERE CategoryID = 1");
            }
            // The ampersand and angle brackets come back encoded inside the label, so the name
            // appears as text and not as markup.
            Assert.Contains(">R&amp;D &lt;Labs&gt;</label>", page.Html);
            // The main picker joins TabModuleID and Link with "|", for example 502|413 for the
            // seeded Events instance. The per-category picker joins tab 56 and module 413 with
            // ":", after a leading 0.
            Assert.Equal(new[] { "502|413", "501|412" }, page.Options("ddlSelectNewsLinkOpen"));
            Assert.Equal(new[] { "0", "56:413", "56:412" }, page.Options("phDinamicTreeView_ddlSelectNewsLinkOpen440_2"));
            // Tree and author checkboxes are posted raw under their prefixes, with "on" as the
            // value of a checked box.
            Save(page, new Dictionary<string, string>
            {
                { page.Name("ddlSelectNewsLinkOpen"), "501|412" },
                { Tree + "categoryList_440_1", "on" },
                { Tree + "categoryList_440_2", "on" },
                { Tree + "ddlSelectNewsLinkOpen440_2", "56:413" },
                { Authors + "0", "on" },
                { Authors + "0_0", "on" },
                { page.Name("rblPermissionSource"), "1" },
            });
            var fresh = site.Open(440);
            Assert.Equal("1", fresh.Value("rblContentSourceSelection"));
            Assert.Equal("501|412", fresh.Value("ddlSelectNewsLinkOpen"));
            // Category 1 was checked without a target, so its picker reads back as 0, while
            // category 2 keeps 56:413.
            Assert.Equal("on", fresh.Fields[Tree + "categoryList_440_1"]);
            Assert.Equal("0", fresh.Fields[Tree + "ddlSelectNewsLinkOpen440_1"]);
            Assert.Equal("56:413", fresh.Fields[Tree + "ddlSelectNewsLinkOpen440_2"]);
            Assert.Equal("on", fresh.Fields[Authors + "0"]);
            Assert.Equal("on", fresh.Fields[Authors + "0_0"]);
            // Authors + "1" was never posted, and Fields has no key for it, so an unchecked box is
            // not stored as checked.
            Assert.False(fresh.Fields.ContainsKey(Authors + "1"));
            Assert.Equal("1", fresh.Value("rblPermissionSource"));

            // Showing all categories hides the category row. Marking the instance social checks
            // show-all-authors and hides the author row, and all three flags must survive the next
            // save.
            fresh.Choose("cbDisplayAllCategories", "on");
            Assert.False(fresh.Shows("rowNewsCategoriesSelect"));
            fresh.Choose("cbIsSocialInstance", "on");
            Assert.Equal("on", fresh.Value("cbShowAllAuthors"));
            Assert.False(fresh.Shows("rowNewsAuthorsSelect"));
            Save(fresh);
            var again = site.Open(440);
            Assert.Equal("on", again.Value("cbDisplayAllCategories"));
            Assert.Equal("on", again.Value("cbShowAllAuthors"));
            Assert.Equal("on", again.Value("cbIsSocialInstance"));
        }

        [Fact]
        public void NewsFiltersAndOrderingUseNoKeyTwice()
        {
            var page = site.Open(450).Choose("rblContentSourceSelection", "1");
            // Filtering by events with back limit 2 adds the past-event limit box, whose value is
            // saved later through the set below.
            page.Choose("cbFilterByEvents", "on");
            page.Choose("rblLimitBackEvents", "2");
            Assert.True(page.Fields.ContainsKey(page.Name("tbxPastEventLimit")));
            // Each ordering level drops the keys chosen above it. After EventStart at level 1 and
            // NewsOrder at level 2, level 3 offers neither of them, while level 2 still offers
            // Random.
            page.Choose("ddlOrderRotationBy1", "EventStart");
            Assert.DoesNotContain("EventStart", page.Options("ddlOrderRotationBy2"));
            Assert.Contains("Random", page.Options("ddlOrderRotationBy2"));
            page.Choose("ddlOrderRotationBy2", "NewsOrder");
            Assert.DoesNotContain("EventStart", page.Options("ddlOrderRotationBy3"));
            Assert.DoesNotContain("NewsOrder", page.Options("ddlOrderRotationBy3"));
            // Select method 1 shows the news-per-category row, whose box is filled in the saved
            // set.
            page.Choose("rblNewsSelectMethod", "1");
            Assert.True(page.Shows("rowNewsNumOfNewsPerCat"));

            // Keys are short control names. They go through page.Name when posted and are read
            // back one by one under the same short names from the fresh page.
            var set = new Dictionary<string, string>
            {
                { "tbxPastEventLimit", "5" }, { "ddlOrderRotationBy3", "1" }, { "ddlAscOrder2", "DESC" }, { "tbxNumOfNewsPerCat", "4" },
                { "rblRestrictionByDateRange", "1" }, { "tbxRestrictionByDateRange", "30" }, { "cbDisplayfeaturedArticles", "on" },
                { "cbFilterByArticleTags", "on" }, { "cbDynamicallyFilterByCategory", "on" }, { "cbDisplayAllCategories", "on" },
            };
            Save(page, set.ToDictionary(kv => page.Name(kv.Key), kv => kv.Value));
            var fresh = site.Open(450);
            Assert.Equal("on", fresh.Value("cbFilterByEvents"));
            Assert.Equal("2", fresh.Value("rblLimitBackEvents"));
            Assert.Equal("EventStart", fresh.Value("ddlOrderRotationBy1"));
            Assert.Equal("NewsOrder", fresh.Value("ddlOrderRotationBy2"));
            foreach (var kv in set)
            {
                Assert.Equal(kv.Value, fresh.Value(kv.Key));
            }
        }

        [Fact]
        public void PortalSharingIsKeptAcrossPostbacksAndStored()
        {
            // Sharing portals 0 and 1 are offered, but the text "Partner Stories" appears only
            // after btnSharingPortal posts portal 1. A later, unrelated postback must keep it,
            // with the choice held in hfSelectedSharingPortalID.
            var page = site.Open(460).Choose("rblContentSourceSelection", "1");
            Assert.Equal(new[] { "0", "1" }, page.Options("lbSharingPortalID"));
            Assert.DoesNotContain("Partner Stories", page.Html);
            page.PostBack("", page.Name("btnSharingPortal"), new Dictionary<string, string> { { page.Name("lbSharingPortalID"), "1" } });
            Assert.Contains("Partner Stories", page.Html);
            page.Choose("cbDisplayfeaturedArticles", "on");
            Assert.Contains("Partner Stories", page.Html);
            Assert.Equal("1", page.Value("hfSelectedSharingPortalID"));
            // The tree box categoryList_460_3 is posted with the save and must reload checked,
            // with sharing portal 1 still selected.
            Save(page, new Dictionary<string, string> { { Tree + "categoryList_460_3", "on" } });
            var fresh = site.Open(460);
            Assert.Equal("1", fresh.Value("lbSharingPortalID"));
            Assert.Equal("on", fresh.Fields[Tree + "categoryList_460_3"]);
        }

        [Fact]
        public void SavedSourceOfAMissingModuleIsLocked()
        {
            // A gallery source is saved first. The Gallery module's stored version is then lowered
            // to 0.9.0, and in that state the page must not offer the gallery source.
            var page = site.Open(470).Choose("rblContentSourceSelection", "3");
            page.Choose("ddlGalleryCategorySelect", "1");
            Save(page);
            SetGalleryVersion("0.9.0");
            try
            {
                var locked = site.Open(470);
                // While locked, the page shows source 0 and no settings, and item 2 of the source
                // list renders disabled; HostRadioButtonList produces that attribute when a
                // ListItem is disabled.
                Assert.Equal("0", locked.Value("rblContentSourceSelection"));
                Assert.False(locked.Shows("upGalleryContentSource"));
                Assert.False(locked.Shows("pnlRotatorSettings"));
                Assert.Contains("disabled=\"disabled\" id=\"EditLanraVexRotator_rblContentSourceSelection_2\"", locked.Html);
            }
            finally
            {
                // The version is restored before the last check, which shows that the stored
                // source 3 was kept and was only hidden while locked.
                SetGalleryVersion("9.0.0");
            }
            Assert.Equal("3", site.Open(470).Value("rblContentSourceSelection"));
        }

        /// <summary>
        /// Every save must return HTTP 200 and show the "were saved" notice. set holds extra form
        /// fields to post, and several tests pass none.
        /// </summary>
        private static void Save(PageClient page, IDictionary<string, string> set = null)
        {
            Assert.Equal(200, (int)page.Save(set).Status);
            Assert.Contains("were saved", page.Text("lblSaveSettingsErr"));
        }

        private void SetGalleryVersion(string version)
        {
            // The version is joined into the SQL text, so it must not contain a quote; the tests
            // pass only 0.9.0 and 9.0.0.
            site.Sql("UPDATE DesktopModules SET Version = '" + version + "' WHERE FriendlyName = 'Gallery'");
        }
    }
}
