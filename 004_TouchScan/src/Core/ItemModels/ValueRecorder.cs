using System;
using System.Collections.Generic;
using System.Linq;
using ApplicationModel;
using App.Helpers;

namespace ItemModels
{
    /// <summary>
    /// Records the lowest, highest and average value each item of the active vehicle took, and keeps them
    /// in <see cref="ItemHistory"/> between connections
    /// </summary>
    internal class ValueRecorder
    {
        private readonly object syncRoot = new object();
        private readonly ItemContext context;
        private readonly Dictionary<ItemKey, Statistics> statistics = new Dictionary<ItemKey, Statistics>();
        private string vehicleId;

        /// <param name="clock">The connection to the vehicle: the statistics of a vehicle are loaded when it connects and kept when it disconnects</param>
        /// <param name="context">The item context whose values are recorded</param>
        internal ValueRecorder(AppInfo clock, ItemContext context)
        {
            this.context = context;
            context.AddMessageHandler(OnValueReceived);
            clock.GetConnection().AddConnectionChangedHandler(OnConnectionChanged);
        }

        /// <summary>
        /// The statistics of an item, or null when no value of it was seen
        /// </summary>
        internal PriceRange GetStatistics(ItemKey key)
        {
            lock (syncRoot)
            {
                Statistics found;
                if (key == null || !statistics.TryGetValue(key, out found))
                {
                    return null;
                }
                return found.ToRange();
            }
        }

        /// <summary>
        /// Forgets the statistics of every item of the active vehicle
        /// </summary>
        internal void ResetAll()
        {
            string id;
            lock (syncRoot)
            {
                statistics.Clear();
                id = vehicleId;
            }
            if (id != null)
            {
                ItemHistory.Delete(id);
            }
            context.ResetStatistics();
        }

        /// <summary>
        /// Forgets the statistics of a vehicle that is deleted, so that they are not kept again when it disconnects
        /// </summary>
        internal void Forget(string deletedVehicleId)
        {
            lock (syncRoot)
            {
                if (deletedVehicleId == vehicleId)
                {
                    statistics.Clear();
                    vehicleId = null;
                }
            }
        }

        private void OnValueReceived(object sender, MessageEventArgs e)
        {
            PidValue value = e.GetMessage();
            if (value == null || value.GetKey() == null || double.IsNaN(value.GetValue()) || double.IsInfinity(value.GetValue()))
            {
                return;
            }
            lock (syncRoot)
            {
                Statistics found;
                if (!statistics.TryGetValue(value.GetKey(), out found))
                {
                    found = new Statistics();
                    statistics.Add(value.GetKey(), found);
                }
                found.Add(value.GetValue());
            }
        }

        private void OnConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            try
            {
                if (e.IsConnected())
                {
                    Sensors.Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();
                    Load(vehicle == null ? null : vehicle.GetId());
                }
                else
                {
                    Save();
                }
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        private void Load(string id)
        {
            List<ItemStatisticsRecord> records = id == null ? new List<ItemStatisticsRecord>() : ItemHistory.Load(id);
            lock (syncRoot)
            {
                vehicleId = id;
                statistics.Clear();
                foreach (ItemStatisticsRecord record in records)
                {
                    ItemKey key = ValueModel.ItemRegistry.Find(record.ItemName);
                    if (key != null && record.Count > 0)
                    {
                        statistics[key] = new Statistics(record.Min, record.Max, record.Sum, record.Count);
                    }
                }
            }
        }

        private void Save()
        {
            string id;
            List<ItemStatisticsRecord> records;
            lock (syncRoot)
            {
                id = vehicleId;
                records = statistics.Where(pair => pair.Value.Count > 0).Select(pair => new ItemStatisticsRecord
                {
                    ItemName = pair.Key.GetName(),
                    Min = pair.Value.Min,
                    Max = pair.Value.Max,
                    Sum = pair.Value.Sum,
                    Count = pair.Value.Count,
                }).ToList();
            }
            if (id != null)
            {
                ItemHistory.Save(id, records);
            }
        }

        private class Statistics
        {
            internal double Min;
            internal double Max;
            internal double Sum;
            internal long Count;

            internal Statistics()
            {
            }

            internal Statistics(double min, double max, double sum, long count)
            {
                Min = min;
                Max = max;
                Sum = sum;
                Count = count;
            }

            internal void Add(double value)
            {
                if (Count == 0 || value < Min)
                {
                    Min = value;
                }
                if (Count == 0 || value > Max)
                {
                    Max = value;
                }
                Sum += value;
                Count++;
            }

            internal PriceRange ToRange()
            {
                return new PriceRange(new ValueBounds(Count > 0 ? Min : (double?)null, Count > 0 ? Max : (double?)null),
                    new OptionalValue(Count > 0 ? Sum / Count : (double?)null));
            }
        }
    }
}
