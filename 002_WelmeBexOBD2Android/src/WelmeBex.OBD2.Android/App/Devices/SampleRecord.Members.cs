namespace App.Devices
{
    // A monitor test value read as a parameter (to log or chart it): the request (PID: mode and id) and the test id.
    public partial class SampleRecord
    {
        /// <summary>The test id within the answer.</summary>
        public string TestId { get => testId; private set => testId = value; }

        /// <summary>What the test measures.</summary>
        public string Description { get => description; private set => description = value; }

        /// <summary>The request the value comes with.</summary>
        public string Pid { get => pid; private set => pid = value; }

        public override string Title => string.IsNullOrEmpty(description) ? SpellOut(Name) : description;

        public override ReadinessMonitor Key => monitor;
    }
}
