/*
 * Wraps the SQL the rotator runs on the news module's tables and on its own LanraVexRotator_
 * tables, always through DataProvider with named parameters. Reads either return DataSets or map
 * rows into small objects through ToIntList and ToCategories. The module's choices (portal
 * sharing, authors, groups and category links) are rows keyed by ModuleID. Portal sharing is saved
 * by delete-then-insert. Authors, groups and links have separate insert and delete methods, so
 * replacing a set means calling the delete before the inserts.
 */
using System;
using System.Collections.Generic;
using System.Data;
using EvriRen.Modules.LanraVexRotator.Library;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator.NewsModule
{
    /// <summary>
    /// The news module's categories, authors, groups and instances as the rotator uses them,
    /// and the module's own news choices and settings.
    /// </summary>
    public static class RotatorNewsDB
    {
        /// <summary>
        /// It ends in WHERE, so each caller appends its own condition and ORDER BY. The column list
        /// matches what ToCategories reads.
        /// </summary>
        private const string CategoriesSql = "SELECT CategoryID, CategoryName, Level, ParentCategoryID, PortalID FROM News_Categories WHERE ";

        /// <summary>
        /// Reads the first column of each row as an int, whatever its name. An empty result gives
        /// an empty list, but a NULL value throws, because Convert.ToInt32 cannot convert DBNull.
        /// </summary>
        private static List<int> ToIntList(string sql, params object[] parameters)
        {
            var ids = new List<int>();
            foreach (DataRow row in DataProvider.ExecuteDataSet(sql, parameters).Tables[0].Rows)
                ids.Add(Convert.ToInt32(row[0]));
            return ids;
        }

        /// <summary>
        /// CategoryName is cast directly, so a NULL name throws instead of becoming null.
        /// </summary>
        private static List<CategoryShort> ToCategories(DataSet dataSet)
        {
            var categories = new List<CategoryShort>();
            foreach (DataRow row in dataSet.Tables[0].Rows)
            {
                categories.Add(new CategoryShort
                {
                    CategoryID = Convert.ToInt32(row["CategoryID"]),
                    CategoryName = (string)row["CategoryName"],
                    Level = Convert.ToInt32(row["Level"]),
                    ParentCategoryID = Convert.ToInt32(row["ParentCategoryID"]),
                    PortalId = Convert.ToInt32(row["PortalID"])
                });
            }
            return categories;
        }

        public static List<CategoryShort> GetCategoriesByPortal(int portalId)
        {
            return ToCategories(DataProvider.ExecuteDataSet(CategoriesSql + "PortalID = @PortalID ORDER BY CategoryName", "@PortalID", portalId));
        }

        /// <summary>
        /// The categories of the comma-separated portals.
        /// </summary>
        public static List<CategoryShort> GetCategoriesByPortals(string portalIds)
        {
            // The comma-wrapped instr test matches whole ids only. For example, "1,12" becomes
            // ",1,12,", which does not contain ",2,", so portal 2 is left out. Sorting by portal
            // first keeps each portal's categories together.
            return ToCategories(DataProvider.ExecuteDataSet(CategoriesSql + "instr(',' || @PortalIDs || ',', ',' || PortalID || ',') > 0 ORDER BY PortalID, CategoryName", "@PortalIDs", portalIds));
        }

        /// <summary>
        /// The authors of the given portals, each followed by the groups it belongs to. Author rows
        /// carry AuthorID, FirstName and LastName, group rows an empty AuthorID with GroupName and
        /// GroupID. onlySelectedAuthors keeps the module's authors only, includeGroups adds the
        /// group rows and a groupId other than -1 keeps that group only.
        /// </summary>
        public static DataSet GetAuthorMenuScheme(int portalId, int moduleId, bool onlySelectedAuthors, bool includeGroups, int groupId, List<int> portalIds)
        {
            // Both halves of the union use this filter, so group rows pass the same portal and
            // selected-author checks as author rows. @OnlySelected 0 turns the module check off.
            const string authorFilter = "instr(',' || @PortalIDs || ',', ',' || a.PortalID || ',') > 0 " +
                "AND (@OnlySelected = 0 OR a.UserID IN (SELECT UserID FROM LanraVexRotator_NewsAuthors WHERE ModuleID = @ModuleID))";
            // The helper columns L, F, U and K are sorted on but not returned. Ordering by last
            // name, first name, user id, then K (0 for the author, 1 for its groups) puts each
            // author row just before its group rows. For example, Smith with groups B and A gives
            // Smith, then A, then B.
            return DataProvider.ExecuteDataSet(
                "SELECT AuthorID, FirstName, LastName, GroupName, GroupID FROM (" +
                "SELECT a.UserID AS AuthorID, a.FirstName, a.LastName, NULL AS GroupName, NULL AS GroupID, a.LastName AS L, a.FirstName AS F, a.UserID AS U, 0 AS K " +
                "FROM News_Authors a WHERE " + authorFilter + " UNION ALL " +
                "SELECT NULL, NULL, NULL, g.GroupName, g.GroupID, a.LastName, a.FirstName, a.UserID, 1 FROM News_GroupAuthors ga " +
                "JOIN News_Groups g ON g.GroupID = ga.GroupID JOIN News_Authors a ON a.UserID = ga.UserID " +
                "WHERE @IncludeGroups = 1 AND (@GroupID = -1 OR g.GroupID = @GroupID) AND " + authorFilter +
                ") ORDER BY L, F, U, K, GroupName",
                "@PortalIDs", string.Join(",", portalIds), "@ModuleID", moduleId, "@OnlySelected", onlySelectedAuthors ? 1 : 0,
                "@IncludeGroups", includeGroups ? 1 : 0, "@GroupID", groupId);
        }

        /// <summary>
        /// The news module instances of the portal's pages.
        /// </summary>
        public static List<NewsInstanceInfo> GetNewsInstances(int portalId)
        {
            var instances = new List<NewsInstanceInfo>();
            foreach (DataRow row in HTMLRotatorData.GetModuleInstances(ModuleFrendlyName.News, portalId).Tables[0].Rows)
            {
                // The row values are cast directly, so a NULL TabName or ModuleTitle throws.
                instances.Add(new NewsInstanceInfo
                {
                    TabID = Convert.ToInt32(row["TabID"]),
                    TabName = (string)row["TabName"],
                    ModuleID = Convert.ToInt32(row["ModuleID"]),
                    ModuleTitle = (string)row["ModuleTitle"]
                });
            }
            return instances;
        }

        /// <summary>
        /// The portals that share their news with portalId (the news module's sharing settings).
        /// </summary>
        public static List<int> GetPortalSharingIDs(int portalId)
        {
            // Reads the news module's own sharing table, unlike GetPortalSharingIdList, which
            // reads the rotator's per-module copy.
            return ToIntList("SELECT SharedPortalID FROM News_PortalSharing WHERE PortalID = @PortalID ORDER BY SharedPortalID", "@PortalID", portalId);
        }

        /// <summary>
        /// The portals the module takes news from, as saved for it.
        /// </summary>
        public static List<int> GetPortalSharingIdList(int portalId, int moduleId)
        {
            // The result does not include portalId itself; GetNewsItemsByRotatorSettings appends
            // it.
            return ToIntList("SELECT SharedPortalID FROM LanraVexRotator_PortalSharing WHERE PortalID = @PortalID AND ModuleID = @ModuleID ORDER BY SharedPortalID",
                "@PortalID", portalId, "@ModuleID", moduleId);
        }

        /// <summary>
        /// Replaces the whole list. The delete matches on ModuleID only, then one row is inserted
        /// per id, so an empty list leaves the module with no rows.
        /// </summary>
        public static void InsertUpdatePortalSharingModuleSettings(int portalId, int moduleId, List<int> portalIds)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM LanraVexRotator_PortalSharing WHERE ModuleID = @ModuleID", "@ModuleID", moduleId);
            foreach (int sharedPortalId in portalIds)
                DataProvider.ExecuteNonQuery("INSERT INTO LanraVexRotator_PortalSharing (ModuleID, PortalID, SharedPortalID) VALUES (@ModuleID, @PortalID, @SharedPortalID)",
                    "@ModuleID", moduleId, "@PortalID", portalId, "@SharedPortalID", sharedPortalId);
        }

        /// <summary>
        /// The module's authors: column UserID.
        /// </summary>
        public static DataSet GetModuleAuthorItems(int moduleId)
        {
            return DataProvider.ExecuteDataSet("SELECT UserID FROM LanraVexRotator_NewsAuthors WHERE ModuleID = @ModuleID", "@ModuleID", moduleId);
        }

        /// <summary>
        /// The module's groups: column RoleID.
        /// </summary>
        public static DataSet GetModuleGroupItems(int moduleId)
        {
            return DataProvider.ExecuteDataSet("SELECT RoleID FROM LanraVexRotator_NewsGroups WHERE ModuleID = @ModuleID", "@ModuleID", moduleId);
        }

        /// <summary>
        /// Adds one row with no duplicate check in this code.
        /// </summary>
        public static void InsertModuleAuthorUserItem(int moduleId, int userId)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO LanraVexRotator_NewsAuthors (ModuleID, UserID) VALUES (@ModuleID, @UserID)", "@ModuleID", moduleId, "@UserID", userId);
        }

        /// <summary>
        /// The news query matches this RoleID against News_GroupAuthors.GroupID.
        /// </summary>
        public static void InsertModuleGroupItem(int moduleId, int roleId)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO LanraVexRotator_NewsGroups (ModuleID, RoleID) VALUES (@ModuleID, @RoleID)", "@ModuleID", moduleId, "@RoleID", roleId);
        }

        public static void DeleteModuleAuthorItems(int moduleId)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM LanraVexRotator_NewsAuthors WHERE ModuleID = @ModuleID", "@ModuleID", moduleId);
        }

        public static void DeleteModuleGroupItems(int moduleId)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM LanraVexRotator_NewsGroups WHERE ModuleID = @ModuleID", "@ModuleID", moduleId);
        }

        /// <summary>
        /// The module's categories and the news instance each opens in: CategoryID, ModuleTabID,
        /// NewsModuleID.
        /// </summary>
        public static DataSet GetArticleCategoryLinks(int moduleId)
        {
            return DataProvider.ExecuteDataSet("SELECT CategoryID, ModuleTabID, NewsModuleID FROM LanraVexRotator_ArticleCategoryLinks WHERE ModuleID = @ModuleID", "@ModuleID", moduleId);
        }

        /// <summary>
        /// Ties one category to the tab and news module its articles open in. The article query
        /// picks a link with LIMIT 1 and no ORDER BY, so with several links per category the chosen
        /// one is not fixed.
        /// </summary>
        public static void SaveArticleLink(int moduleId, int categoryId, int tabId, int newsModuleId)
        {
            DataProvider.ExecuteNonQuery("INSERT INTO LanraVexRotator_ArticleCategoryLinks (ModuleID, CategoryID, ModuleTabID, NewsModuleID) VALUES (@ModuleID, @CategoryID, @TabID, @NewsModuleID)",
                "@ModuleID", moduleId, "@CategoryID", categoryId, "@TabID", tabId, "@NewsModuleID", newsModuleId);
        }

        /// <summary>
        /// Removes every link of the module, not just one category.
        /// </summary>
        public static void DelArticleLink(int moduleId)
        {
            DataProvider.ExecuteNonQuery("DELETE FROM LanraVexRotator_ArticleCategoryLinks WHERE ModuleID = @ModuleID", "@ModuleID", moduleId);
        }

        public static void InsertUpdateNewsSettings(LanraVexRotatorNewsSettings settings)
        {
            // The class name RotatorNewsController is the key here and in GetRotatorNewsSettings,
            // so a save is found by the load only while both use the same name.
            DataProvider.SaveSettings(settings.ModuleID, nameof(RotatorNewsController), settings);
        }

        /// <summary>
        /// Deletes the news content rows built for the module.
        /// </summary>
        public static void DeleteRotatorNewsContent(int moduleId)
        {
            // Deletes rows straight from the table with no portal settings involved, and leaves
            // the module's content from other sources in place.
            DataProvider.ExecuteNonQuery("DELETE FROM LanraVexRotator_Content WHERE ModuleID = @ModuleID AND Source = 'News'", "@ModuleID", moduleId);
        }
    }
}
