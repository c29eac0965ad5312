/*
 * Draws a bar chart of one trip metric for the active vehicle, grouped by a summary period, and
 * lets the user page back through older groups. OnStart calls Update, which builds the chart once
 * through CreateChart, puts its view into the layout and has ChartComponents.UpdateSeries rebuild
 * the bar series from CurrentTrips. TripSeriesBuilder turns that collection into bar values and
 * matching category labels. The fragment keeps three pieces of state: itemsToSkip, selectedMetric
 * and selectedPeriod. Buttons, menu dialogs, directional plot events and double taps each change
 * that state and then call Update.
 */
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.Fragment.App;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using Dashboards;
using ItemModels;
using WelmeBex.Resources;
using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Series;
using Sensors;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TripStatistics;
using Resource = WelmeBex.Mobile.Applications.Resource;
using General = WelmeBex.Resources.General;

namespace App.Fragments
{
	[Android.Runtime.Register("tsv")]
	internal class TripStatsFragment : Fragment
	{
		public TripStatsFragment()
		{
			// The offset starts at 0 by field default, so the chart first shows the newest day
			// group.
			selectedPeriod = SummaryPeriod.Day;
		}

		private ChartComponents model;
		/// <summary>
		/// Passed to GetTripGroups as the offset. It is 0 for the newest page, and each step older
		/// adds 1.
		/// </summary>
		private int itemsToSkip;
		private LinearLayout chartGridView;
		private Button previousButton;
		private Button nextButton;

		/// <summary>
		/// The button handlers write itemsToSkip directly, while OnModelChanged and SelectedPeriod
		/// go through this property; both paths change the same value.
		/// </summary>
		internal int SelectedCount
		{
			get { return itemsToSkip; }
			private set { itemsToSkip = value; }
		}

		private TripMetric selectedMetric;
		private TripMetric SelectedMetric
		{
			get { return selectedMetric; }
			set { selectedMetric = value; }
		}

		private SummaryPeriod selectedPeriod;
		internal SummaryPeriod SelectedPeriod
		{
			get { return selectedPeriod; }
			set
			{
				// The offset resets only when the period really changes, so choosing the already
				// selected period in the dialog keeps the current page.
				if (selectedPeriod != value)
				{
					selectedPeriod = value;
					SelectedCount = 0;
				}
			}
		}

		/// <summary>
		/// Recomputed on every read and null when no vehicle is active. UpdateSeries and
		/// TripSeriesBuilder then give an empty title and no bars.
		/// </summary>
		internal TripGroupCollection CurrentTrips
		{
			get
			{
				Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();
				if (vehicle != null)
				{
					return TripStatisticsCalculator.GetTripGroups(vehicle, SelectedPeriod, SelectedCount);
				}
				return null;
			}
		}

		private void Update()
		{
			// The chart and its event subscriptions are created once per fragment instance, so
			// repeated Update calls never subscribe the handlers twice.
			if (model == null)
			{
				model = CreateChart();
				model.Controller.DoubleTapped += OnDoubleTapped;
				model.Controller.ModelChanged += OnModelChanged;
			}
			// OnCreateView may inflate a new chartGridView while the model is kept, so the
			// existing plot view is attached again on every update.
			AddChartView(model.Controller);
			model.UpdateSeries(CurrentTrips, SelectedMetric);
		}

