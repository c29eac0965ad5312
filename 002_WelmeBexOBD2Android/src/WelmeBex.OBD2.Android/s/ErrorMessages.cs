namespace s
{
    /// <summary>The texts of the session's errors, shown to a person.</summary>
    internal static class ErrorMessages
    {
        internal static readonly string DeviceFault = "The adapter reported a fault.";
        internal static readonly string InternalFailure = "An internal failure occurred in the adapter session.";
        internal static readonly string Timeout = "The adapter did not answer in time.";
        internal static readonly string TimeoutDetails = "No prompt was received from the adapter within {0} ms after \"{1}\".";
        internal static readonly string UnableToConnect = "Unable to connect to the vehicle.";
        internal static readonly string UnableToConnectDetails = "The adapter found no vehicle protocol that answers. Check that the ignition is on.";
        internal static readonly string BusInitError = "The adapter could not initialize the vehicle bus.";
        internal static readonly string BusBusy = "The vehicle bus is busy.";
        internal static readonly string BusError = "The adapter detected a vehicle bus error.";
        internal static readonly string CanError = "The adapter could not communicate on the CAN bus.";
        internal static readonly string DataError = "The vehicle's answer failed its check.";
        internal static readonly string ReceiveError = "The adapter received a malformed CAN frame.";
        internal static readonly string BufferFull = "The adapter's receive buffer is full.";
        internal static readonly string FeedbackError = "The adapter did not hear its own transmission on the bus.";
        internal static readonly string Stopped = "The adapter stopped the request.";
        internal static readonly string LowVoltageReset = "The adapter reset because its supply voltage dropped.";
        internal static readonly string InternalError = "The adapter reported an internal error.";
        internal static readonly string CommandNotUnderstood = "The adapter did not understand the command.";
        internal static readonly string NegativeResponse = "The vehicle refused the request.";
        internal static readonly string NegativeResponseDetails = "Negative response code {0:X2} to service {1:X2}.";
        internal static readonly string ConnectionLost = "The connection to the adapter was lost.";
        internal static readonly string UnknownDetails = "The adapter answered \"{0}\".";
        internal static readonly string NoEndpoint = "No adapter address and port are set for Wi-Fi.";
        internal static readonly string NoDevice = "No adapter is selected for this connection.";
        internal static readonly string NotAnAdapter = "The device did not answer as an ELM327 adapter.";
        internal static readonly string InvalidHex = "\"{0}\" is not a list of hex bytes.";
        internal static readonly string UnsupportedTransport = "This connection type is not supported: {0}.";

        /// <summary>The connect stages, in the order of <see cref="App.Devices.ProgressStage"/>.</summary>
        internal static readonly string[] Stages =
        {
            "Opening the connection to the adapter",
            "Waking the adapter",
            "Resetting and configuring the adapter",
            "Identifying the adapter",
            "Reading the battery voltage",
            "Detecting the vehicle's protocol",
            "Finding the vehicle's modules",
            "Reading the supported PIDs",
            "Connected"
        };
    }
}
