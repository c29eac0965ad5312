using System;

namespace Smoothing
{
    /// <summary>
    /// Follows a value that jumps, one animation frame at a time, so that a gauge's needle
    /// or number moves smoothly towards it: an alpha-beta tracker of the value and its rate of change
    /// </summary>
    internal sealed class AlphaBetaFilter
    {
        private double alpha;
        private double beta;
        private double estimate;
        private double rate;

        /// <summary>
        /// A filter with the given amount of smoothing
        /// </summary>
        /// <param name="smoothing">From 0 (the value is followed at once) to below 1 (it is followed slowly)</param>
        internal AlphaBetaFilter(double smoothing)
        {
            Update(smoothing);
        }

        /// <summary>
        /// Changes the amount of smoothing, keeping the value reached so far
        /// </summary>
        /// <param name="smoothing">From 0 (the value is followed at once) to below 1 (it is followed slowly)</param>
        internal void Update(double smoothing)
        {
            alpha = 1.0 - Math.Min(Math.Max(smoothing, 0.0), 0.99);
            beta = alpha * alpha / (2.0 - alpha);
        }

        /// <summary>
        /// Starts again from a value, at rest
        /// </summary>
        internal void Reset(double value)
        {
            estimate = value;
            rate = 0;
        }

        /// <summary>
        /// Moves one frame towards the target
        /// </summary>
        /// <param name="target">Value to follow</param>
        /// <returns>The value to show in this frame</returns>
        internal double Step(double target)
        {
            if (double.IsNaN(estimate) || double.IsInfinity(estimate))
                Reset(target);

            double previous = estimate;
            double predicted = estimate + rate;
            double residual = target - predicted;
            estimate = predicted + alpha * residual;
            rate += beta * residual;

            // A needle or number never swings past the value it follows
            if ((previous <= target && estimate >= target) || (previous >= target && estimate <= target))
                Reset(target);

            return estimate;
        }
    }
}