		private void OnModelChanged(object sender, ModelEventArgs e)
		{
			try
			{
				// Right moves one page newer and stops at offset 0. Left moves one page older
				// without a limit. Up and Down step through the periods in both directions.
				SeriesKind direction = e.Model;
				switch (direction)
				{
					case SeriesKind.Right:
						if (SelectedCount > 0)
						{
							SelectedCount--;
						}
						break;
					case SeriesKind.Left:
						SelectedCount++;
						break;
					case SeriesKind.Down:
					case SeriesKind.Up:
						SummaryPeriod[] periods = EnumValues.GetValues<SummaryPeriod>();
						bool forward = e.Model == SeriesKind.Up;
						int index = EnumValues.IndexOf(SelectedPeriod, periods);
						if (forward)
						{
							index++;
						}
						else
						{
							index--;
						}

						SummaryPeriod period;
						// When TryGetByIndex finds no period at the new index, Up wraps to the
						// first period and Down wraps to the last. Assigning SelectedPeriod resets
						// the offset to 0.
						if (EnumValues.TryGetByIndex(index, out period))
						{
							SelectedPeriod = period;
						}
						else if (forward)
						{
							SelectedPeriod = periods[0];
						}
						else
						{
							SelectedPeriod = periods[periods.Length - 1];
						}
						break;
				}
				Update();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		private void OnDoubleTapped(object sender, EventArgs e)
		{
			try
			{
				TripMetric current = SelectedMetric;
				TripMetric[] metrics = EnumValues.GetValues<TripMetric>();
				TripMetric next;
				// A double tap moves to the next metric and wraps to the first one after the last.
				if (EnumValues.TryGetByIndex(EnumValues.IndexOf(current, metrics) + 1, out next))
				{
					SelectedMetric = next;
				}
				else
				{
					SelectedMetric = metrics[0];
				}
				Update();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		private ChartComponents CreateChart()
		{
			// NaN margins let OxyPlot size the left, top and bottom margins itself, while the
			// right margin stays fixed at 20.
			IndexedPlotModel plotModel = new IndexedPlotModel(0)
			{
				PlotMargins = new OxyThickness(double.NaN, double.NaN, 20, double.NaN),
				Padding = new OxyThickness(8),
				IsLegendVisible = false,
				Background = OxyColors.Transparent,
				PlotAreaBackground = SensorGraphFragment.ToOxyColor(ThemeColors.ThemeColorValues.ElevatedSurfaceColor),
				PlotAreaBorderThickness = new OxyThickness(2),
				PlotAreaBorderColor = SensorGraphFragment.ToOxyColor(ThemeColors.ThemeColorValues.DisabledColor),
				TitleColor = SensorGraphFragment.ToOxyColor(ThemeColors.ThemeColorValues.TextOnAccentColor),
				TitleFontSize = 16
			};

			// The category axis gets its labels from ItemsSource in UpdateSeries, and the
			// 45-degree angle keeps long date labels from overlapping.
			CategoryAxis xAxis = new CategoryAxis
			{
				Position = AxisPosition.Bottom,
				TickStyle = TickStyle.Inside,
				Angle = 45
			};
			StyleAxis(xAxis, plotModel);
			plotModel.Axes.Add(xAxis);

			LinearAxis yAxis = new LinearAxis
			{
				Position = AxisPosition.Left
			};
			StyleAxis(yAxis, plotModel);
			yAxis.MajorGridlineStyle = LineStyle.Solid;
			yAxis.MinorGridlineStyle = LineStyle.Solid;
			plotModel.Axes.Add(yAxis);

			// The same colour is stored as ChartComponents.AxisColor and later used as the bar
			// fill.
			OxyColor axisColor = SensorGraphFragment.ToOxyColor(barColor);
			xAxis.TitleColor = axisColor;
			xAxis.MajorGridlineStyle = LineStyle.Solid;
			xAxis.MinorGridlineStyle = LineStyle.Solid;

			DoubleTapPlotView plotView = CreatePlotView(plotModel);
			plotView.BackgroundColor = ThemeColors.ThemeColorValues.SurfaceColor;

			return new ChartComponents
			{
				PlotModel = plotModel,
				XAxis = xAxis,
				YAxis = yAxis,
				AxisColor = axisColor,
				Controller = plotView
			};
		}

		/// <summary>
		/// Applies the theme colours and fonts shared by both axes, and turns off zoom and pan on
		/// each axis.
		/// </summary>
		private void StyleAxis(Axis pid, PlotModel Model)
		{
			pid.TextColor = SensorGraphFragment.ToOxyColor(ThemeColors.ThemeColorValues.TextOnAccentColor);
			pid.TitleColor = pid.TextColor;
			pid.TicklineColor = SensorGraphFragment.ToOxyColor(ThemeColors.ThemeColorValues.HintColor);
			pid.AxislineStyle = LineStyle.Solid;
			pid.MinorGridlineColor = SensorGraphFragment.ToOxyColor(ThemeColors.ThemeColorValues.DividerColor);
			pid.MajorGridlineColor = pid.MinorGridlineColor;
			pid.AxislineColor = pid.TicklineColor;
			pid.Font = Model.DefaultFont;
			pid.TitleFont = pid.Font;
			pid.FontSize = fontSize;
			pid.TitleFontSize = fontTitleSize;
			pid.IsZoomEnabled = false;
			pid.IsPanEnabled = false;
		}

		private System.Drawing.Color barColor { get { return System.Drawing.Color.RoyalBlue; } }
		private double fontSize { get { return 11; } }
		private double fontTitleSize { get { return fontSize; } }
		internal float DisplayScale { get { return Resources.DisplayMetrics.ScaledDensity; } }

		/// <summary>
		/// With no active vehicle, only a centred message is added and the paging buttons are left
		/// unassigned. Next starts disabled because the offset starts at 0. Returns null if
		/// inflation or setup throws.
		/// </summary>
		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			try
			{
				FragmentActivity activity = Activity;
				var view = inflater.Inflate(Resource.Layout.TripStatsFragment, container, false);

				chartGridView = view.FindViewById<LinearLayout>(Resource.Id.TripStatsFragment_Chart);

				if (AppCore.ConnectionService.GetActiveVehicle() == null)
				{
					TextView info = new TextView(activity);
					info.Text = General.Strings.VehicleMustBeSelectedToViewTripStatsText;
					info.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
					info.Gravity = GravityFlags.Center;
					chartGridView.AddView(info);
				}
				else
				{
					previousButton = view.FindViewById<Button>(Resource.Id.TripStatsFragment_PreviousButton);
					previousButton.Click += PreviousButtonClick;
					previousButton.Visibility = ViewStates.Visible;

					nextButton = view.FindViewById<Button>(Resource.Id.TripStatsFragment_NextButton);
					nextButton.Click += NextButtonClick;
					nextButton.Visibility = ViewStates.Visible;
					nextButton.Enabled = false;

					UpdateNextButtonText();
				}

				LinearLayout containerLayout = view.FindViewById<LinearLayout>(Resource.Id.statisticsFragmentLayout);
				System.Drawing.Color backgroundColor = ThemeColors.ThemeColorValues.SurfaceColor;
				// The theme colour is a System.Drawing.Color, so it is rebuilt channel by channel
				// as an Android colour.
				Android.Graphics.Color bgColor = Android.Graphics.Color.Argb(backgroundColor.A, backgroundColor.R, backgroundColor.G, backgroundColor.B);
				view.SetBackgroundColor(bgColor);
				containerLayout.SetBackgroundColor(bgColor);
				return view;
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			return null;
		}

		public override void OnStart()
		{
			try
			{
				// Runs each time the fragment starts, so the chart reflects the current state and
				// trip data.
				base.OnStart();
				Update();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
			}
		}

		private DoubleTapPlotView CreatePlotView(IndexedPlotModel plotModel)
		{
			return new DoubleTapPlotView(Activity, null, plotModel);
		}

		internal void AddChartView(View chartView)
		{
			// The view is added only if it is not already a child. An Android view can have just
			// one parent, so it is first removed from any earlier parent.
			if (this.chartGridView.IndexOfChild(chartView) < 0)
			{
				ViewGroup oldParent = chartView.Parent as ViewGroup;
				if (oldParent != null)
				{
					oldParent.RemoveView(chartView);
				}
				chartView.LayoutParameters = new LinearLayout.LayoutParams(LinearLayout.LayoutParams.MatchParent, LinearLayout.LayoutParams.MatchParent);
				this.chartGridView.AddView(chartView);
			}
		}

		/// <summary>
		/// Only the text colour changes: white when Next is enabled, gray when it is not. Call this
		/// after any change to nextButton.Enabled.
		/// </summary>
		private void UpdateNextButtonText()
		{
			if (nextButton.Enabled)
			{
				nextButton.SetTextColor(Color.White);
				return;
			}
			nextButton.SetTextColor(Color.Gray);
		}

		private void ShowMetricDialog()
		{
			var activity = Activity;

			TripMetric[] options = EnumValues.GetValues<TripMetric>();
			string[] items = options.Select(option => ResourceUtilities.GetDescription(option)).ToArray();

			int selectedIndex = EnumValues.IndexOf(SelectedMetric, options);

			var alert = new AlertDialog.Builder(activity);
			alert.SetTitle(General.Strings.SelectTripItemText);

			// args.Which is the tapped row. A valid index applies the metric and redraws, and the
			// dialog then closes, so one tap both selects and dismisses.
			alert.SetSingleChoiceItems(items, selectedIndex, (senderAlert, args) =>
			{
				try
				{
					if (args.Which >= 0 && args.Which < options.Length)
					{
						SelectedMetric = options[args.Which];
						Update();
					}

					var dialog = senderAlert as AlertDialog;
					if (dialog != null)
					{
						dialog.Dismiss();
						dialog.Dispose();
					}
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
				}
			});

			// Tapping outside the dialog does not close it.
			alert.Show().SetCanceledOnTouchOutside(false);
		}

		private void ShowPeriodDialog()
		{
			var activity = Activity;

			SummaryPeriod[] options = EnumValues.GetValues<SummaryPeriod>();
			string[] items = options.Select(option => ResourceUtilities.GetDescription(option)).ToArray();
			int selectedIndex = EnumValues.IndexOf(SelectedPeriod, options);

			var alert = new AlertDialog.Builder(activity);
			alert.SetTitle(General.Strings.SelectAnOptionText);

			alert.SetSingleChoiceItems(items, selectedIndex, (senderAlert, args) =>
			{
				try
				{
					if (args.Which >= 0 && args.Which < options.Length)
					{
						// Going through the property resets the offset when the period differs
						// from the current one.
						SelectedPeriod = options[args.Which];
						Update();
					}

					var dialog = senderAlert as AlertDialog;
					if (dialog != null)
					{
						dialog.Dismiss();
						dialog.Dispose();
					}
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
				}
			});

			alert.Show().SetCanceledOnTouchOutside(false);
		}

		private void NextButtonClick(object sender, EventArgs e)
		{
			try
			{
				// Moves one page newer. For example, an offset of 1 becomes 0, which clamps and
				// disables Next because no newer page exists.
				itemsToSkip = itemsToSkip - 1;

				if (itemsToSkip <= 0)
				{
					itemsToSkip = 0;
					nextButton.Enabled = false;
				}

				UpdateNextButtonText();
				Update();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
			}
		}

		private void PreviousButtonClick(object sender, EventArgs e)
		{
			try
			{
				// Moves one page older. The offset is then at least 1, so Next is enabled.
				itemsToSkip = itemsToSkip + 1;

				nextButton.Enabled = itemsToSkip > 0;

				UpdateNextButtonText();
				Update();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
			}
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu(menu, inflater);

			// The period and metric menu appears only when a vehicle is active, matching the chart
			// being shown.
			if (AppCore.ConnectionService.GetActiveVehicle() != null)
			{
				inflater.Inflate(Resource.Menu.TripStatsMenu, menu);
			}
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			try
			{
				switch (item.ItemId)
				{
					case Resource.Id.TripStatsMenu_SelectDisplayedStatItem:
						ShowMetricDialog();
						return true;
					case Resource.Id.TripStatsMenu_SelectTimeFrameItem:
						ShowPeriodDialog();
						return true;
					default:
						return base.OnOptionsItemSelected(item);
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
			}
			// Reached only when a handler threw; the error was shown on the activity.
			return false;
		}

		/// <summary>
		/// Holds the plot parts built once by CreateChart. UpdateSeries replaces the single series
		/// on each call and keeps the axes.
		/// </summary>
		private class ChartComponents
		{
			/// <summary>
			/// Holds the X-axis font size captured on the first AdjustBarWidth call; 0 means it has
			/// not been captured yet. Later calls restore it before possibly halving it.
			/// </summary>
			private double defaultFontSize;

			internal IndexedPlotModel PlotModel { get; set; }
			internal CategoryAxis XAxis { get; set; }
			internal Axis YAxis { get; set; }
			internal OxyColor AxisColor { get; set; }
			internal DoubleTapPlotView Controller { get; set; }

			internal void UpdateSeries(TripGroupCollection trips, TripMetric metric)
			{
				// Every part set by CreateChart must be present before a series can be built.
				if (PlotModel == null || XAxis == null || YAxis == null || Controller == null)
				{
					throw new InvalidOperationException(StringTable.ReadTextBlock056());
				}

				string axisTitle;
				string title = GetTitles(metric, trips, out axisTitle);
				PlotModel.Title = title;
				YAxis.Title = axisTitle;

				LinearBarSeries series = new LinearBarSeries
				{
					FillColor = AxisColor,
					Title = ResourceUtilities.GetDescription(metric),
					BarWidth = 20
				};

				TripSeriesBuilder builder = new TripSeriesBuilder(trips, metric);
				AdjustBarWidth(series, builder.TripCount);
				series.ItemsSource = builder.GetDataPoints();

				PlotModel.Series.Clear();
				PlotModel.Series.Add(series);

				// Each update creates a new series, so a key taken from its hash code links it to
				// the category axis again.
				XAxis.Key = series.GetHashCode().ToString();
				series.XAxisKey = XAxis.Key;
				XAxis.ItemsSource = builder.GetTimeLabels();

				// Passing true makes OxyPlot read the new ItemsSource data again before redrawing.
				Refresh(true);
			}

			/// <summary>
			/// Bar width depends on the entry count. For example, 35 entries give width 5 and half
			/// the font size, 25 give width 7, 12 give width 15, and fewer than 10 keep the width
			/// of 20 set in UpdateSeries. The font is restored first, so halving never builds up
			/// over updates.
			/// </summary>
			private void AdjustBarWidth(LinearBarSeries series, int count)
			{
				if (defaultFontSize != 0)
				{
					XAxis.FontSize = defaultFontSize;
				}
				else
				{
					defaultFontSize = XAxis.FontSize;
				}

				if (count >= 30)
				{
					series.BarWidth = 5;
					XAxis.FontSize = defaultFontSize / 2;
					return;
				}
				if (count >= 20)
				{
					series.BarWidth = 7;
					return;
				}
				if (count >= 10)
				{
					series.BarWidth = 15;
				}
			}

			internal void Refresh(bool updateData)
			{
				PlotModel?.InvalidatePlot(updateData);
			}

			/// <summary>
			/// The axis title joins the metric name and its unit through a format string, or is
			/// just the name when the unit is empty. Cost uses the currency symbol from
			/// preferences. The return value is the range description used as the plot title, or
			/// empty when trips is null.
			/// </summary>
			private static string GetTitles(TripMetric metric, TripGroupCollection trips, out string axisTitle)
			{
				string metricName = ResourceUtilities.GetDescription(metric);
				string unit;
				if (metric == TripMetric.Cost)
				{
					unit = AppCore.Preferences.ConnectionPreferences.CurrencySymbol;
				}
				else
				{
					unit = TripStatisticsCalculator.GetUnit(metric, AppCore.Clock.GetCurrent().GetUnitSystem()).Symbol;
				}

				if (!string.IsNullOrEmpty(unit))
				{
					axisTitle = string.Format(StringTable.DecodeText180(), metricName, unit);
				}
				else
				{
					axisTitle = metricName;
				}

				if (trips == null)
				{
					return string.Empty;
				}
				return TripStatisticsCalculator.GetRangeDescription(trips.GetPeriod(), trips.GetOffset(), trips.GetPeriodCount());
			}
		}

		/// <summary>
		/// Flattens a trip group collection into one list of entries in enumeration order. Bar X
		/// positions and category labels both follow that list, so the two line up index by index.
		/// </summary>
		private class TripSeriesBuilder
		{
			private readonly TripGroupCollection trips;
			private readonly TripMetric metric;
			private readonly List<TripEntry> entries;

			internal TripSeriesBuilder(TripGroupCollection trips, TripMetric metric)
			{
				entries = new List<TripEntry>();
				this.trips = trips;
				this.metric = metric;
				LoadEntries();
			}

			internal int TripCount
			{
				get { return entries.Count; }
			}

			internal IEnumerable GetDataPoints()
			{
				int index = 0;
				foreach (TripEntry entry in entries)
				{
					// Values are rounded to two decimals, and a null entry plots as 0. Because the
					// method yields, values and the unit system are read when OxyPlot enumerates
					// ItemsSource.
					double value = Math.Round(GetEntryValue(trips.GetVehicle(), entry, metric), 2);
					yield return new DataPoint(index, value);
					index++;
				}
			}

			/// <summary>
			/// The label format depends on the period: Trip shows a short time, Hour, Week and
			/// Month use their own format strings, and any other period shows a short date.
			/// </summary>
			internal IEnumerable GetTimeLabels()
			{
				foreach (TripEntry entry in entries)
				{
					SummaryPeriod period = trips.GetPeriod();
					if (period == SummaryPeriod.Trip)
					{
						yield return entry.GetStartTime().ToShortTimeString();
					}
					else if (period == SummaryPeriod.Hour)
					{
						yield return entry.GetStartTime().ToString(StringTable.ReadTextBlock003());
					}
					else if (period == SummaryPeriod.Week)
					{
						yield return entry.GetStartTime().ToString(StringTable.ReadTextBlock004());
					}
					else if (period == SummaryPeriod.Month)
					{
						yield return entry.GetStartTime().ToString(StringTable.ReadTextBlock005());
					}
					else
					{
						yield return entry.GetStartTime().ToShortDateString();
					}
				}
			}

			private void LoadEntries()
			{
				if (trips == null)
				{
					return;
				}

				// For the Trip period every trip inside each group becomes its own bar. For every
				// other period each group adds one summary entry.
				foreach (TripGroup group in trips)
				{
					if (trips.GetPeriod() == SummaryPeriod.Trip)
					{
						foreach (TripEntry entry in group)
						{
							entries.Add(entry);
						}
						continue;
					}

					entries.Add(group.GetSummary());
				}
			}

			private static double GetEntryValue(Vehicle vehicle, TripEntry entry, TripMetric metric)
			{
				if (entry == null)
				{
					return 0;
				}
				return TripStatisticsCalculator.GetValue(vehicle, entry, metric, AppCore.Clock.GetCurrent().GetUnitSystem());
			}
		}
	}
}
