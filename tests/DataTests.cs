/*
 * Tests the module's data layer directly against a SQLite file that DataFixture builds once for
 * the class. Settings objects are saved, read back and compared by their JSON form. Seeded news,
 * gallery and list rows are read through the query methods, using the column names their callers
 * read. DataFixture sets the static DataProvider.ConnectionString before any test runs, so the
 * controller calls here all reach that one file. Rows are not removed between tests, so each test
 * uses its own module numbers (901, 910, 920, 930, 940). Rows flattens a table into "a|b|c"
 * strings so that whole result sets compare as arrays.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Web.Script.Serialization;
using System.Xml;
using EvriRen.LanraVexRotator;
using EvriRen.Modules.LanraVexRotator.Administration.Components;
using EvriRen.Modules.LanraVexRotator.Gallery;
using EvriRen.Modules.LanraVexRotator.Helpers;
using EvriRen.Modules.LanraVexRotator.Library;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;
using EvriRen.Modules.LanraVexRotator.NewsModule;
using Mono.Data.Sqlite;
using Xunit;

namespace EvriRen.Modules.LanraVexRotator.Tests
{
    /// <summary>
    /// A fresh database in a temp folder made by the module's script and the other products' seed scripts.
    /// </summary>
    public class DataFixture : IDisposable
    {
        /// <summary>
        /// Each fixture gets a folder named by a new GUID, so separate runs use separate database
        /// files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "lvr-data-" + Guid.NewGuid().ToString("N"));

        public DataFixture()
        {
            Directory.CreateDirectory(folder);
            // ConnectionString is static, so while the fixture lives, every data call made through
            // DataProvider uses this file.
            DataProvider.ConnectionString = "Data Source=" + Path.Combine(folder, "LanraVexRotator.db");
            // The module's own script runs first, then the seed scripts in ordinal file-name
            // order. A seed file can therefore use tables made before it, and the order does not
            // depend on culture.
            var scripts = new[] { Path.Combine(Site.Repo, "src", "LanraVexRotator.sql") }
                .Concat(Directory.GetFiles(Path.Combine(Site.Repo, "stubs", "Data"), "*.sql").OrderBy(file => file, StringComparer.Ordinal));
            using (var connection = DataProvider.OpenConnection())
            {
                foreach (var script in scripts)
                {
                    // Each script file runs as one command text, so a file may hold several
                    // statements.
                    using (var command = new SqliteCommand(File.ReadAllText(script), connection))
                        command.ExecuteNonQuery();
                }
            }
        }

        public void Dispose()
        {
            // The recursive delete removes the database file together with its folder.
            Directory.Delete(folder, true);
        }
    }

    public class DataTests : IClassFixture<DataFixture>
    {
        /// <summary>
        /// JSON form is the equality used for settings objects. Two objects match when every
        /// serialized public property matches, so no Equals override is needed.
        /// </summary>
        private static readonly JavaScriptSerializer Json = new JavaScriptSerializer();

        private static void SameJson(object expected, object actual)
        {
            Assert.NotNull(actual);
            Assert.Equal(Json.Serialize(expected), Json.Serialize(actual));
        }

        /// <summary>
        /// Save must report success, and the loaded object must then serialize exactly like the
        /// saved one. Any property the store drops or changes fails the test.
        /// </summary>
        private static void RoundTrip<T>(T settings, Func<T, bool> save, Func<T> load)
        {
            Assert.True(save(settings));
            SameJson(settings, load());
        }

        // Each row's values of the columns joined by "|"; a missing column throws.
        private static string[] Rows(DataTable table, params string[] columns)
        {
            // Convert.ToString turns a DBNull cell into an empty string, which is how blank author
            // and group cells appear in the menu scheme test.
            return table.Rows.Cast<DataRow>().Select(row => string.Join("|", columns.Select(column => Convert.ToString(row[column])))).ToArray();
        }

        private static string[] Rows(DataSet dataSet, params string[] columns)
        {
            // Only the first table of the DataSet is read.
            return Rows(dataSet.Tables[0], columns);
        }

        [Fact]
        public void ModuleRowReadsBackEqualAndIsOfferedToModulesOfItsType()
        {
            var module = new RotatorModuleController.LanraVexRotatorModule
            {
                ModuleID = 901, PortalID = 0, RotatorTypeID = RotatorType.Modern, SettingsName = "Front", ListID = 2, NumToRotate = 7,
                ListNewsGallery = (short)RotatorSourceType.NewsModule, ThemeName = "dark", Randomize = true, MCBorderColor = "#ff0000"
            };
            // The first save inserts module 901. After NumToRotate changes to 3, the next save
            // must update that row, as the read of 3 shows.
            RoundTrip(module, RotatorModuleController.IURotatorSettings, () => RotatorModuleController.GetRotatorModuleSettings(901));
            module.NumToRotate = 3;
            Assert.True(RotatorModuleController.IURotatorSettings(module));
            Assert.Equal(3, RotatorModuleController.GetRotatorModuleSettings(901).NumToRotate);
            // An unknown module number reads as null, not as an empty object.
            Assert.Null(RotatorModuleController.GetRotatorModuleSettings(999999));

            // LoadRotatorSettings(RotatorType) offers the stored configurations of the type, the module's own as -1.
            var columns = new[] { "Name", "ConfigurationSetting", "ConfigurationIDX" };
            // Asked for by module 902, module 901's configuration lists 901 as
            // ConfigurationSetting. Asked for by 901 itself, the same row shows -1.
            Assert.Contains("Front|901|901", Rows(HTMLRotatorData.GetAllSettingsByRotatorType(0, 902, (int)RotatorType.Chameleon), columns));
            Assert.Contains("Front|-1|901", Rows(HTMLRotatorData.GetAllSettingsByRotatorType(0, 901, (int)RotatorType.Chameleon), columns));
        }

        [Fact]
        public void EachRotatorTypesSettingsReadBackEqual()
        {
            // All rotator types store their settings under the one module number 910.
            const int id = 910;
            var chameleon = new ChameleonRotatorController.ChameleonRotatorSettings { ModuleID = id, SliderWidth = 960, PagiPosH = "left" };
            RoundTrip(chameleon, ChameleonRotatorController.InsertUpdateSettings, () => ChameleonRotatorController.GetSettings(id, true));
            // Saving a new width for the same module must overwrite the row, so the second read
            // returns 480 with the other fields unchanged.
            chameleon.SliderWidth = 480;
            RoundTrip(chameleon, ChameleonRotatorController.InsertUpdateSettings, () => ChameleonRotatorController.GetSettings(id, true));
            RoundTrip(new AdvancedRotatorController.AdvancedRotatorSettings { ModuleID = id, Delay = 4000, Transition = "fade" },
                AdvancedRotatorController.InsertUpdateSettings, () => AdvancedRotatorController.GetSettings(id));
            // As for the module row, an unknown module reads back as null.
            Assert.Null(AdvancedRotatorController.GetSettings(999999));
            RoundTrip(new FlashCubeController.FlashCubeRotatorSettings { ModuleID = id, Pieces = "9", TitleLenght = 40 },
                FlashCubeController.InsertUpdateSettings, () => FlashCubeController.GetSettings(id));
            RoundTrip(new CarouselRotatorController.CarouselRotatorSettings { ModuleID = id, NumOfColumns = 3, Infinite = true },
                CarouselRotatorController.InsertUpdateSettings, () => CarouselRotatorController.GetSettings(id));
            RoundTrip(new PokerCarouselRotatorController.PokerCarouselRotatorSettings { ModuleID = id, frontWidth = 300, hAlign = "center" },
                PokerCarouselRotatorController.InsertUpdateSettings, () => PokerCarouselRotatorController.GetSettings(id));
            RoundTrip(new NewsTickerRotatorController.NewsTickerRotatorSettings { ModuleID = id, stylespeed = 5, tickerTitle = "Now" },
                NewsTickerRotatorController.InsertUpdateSettings, () => NewsTickerRotatorController.GetSettings(id));
            RoundTrip(new SizeShifterRotatorController.SizeShifterRotatorSettings { ModuleID = id, delay = 3000, transition = "slide" },
                SizeShifterRotatorController.InsertUpdateSettings, () => SizeShifterRotatorController.GetSettings(id));
            RoundTrip(new CarouselSwiperRotatorController.CarouselSwiperRotatorSettings { ModuleID = id, SlidesPerView = 4, PaginationType = CarouselSwiperRotatorController.CarouselPaginationType.Fraction },
                CarouselSwiperRotatorController.InsertUpdateSettings, () => CarouselSwiperRotatorController.GetSettings(id));

            // The save path writes the video options only as JSON (SaveRotatorSettings); loaders read the object.
            var video = new MultiRotatorController.MultiRotatorVideoParameters { Mute = true, FillMode = "cover" };
            // Only VideoParametersJson is set here. The loader must parse it into
            // MultiRotatorVideoParameters equal to the video options.
            var multi = new MultiRotatorController.MultiRotatorSettings { ModuleID = id, Height = 400, Loop = false, VideoParametersJson = JsonHelper.Serialize(video) };
            Assert.True(MultiRotatorController.InsertUpdateSettings(multi));
            var loaded = MultiRotatorController.GetSettings(id);
            SameJson(video, loaded.MultiRotatorVideoParameters);
            // The parsed object is cleared before the whole comparison, because the saved object
            // never had it set; only then do both serialize alike.
            loaded.MultiRotatorVideoParameters = null;
            SameJson(multi, loaded);
        }

        [Fact]
        public void NewsChoicesReadBack()
        {
            var news = new LanraVexRotatorNewsSettings
            {
                ModuleID = 920, OrderBy1 = "Views", OrderType1 = "DESC", OrderByCustomFieldID = 1, RestrictionByDateRange = 30, DescriptionSource = 1
            };
            // InsertUpdateNewsSettings returns nothing, so only reading the row back shows whether
            // it was stored.
            RotatorNewsDB.InsertUpdateNewsSettings(news);
            SameJson(news, RotatorNewsController.GetRotatorNewsSettings(920));
            Assert.Null(RotatorNewsController.GetRotatorNewsSettings(999999));

            RotatorNewsDB.InsertModuleAuthorUserItem(920, 2);
            RotatorNewsDB.InsertModuleAuthorUserItem(920, 3);
            RotatorNewsDB.InsertModuleGroupItem(920, 7);
            // Author rows are sorted before comparing, so the order in which the query returns
            // them does not matter.
            Assert.Equal(new[] { "2", "3" }, Rows(RotatorNewsDB.GetModuleAuthorItems(920), "UserID").OrderBy(v => v));
            Assert.Equal(new[] { "7" }, Rows(RotatorNewsDB.GetModuleGroupItems(920), "RoleID"));
            // Deleting by module removes all of its author and group rows, so both reads come back
            // empty.
            RotatorNewsDB.DeleteModuleAuthorItems(920);
            RotatorNewsDB.DeleteModuleGroupItems(920);
            Assert.Empty(Rows(RotatorNewsDB.GetModuleAuthorItems(920), "UserID"));
            Assert.Empty(Rows(RotatorNewsDB.GetModuleGroupItems(920), "RoleID"));

            // Stores category 2 with tab 56 and news module 413, the pair the edit page offers as
            // 56:413.
            RotatorNewsDB.SaveArticleLink(920, 2, 56, 413);
            Assert.Equal(new[] { "2|56|413" }, Rows(RotatorNewsDB.GetArticleCategoryLinks(920), "CategoryID", "ModuleTabID", "NewsModuleID"));
            RotatorNewsDB.DelArticleLink(920);
            Assert.Empty(Rows(RotatorNewsDB.GetArticleCategoryLinks(920), "CategoryID"));

            RotatorNewsDB.InsertUpdatePortalSharingModuleSettings(0, 920, new List<int> { 1 });
            Assert.Equal(new[] { 1 }, RotatorNewsDB.GetPortalSharingIdList(0, 920));
            // Saving an empty list clears module 920's sharing portals instead of keeping the
            // earlier 1.
            RotatorNewsDB.InsertUpdatePortalSharingModuleSettings(0, 920, new List<int>());
            Assert.Empty(RotatorNewsDB.GetPortalSharingIdList(0, 920));
        }

        [Fact]
        public void GalleryChoicesReadBack()
        {
            var gallery = new GalleryContentController.GallerySettings
            {
                RotatorModuleID = 930, OrderBy = "Title", OpenInTabID = 57, OpenInGalleryModuleID = 420, PortalSharingID = 1, DisplayAllCategories = true
            };
            GalleryContentController.IUGallerySettings(gallery);
            SameJson(gallery, GalleryContentController.GetGallerySettings(930));
            Assert.Null(GalleryContentController.GetGallerySettings(999999));

            // Choosing category 2 for module 930 moves it from the not-selected list, which leaves
            // Events|1, to the selected list as Products|2.
            GalleryContentDB.InsertGalleryCategoryItems(930, 2);
            Assert.Equal(new[] { "Products|2" }, GalleryContentDB.GetSelectedCategories(0, 930).Select(item => item.Text + "|" + item.Value));
            Assert.Equal(new[] { "Events|1" }, GalleryContentDB.GetNotSelectedCategories(0, 930).Select(item => item.Text + "|" + item.Value));
            GalleryContentDB.DeleteGalleryCategoryItems(930);
            Assert.Empty(GalleryContentDB.GetSelectedCategories(0, 930));

            // Saving a gallery source takes the gallery's first images into the module.
            var content = GalleryContentDB.InsertToRotatorGalleryBridgeAndGetContent(931, 1, 3, 1);
            // Called with 931, 1, 3, 1, it returns the single seeded image row of gallery 1, and
            // the module then reads gallery 1 as its gallery.
            Assert.Equal(new[] { "1|Party 1|/Portals/0/Gallery/1/|party1.jpg|.jpg" }, Rows(content, "ItemID", "Title", "FileLocation", "FileName", "FileExtension"));
            Assert.Equal(1, GalleryContentDB.GetRotatorGalleryID(931));
        }

        [Fact]
        public void ScheduleIdIsStoredOnce()
        {
            // Null at first shows that a fresh database holds no schedule id. The second insert
            // must replace 5 with 6.
            Assert.Null(HTMLRotatorData.GetRotatorScheduleID());
            HTMLRotatorData.InsertUpdateRotatorScheduleID(5);
            Assert.Equal(5, HTMLRotatorData.GetRotatorScheduleID());
            HTMLRotatorData.InsertUpdateRotatorScheduleID(6);
            Assert.Equal(6, HTMLRotatorData.GetRotatorScheduleID());
        }

        [Fact]
        public void ExportHoldsTheStoredSettings()
        {
            // Advanced and Multi settings are stored for 940 before the export so that their
            // elements appear under the root.
            RotatorModuleController.IURotatorSettings(new RotatorModuleController.LanraVexRotatorModule { ModuleID = 940, PortalID = 3, SettingsName = "Exported", RotatorTypeID = RotatorType.Advanced });
            AdvancedRotatorController.InsertUpdateSettings(new AdvancedRotatorController.AdvancedRotatorSettings { ModuleID = 940, Transition = "fade" });
            var video = JsonHelper.Serialize(new MultiRotatorController.MultiRotatorVideoParameters { Mute = true });
            MultiRotatorController.InsertUpdateSettings(new MultiRotatorController.MultiRotatorSettings
            {
                ModuleID = 940, VideoParametersJson = video, MultiRotatorVideoParameters = new MultiRotatorController.MultiRotatorVideoParameters()
            });
            var xml = new XmlDocument();
            // The XML root LanraVexRotator carries ModuleID as an attribute. The paths below read
            // elements named after the module class and the controllers.
            xml.LoadXml(new LanraVexRotatorController().ExportModule(940));
            Assert.Equal("940", xml.SelectSingleNode("/LanraVexRotator/@ModuleID").Value);
            Assert.Equal("Exported", xml.SelectSingleNode("/LanraVexRotator/LanraVexRotatorModule/SettingsName").InnerText);
            Assert.Equal("fade", xml.SelectSingleNode("/LanraVexRotator/AdvancedRotatorController/Transition").InnerText);
            // Video options are exported as the raw JSON string, even though an empty parameters
            // object was set alongside it.
            Assert.Equal(video, xml.SelectSingleNode("/LanraVexRotator/MultiRotatorController/VideoParametersJson").InnerText);
        }

        [Fact]
        public void SeededListsComeWithTheColumnsTheirCallersRead()
        {
            // Names are looked up by locale: de-DE and en-US give different names for category 1.
            // A portal with no categories yields null, not an empty table.
            Assert.Equal(new[] { "Startseite|1" }, Rows(HTMLRotatorData.GetAllLocCategoryOnPortal(0, "de-DE"), "Category_Name", "Category_ID"));
            Assert.Equal(new[] { "Home Page|1" }, Rows(HTMLRotatorData.GetAllLocCategoryOnPortal(0, "en-US"), "Category_Name", "Category_ID"));
            Assert.Null(HTMLRotatorData.GetAllLocCategoryOnPortal(9, "en-US"));
            // A de-DE name for list 1 makes Werbung appear in both Category_Name and ListName,
            // while list 2, which has no such name, keeps Quotes.
            DataProvider.ExecuteNonQuery("INSERT INTO LanraVexList_Localization (ItemType, ItemID, LocaleCode, Name) VALUES ('List', 1, 'de-DE', 'Werbung')");
            Assert.Equal(new[] { "Quotes|2|2|Quotes|0", "Werbung|1|1|Werbung|1" },
                Rows(HTMLRotatorData.GetAllLocListsInCategory(1, "de-DE"), "Category_Name", "Category_ListID", "ListID", "ListName", "IncludeImage"));
            Assert.Equal(1, HTMLRotatorData.GetCategoryByListId(2));
        }

        [Fact]
        public void SeededNewsComesWithTheColumnsItsCallersRead()
        {
            var columns = new[] { "NewsTitle", "ModuleTitle", "Link", "TabModuleID" };
            // Portal 0's news instances exclude the partner instance, which appears only when
            // portal 0 asks through sharing portal 1.
            Assert.Equal(new[] { "News|Events|413|502", "News|Latest News|412|501" }, Rows(HTMLRotatorData.GetNewsInstances(0), columns));
            Assert.Equal(new[] { "Partner News|Partner Articles|430|504" }, Rows(HTMLRotatorData.GetNewsInstancesByPortalSharingSettings(0, 1), columns));
            Assert.Equal(new[] { "56|News|413|Events", "56|News|412|Latest News" },
                RotatorNewsDB.GetNewsInstances(0).Select(i => i.TabID + "|" + i.TabName + "|" + i.ModuleID + "|" + i.ModuleTitle));
            Assert.Equal(new[] { "1|Company|0|0|0", "2|Press Releases|1|1|0" },
                RotatorNewsDB.GetCategoriesByPortal(0).Select(c => c.CategoryID + "|" + c.CategoryName + "|" + c.Level + "|" + c.ParentCategoryID + "|" + c.PortalId));
            // Author rows, each followed by its groups (InitGroupAndAuthors).
            Assert.Equal(new[] { "2|Anna|Berg||", "|||Editors|7", "3|Carl|Dahl||" },
                Rows(RotatorNewsDB.GetAuthorMenuScheme(0, 920, false, true, -1, new List<int> { 0 }), "AuthorID", "FirstName", "LastName", "GroupName", "GroupID"));
            // Portal 0 shares with portal 1, while portal 1 shares with no portal.
            Assert.Equal(new[] { 1 }, RotatorNewsDB.GetPortalSharingIDs(0));
            Assert.Empty(RotatorNewsDB.GetPortalSharingIDs(1));
            // Custom fields usable for ordering map field id "1" to its name.
            Assert.Equal(new Dictionary<string, string> { { "1", "Priority" } }, CustomFieldsDB.GetOrderableCustomFields(0));
            Assert.Equal("9.0.0", HTMLRotatorData.GetModuleVersion(ModuleFrendlyName.News));
        }

        [Fact]
        public void SeededGalleriesComeWithTheColumnsTheirCallersRead()
        {
            var columns = new[] { "NewsTitle", "ModuleTitle", "Link", "TabModuleID" };
            Assert.Equal(new[] { "Events|1", "Products|2" }, Rows(HTMLRotatorData.GetAllGalleryCategoryOnPortal(0), "Category_Name", "Category_ID"));
            Assert.Null(HTMLRotatorData.GetAllGalleryCategoryOnPortal(9));
            Assert.Equal(new[] { "Summer Party|1" }, Rows(HTMLRotatorData.GetAllGalleriesByCategory(1), "Category_Name", "Gallery_ListID"));
            Assert.Equal(2, HTMLRotatorData.GetCategoryByGalleryId(2));
            // The gravity gallery instance has Link 420, the module in the "57;420" option that
            // the gravity test saves.
            Assert.Equal(new[] { "Photos|Photo Gallery|420|503" }, Rows(GalleryContentDB.GetGravityGalleryInstances(0), columns));
            Assert.Equal(new[] { "Partner News|Partner Photos|431|505" }, Rows(GalleryContentDB.GetGravityGalleryInstancesByPortalSharingSettings(0, 1), columns));
            Assert.Equal(new[] { "1" }, Rows(HTMLRotatorData.GetGalleryPortalSharingByPortal(0), "PortalID"));
            // Galleries of several categories are asked for with a comma-separated id string.
            Assert.Equal(new[] { "Catalogue|2", "Summer Party|1" }, GalleryContentDB.GetGalleriesBySelectedCategories("1,2").Select(item => item.Text + "|" + item.Value));
            // The seeded version 9.0.0 is the value SetGalleryVersion puts back after its lock
            // test.
            Assert.Equal("9.0.0", HTMLRotatorData.GetModuleVersion(ModuleFrendlyName.Gallery));
        }
    }
}
