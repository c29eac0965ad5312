using System;
using System.Collections.Generic;
using System.Linq;
using App.Devices;
using ApplicationModel;
using ItemModels;

namespace ColorConverters
{
    /// <summary>
    /// The series of the items of a graph configuration: while graphing, takes the values received and, at the
    /// configuration's sampling interval, adds a point of the latest value of each item to its series
    /// </summary>
    internal abstract class GraphCollectionBase
    {
        private readonly object syncRoot = new object();
        private readonly GraphConfiguration configuration;
        private readonly Dictionary<GraphItem, GraphSeriesBase> series = new Dictionary<GraphItem, GraphSeriesBase>();
        private readonly Dictionary<string, double> latestValues = new Dictionary<string, double>();
        private ConfigDocument unitSystem;
        private CollectionState state = CollectionState.Stopped;
        private int session;
        private DateTime? startTime;
        private DateTime lastSampleTime;

        protected GraphCollectionBase(GraphConfiguration configuration)
            : this(configuration, null)
        {
        }

        protected GraphCollectionBase(GraphConfiguration configuration, ConfigDocument unitSystem)
        {
            this.configuration = configuration;
            this.unitSystem = unitSystem;

            foreach (GraphItem item in configuration)
            {
                GetSeries(item);
            }
        }

        internal event EventHandler StateChanged;

        protected abstract GraphSeriesBase CreateGraphSeries();

        internal CollectionState State
        {
            get { return state; }
        }

        internal bool IsStarted
        {
            get { return state != CollectionState.Stopped; }
        }

        /// <summary>
        /// True when a series holds points
        /// </summary>
        internal bool HasData
        {
            get
            {
                lock (syncRoot)
                {
                    return series.Values.Any(graphSeries => graphSeries.PointCount > 0);
                }
            }
        }

        /// <summary>
        /// Unit of the time axis
        /// </summary>
        internal UnitConversion TimeUnit
        {
            get
            {
                ConfigDocument units = unitSystem;
                return (units == null ? null : units.GetUnit(ParameterKind.Seconds)) ?? UnitCatalog.Seconds.Current;
            }
        }

        /// <summary>
        /// The series of an item of the configuration
        /// </summary>
        internal GraphSeriesBase this[GraphItem item]
        {
            get { return GetSeries(item); }
        }

        /// <summary>
        /// Starts taking points, in new series
        /// </summary>
        /// <param name="state">What to do with the values</param>
        /// <param name="unitSystem">Units the values are shown in</param>
        /// <param name="session">Reading session whose values are taken</param>
        internal void Start(CollectionState state, ConfigDocument unitSystem, int session)
        {
            lock (syncRoot)
            {
                if (unitSystem != null)
                {
                    this.unitSystem = unitSystem;
                }

                foreach (KeyValuePair<GraphItem, GraphSeriesBase> entry in series)
                {
                    entry.Value.Clear();
                    Configure(entry.Value, entry.Key);
                }

                latestValues.Clear();
                startTime = null;
                this.session = session;
            }

            SetState(state);
        }

        internal void Stop()
        {
            SetState(CollectionState.Stopped);
        }

        /// <summary>
        /// Takes the latest values of the items
        /// </summary>
        internal void AddValues(IList<PidValue> values)
        {
            if (!IsStarted || values == null)
            {
                return;
            }

            lock (syncRoot)
            {
                foreach (PidValue value in values)
                {
                    ItemKey key = value.GetKey();
                    if (key != null)
                    {
                        latestValues[key.GetName()] = value.GetValue();
                    }
                }
            }
        }

        /// <summary>
        /// At the end of a round of reads: adds a point of each item's latest value when the sampling interval has passed
        /// </summary>
        /// <param name="time">Time of the round</param>
        /// <param name="session">Reading session of the round</param>
        /// <returns>True when points were added</returns>
        internal bool Update(DateTime time, int session)
        {
            lock (syncRoot)
            {
                if (!IsStarted)
                {
                    return false;
                }

                if (session != this.session)
                {
                    // A new connection: the values kept belong to the one before
                    this.session = session;
                    latestValues.Clear();
                    return false;
                }

                if (startTime == null)
                {
                    startTime = time;
                }
                else if ((time - lastSampleTime).TotalMilliseconds < (int)configuration.SamplingInterval)
                {
                    return false;
                }

                lastSampleTime = time;
                double x = (time - startTime.Value).TotalSeconds;
                bool added = false;

                foreach (KeyValuePair<GraphItem, GraphSeriesBase> entry in series)
                {
                    ItemKey key = GetKey(entry.Key);
                    double value;
                    if (key != null && entry.Key.IsVisible && latestValues.TryGetValue(key.GetName(), out value))
                    {
                        entry.Value.Add(x, value);
                        added = true;
                    }
                }

                return added;
            }
        }

        private GraphSeriesBase GetSeries(GraphItem item)
        {
            lock (syncRoot)
            {
                GraphSeriesBase graphSeries;
                if (!series.TryGetValue(item, out graphSeries))
                {
                    graphSeries = CreateGraphSeries();
                    Configure(graphSeries, item);
                    series.Add(item, graphSeries);
                }
                return graphSeries;
            }
        }

        private void Configure(GraphSeriesBase graphSeries, GraphItem item)
        {
            ItemKey key = GetKey(item);
            UnitConversion unit = null;

            if (key != null && unitSystem != null && key.UnitId() != ParameterKind.None)
            {
                unit = unitSystem.GetUnit(key.UnitId());
            }

            if (unit == null)
            {
                // The item's own unit (a user-defined PID's), its values as they are
                unit = new UnitConversion
                {
                    Convert = UnitConversions.Identity,
                    Symbol = item.Item == null ? string.Empty : item.Item.GetUnitText(unitSystem)
                };
            }

            graphSeries.Configure(item, unit, configuration.TimeWindowSeconds);
        }

        /// <summary>
        /// The item whose values a graph item draws
        /// </summary>
        private static ItemKey GetKey(GraphItem item)
        {
            return item.Item == null ? null : item.Item.GetPIDs().FirstOrDefault();
        }

        private void SetState(CollectionState value)
        {
            if (state == value)
            {
                return;
            }

            state = value;

            EventHandler handler = StateChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
