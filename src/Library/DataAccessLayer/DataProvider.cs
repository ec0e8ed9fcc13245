using System;
using System.Configuration;
using System.Data;
using System.Web;
using System.Web.Script.Serialization;
using Mono.Data.Sqlite;

namespace EvriRen.Modules.LanraVexRotator.Library.DataAccessLayer
{
    /// <summary>
    /// Runs the module's SQL on the site database (SQLite). Parameters are passed as name/value
    /// pairs, for example ("@ModuleID", moduleId). Settings objects that are only read and written
    /// whole are kept as one JSON value per module and kind in LanraVexRotator_Settings.
    /// </summary>
    public static class DataProvider
    {
        private const string CachePrefix = "LanraVexRotatorSettings_";
        private static readonly JavaScriptSerializer Serializer = new JavaScriptSerializer();
        private static string connectionString;

        /// <summary>
        /// The site's "SiteSqlServer" connection string unless another one was set.
        /// </summary>
        public static string ConnectionString
        {
            get { return connectionString ?? ConfigurationManager.ConnectionStrings["SiteSqlServer"].ConnectionString; }
            set { connectionString = value; }
        }

        public static SqliteConnection OpenConnection()
        {
            var connection = new SqliteConnection(ConnectionString);
            connection.Open();
            return connection;
        }

        private static SqliteCommand CreateCommand(SqliteConnection connection, string sql, object[] parameters)
        {
            var command = new SqliteCommand(sql, connection);
            for (int i = 0; i < parameters.Length; i += 2)
                command.Parameters.Add(new SqliteParameter((string)parameters[i], parameters[i + 1] ?? DBNull.Value));
            return command;
        }

        public static int ExecuteNonQuery(string sql, params object[] parameters)
        {
            using (var connection = OpenConnection())
            using (var command = CreateCommand(connection, sql, parameters))
                return command.ExecuteNonQuery();
        }

        /// <summary>
        /// The first column of the first row, or null when there is no row or it holds NULL.
        /// </summary>
        public static object ExecuteScalar(string sql, params object[] parameters)
        {
            using (var connection = OpenConnection())
            using (var command = CreateCommand(connection, sql, parameters))
            {
                var value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        public static DataSet ExecuteDataSet(string sql, params object[] parameters)
        {
            var dataSet = new DataSet();
            using (var connection = OpenConnection())
            using (var command = CreateCommand(connection, sql, parameters))
            using (var adapter = new SqliteDataAdapter(command))
                adapter.Fill(dataSet);
            return dataSet;
        }

        public static string Serialize(object value)
        {
            return Serializer.Serialize(value);
        }

        public static T Deserialize<T>(string value) where T : class
        {
            return value == null ? null : Serializer.Deserialize<T>(value);
        }

        /// <summary>
        /// The stored settings of the given kind for the module, or null when none are stored.
        /// With useCache the object is kept in the ASP.NET cache until the module's settings are
        /// saved or CacheWrappersController clears them.
        /// </summary>
        public static T LoadSettings<T>(int moduleId, string kind, bool useCache = false) where T : class
        {
            string cacheKey = CachePrefix + moduleId + "_" + kind;
            if (useCache && HttpRuntime.Cache[cacheKey] is T cached)
                return cached;
            var settings = Deserialize<T>((string)ExecuteScalar("SELECT Value FROM LanraVexRotator_Settings WHERE ModuleID = @ModuleID AND Kind = @Kind", "@ModuleID", moduleId, "@Kind", kind));
            if (useCache && settings != null)
                HttpRuntime.Cache.Insert(cacheKey, settings);
            return settings;
        }

        public static bool SaveSettings(int moduleId, string kind, object settings)
        {
            HttpRuntime.Cache.Remove(CachePrefix + moduleId + "_" + kind);
            return ExecuteNonQuery("INSERT OR REPLACE INTO LanraVexRotator_Settings (ModuleID, Kind, Value) VALUES (@ModuleID, @Kind, @Value)",
                "@ModuleID", moduleId, "@Kind", kind, "@Value", Serialize(settings)) > 0;
        }

        /// <summary>
        /// Drops every cached settings object of the module.
        /// </summary>
        public static void ClearSettingsCache(int moduleId)
        {
            var keys = new System.Collections.Generic.List<string>();
            foreach (System.Collections.DictionaryEntry entry in HttpRuntime.Cache)
                if (((string)entry.Key).StartsWith(CachePrefix + moduleId + "_"))
                    keys.Add((string)entry.Key);
            foreach (string key in keys)
                HttpRuntime.Cache.Remove(key);
        }
    }
}
