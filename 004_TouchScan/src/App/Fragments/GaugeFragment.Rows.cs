using Sensors;
using TripData;

namespace App.Fragments
{
  partial class GaugeFragment
  {
    internal partial class TripMeterRow
    {
      private TripMeter tripMeter;
    }

    internal partial class TotalRow
    {
      private Vehicle vehicle;
    }
  }
}
