using ApplicationModel;

namespace ItemModels
{
    /// <summary>
    /// Where values read outside the live-data poller (phone sensors, scans) are handed in, to reach the pages
    /// like the values the poller reads
    /// </summary>
    internal interface IMessageService
    {
        /// <summary>
        /// Hands values to the subscribers
        /// </summary>
        void Publish(PidValue[] values);
    }
}
