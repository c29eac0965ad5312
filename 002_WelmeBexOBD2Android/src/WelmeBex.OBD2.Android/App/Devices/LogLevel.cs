/*
 * Three levels ordered Low to High with values zero to two.
 */
namespace App.Devices
{
    internal enum LogLevel
    {
        Low = 0,
        Medium = 1,
        High = 2
    }
}
