/*
 * Computes a trip summary figure for a list row: distance, fuel used or fuel economy, picked by
 * SummaryKind. ModelValueSource reads from one trip meter object handed in at construction, while
 * StoredValueSource asks the vehicle for its trip meter manager each time it computes. Both pass
 * the context and kind to StatRowBase and override ComputeValue, which receives the kind as an
 * argument.
 */
using System;

using AndroidX.Fragment.App;

using Android.Content;
using Android.Views;

using App.Localization;

namespace App.Fragments
{
    internal partial class GaugeFragment : ListFragment, View.IOnClickListener
    {
        /// <summary>
        /// Every figure comes from the single trip meter object given to the constructor.
        /// </summary>
        internal class ModelValueSource : StatRowBase
        {
            private readonly TripData.TripMeter model;

            internal ModelValueSource(Context context, TripData.TripMeter model, GaugeFragment.SummaryKind kind) : base(context, kind)
            {
                this.model = model;
            }

            /// <summary>
            /// Each of the three supported kinds maps to the matching getter on the meter.
            /// </summary>
            protected override double ComputeValue(GaugeFragment.SummaryKind kind)
            {
                switch (kind)
                {
                    case GaugeFragment.SummaryKind.Distance: return model.GetDistance();
                    case GaugeFragment.SummaryKind.Fuel: return model.GetFuelUsed();
                    case GaugeFragment.SummaryKind.FuelEconomy: return model.GetFuelEconomy();
                    // Any other kind fails with an ArgumentException whose message comes from the
                    // string table, rather than returning a figure.
                    default: throw new ArgumentException(StringTable.ReadTextBlock053());
                }
            }
        }

        /// <summary>
        /// Covers the same three kinds as ModelValueSource, but only the vehicle is stored, so each
        /// call uses whatever manager the vehicle returns at that moment.
        /// </summary>
        internal class StoredValueSource : StatRowBase
        {
            private readonly Sensors.Vehicle vehicle;

            internal StoredValueSource(Context context, Sensors.Vehicle vehicle, GaugeFragment.SummaryKind kind) : base(context, kind)
            {
                this.vehicle = vehicle;
            }

            protected override double ComputeValue(GaugeFragment.SummaryKind kind)
            {
                switch (kind)
                {
                    case GaugeFragment.SummaryKind.Distance: return vehicle.GetTripMeterManager().GetDistance();
                    case GaugeFragment.SummaryKind.Fuel: return vehicle.GetTripMeterManager().GetFuelUsed();
                    case GaugeFragment.SummaryKind.FuelEconomy: return vehicle.GetTripMeterManager().GetFuelEconomy();
                    default: throw new ArgumentException(StringTable.ReadTextBlock053());
                }
            }
        }
    }
}
