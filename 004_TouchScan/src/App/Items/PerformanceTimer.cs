/*
 * Times repeated intervals and reports their mean in milliseconds. Start marks the start of an
 * interval, and Stop adds its length and counts it; for intervals of 10 and 30 ms,
 * AverageMilliseconds is 20.
 */
using App.Localization;
using System;

namespace App.Items
{
    internal class PerformanceTimer
    {
        private int count;
        private double elapsed;
        private string name;
        private bool running;
        private DateTime started;

        internal PerformanceTimer(string timerName = "Timer")
        {
            name = timerName;
        }

        internal void Start()
        {
            started = DateTime.Now;
            running = true;
        }

        internal void Stop()
        {
            // Stop without a running Start does nothing, and calling Start twice restarts the
            // interval.
            if (running)
            {
                elapsed += (DateTime.Now - started).TotalMilliseconds;
                count++;
                running = false;
            }
        }

        internal void Reset()
        {
            // running is not cleared, so an open interval carries on and is timed from now.
            elapsed = 0;
            count = 0;
            started = DateTime.Now;
        }

        public override string ToString()
        {
            return string.Format(StringTable.DecodeText54(), name, AverageMilliseconds);
        }

        internal double AverageMilliseconds => count == 0 ? 0 : elapsed / count;

        internal int Count => count;
    }
}
