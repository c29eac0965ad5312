using System;

namespace ItemModels
{
    /// <summary>
    /// Small numeric helpers of the gauges
    /// </summary>
    internal static class MathHelper
    {
        /// <summary>
        /// True when two values differ by no more than a tolerance
        /// </summary>
        internal static bool AreEqual(double first, double second, double tolerance)
        {
            return Math.Abs(first - second) <= tolerance;
        }

        /// <summary>
        /// True for an even number
        /// </summary>
        internal static bool IsEven(int value)
        {
            return value % 2 == 0;
        }
    }
}
