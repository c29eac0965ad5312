/*
 * Holds a name with count and error totals.
 */
namespace App.Devices
{
    public partial class Statistics
    {
        string name;
        int count;
        int errors;
    }
}
