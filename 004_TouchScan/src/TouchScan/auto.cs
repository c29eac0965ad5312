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

        internal    static          L            DefaultAdapter => L.OBDLinkMXWifi;

        internal    static L[]                   GetAdapterKinds() => (L[])Enum.GetValues(typeof(L));

        internal    static EndpointAddress GetEndPoint(L adapter) {
            switch (adapter) {
                case L.Elm327Generic:
                case L.OBDLinkMXWifi:
                case L.KiwiWifi:
                    return new EndpointAddress(new System.Net.IPAddress(new byte[] { 192, 168, 0, 10 }), 35000);
                case L.OBDLinkWifi:
                    return new EndpointAddress(new System.Net.IPAddress(new byte[] { 169, 254, 1, 10 }), 23);
                case L.OBDKeyWLAN:
                    return new EndpointAddress(new System.Net.IPAddress(new byte[] { 192, 168, 0, 74 }), 23);
                case L.Custom:
                    return AppCore.Preferences.cZa.cZb;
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
        internal    static void                  RaiseChanged(EventArgs args)                         => changed?.Invoke(typeof(ObdConnection), args);
    }
}
