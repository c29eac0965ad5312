using App.Devices;

namespace ColorConverters
{
    /// <summary>
    /// The points of one item of a live graph: its values in the unit shown, against the seconds since graphing started
    /// </summary>
    internal abstract class GraphSeriesBase
    {
        private object syncRoot = new object();
        private GraphItem item;
        private UnitConversion unit;
        private double timeWindowLength;

        /// <summary>
        /// Time of the oldest point kept
        /// </summary>
        public abstract double OldestX { get; }

        /// <summary>
        /// Length of time the series keeps
        /// </summary>
        public abstract double WindowLength { get; }

        /// <summary>
        /// Time of the latest point
        /// </summary>
        public abstract double LatestX { get; }

        public abstract int PointCount { get; }

        /// <summary>
        /// The lock held while points are added; the plot that draws the series holds it while it reads them
        /// </summary>
        internal object SyncRoot
        {
            get { return syncRoot; }
            set { syncRoot = value ?? new object(); }
        }

        internal GraphItem Item
        {
            get { return item; }
        }

        /// <summary>
        /// Unit the values are shown in
        /// </summary>
        internal UnitConversion Unit
        {
            get { return unit; }
        }

        /// <summary>
        /// Length of time the series keeps, in seconds: older points are dropped
        /// </summary>
        protected double TimeWindowLength
        {
            get { return timeWindowLength; }
        }

        protected bool IsFilteringEnabled
        {
            get { return item != null && item.IsSmoothingEnabled; }
        }

        /// <summary>
        /// Adds a point
        /// </summary>
        /// <param name="time">Seconds since graphing started</param>
        /// <param name="value">Value in <see cref="Unit"/></param>
        protected abstract void AddValue(double time, double value);

        public abstract void Clear();

        internal void Configure(GraphItem item, UnitConversion unit, double timeWindowLength)
        {
            this.item = item;
            this.unit = unit;
            this.timeWindowLength = timeWindowLength;
        }

        /// <summary>
        /// Adds a point of a metric value, converted into the unit shown
        /// </summary>
        internal void Add(double time, double metricValue)
        {
            double value = unit == null || unit.Convert == null ? metricValue : unit.Convert(metricValue);

            lock (syncRoot)
            {
                AddValue(time, value);
            }
        }
    }
}
