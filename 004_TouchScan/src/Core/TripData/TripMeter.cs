using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace TripData
{
    /// <summary>
    /// A trip meter of a vehicle: distance and fuel since it was last reset
    /// </summary>
    internal class TripMeter
    {
        private readonly object syncRoot = new object();
        private double distance;
        private double fuelUsed;
        private DateTime resetTime;

        internal TripMeter() : this(0, 0, DateTime.Now)
        {
        }

        /// <param name="distance">Distance in kilometres</param>
        /// <param name="fuelUsed">Fuel in litres</param>
        /// <param name="resetTime">When the meter was last reset</param>
        internal TripMeter(double distance, double fuelUsed, DateTime resetTime)
        {
            this.distance = distance;
            this.fuelUsed = fuelUsed;
            this.resetTime = resetTime;
        }

        /// <summary>
        /// Distance in kilometres
        /// </summary>
        internal double GetDistance()
        {
            lock (syncRoot)
            {
                return distance;
            }
        }

        /// <summary>
        /// Fuel used in litres
        /// </summary>
        internal double GetFuelUsed()
        {
            lock (syncRoot)
            {
                return fuelUsed;
            }
        }

        /// <summary>
        /// Fuel economy in litres per 100 km; 0 before any distance
        /// </summary>
        internal double GetFuelEconomy()
        {
            lock (syncRoot)
            {
                return distance > 0 ? fuelUsed * 100 / distance : 0;
            }
        }

        internal DateTime GetResetTime()
        {
            lock (syncRoot)
            {
                return resetTime;
            }
        }

        internal void Reset()
        {
            Set(0, 0, DateTime.Now);
        }

        protected void Set(double distance, double fuelUsed, DateTime resetTime)
        {
            lock (syncRoot)
            {
                this.distance = distance;
                this.fuelUsed = fuelUsed;
                this.resetTime = resetTime;
            }
        }

        /// <param name="distanceKilometers">Distance driven</param>
        /// <param name="fuelLiters">Fuel used</param>
        internal virtual void Add(double distanceKilometers, double fuelLiters)
        {
            lock (syncRoot)
            {
                distance += distanceKilometers;
                fuelUsed += fuelLiters;
            }
        }
    }

    /// <summary>
    /// The resettable trip meters of a vehicle
    /// </summary>
    internal class TripMeterCollection
    {
        internal const int DefaultMeterCount = 2;

        private readonly List<TripMeter> meters;

        internal TripMeterCollection(IEnumerable<TripMeter> meters)
        {
            this.meters = new List<TripMeter>(meters);
        }

        internal IList<TripMeter> GetMeters()
        {
            return meters;
        }
    }

    /// <summary>
    /// The trip meters of a vehicle and its totals: the manager is itself the meter of what the vehicle
    /// has driven and used since the totals were last reset
    /// </summary>
    internal class TripMeterManager : TripMeter
    {
        private readonly object syncRoot = new object();
        private TripMeterCollection meters;

        /// <summary>
        /// New meters, all at zero
        /// </summary>
        internal TripMeterManager()
        {
            meters = CreateMeters();
        }

        internal TripMeterCollection GetMeters()
        {
            lock (syncRoot)
            {
                return meters;
            }
        }

        /// <summary>
        /// Adds what was driven and used to every meter and to the totals
        /// </summary>
        internal override void Add(double distanceKilometers, double fuelLiters)
        {
            foreach (TripMeter meter in GetMeters().GetMeters())
            {
                meter.Add(distanceKilometers, fuelLiters);
            }
            base.Add(distanceKilometers, fuelLiters);
        }

        /// <summary>
        /// Resets every meter and the totals
        /// </summary>
        internal void ResetAll()
        {
            foreach (TripMeter meter in GetMeters().GetMeters())
            {
                meter.Reset();
            }
            Reset();
        }

        /// <summary>
        /// The state of the totals and of every meter as text, one meter a line, the totals first
        /// </summary>
        internal string Save()
        {
            var text = new StringBuilder();
            AppendMeter(text, this);
            foreach (TripMeter meter in GetMeters().GetMeters())
            {
                AppendMeter(text, meter);
            }
            return text.ToString();
        }

        /// <summary>
        /// Restores the state <see cref="Save"/> gave; none or an unreadable one gives fresh meters
        /// </summary>
        internal void Load(string state)
        {
            var loaded = new List<TripMeter>();
            TripMeter totals = null;
            if (!string.IsNullOrEmpty(state))
            {
                foreach (string line in state.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    TripMeter meter = ParseMeter(line.Trim());
                    if (meter == null)
                    {
                        loaded.Clear();
                        totals = null;
                        break;
                    }
                    if (totals == null)
                    {
                        totals = meter;
                    }
                    else
                    {
                        loaded.Add(meter);
                    }
                }
            }

            lock (syncRoot)
            {
                meters = loaded.Count > 0 ? new TripMeterCollection(loaded) : CreateMeters();
            }
            if (totals != null)
            {
                Set(totals.GetDistance(), totals.GetFuelUsed(), totals.GetResetTime());
            }
            else
            {
                Reset();
            }
        }

        private static TripMeterCollection CreateMeters()
        {
            var list = new List<TripMeter>();
            for (int i = 0; i < TripMeterCollection.DefaultMeterCount; i++)
            {
                list.Add(new TripMeter());
            }
            return new TripMeterCollection(list);
        }

        private static void AppendMeter(StringBuilder text, TripMeter meter)
        {
            text.AppendFormat(CultureInfo.InvariantCulture, "{0:R};{1:R};{2}\n", meter.GetDistance(), meter.GetFuelUsed(), meter.GetResetTime().Ticks);
        }

        private static TripMeter ParseMeter(string line)
        {
            string[] parts = line.Split(';');
            double distance, fuel;
            long ticks;
            if (parts.Length == 3
                && double.TryParse(parts[0], NumberStyles.Float, CultureInfo.InvariantCulture, out distance)
                && double.TryParse(parts[1], NumberStyles.Float, CultureInfo.InvariantCulture, out fuel)
                && long.TryParse(parts[2], NumberStyles.Integer, CultureInfo.InvariantCulture, out ticks)
                && ticks >= DateTime.MinValue.Ticks && ticks <= DateTime.MaxValue.Ticks)
            {
                return new TripMeter(distance, fuel, new DateTime(ticks));
            }
            return null;
        }
    }
}
