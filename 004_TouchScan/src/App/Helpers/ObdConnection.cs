/*
 * Supplies network settings for each adapter kind and a process-wide change notification.
 * GetEndPoint maps each fixed adapter kind to a hard-coded address and port, while the custom kind
 * returns the endpoint stored in general preferences. GetCurrentSsid reads the Wi-Fi manager's
 * current connection name and returns an empty string when it equals the no-network marker.
 * Subscribers attach through the Changed event, and RaiseChanged notifies them with the class's
 * type as sender.
 */
using App.Devices;
using System.ComponentModel;
using System.Threading;
using ApplicationModel;
using App.Localization;
using Android.Content;
using Android.Content.PM;
using Android.Locations;
using Android.Net.Wifi;
using System;
using Android.Telephony;

namespace App.Helpers {
    static class ObdConnection {
        internal    static readonly string       NoNetworkSsid  = StringTable.DecodeText166();
        private     static          EventHandler<EventArgs> changed;

        internal    static          AdapterType            DefaultAdapter => AdapterType.OBDLinkMXWifi;

        /// <summary>
        /// Returns every declared AdapterType value sorted by underlying value, so a new enum
        /// member appears here without further change.
        /// </summary>
        internal    static AdapterType[]                   GetAdapterKinds() => (AdapterType[])Enum.GetValues(typeof(AdapterType));

        /// <summary>
        /// Three adapter kinds share one endpoint; a kind with no case throws, so a new enum member
        /// also needs a case here.
        /// </summary>
        internal    static NetworkEndpoint GetEndPoint(AdapterType adapter) {
            switch (adapter) {
                case AdapterType.Elm327Generic:
                case AdapterType.OBDLinkMXWifi:
                case AdapterType.KiwiWifi:
                    return new NetworkEndpoint(new System.Net.IPAddress(new byte[] { 192, 168, 0, 10 }), 35000);
                case AdapterType.OBDLinkWifi:
                    return new NetworkEndpoint(new System.Net.IPAddress(new byte[] { 169, 254, 1, 10 }), 23);
                case AdapterType.OBDKeyWLAN:
                    return new NetworkEndpoint(new System.Net.IPAddress(new byte[] { 192, 168, 0, 74 }), 23);
                case AdapterType.Custom:
                    // Custom returns whatever endpoint preferences currently hold, not a fixed
                    // address.
                    return AppCore.Preferences.GeneralPreferences.Endpoint;
                default:
                    throw new InvalidEnumArgumentException(StringTable.DecodeText167());
            }
        }

        internal static string GetCurrentSsid() {
            var SSID = ((WifiManager)Android.App.Application.Context.GetSystemService(StringTable.DecodeText120())).ConnectionInfo.SSID;
            if (SSID == NoNetworkSsid) {
                return string.Empty;
            }
            return SSID;
        }

        /// <summary>
        /// Adds and removes handlers without a lock: each attempt combines or removes against a
        /// snapshot and swaps the result in only if the field still holds that snapshot, otherwise
        /// it retries with the value CompareExchange returned, so a concurrent add or remove is
        /// never lost.
        /// </summary>
        internal static event EventHandler<EventArgs> Changed {
            add {
                EventHandler<EventArgs> current, original;
                current = changed;
                do {
                    original = current;
                    EventHandler<EventArgs> combined = (EventHandler<EventArgs>)Delegate.Combine(original, value);
                    current = Interlocked.CompareExchange(ref changed, combined, original);
                } while (!ReferenceEquals(current, original));
            }
            remove {
                EventHandler<EventArgs> current, original;
                current = changed;
                do {
                    original = current;
                    EventHandler<EventArgs> combined = (EventHandler<EventArgs>)Delegate.Remove(original, value);
                    current = Interlocked.CompareExchange(ref changed, combined, original);
                } while (!ReferenceEquals(current, original));
            }
        }
        /// <summary>
        /// The field is read once by the null-conditional call, so a handler removed concurrently
        /// cannot cause a null invocation; the sender is the Type object because the class is
        /// static.
        /// </summary>
        internal    static void                  RaiseChanged(EventArgs args)                         => changed?.Invoke(typeof(ObdConnection), args);
    }
}
