/*
 * Two-state switch; zero, the default value, means Off.
 */
namespace App.Devices
{
    public enum ToggleMode
    {
        Off = 0,
        On = 1
    }
}
