using System;
using System.Threading;
using App.Devices;
using App.Helpers;

namespace ApplicationModel
{
    /// <summary>
    /// Waits in the background for the Bluetooth LE adapter to be within reach: the one the user chose, or a paired adapter
    /// </summary>
    internal sealed class AdapterFinder : IDisposable
    {
        private const int SearchTimeMs = 30000;
        private const int IntervalMs = 1000;

        private volatile bool stopped;
        private BluetoothDeviceInfo found;

        /// <summary>
        /// Starts looking; <paramref name="onFound"/> runs once an adapter is found
        /// </summary>
        internal void Start(Action onFound)
        {
            new Thread(() => Search(onFound)) { IsBackground = true, Name = "Adapter finder" }.Start();
        }

        /// <summary>
        /// True when the adapter found is one the app may connect to
        /// </summary>
        internal bool IsKnownAdapter()
        {
            return found != null;
        }

        private void Search(Action onFound)
        {
            DateTime end = DateTime.Now.AddMilliseconds(SearchTimeMs);
            while (!stopped && DateTime.Now < end)
            {
                try
                {
                    string address = AppCore.Preferences?.GeneralPreferences.HostProfile.GetAddress();
                    BluetoothDeviceInfo device = BluetoothDiscovery.FindPairedAdapter(address);
                    if (device != null)
                    {
                        found = device;
                        if (!stopped)
                        {
                            onFound();
                        }
                        return;
                    }
                }
                catch (DeviceException ex)
                {
                    AppCore.ErrorReporter?.LogException(ex);
                    return;
                }
                Thread.Sleep(IntervalMs);
            }
        }

        public void Dispose()
        {
            stopped = true;
        }
    }
}
