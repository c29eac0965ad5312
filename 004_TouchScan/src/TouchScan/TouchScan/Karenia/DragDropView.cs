using System;

using AndroidX.Fragment.App;

using Android.Content;
using Android.Views;

using App.Localization;

namespace App.Fragments
{
    [Android.Runtime.Register("trf")]
    internal partial class GaugeFragment : ListFragment, View.IOnClickListener
    {
        internal class ModelValueSource : StatRowBase
        {
            private readonly __n421dd6c30feb9149b349ae67.__ndc0e9c3658a1a3ed1ec94274 model;

            internal ModelValueSource(Context context, __n421dd6c30feb9149b349ae67.__ndc0e9c3658a1a3ed1ec94274 model, GaugeFragment.SummaryKind kind) : base(context, kind)
            {
                this.model = model;
            }

            protected override double ComputeValue(GaugeFragment.SummaryKind kind)
            {
                switch (kind)
                {
                    case GaugeFragment.SummaryKind.Distance: return model.__nb352358ed3272aa52d388950();
                    case GaugeFragment.SummaryKind.Fuel: return model.__n062f13650dd3ef3051bf7f5a();
                    case GaugeFragment.SummaryKind.FuelEconomy: return model.__n6fe9b6c945af9d99f39acb97();
                    default: throw new ArgumentException(StringTable.ReadTextBlock053());
                }
            }
        }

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
                    case GaugeFragment.SummaryKind.Distance: return vehicle.__ne7101f5ef9f9c0ae9171fdf4().__nb352358ed3272aa52d388950();
                    case GaugeFragment.SummaryKind.Fuel: return vehicle.__ne7101f5ef9f9c0ae9171fdf4().__n062f13650dd3ef3051bf7f5a();
                    case GaugeFragment.SummaryKind.FuelEconomy: return __n421dd6c30feb9149b349ae67.__n4a64a107f0cb32536e5bce6c.__nc66f5f3f2b6a6bf7956a389b(vehicle.__ne7101f5ef9f9c0ae9171fdf4());
                    default: throw new ArgumentException(StringTable.ReadTextBlock053());
                }
            }
        }
    }
}
