using System;
using System.Collections.Generic;

namespace ItemModels
{
    /// <summary>
    /// The vehicle speeds of a run, from its start: the distance driven (speeds joined by straight lines) and the
    /// times at which the run passed a distance or reached a speed
    /// </summary>
    internal class SpeedTrace
    {
        private readonly List<double> seconds = new List<double>();
        private readonly List<double> speeds = new List<double>();
        private readonly List<double> distances = new List<double>();

        /// <param name="elapsedSeconds">Seconds since the start of the run; not less than those of the sample before</param>
        /// <param name="speed">Vehicle speed, in km/h</param>
        internal void Add(double elapsedSeconds, double speed)
        {
            double distance = 0d;
            int last = seconds.Count - 1;
            if (last >= 0)
            {
                double interval = Math.Max(0d, elapsedSeconds - seconds[last]);
                distance = distances[last] + (speeds[last] + speed) / 2d / 3.6d * interval;
            }
            seconds.Add(elapsedSeconds);
            speeds.Add(speed);
            distances.Add(distance);
        }

        /// <summary>
        /// Seconds from the start to the last speed
        /// </summary>
        internal double GetElapsedSeconds()
        {
            return seconds.Count == 0 ? 0d : seconds[seconds.Count - 1];
        }

        /// <summary>
        /// When the run passed a distance, and its speed then
        /// </summary>
        /// <param name="meters">The distance from the start</param>
        /// <param name="elapsedSeconds">Seconds from the start</param>
        /// <param name="speed">Speed there, in km/h</param>
        /// <returns>False when the run did not get that far</returns>
        internal bool TryGetTimeAtDistance(double meters, out double elapsedSeconds, out double speed)
        {
            for (int i = 1; i < distances.Count; i++)
            {
                if (distances[i] >= meters)
                {
                    double fraction = Fraction(distances[i - 1], distances[i], meters);
                    elapsedSeconds = Between(seconds[i - 1], seconds[i], fraction);
                    speed = Between(speeds[i - 1], speeds[i], fraction);
                    return true;
                }
            }
            elapsedSeconds = 0d;
            speed = 0d;
            return false;
        }

        /// <summary>
        /// When the run first reached a speed
        /// </summary>
        /// <param name="speed">The speed, in km/h</param>
        /// <param name="elapsedSeconds">Seconds from the start</param>
        /// <returns>False when the run never went that fast</returns>
        internal bool TryGetTimeAtSpeed(double speed, out double elapsedSeconds)
        {
            for (int i = 0; i < speeds.Count; i++)
            {
                if (speeds[i] >= speed)
                {
                    elapsedSeconds = i == 0 ? seconds[0] : Between(seconds[i - 1], seconds[i], Fraction(speeds[i - 1], speeds[i], speed));
                    return true;
                }
            }
            elapsedSeconds = 0d;
            return false;
        }

        private static double Fraction(double from, double to, double value)
        {
            return to > from ? (value - from) / (to - from) : 1d;
        }

        private static double Between(double from, double to, double fraction)
        {
            return from + (to - from) * fraction;
        }
    }
}
