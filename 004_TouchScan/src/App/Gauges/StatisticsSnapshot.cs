namespace App.Gauges
{
    /// <summary>
    /// Point-in-time view of a RollingStatistics window. Minimum and Maximum can still be changed,
    /// for example by Expand, without touching Values.
    /// </summary>
    class StatisticsSnapshot
    {
        #region Instance Variables

        private double[] _entries;

        private double _minimum;

        private double _maximum;

        #endregion Instance Variables

        #region Constructors

        internal StatisticsSnapshot(double[] entries, double minimum, double maximum)
        {
            Values = entries;
            Minimum = minimum;
            Maximum = maximum;
        }

        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the values.
        /// </summary>
        /// <value>
        /// The values.
        /// </value>
        internal double[] Values
        {
            get { return this._entries; }
            private set { this._entries = value; }
        }

        /// <summary>
        /// Gets the minimum value.
        /// </summary>
        /// <value>
        /// The minimum value.
        /// </value>
        internal double Minimum
        {
            get { return _minimum; }
            set { _minimum = value; }
        }

        /// <summary>
        /// Gets the maximum value.
        /// </summary>
        /// <value>
        /// The maximum value.
        /// </value>
        internal double Maximum
        {
            get { return _maximum; }
            set { _maximum = value; }
        }

        internal bool IsFlat
        {
            get
            {
                // True when the range touches or spans zero. False only when both bounds lie
                // strictly on the same side of zero.
                if (Minimum == 0 || Maximum == 0)
                    return true;
                if (Minimum < 0 && Maximum > 0)
                    return true;
                return false;
            }
        }

        #endregion Properties

        #region Methods

        internal void Expand()
        {
            // Widens the range by 10% of its span on each side, so 10..20 becomes 9..21. A zero
            // span is left unchanged, and repeated calls keep widening.
            double diff = Maximum - Minimum;
            if (diff > 0)
            {
                Maximum += .1 * diff;
                Minimum -= .1 * diff;
            }
        }

        internal double Normalize(int ndx, double min, double max)
        {
            return Normalize(Values[ndx], min, max);
        }

        internal double Normalize(double value, double min, double max)
        {
            // NaN gaps pass through as NaN.
            if (double.IsNaN(value))
                return double.NaN;

            // With no span, every value maps to the middle of min..max instead of dividing by
            // zero.
            if (Minimum == Maximum)
                return 0.5 * (max - min) + min;

            // Linear map of Minimum..Maximum onto min..max, with no clamping. Mapping 10..20 onto
            // 0..100, 15 gives 50 and 25 gives 150.
            return (value - Minimum) / (Maximum - Minimum) * (max - min) + min;
        }

        #endregion Methods
    }
}
