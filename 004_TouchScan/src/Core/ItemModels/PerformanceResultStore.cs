using System;
using System.Linq;
using ApplicationModel;
using App.Helpers;
using LocationModel;
using SQLite;

namespace ItemModels
{
    /// <summary>
    /// The stored quarter mile runs of each vehicle; the results show the last one
    /// </summary>
    internal static class PerformanceResultStore
    {
        internal static void SaveResults(PerformanceRunResult run)
        {
            if (run.SpeedSamples.Count == 0)
            {
                return;
            }
            DateTime start = run.SpeedSamples[0].GetTime();
            lock (PerformanceDatabase.SyncRoot)
            {
                using (SQLiteConnection connection = PerformanceDatabase.Open())
                {
                    connection.RunInTransaction(() =>
                    {
                        var record = new PerformanceRunRecord { VehicleId = run.VehicleId, TestDate = start.ToUniversalTime(), Tag = run.Tag };
                        connection.Insert(record);
                        connection.InsertAll(run.SpeedSamples.Select(sample => new PerformanceSpeedRecord
                        {
                            RunId = record.Id,
                            Seconds = (sample.GetTime() - start).TotalSeconds,
                            Speed = sample.GetValue()
                        }));
                        connection.InsertAll(run.LocationSamples.Select(location => new PerformanceLocationRecord
                        {
                            RunId = record.Id,
                            Time = location.GetTime().ToUniversalTime(),
                            Latitude = location.GetLatitude(),
                            Longitude = location.GetLongitude(),
                            Altitude = location.GetAltitude(),
                            Speed = location.GetSpeed(),
                            Accuracy = location.GetAccuracy()
                        }));
                    });
                }
            }
        }

        /// <summary>
        /// True when a run of the vehicle is stored
        /// </summary>
        internal static bool HasResults(string vehicleId)
        {
            lock (PerformanceDatabase.SyncRoot)
            {
                using (SQLiteConnection connection = PerformanceDatabase.Open())
                {
                    return connection.Table<PerformanceRunRecord>().Where(record => record.VehicleId == vehicleId).Count() > 0;
                }
            }
        }

        /// <summary>
        /// The results of the last run stored for the vehicle, in the units the user chose; null when there is none
        /// </summary>
        internal static EncapsulatedPerformanceResult Load(string vehicleId)
        {
            PerformanceRunRecord run;
            PerformanceSpeedRecord[] speeds;
            lock (PerformanceDatabase.SyncRoot)
            {
                using (SQLiteConnection connection = PerformanceDatabase.Open())
                {
                    run = connection.Table<PerformanceRunRecord>().Where(record => record.VehicleId == vehicleId).OrderByDescending(record => record.Id).FirstOrDefault();
                    if (run == null)
                    {
                        return null;
                    }
                    int runId = run.Id;
                    speeds = connection.Table<PerformanceSpeedRecord>().Where(record => record.RunId == runId).OrderBy(record => record.Id).ToArray();
                }
            }
            var trace = new SpeedTrace();
            foreach (PerformanceSpeedRecord speed in speeds)
            {
                trace.Add(speed.Seconds, speed.Speed);
            }
            ConfigDocument units = AppCore.Clock != null ? AppCore.Clock.GetCurrent().GetUnitSystem() : ConfigDocument.Primary();
            return new EncapsulatedPerformanceResult(DateTime.SpecifyKind(run.TestDate, DateTimeKind.Utc), trace, units.GetUnit(App.Devices.ParameterKind.Speed), run.Tag);
        }
    }
}
