/*
 * Base type that stores the SensorHub passed at construction.
 */
namespace App.Devices
{
    public partial class ControllerBase
    {
        SensorHub hub;
        internal ControllerBase(SensorHub obdMessenger)
        {
            Hub = obdMessenger;
        }
    }
}
