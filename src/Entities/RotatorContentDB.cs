using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Web.Hosting;
using DotNetNuke.Entities.Portals;
using EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer;

namespace EvriRen.Modules.LanraVexRotator.Entities
{
    /// <summary>
    /// The rotator content built for a module (LanraVexRotator_Content). Each item's file is
    /// copied into the module's folder under Portals/&lt;id&gt;/LanraVexRotatorData/&lt;ModuleID&gt;/.
    /// </summary>
    public static class RotatorContentDB
    {
        /// <summary>
        /// The content built for the module from the list, at most count items, ordered by
        /// orderBy ("ImageOrder" or "Title") or at random. With hideUnlocalized only items of
        /// the given locale are returned.
        /// </summary>
        public static List<RotatorItem> GetContentByListID(int moduleId, int listId, int count, string orderBy, string localeCode, bool randomize, bool hideUnlocalized)
        {
            return GetContent(moduleId, "List", listId, count, orderBy, localeCode, randomize, hideUnlocalized);
        }

        internal static List<RotatorItem> GetContent(int moduleId, string source, int? sourceId, int count, string orderBy, string localeCode, bool randomize, bool hideUnlocalized)
        {
            var items = new List<RotatorItem>();
            var rows = DataProvider.ExecuteDataSet(
                "SELECT * FROM LanraVexRotator_Content WHERE ModuleID = @ModuleID AND Source = @Source AND (@SourceID IS NULL OR SourceID = @SourceID) " +
                "AND (@HideUnlocalized = 0 OR LocaleCode = @LocaleCode) ORDER BY " + (randomize ? "random()" : orderBy == "Title" ? "Title" : "ImageOrder") + ", ContentID LIMIT @Count",
                "@ModuleID", moduleId, "@Source", source, "@SourceID", sourceId, "@HideUnlocalized", hideUnlocalized ? 1 : 0,
                "@LocaleCode", localeCode, "@Count", count).Tables[0].Rows;
            foreach (DataRow row in rows)
            {
                items.Add(new RotatorItem
                {
                    ArticleID = Convert.ToInt32(row["ArticleID"]),
                    ContentType = row["ContentType"] as string,
                    Description = row["Description"] as string,
                    DetailTypeData = row["DetailTypeData"] as string,
                    FileExtension = row["FileExtension"] as string,
                    FileLocation = row["FileLocation"] as string,
                    FileName = row["FileName"] as string,
                    FileSystemName = row["FileSystemName"] as string,
                    NewsModuleID = Convert.ToInt32(row["NewsModuleID"]),
                    TabID = Convert.ToInt32(row["TabID"]),
                    Title = row["Title"] as string,
                    TitleLink = row["TitleLink"] as string
                });
            }
            return items;
        }

        /// <summary>
        /// The module's content of one source (all of it when sourceId is null).
        /// </summary>
        internal static DataTable GetContentTable(int moduleId, string source, int? sourceId)
        {
            return DataProvider.ExecuteDataSet("SELECT * FROM LanraVexRotator_Content WHERE ModuleID = @ModuleID AND Source = @Source AND (@SourceID IS NULL OR SourceID = @SourceID)",
                "@ModuleID", moduleId, "@Source", source, "@SourceID", sourceId).Tables[0];
        }

        /// <summary>
        /// Adds one content row per item row (whose columns are named as the content columns,
        /// ItemID included) and copies each item's file into the module's folder.
        /// </summary>
        internal static void AddContent(PortalSettings portalSettings, int moduleId, string source, int sourceId, DataTable items)
        {
            string folder = GetContentFolder(portalSettings, moduleId);
            foreach (DataRow row in items.Rows)
            {
                string fileSystemName = source.ToLowerInvariant() + row["ItemID"] + row["FileExtension"];
                var names = new List<string>();
                var parameters = new List<object> { "@ModuleID", moduleId, "@Source", source, "@SourceID", sourceId, "@FileSystemName", fileSystemName };
                foreach (DataColumn column in items.Columns)
                {
                    names.Add(column.ColumnName);
                    parameters.Add("@" + column.ColumnName);
                    parameters.Add(row[column]);
                }
                DataProvider.ExecuteNonQuery("INSERT INTO LanraVexRotator_Content (ModuleID, Source, SourceID, FileSystemName, " + string.Join(", ", names) +
                    ") VALUES (@ModuleID, @Source, @SourceID, @FileSystemName, @" + string.Join(", @", names) + ")", parameters.ToArray());

                string sourceFile = row["FileLocation"] + "" + row["FileName"];
                if (folder != null && sourceFile != "" && File.Exists(sourceFile = HostingEnvironment.MapPath(sourceFile)))
                {
                    Directory.CreateDirectory(folder);
                    File.Copy(sourceFile, Path.Combine(folder, fileSystemName), true);
                }
            }
        }

        /// <summary>
        /// Deletes the module's content of one source (all of it when sourceId is null) with its
        /// copied files.
        /// </summary>
        internal static void DeleteContent(PortalSettings portalSettings, int moduleId, string source, int? sourceId)
        {
            DeleteFiles(portalSettings, moduleId, GetContentTable(moduleId, source, sourceId));
            DataProvider.ExecuteNonQuery("DELETE FROM LanraVexRotator_Content WHERE ModuleID = @ModuleID AND Source = @Source AND (@SourceID IS NULL OR SourceID = @SourceID)",
                "@ModuleID", moduleId, "@Source", source, "@SourceID", sourceId);
        }

        internal static void DeleteFiles(PortalSettings portalSettings, int moduleId, DataTable content)
        {
            string folder = GetContentFolder(portalSettings, moduleId);
            if (folder == null)
                return;
            foreach (DataRow row in content.Rows)
            {
                string file = Path.Combine(folder, (string)row["FileSystemName"]);
                if (File.Exists(file))
                    File.Delete(file);
            }
        }

        /// <summary>
        /// The module's content folder on disk, or null outside a web application.
        /// </summary>
        private static string GetContentFolder(PortalSettings portalSettings, int moduleId)
        {
            return portalSettings == null ? null : HostingEnvironment.MapPath(portalSettings.HomeDirectory + "LanraVexRotatorData/" + moduleId + "/");
        }
    }
}
