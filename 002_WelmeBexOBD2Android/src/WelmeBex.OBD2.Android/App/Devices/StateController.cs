/*
 * Controller tied to a SensorHub, tracking current and previous ReadingStatus, the previous
 * starting at None.
 */
using System;

namespace App.Devices
{
    public partial class StateController : ControllerBase
    {
        ReadingStatus status;
        ReadingStatus lastStatus = ReadingStatus.None;
        EventHandler<ResultEventArgs> resultReady;
        internal StateController(SensorHub obdMessenger) : base(obdMessenger) { }
    }
}
