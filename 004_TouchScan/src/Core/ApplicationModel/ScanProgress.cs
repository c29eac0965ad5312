using System;

namespace ApplicationModel
{
    /// <summary>
    /// How far a scan of the vehicle has come
    /// </summary>
    internal class ScanProgress
    {
        private readonly int done;
        private readonly int total;

        /// <param name="done">Steps done</param>
        /// <param name="total">Steps in all</param>
        internal ScanProgress(int done, int total)
        {
            this.done = done;
            this.total = total;
        }

        /// <summary>
        /// Part done, from 0 to 100
        /// </summary>
        internal int GetPercent()
        {
            return total <= 0 ? 0 : Math.Min(100, done * 100 / total);
        }
    }
}
