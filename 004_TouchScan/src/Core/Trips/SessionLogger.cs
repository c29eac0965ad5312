using System;
using System.Collections.Generic;
using System.IO;
using SQLite;

namespace Trips
{
    /// <summary>
    /// The database of the logged trips: one row for each log file, with the time, distance and
    /// state of the trip it holds
    /// </summary>
    internal static class SessionLogger
    {
        private const string DatabaseFileName = "LoggedTrips.db";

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
            opened.CreateTable<TripRecord>();
            lock (syncRoot)
            {
                connection?.Dispose();
                connection = opened;
            }
        }

        internal static bool IsOpen
        {
            get
            {
                lock (syncRoot)
                {
                    return connection != null;
                }
            }
        }

        internal static TripRecord Find(string logFileName)
        {
            lock (syncRoot)
            {
                return connection?.Find<TripRecord>(logFileName);
            }
        }

        internal static List<TripRecord> FindFlagged(TripFlags flag)
        {
            lock (syncRoot)
            {
                if (connection == null)
                {
                    return new List<TripRecord>();
                }
                return connection.Query<TripRecord>("SELECT * FROM LoggedTrip WHERE (Flags & ?) <> 0", (int)flag);
            }
        }

        internal static void Save(TripRecord record)
        {
            lock (syncRoot)
            {
                connection?.InsertOrReplace(record);
            }
        }

        internal static void Delete(string logFileName)
        {
            lock (syncRoot)
            {
                connection?.Delete<TripRecord>(logFileName);
            }
        }

        /// <summary>
        /// Forgets the logged trips of a vehicle
        /// </summary>
        internal static void DeleteVehicle(string vehicleId)
        {
            lock (syncRoot)
            {
                connection?.Execute("DELETE FROM LoggedTrip WHERE VehicleId = ?", vehicleId);
            }
        }
    }

    /// <summary>
    /// Row of the logged trips database
    /// </summary>
    [Table("LoggedTrip")]
    internal class TripRecord
    {
        [PrimaryKey]
        public string LogFileName { get; set; }

        public string LogFilePath { get; set; }

        [Indexed]
        public string VehicleId { get; set; }

        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// Distance driven, in kilometres
        /// </summary>
        public double Distance { get; set; }

        public bool HasLocation { get; set; }

        public int Flags { get; set; }
    }
}
