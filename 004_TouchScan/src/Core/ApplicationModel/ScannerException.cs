using System;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// An error of the adapter or of the vehicle behind it, with the details that help the user
    /// </summary>
    internal class ScannerException : Exception
    {
        internal ScannerException(string message) : base(message)
        {
        }

        internal ScannerException(string message, Exception innerException) : base(message, innerException)
        {
        }

        /// <summary>
        /// The details behind the message: what the adapter answered, or the cause's own message
        /// </summary>
        internal string ToMessage()
        {
            for (Exception cause = InnerException; cause != null; cause = cause.InnerException)
            {
                DetailedDeviceException detailed = cause as DetailedDeviceException;
                if (detailed != null && !string.IsNullOrEmpty(detailed.Details))
                {
                    return detailed.Details;
                }
                if (!string.IsNullOrEmpty(cause.Message) && cause.Message != Message)
                {
                    return cause.Message;
                }
            }
            return string.Empty;
        }
    }

    /// <summary>
    /// The connection to the vehicle could not be opened
    /// </summary>
    internal class ConnectionFailedException : ScannerException
    {
        internal ConnectionFailedException(string message) : base(message)
        {
        }

        internal ConnectionFailedException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
