using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SQLite;

namespace TripData
{
    /// <summary>
    /// The database of the trips driven with each vehicle, from connection to disconnection: the
    /// source of the trip statistics
    /// </summary>
    internal static class TripStatsStore
    {
        private const string DatabaseFileName = "TripStats.db";

        private static readonly object syncRoot = new object();
        private static SQLiteConnection connection;
        private static string currentFilePath;

        /// <summary>
        /// Path the database has in a folder
        /// </summary>
        internal static string GetFilePath(string folder)
        {
            return Path.Combine(folder, DatabaseFileName);
        }

        /// <summary>
        /// Path of the open database, or null when none is open
        /// </summary>
        internal static string GetCurrentFilePath()
        {
            lock (syncRoot)
            {
                return currentFilePath;
            }
        }

        /// <summary>
        /// Opens, creating it when missing, the database kept in a folder
        /// </summary>
        internal static void Open(string folder)
        {
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string path = GetFilePath(folder);
            var opened = new SQLiteConnection(path);
            opened.CreateTable<TripStatsRecord>();
            lock (syncRoot)
            {
                connection?.Dispose();
                connection = opened;
                currentFilePath = path;
            }
        }

        /// <summary>
        /// Adds the trips of another database, such as a backup, that this one does not have yet
        /// </summary>
        /// <returns>Number of trips added</returns>
        internal static int Import(string path)
        {
            List<TripStatsRecord> imported;
            using (var source = new SQLiteConnection(path, SQLiteOpenFlags.ReadOnly))
            {
                imported = source.Table<TripStatsRecord>().ToList();
            }
            int added = 0;
            lock (syncRoot)
            {
                if (connection == null)
                {
                    return 0;
                }
                connection.RunInTransaction(() =>
                {
                    foreach (TripStatsRecord trip in imported)
                    {
                        bool known = connection.ExecuteScalar<int>("SELECT COUNT(*) FROM TripStats WHERE VehicleId = ? AND StartTime = ?", trip.VehicleId, trip.StartTime) > 0;
                        if (!known)
                        {
                            trip.Id = 0;
                            connection.Insert(trip);
                            added++;
                        }
                    }
                });
            }
            return added;
        }

        /// <summary>
        /// Adds a trip, or updates it when it was added before (a trip continued after a short disconnection)
        /// </summary>
        internal static void Save(TripStatsRecord trip)
        {
            lock (syncRoot)
            {
                if (connection == null)
                {
                    return;
                }
                if (trip.Id == 0)
                {
                    connection.Insert(trip);
                }
                else
                {
                    connection.Update(trip);
                }
            }
        }

        /// <summary>
        /// Trips of a vehicle that started within a time range, oldest first
        /// </summary>
        internal static List<TripStatsRecord> GetTrips(string vehicleId, DateTime from, DateTime to)
        {
            lock (syncRoot)
            {
                if (connection == null)
                {
                    return new List<TripStatsRecord>();
                }
                return connection.Table<TripStatsRecord>()
                    .Where(t => t.VehicleId == vehicleId && t.StartTime >= from && t.StartTime < to)
                    .OrderBy(t => t.StartTime)
                    .ToList();
            }
        }

        /// <summary>
        /// The latest trips of a vehicle, newest first, after leaving out the given number of newer ones
        /// </summary>
        internal static List<TripStatsRecord> GetLatestTrips(string vehicleId, int skip, int count)
        {
            lock (syncRoot)
            {
                if (connection == null)
                {
                    return new List<TripStatsRecord>();
                }
                return connection.Table<TripStatsRecord>()
                    .Where(t => t.VehicleId == vehicleId)
                    .OrderByDescending(t => t.StartTime)
                    .Skip(skip)
                    .Take(count)
                    .ToList();
            }
        }

        /// <summary>
        /// The latest trip of a vehicle that ended with a known position, or null
        /// </summary>
        internal static TripStatsRecord GetLastLocatedTrip(string vehicleId)
        {
            lock (syncRoot)
            {
                return connection?.Table<TripStatsRecord>()
                    .Where(t => t.VehicleId == vehicleId && t.HasEndLocation)
                    .OrderByDescending(t => t.EndTime)
                    .FirstOrDefault();
            }
        }

        /// <summary>
        /// Forgets the trips of a vehicle
        /// </summary>
        internal static void DeleteVehicle(string vehicleId)
        {
            lock (syncRoot)
            {
                connection?.Execute("DELETE FROM TripStats WHERE VehicleId = ?", vehicleId);
            }
        }
    }

    /// <summary>
    /// Row of the trip statistics database
    /// </summary>
    [Table("TripStats")]
    internal class TripStatsRecord
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Indexed]
        public string VehicleId { get; set; }

        [Indexed]
        public DateTime StartTime { get; set; }

        public DateTime EndTime { get; set; }

        /// <summary>
        /// Distance driven, in kilometres
        /// </summary>
        public double Distance { get; set; }

        /// <summary>
        /// Fuel used, in litres
        /// </summary>
        public double FuelUsed { get; set; }

        public bool HasEndLocation { get; set; }

        public double EndLatitude { get; set; }

        public double EndLongitude { get; set; }
    }
}
