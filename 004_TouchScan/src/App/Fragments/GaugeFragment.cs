/*
 * Shows trip meter figures as a list: for each of the active vehicle's trip meters, a header row
 * with a reset button followed by distance, fuel and fuel economy rows, then a "total" header for
 * the whole vehicle with its own three rows. While the fragment is started it listens for
 * application data changes and refreshes the list on the UI thread, skipping a refresh whenever
 * the throttle refuses. Reset buttons carry their meter or vehicle in the button Tag, and OnClick
 * reads it back to reset after a yes/no confirmation. A reset sets a flag so that OnStop saves the
 * trip meters in the background.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using WelmeBex.Mobile.Applications.Components;
using WelmeBex.Resources.General;
using Adapters;
using App.Helpers;
using App.Localization;
using Sensors;
using TripData;
using Button = Android.Widget.Button;
using WelmeBex.Mobile.Applications;

using global::AndroidX.Fragment.App;

namespace App.Fragments
{
    using Strings = WelmeBex.Resources.General.Strings;

  [Android.Runtime.Register("trf")]
  partial class GaugeFragment : ListFragment, global::Android.Views.View.IOnClickListener
  {
    /// <summary>
    /// Selects which figure a stat row shows; used both for the row title and for picking the
    /// conversion and unit label.
    /// </summary>
    internal enum SummaryKind
    {
      Distance, Fuel, FuelEconomy
    }

    /// <summary>
    /// Set after any confirmed reset and never cleared, so once a reset happens every later OnStop
    /// saves the meters again.
    /// </summary>
    private bool meterReset;
    /// <summary>
    /// Gates OnDataChanged so that a reload runs only when TryAcquire succeeds.
    /// </summary>
    private readonly RateLimiter updateThrottle;

    /// <summary>
    /// With no active vehicle the inflated view is returned without a list adapter; if anything
    /// throws, the error is shown on the activity and null is returned.
    /// </summary>
    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
      FragmentActivity activity = Activity;

      try
      {
        View view = inflater.Inflate(Resource.Layout.Trips, container, false);

        Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();

        if (vehicle != null)
        {
          List<object> objects = new List<object>();

          // Rows are added in groups of four per meter, so with 2 meters the list holds 2*4 + 4 =
          // 12 entries, the last four being the vehicle total.
          int meterCount = vehicle.GetTripMeterManager().GetMeters().GetMeters().Count;

          for (int i = 0; i < meterCount; i++)
          {
            TripMeter meter = vehicle.GetTripMeterManager().GetMeters().GetMeters()[i];

            // The index i is passed so the header can number the trip as i + 1.
            objects.Add(new TripMeterRow(activity, this, meter, i));
            objects.Add(new ModelValueSource(activity, meter, SummaryKind.Distance));
            objects.Add(new ModelValueSource(activity, meter, SummaryKind.Fuel));
            objects.Add(new ModelValueSource(activity, meter, SummaryKind.FuelEconomy));
          }

          objects.Add(new TotalRow(activity, this, vehicle));
          objects.Add(new StoredValueSource(activity, vehicle, SummaryKind.Distance));
          objects.Add(new StoredValueSource(activity, vehicle, SummaryKind.Fuel));
          objects.Add(new StoredValueSource(activity, vehicle, SummaryKind.FuelEconomy));

          SizedNameValueAdapter adapter = new SizedNameValueAdapter(activity, Resource.Layout.NameValueRow, objects);
          // The same text size and weight are forced on every row the adapter draws.
          adapter.OverrideTextSize(16f);
          adapter.OverrideWeight(1, 1);

          ListAdapter = adapter;
        }

        return view;
      } catch (Exception exception) {
        AppCore.ErrorReporter.ShowErrorOnActivity(activity, exception);
      }

      return null;
    }

    public override void OnStart()
    {
      try
      {
        base.OnStart();

        // Subscribing here and unsubscribing in OnStop keeps the handler attached only while the
        // fragment is visible.
        AppCore.ApplicationContext.AddDataChangedHandler(OnDataChanged);
      } catch (Exception exception) {
        AppCore.ErrorReporter.LogException(exception);
      }
    }

    public override void OnStop()
    {
      try
      {
        AppCore.ApplicationContext.RemoveDataChangedHandler(OnDataChanged);

        if (meterReset)
        {
          // The save runs off the UI thread and reads the active vehicle at the time the work
          // runs, not at the time of the reset.
          ThreadHelper.RunInBackground(() => DashboardRepository.SaveTripMeters(AppCore.ConnectionService.GetActiveVehicle().GetTripMeterManager()));
        }
      } catch (Exception exception) {
        AppCore.ErrorReporter.LogException(exception);
      } finally {
        // Runs in finally so the base stop happens even when unsubscribing or scheduling the save
        // throws.
        base.OnStop();
      }
    }

    private void ReloadList()
    {
      // Data-change events may arrive off the UI thread, so the adapter notification is posted to
      // the activity's UI thread.
      ThreadHelper.RunOnUiThreadGuarded(Activity, NotifyAdapterChanged);
    }

    private void OnDataChanged(object sender, ItemModels.DataChangedEventArgs args)
    {
      try
      {
        // When TryAcquire returns false the event is dropped and no later reload is queued here.
        if (updateThrottle.TryAcquire())
        {
          ReloadList();
        }
      } catch (Exception exception) {
        AppCore.ErrorReporter.LogException(exception);
      }
    }

    public void OnClick(View v)
    {
      try
      {
        if (v is Button)
        {
          Button button = (Button)v;

          TripMeter meter = null;
          Vehicle vehicle = null;

          // The meter wrapper is checked first; a Tag holding neither wrapper leaves both null,
          // and confirming then resets nothing but still sets the flag and reloads.
          if ((button.Tag as JavaObjectWrapper<TripMeter>) != null)
          {
            meter = ((JavaObjectWrapper<TripMeter>)button.Tag).Value;
          }
          else if ((button.Tag as JavaObjectWrapper<Vehicle>) != null)
          {
            vehicle = ((JavaObjectWrapper<Vehicle>)button.Tag).Value;
          }

          DialogHelper.ShowYesNoDialog(Activity, Strings.ConfirmResetTripMeterText, Strings.ConfirmResetTripMeterTitle, new EventHandler<DialogClickEventArgs>((object sender, DialogClickEventArgs args) =>
          {
            try
            {
              // Only the positive button acts; any other answer leaves the meters untouched.
              if (args.Which == (int)DialogButtonType.Positive)
              {
                if (meter != null)
                {
                  meter.Reset();
                }
                else if (vehicle != null)
                {
                  // The total row's button resets every meter of the vehicle at once.
                  vehicle.GetTripMeterManager().ResetAll();
                }

                meterReset = true;
                ReloadList();
              }
            } catch (Exception exception) {
              AppCore.ErrorReporter.LogException(exception);
            }
          }));
        }
      } catch (Exception exception) {
        AppCore.ErrorReporter.LogException(exception);
      }
    }

    public GaugeFragment()
    {
      updateThrottle = new RateLimiter(1000);
    }

    private void NotifyAdapterChanged()
    {
      // The adapter is null when no vehicle was active at view creation, so the notification is
      // skipped.
      IListAdapter adapter = ListAdapter;

      if (adapter != null)
      {
        ((ArrayAdapter)adapter).NotifyDataSetChanged();
      }
    }

    /// <summary>
    /// Base for the stat rows: a subclass supplies the raw number through ComputeValue, and this
    /// class turns it into text in the current unit system each time Value is read.
    /// </summary>
    internal abstract class StatRowBase: NameValueRow
    {
      private SummaryKind kind;

      protected abstract double ComputeValue(SummaryKind summaryKind);

      /// <summary>
      /// GetTitle is static because the title is needed in the base constructor call, before this
      /// instance is set up; the base value starts empty because the getter computes it.
      /// </summary>
      internal StatRowBase(Context context, SummaryKind kind): base(GetTitle(context, kind), string.Empty)
      {
        this.kind = kind;
      }

      internal override string Value
      {
        get
        {
          // The stored base value is ignored here, so the displayed text always reflects the
          // current raw number and unit settings.
          return WindowHelper.AddDirectionMark(BuildText());
        }
        set
        {
          base.Value = value;
        }
      }

      private string BuildText()
      {
        // The unit system is read on every call, so a change of units shows on the next list
        // refresh without rebuilding rows.
        ApplicationModel.ConfigDocument bb = AppCore.Clock.GetCurrent().GetUnitSystem();

        double dbl = ComputeValue(kind);

        switch (kind)
        {
        case SummaryKind.Distance:
          return string.Format(StringTable.DecodeText046(), Conversions.Sensors.ConvertDistance(dbl, bb).ToString(StringTable.ReadTextBlock054()), Conversions.Sensors.DistanceUnitLabel(bb));
        case SummaryKind.Fuel:
          return string.Format(StringTable.DecodeText046(), Conversions.Sensors.ConvertVolume(dbl, bb).ToString(StringTable.ReadTextBlock054()), Conversions.Sensors.GetVolumeUnit(bb));
        case SummaryKind.FuelEconomy:
          return string.Format(StringTable.DecodeText046(), Conversions.Sensors.ConvertFuelEconomy(dbl, bb).ToString(StringTable.ReadTextBlock054()), Conversions.Sensors.GetFuelEconomyUnit(bb));
        // Any kind outside the three known values throws rather than showing an empty figure.
        default:
          throw new ArgumentException(StringTable.ReadTextBlock053());
        }
      }

      private static string GetTitle(Context context, SummaryKind kind)
      {
        switch (kind)
        {
        case SummaryKind.Distance:
          return Strings.DistanceText;
        case SummaryKind.Fuel:
          return Strings.FuelText;
        case SummaryKind.FuelEconomy:
          return Strings.FuelEconomyText;
        default:
          throw new ArgumentException(StringTable.ReadTextBlock053());
        }
      }
    }

    internal partial class TripMeterRow: CustomViewItem
    {
      private Context context;
      private int position;
      private View rowView;
      private global::Android.Views.View.IOnClickListener clickListener;

      internal TripMeterRow(Context context, global::Android.Views.View.IOnClickListener clickListener, TripMeter meter, int position): base()
      {
        this.context = context;
        this.clickListener = clickListener;
        tripMeter = meter;
        this.position = position;
      }

      public View GetView(View view)
      {
        // A fresh header is inflated on every call; the passed-in view is not reused.
        view = ((LayoutInflater)context.GetSystemService(StringTable.DecodeText013())).Inflate(Resource.Layout.TripMeterHeader, null);

        // Position is zero-based, so the meter at index 0 is labelled as trip 1.
        view.FindViewById<TextView>(Resource.Id.TripMeterHeader_NameLabel).Text = string.Format(Strings.TripNumberFormatString, position + 1);

        Button button = view.FindViewById<Button>(Resource.Id.TripMeterHeader_ResetTripButton);
        // The wrapped meter is what GaugeFragment.OnClick reads back to know which meter to reset.
        button.Tag = new JavaObjectWrapper<TripMeter>(tripMeter);
        button.SetOnClickListener(clickListener);

        rowView = view;
        return view;
      }
    }

    internal partial class TotalRow: CustomViewItem
    {
      private Context context;
      private View totalRowView;
      private global::Android.Views.View.IOnClickListener clickListener;

      internal TotalRow(Context context, global::Android.Views.View.IOnClickListener clickListener, Vehicle vehicle): base()
      {
        this.context = context;
        this.clickListener = clickListener;
        this.vehicle = vehicle;
      }

      public View GetView(View view)
      {
        view = ((LayoutInflater)context.GetSystemService(StringTable.DecodeText013())).Inflate(Resource.Layout.TripMeterHeader, null);

        view.FindViewById<TextView>(Resource.Id.TripMeterHeader_NameLabel).Text = Strings.TotalText;

        Button button = view.FindViewById<Button>(Resource.Id.TripMeterHeader_ResetTripButton);
        // Wrapping the vehicle instead of a meter is what makes OnClick reset all meters for this
        // row.
        button.Tag = new JavaObjectWrapper<Vehicle>(vehicle);
        button.SetOnClickListener(clickListener);

        totalRowView = view;
        return view;
      }
    }
  }
}
