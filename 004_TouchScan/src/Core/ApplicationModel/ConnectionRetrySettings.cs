namespace ApplicationModel
{
    /// <summary>
    /// How often a failed connection is tried again
    /// </summary>
    internal static class ConnectionRetrySettings
    {
        private static volatile int retryCount;

        /// <summary>
        /// The number of times a failed connection is tried again; 0 tries once
        /// </summary>
        internal static int GetRetryCount()
        {
            return retryCount;
        }

        internal static void SetRetryCount(int count)
        {
            retryCount = count > 0 ? count : 0;
        }
    }
}
