namespace App.Devices
{
    public partial class NoDataException
    {
        /// <summary>What the request that got no answer asked for.</summary>
        public o.RequestKind Kind { get => this.kind; private set => this.kind = value; }
    }

    public partial class DetailedDeviceException
    {
        /// <summary>What exactly happened, for the trace and support.</summary>
        public string Details { get => this.details; private set => this.details = value; }
    }

    public partial class CodedException
    {
        public ErrorOrigin Origin { get => this.origin; private set => this.origin = value; }

        public ErrorCode Code { get => this.code; private set => this.code = value; }

        /// <summary>The text shown for <paramref name="code"/>.</summary>
        internal static string MessageFor(ErrorCode code)
        {
            switch (code)
            {
                case ErrorCode.Timeout: return s.ErrorMessages.Timeout;
                case ErrorCode.UnableToConnect: return s.ErrorMessages.UnableToConnect;
                case ErrorCode.BusInitError: return s.ErrorMessages.BusInitError;
                case ErrorCode.BusBusy: return s.ErrorMessages.BusBusy;
                case ErrorCode.BusError: return s.ErrorMessages.BusError;
                case ErrorCode.CanError: return s.ErrorMessages.CanError;
                case ErrorCode.DataError: return s.ErrorMessages.DataError;
                case ErrorCode.ReceiveError: return s.ErrorMessages.ReceiveError;
                case ErrorCode.BufferFull: return s.ErrorMessages.BufferFull;
                case ErrorCode.FeedbackError: return s.ErrorMessages.FeedbackError;
                case ErrorCode.Stopped: return s.ErrorMessages.Stopped;
                case ErrorCode.LowVoltageReset: return s.ErrorMessages.LowVoltageReset;
                case ErrorCode.InternalError: return s.ErrorMessages.InternalError;
                case ErrorCode.CommandNotUnderstood: return s.ErrorMessages.CommandNotUnderstood;
                case ErrorCode.NegativeResponse: return s.ErrorMessages.NegativeResponse;
                case ErrorCode.ConnectionLost: return s.ErrorMessages.ConnectionLost;
                default: return App.Strings.StringTable.UnknownErrorMessage();
            }
        }

        /// <summary>The further explanation of <paramref name="code"/>, where there is one.</summary>
        internal static string DetailsFor(ErrorCode code)
        {
            switch (code)
            {
                case ErrorCode.UnableToConnect: return s.ErrorMessages.UnableToConnectDetails;
                default: return string.Empty;
            }
        }
    }

    public partial class ProtocolException
    {
        internal ErrorCategory Category { get => this.category; private set => this.category = value; }
    }

    internal partial class InternalFailureException
    {
        internal string Detail { get => this.detail; private set => this.detail = value; }
    }
}
