using System.Collections.Generic;
using System.IO;
using SQLite;

namespace ItemModels
{
    /// <summary>
    /// The database of the statistics of the values each vehicle's items took (lowest, highest, average),
    /// so that they last from one connection and one start of the application to the next
    /// </summary>
    internal static class ItemHistory
    {
        private const string DatabaseFileName = "ItemHistory.db";

        private static readonly object syncRoot = new object();
        private static SQLiteConnection connection;

        /// <summary>
        /// Opens, creating it when missing, the database kept in the given folder
        /// </summary>
        internal static void OpenDatabase(string folder)
        {
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            var opened = new SQLiteConnection(Path.Combine(folder, DatabaseFileName));
            opened.CreateTable<ItemStatisticsRecord>();
            lock (syncRoot)
            {
                connection?.Dispose();
                connection = opened;
            }
        }

        /// <summary>
        /// The statistics kept for a vehicle; none when the database is not open
        /// </summary>
        internal static List<ItemStatisticsRecord> Load(string vehicleId)
        {
            lock (syncRoot)
            {
                if (connection == null)
                {
                    return new List<ItemStatisticsRecord>();
                }
                return connection.Table<ItemStatisticsRecord>().Where(r => r.VehicleId == vehicleId).ToList();
            }
        }

        /// <summary>
        /// Replaces the statistics kept for a vehicle
        /// </summary>
        internal static void Save(string vehicleId, IEnumerable<ItemStatisticsRecord> records)
        {
            lock (syncRoot)
            {
                if (connection == null)
                {
                    return;
                }
                connection.RunInTransaction(() =>
                {
                    connection.Execute("DELETE FROM ItemStatistics WHERE VehicleId = ?", vehicleId);
                    foreach (ItemStatisticsRecord record in records)
                    {
                        record.VehicleId = vehicleId;
                        record.Id = vehicleId + "/" + record.ItemName;
                        connection.InsertOrReplace(record);
                    }
                });
            }
        }

        /// <summary>
        /// Forgets the statistics of a vehicle
        /// </summary>
        internal static void Delete(string vehicleId)
        {
            lock (syncRoot)
            {
                connection?.Execute("DELETE FROM ItemStatistics WHERE VehicleId = ?", vehicleId);
            }
        }
    }

    /// <summary>
    /// Row of the item statistics database
    /// </summary>
    [Table("ItemStatistics")]
    internal class ItemStatisticsRecord
    {
        [PrimaryKey]
        public string Id { get; set; }

        [Indexed]
        public string VehicleId { get; set; }

        public string ItemName { get; set; }

        public double Min { get; set; }

        public double Max { get; set; }

        public double Sum { get; set; }

        public long Count { get; set; }
    }
}
