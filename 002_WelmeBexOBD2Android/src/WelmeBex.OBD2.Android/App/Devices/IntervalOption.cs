/*
 * Two interval choices labeled by literal Description text, not resource keys.
 */
namespace App.Devices
{
    public enum IntervalOption
    {
        [System.ComponentModel.Description("5 minutes")]
        FiveMinutes = 0,
        [System.ComponentModel.Description("20 minutes")]
        TwentyMinutes = 1
    }
}
