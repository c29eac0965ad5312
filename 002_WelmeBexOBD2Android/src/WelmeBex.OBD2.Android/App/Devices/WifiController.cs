/*
 * Controller tied to a SensorHub, holding transport type, auto-connect and connected flags, and a
 * change handler.
 */
using System;
using System.Net;

namespace App.Devices
{
    public partial class WifiController : ControllerBase
    {
        TransportType transport;
        bool autoConnect;
        bool connected;
        EventHandler changed;
        internal WifiController(SensorHub obdMessenger) : base(obdMessenger) { }
    }
}
