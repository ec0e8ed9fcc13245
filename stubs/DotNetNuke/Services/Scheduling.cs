// Stand-in for DotNetNuke: the scheduler keeps its items in the site database's Schedule table
// (connection string "SiteSqlServer"), as DNN does; nothing runs them here.
using System;
using System.Configuration;
using Mono.Data.Sqlite;

namespace DotNetNuke.Services.Scheduling
{
    /// <summary>
    /// DNN's ScheduleItem has further members such as FriendlyName and ScheduleStartDate; this stub
    /// keeps only these eight, so nothing else is stored or read.
    /// </summary>
    public class ScheduleItem
    {
        public int ScheduleID { get; set; }

        public string TypeFullName { get; set; }

        public int TimeLapse { get; set; }

        public string TimeLapseMeasurement { get; set; }

        public int RetryTimeLapse { get; set; }

        public string RetryTimeLapseMeasurement { get; set; }

        public int RetainHistoryNum { get; set; }

        public bool Enabled { get; set; }
    }

    public class SchedulingProvider
    {
        private const string CreateTable = "CREATE TABLE IF NOT EXISTS Schedule (ScheduleID INTEGER PRIMARY KEY AUTOINCREMENT, TypeFullName TEXT NOT NULL, TimeLapse INTEGER NOT NULL, TimeLapseMeasurement TEXT, RetryTimeLapse INTEGER NOT NULL, RetryTimeLapseMeasurement TEXT, RetainHistoryNum INTEGER NOT NULL, Enabled INTEGER NOT NULL);";

        private static readonly SchedulingProvider provider = new SchedulingProvider();

        public static SchedulingProvider Instance()
        {
            return provider;
        }

        /// <summary>Stores the item as a new Schedule row and returns its new ScheduleID.</summary>
        public int AddSchedule(ScheduleItem scheduleItem)
        {
            using (SqliteConnection connection = OpenConnection())
            using (SqliteCommand command = connection.CreateCommand())
            {
                // The Schedule table is created on demand by the prepended CREATE TABLE IF NOT
                // EXISTS and rows go to SQLite, unlike DNN, which gets the table from its install
                // scripts and writes through its SQL Server data provider.
                command.CommandText = CreateTable + "INSERT INTO Schedule (TypeFullName, TimeLapse, TimeLapseMeasurement, RetryTimeLapse, RetryTimeLapseMeasurement, RetainHistoryNum, Enabled) VALUES (@TypeFullName, @TimeLapse, @TimeLapseMeasurement, @RetryTimeLapse, @RetryTimeLapseMeasurement, @RetainHistoryNum, @Enabled); SELECT last_insert_rowid();";
                command.Parameters.AddWithValue("@TypeFullName", scheduleItem.TypeFullName);
                command.Parameters.AddWithValue("@TimeLapse", scheduleItem.TimeLapse);
                command.Parameters.AddWithValue("@TimeLapseMeasurement", scheduleItem.TimeLapseMeasurement);
                command.Parameters.AddWithValue("@RetryTimeLapse", scheduleItem.RetryTimeLapse);
                command.Parameters.AddWithValue("@RetryTimeLapseMeasurement", scheduleItem.RetryTimeLapseMeasurement);
                command.Parameters.AddWithValue("@RetainHistoryNum", scheduleItem.RetainHistoryNum);
                command.Parameters.AddWithValue("@Enabled", scheduleItem.Enabled);
                scheduleItem.ScheduleID = Convert.ToInt32(command.ExecuteScalar());
                return scheduleItem.ScheduleID;
            }
        }

        /// <summary>The stored item with that id, or null.</summary>
        public ScheduleItem GetSchedule(int scheduleID)
        {
            using (SqliteConnection connection = OpenConnection())
            using (SqliteCommand command = connection.CreateCommand())
            {
                command.CommandText = CreateTable + "SELECT TypeFullName, TimeLapse, TimeLapseMeasurement, RetryTimeLapse, RetryTimeLapseMeasurement, RetainHistoryNum, Enabled FROM Schedule WHERE ScheduleID = @ScheduleID;";
                command.Parameters.AddWithValue("@ScheduleID", scheduleID);
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    if (!reader.Read())
                    {
                        return null;
                    }
                    ScheduleItem scheduleItem = new ScheduleItem();
                    scheduleItem.ScheduleID = scheduleID;
                    scheduleItem.TypeFullName = reader.GetString(0);
                    scheduleItem.TimeLapse = reader.GetInt32(1);
                    scheduleItem.TimeLapseMeasurement = reader.IsDBNull(2) ? null : reader.GetString(2);
                    scheduleItem.RetryTimeLapse = reader.GetInt32(3);
                    scheduleItem.RetryTimeLapseMeasurement = reader.IsDBNull(4) ? null : reader.GetString(4);
                    scheduleItem.RetainHistoryNum = reader.GetInt32(5);
                    scheduleItem.Enabled = reader.GetBoolean(6);
                    return scheduleItem;
                }
            }
        }

        private static SqliteConnection OpenConnection()
        {
            SqliteConnection connection = new SqliteConnection(ConfigurationManager.ConnectionStrings["SiteSqlServer"].ConnectionString);
            connection.Open();
            return connection;
        }
    }
}
