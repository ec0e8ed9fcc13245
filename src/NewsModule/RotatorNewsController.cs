/*
 * Picks a module's news articles with one SQL query built from its saved settings and its portal,
 * author, group, category and tag choices. It then swaps those rows into the module's News content
 * and returns that content as read back. The ORDER BY comes from up to three OrderTerm results
 * plus a final article-id tiebreak.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DotNetNuke.Entities.Portals;
using DotNetNuke.Entities.Users;
using EvriRen.Modules.LanraVexRotator.Entities;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator.NewsModule
{
    /// <summary>
    /// Picks the news articles a module rotates and keeps them as the module's news content.
    /// </summary>
    public class RotatorNewsController
    {
        /// <summary>
        /// Column names can't be query parameters, so only names listed here, plus "Random" and
        /// "NewsID", ever reach the ORDER BY text.
        /// </summary>
        private static readonly string[] OrderColumns = { "NewsOrder", "Views", "PublishedDateFrom", "PublishedDateTo", "DateCreated", "DateModified" };
        private readonly PortalSettings portalSettings;
        private readonly string localeCode;

        public RotatorNewsController(PortalSettings portalSettings, UserInfo user, string localeCode)
        {
            this.portalSettings = portalSettings;
            this.localeCode = localeCode;
        }

        /// <summary>
        /// The module's stored news settings, or null when none are stored.
        /// </summary>
        public static LanraVexRotatorNewsSettings GetRotatorNewsSettings(int moduleId)
        {
            return DataProvider.LoadSettings<LanraVexRotatorNewsSettings>(moduleId, nameof(RotatorNewsController));
        }

        /// <summary>
        /// Deletes the module's news content with its copied files.
        /// </summary>
        public static void DelPreviouslySelectedContent(PortalSettings portalSettings, int moduleId)
        {
            RotatorContentDB.DeleteContent(portalSettings, moduleId, "News", null);
        }

        /// <summary>
        /// Maps "Random" to random() and "NewsID" to a.ArticleID, and gives a listed column the a.
        /// prefix. Anything else, null included, returns null so the term is dropped. For example,
        /// ("Views", "desc") gives "a.Views DESC" and ("Views", "ASC") gives "a.Views".
        /// </summary>
        private static string OrderTerm(string orderBy, string orderType)
        {
            string column = orderBy == "Random" ? "random()" : orderBy == "NewsID" ? "a.ArticleID" : OrderColumns.Contains(orderBy) ? "a." + orderBy : null;
            return column == null ? null : column + (string.Equals(orderType, "DESC", StringComparison.OrdinalIgnoreCase) ? " DESC" : "");
        }

        /// <summary>
        /// The articles of the module's portals that match its news settings (categories,
        /// authors and groups unless all are shown, featured, with images, and the given author,
        /// group, category and tag when not 0), at most NumToRotate of them in the settings'
        /// order. They replace the module's news content, each article opening in the news
        /// instance linked to its category.
        /// </summary>
        public List<RotatorItem> GetNewsItemsByRotatorSettings(RotatorModuleController.LanraVexRotatorModule module, LanraVexRotatorNewsSettings settings, int authorId, int groupId, int categoryId, int tagId)
        {
            // Starts from the module's saved sharing list and appends its own portal. A duplicate
            // does no harm, because the query only tests membership.
            var portalIds = RotatorNewsDB.GetPortalSharingIdList(module.PortalID, module.ModuleID);
            portalIds.Add(module.PortalID);
            // Null terms are removed by the Where below. a.ArticleID always comes last, so ties
            // get a stable order and the ORDER BY is never empty.
            var order = new[] { OrderTerm(settings.OrderBy1, settings.OrderType1), OrderTerm(settings.OrderBy2, settings.OrderType2), OrderTerm(settings.OrderBy3, settings.OrderType3), "a.ArticleID" };
            // This tail is reused three times. TabID and NewsModuleID come from one linked
            // category of the article, or 0 when there is none. The category filter only needs one
            // link to exist.
            const string categoryLink = "FROM News_ArticleCategories ac JOIN LanraVexRotator_ArticleCategoryLinks l ON l.CategoryID = ac.CategoryID AND l.ModuleID = @ModuleID WHERE ac.ArticleID = a.ArticleID";
            // Portal ids arrive as one comma string and are matched with commas on both sides, so
            // portal 1 does not match 12. A filter id of 0 turns that filter off, and @Count caps
            // the rows at NumToRotate.
            var articles = DataProvider.ExecuteDataSet(
                "SELECT a.ArticleID AS ItemID, a.ArticleID, a.Title, CASE WHEN @DescriptionSource = 1 THEN a.ArticleText ELSE a.Summary END AS Description, " +
                "'newsarticle' AS ContentType, a.ImageLocation AS FileLocation, a.ImageName AS FileName, a.ImageExtension AS FileExtension, a.TitleLink, a.LocaleCode, " +
                "COALESCE((SELECT l.ModuleTabID " + categoryLink + " LIMIT 1), 0) AS TabID, COALESCE((SELECT l.NewsModuleID " + categoryLink + " LIMIT 1), 0) AS NewsModuleID " +
                "FROM News_Articles a WHERE instr(',' || @PortalIDs || ',', ',' || a.PortalID || ',') > 0 " +
                "AND (@AllCategories = 1 OR EXISTS (SELECT 1 " + categoryLink + ")) " +
                "AND (@AllAuthors = 1 OR a.AuthorID IN (SELECT UserID FROM LanraVexRotator_NewsAuthors WHERE ModuleID = @ModuleID) " +
                "OR a.AuthorID IN (SELECT ga.UserID FROM News_GroupAuthors ga JOIN LanraVexRotator_NewsGroups g ON g.RoleID = ga.GroupID WHERE g.ModuleID = @ModuleID)) " +
                "AND (@Featured = 0 OR a.Featured = 1) AND (@OnlyWithImages = 0 OR COALESCE(a.ImageName, '') <> '') " +
                "AND (@AuthorID = 0 OR a.AuthorID = @AuthorID) AND (@GroupID = 0 OR a.AuthorID IN (SELECT UserID FROM News_GroupAuthors WHERE GroupID = @GroupID)) " +
                "AND (@CategoryID = 0 OR EXISTS (SELECT 1 FROM News_ArticleCategories WHERE ArticleID = a.ArticleID AND CategoryID = @CategoryID)) " +
                "AND (@TagID = 0 OR EXISTS (SELECT 1 FROM News_ArticleTags WHERE ArticleID = a.ArticleID AND TagID = @TagID)) " +
                "ORDER BY " + string.Join(", ", order.Where(term => term != null)) + " LIMIT @Count",
                "@ModuleID", module.ModuleID, "@DescriptionSource", settings.DescriptionSource, "@PortalIDs", string.Join(",", portalIds),
                "@AllCategories", settings.CategoriesToDisplay ? 1 : 0, "@AllAuthors", settings.ShowAllAuthors ? 1 : 0,
                "@Featured", settings.FeaturedArticles ? 1 : 0, "@OnlyWithImages", settings.OnlyWithImages ? 1 : 0,
                "@AuthorID", authorId, "@GroupID", groupId, "@CategoryID", categoryId, "@TagID", tagId, "@Count", module.NumToRotate).Tables[0];

            // The old News content is deleted only after the query has run, so a query that throws
            // leaves the previous content in place.
            DelPreviouslySelectedContent(portalSettings, module.ModuleID);
            RotatorContentDB.AddContent(portalSettings, module.ModuleID, "News", module.ModuleID, articles);
            // The result is read back from the stored content, passing ImageOrder, NumToRotate and
            // the instance's locale code, rather than taken from the query table.
            return RotatorContentDB.GetContent(module.ModuleID, "News", null, module.NumToRotate, "ImageOrder", localeCode, false, false);
        }
    }
}
