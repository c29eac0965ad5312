using System;
using System.Linq;
using SQLite;

namespace ItemModels
{
    /// <summary>
    /// A time measured by a delta speed run
    /// </summary>
    internal class DeltaSpeedResult
    {
        private readonly int startingSpeed;
        private readonly int finishingSpeed;
        private readonly double timeSeconds;
        private readonly string vehicleId;
        private readonly string tag;

        /// <param name="startingSpeed">Starting speed, in mph</param>
        /// <param name="finishingSpeed">Finishing speed, in mph</param>
        /// <param name="timeSeconds">Seconds from the starting to the finishing speed</param>
        /// <param name="vehicleId">Id of the vehicle timed</param>
        /// <param name="tag">The text the performance screen tags its results with; results are compared under the same tag</param>
        internal DeltaSpeedResult(int startingSpeed, int finishingSpeed, double timeSeconds, string vehicleId, string tag)
        {
            this.startingSpeed = startingSpeed;
            this.finishingSpeed = finishingSpeed;
            this.timeSeconds = timeSeconds;
            this.vehicleId = vehicleId;
            this.tag = tag;
        }

        internal double GetTimeSeconds()
        {
            return timeSeconds;
        }

        internal static DeltaSpeedResult FromRecord(DeltaSpeedRecord record)
        {
            return record == null ? null : new DeltaSpeedResult(record.StartSpeed, record.FinishSpeed, record.TimeSeconds, record.VehicleId, record.Tag);
        }

        internal DeltaSpeedRecord ToRecord()
        {
            return new DeltaSpeedRecord
            {
                VehicleId = vehicleId,
                StartSpeed = startingSpeed,
                FinishSpeed = finishingSpeed,
                TimeSeconds = timeSeconds,
                Tag = tag,
                Time = DateTime.UtcNow
            };
        }
    }

    /// <summary>
    /// The stored delta speed times of each vehicle
    /// </summary>
    internal static class DeltaSpeedPerformanceData
    {
        internal static void SaveResult(DeltaSpeedResult result)
        {
            lock (PerformanceDatabase.SyncRoot)
            {
                using (SQLiteConnection connection = PerformanceDatabase.Open())
                {
                    connection.Insert(result.ToRecord());
                }
            }
        }

        /// <summary>
        /// The last time stored for a vehicle between the same speeds, or null
        /// </summary>
        internal static DeltaSpeedResult GetLastMatchingResult(string vehicleId, int startingSpeed, int finishingSpeed, string tag)
        {
            return DeltaSpeedResult.FromRecord(GetMatchingRecords(vehicleId, startingSpeed, finishingSpeed, tag).OrderByDescending(record => record.Id).FirstOrDefault());
        }

        /// <summary>
        /// The shortest time stored for a vehicle between the same speeds, or null
        /// </summary>
        internal static DeltaSpeedResult GetFastestMatchingResult(string vehicleId, int startingSpeed, int finishingSpeed, string tag)
        {
            return DeltaSpeedResult.FromRecord(GetMatchingRecords(vehicleId, startingSpeed, finishingSpeed, tag).OrderBy(record => record.TimeSeconds).FirstOrDefault());
        }

        private static DeltaSpeedRecord[] GetMatchingRecords(string vehicleId, int startingSpeed, int finishingSpeed, string tag)
        {
            lock (PerformanceDatabase.SyncRoot)
            {
                using (SQLiteConnection connection = PerformanceDatabase.Open())
                {
                    return connection.Table<DeltaSpeedRecord>()
                                     .Where(record => record.VehicleId == vehicleId && record.StartSpeed == startingSpeed && record.FinishSpeed == finishingSpeed)
                                     .ToArray()
                                     .Where(record => record.Tag == tag)
                                     .ToArray();
                }
            }
        }
    }
}
