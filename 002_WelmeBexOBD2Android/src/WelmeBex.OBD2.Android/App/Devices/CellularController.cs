/*
 * Controller tied to a SensorHub through its base, holding signal, status, registration and
 * roaming state plus handlers for state, flag, flag-cleared and reset events.
 */
using WelmeBex.Resources.General;
using System;

namespace App.Devices
{
    public partial class CellularController : ControllerBase
    {
        int signal;
        DeviceStatus? status;
        bool registered = false;
        bool roaming;
        EventHandler<StateChangedEventArgs> stateChanged;
        EventHandler<FlagChangedEventArgs> flagChanged;
        EventHandler<FlagChangedEventArgs> flagCleared;
        EventHandler reset;

        internal CellularController(SensorHub obdMessenger) : base(obdMessenger) { }
    }
}
