using System;
using System.IO;
using App.Helpers;
using SQLite;

namespace ItemModels
{
    /// <summary>
    /// The database of the performance tests' results, in the documents folder: the delta speed times and the
    /// quarter mile runs with their speeds and positions
    /// </summary>
    internal static class PerformanceDatabase
    {
        private const string DatabaseFileName = "Performance.db";

        /// <summary>
        /// Held while the database is open, so that one thread at a time reads or writes it
        /// </summary>
        internal static readonly object SyncRoot = new object();

        /// <summary>
        /// Opens the database, creating it and its tables when missing
        /// </summary>
        internal static SQLiteConnection Open()
        {
            var connection = new SQLiteConnection(Path.Combine(AppCore.DocumentsDirectory, DatabaseFileName));
            connection.CreateTable<DeltaSpeedRecord>();
            connection.CreateTable<PerformanceRunRecord>();
            connection.CreateTable<PerformanceSpeedRecord>();
            connection.CreateTable<PerformanceLocationRecord>();
            return connection;
        }
    }

    /// <summary>
    /// A delta speed time as stored
    /// </summary>
    internal class DeltaSpeedRecord
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Indexed]
        public string VehicleId { get; set; }

        public int StartSpeed { get; set; }

        public int FinishSpeed { get; set; }

        public double TimeSeconds { get; set; }

        public string Tag { get; set; }

        public DateTime Time { get; set; }
    }

    /// <summary>
    /// A quarter mile run as stored; its speeds and positions refer to its id
    /// </summary>
    internal class PerformanceRunRecord
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Indexed]
        public string VehicleId { get; set; }

        /// <summary>
        /// When the run started, in UTC
        /// </summary>
        public DateTime TestDate { get; set; }

        public string Tag { get; set; }
    }

    /// <summary>
    /// A vehicle speed of a stored quarter mile run
    /// </summary>
    internal class PerformanceSpeedRecord
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Indexed]
        public int RunId { get; set; }

        /// <summary>
        /// Seconds from the start of the run
        /// </summary>
        public double Seconds { get; set; }

        /// <summary>
        /// Speed, in km/h
        /// </summary>
        public double Speed { get; set; }
    }

    /// <summary>
    /// A position of the phone during a stored quarter mile run
    /// </summary>
    internal class PerformanceLocationRecord
    {
        [PrimaryKey, AutoIncrement]
        public int Id { get; set; }

        [Indexed]
        public int RunId { get; set; }

        public DateTime Time { get; set; }

        public double Latitude { get; set; }

        public double Longitude { get; set; }

        public double Altitude { get; set; }

        /// <summary>
        /// Speed, in metres per second
        /// </summary>
        public double Speed { get; set; }

        /// <summary>
        /// Accuracy radius, in metres
        /// </summary>
        public double Accuracy { get; set; }
    }
}
