/*
 * Keeps the latest values in a FIFO queue, up to a capacity of 20 by default, along with their
 * minimum, maximum and the last value added. Add, Reset, SetCapacity and Snapshot all lock
 * syncRoot, and Trim runs inside that lock after each Add or capacity change. NaN values never
 * change the minimum or maximum, and are dropped only while the queue is empty.
 */
using System;
using System.Collections.Generic;
using App.Localization;

namespace App.Gauges
{
    class RollingStatistics
    {
        private double _minimum;
        private double _maximum;
        private Nullable<Double> _last;

        /// <summary>
        /// Gets the minimum.
        /// </summary>
        /// <value>
        /// The minimum.
        /// </value>
        internal double Minimum
        {
            get { return _minimum; }
            private set { _minimum = value; }
        }

        /// <summary>
        /// Gets the maximum.
        /// </summary>
        /// <value>
        /// The maximum.
        /// </value>
        internal double Maximum
        {
            get { return _maximum; }
            private set { _maximum = value; }
        }

        /// <summary>
        /// Gets the last value.
        /// </summary>
        /// <value>
        /// The last value.
        /// </value>
        internal Nullable<Double> Last
        {
            get { return _last; }
            private set { _last = value; }
        }

        /// <summary>
        /// Copies the queue oldest first, with the minimum and maximum, under one lock so the three
        /// agree.
        /// </summary>
        internal StatisticsSnapshot Snapshot()
        {
            lock (syncRoot)
            {
                return new StatisticsSnapshot(this.values.ToArray(), Minimum, Maximum);
            }
        }

        /// <summary>
        /// Resets this instance.
        /// </summary>
        internal void Reset()
        {
            lock (syncRoot)
            {
                // Minimum and Maximum keep their old values; the next non-NaN Add on the empty
                // queue overwrites them.
                this.values.Clear();
                this.values.TrimExcess();
                Last = null;
            }
        }

        /// <summary>
        /// Adds the specified value.
        /// </summary>
        /// <param name="value">The value.</param>
        internal void Add(double value)
        {
            lock (syncRoot)
            {
                // The first real value seeds both limits: adding 5 then 3 gives minimum 3 and
                // maximum 5.
                if (this.values.Count == 0 && !double.IsNaN(value))
                {
                    Minimum = value;
                    _maximum = value;
                }

                // A NaN arriving on an empty queue is discarded and Last is left unchanged; later
                // NaNs are stored and become Last.
                if (!double.IsNaN(value) || this.values.Count > 0)
                {
                    this.values.Enqueue(value);
                    Last = value;
                }

                if (!double.IsNaN(value))
                {
                    if (value > _maximum)
                        _maximum = value;
                    else if (value < Minimum)
                        Minimum = value;
                }

                Trim();
            }
        }

        /// <summary>
        /// Sets the capacity.
        /// </summary>
        /// <param name="value">The value.</param>
        internal void SetCapacity(int value)
        {
            // Zero or negative capacities are rejected before the lock is taken.
            if (value <= 0)
                throw new ArgumentException(StringTable.DecodeText31());

            lock (syncRoot)
            {
                capacity = value;
                // Shrinking trims at once: going from 20 to 5 drops the 15 oldest values.
                Trim();
            }
        }

        private void Trim()
        {
            bool requireUpdate = false;

            // The limits are rescanned only when a dropped value equalled one of them. With
            // capacity 2, values 8, 4 and a new 6, dropping 8 (the maximum) triggers a rescan of
            // 4, 6, giving minimum 4 and maximum 6.
            while (this.values.Count > capacity)
            {
                double ei = this.values.Dequeue();
                requireUpdate |= ei == _maximum || ei == Minimum;
            }

            // If the queue is empty or every remaining value is NaN, the limits keep their old
            // values.
            if (requireUpdate)
            {
                bool hitFirst = true;
                foreach (double f in this.values)
                {
                    if (double.IsNaN(f))
                        continue;

                    if (hitFirst)
                    {
                        Minimum = f;
                        _maximum = f;
                        hitFirst = false;
                    }
                    else if (f > _maximum)
                        _maximum = f;
                    else if (f < Minimum)
                        Minimum = f;
                }
            }
        }

        #region Instance Variables

        private Queue<double> values = new Queue<double>();

        private int capacity = 20;

        /// <summary>
        /// Guards values, capacity and the limits across threads.
        /// </summary>
        private readonly object syncRoot = new object();

        #endregion
    }
}
