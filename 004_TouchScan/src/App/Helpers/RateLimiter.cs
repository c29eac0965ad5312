using System.Diagnostics;

namespace App.Helpers
{
    /// <summary>
    /// Lets an action through at most once in a given time
    /// </summary>
    internal sealed class RateLimiter
    {
        private readonly long intervalMilliseconds;
        private readonly Stopwatch clock = Stopwatch.StartNew();
        private long lastAcquired = long.MinValue;
        private readonly object syncRoot = new object();

        /// <summary>
        /// A limiter that lets one action through every <paramref name="intervalMilliseconds"/> milliseconds
        /// </summary>
        internal RateLimiter(long intervalMilliseconds)
        {
            this.intervalMilliseconds = intervalMilliseconds;
        }

        /// <summary>
        /// Whether the action may run now; when it may, the time starts again
        /// </summary>
        internal bool TryAcquire()
        {
            lock (syncRoot)
            {
                long now = clock.ElapsedMilliseconds;
                if (lastAcquired != long.MinValue && now - lastAcquired < intervalMilliseconds)
                    return false;

                lastAcquired = now;
                return true;
            }
        }
    }
}
