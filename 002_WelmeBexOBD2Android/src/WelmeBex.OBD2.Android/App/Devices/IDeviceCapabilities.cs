using System;

namespace App.Devices
{
    /// <summary>
    /// An interface that describes the features a device supports.
    /// </summary>
    internal interface IDeviceCapabilities : IDisposable
    {
        bool SupportsLiveData { get; }

        bool SupportsFreezeFrame { get; }

        bool SupportsClearCodes { get; }

        /// <summary>
        /// The interface extends IDisposable, so whoever holds an instance is responsible for
        /// disposing it.
        /// </summary>
        void StartSession();

        void EndSession();
    }
}
