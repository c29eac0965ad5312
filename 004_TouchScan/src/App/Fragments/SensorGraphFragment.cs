/*
 * Shows live sensor readings as rolling OxyPlot line charts inside an Android fragment, with a
 * dialog for choosing what is plotted. LoadGraphData reads chart settings and a graph
 * configuration from the documents directory and fills in default items. It then hands off to
 * LoadGraphConfiguration, which rebuilds the plot views on the UI thread. Starting graphing from
 * the menu starts the data source, and its StateChanged event hooks the fragment into item
 * delivery, reader cycles and the sensor listener. The graph configuration is held in a static
 * field shared by every instance of the fragment. It is cleared through ResetRequested and
 * refreshed on session reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Content;

using OxyPlot;
using OxyPlot.Axes;

using WelmeBex.Mobile.Applications.Adapters;

using App.Devices;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using ColorConverters;
using Dashboards;
using ItemModels;
using LoggableItemModel;
using Smoothing;

using LineSeries = OxyPlot.Series.LineSeries;

namespace App.Fragments
{
	internal class SensorGraphFragment : AndroidX.Fragment.App.Fragment, IPageListFragment, ISensorReader
	{
		/// <summary>
		/// Differs from its base only in the series type it creates. AddYAxis depends on that,
		/// because it casts each series to RollingGraphSeries.
		/// </summary>
		private class LiveGraphCollection : GraphCollectionBase
		{
			public LiveGraphCollection(GraphConfiguration graphConfiguration) : base(graphConfiguration)
			{

			}

			public LiveGraphCollection(GraphConfiguration graphConfiguration, ConfigDocument unitSystem) : base(graphConfiguration, unitSystem)
			{

			}

			protected override GraphSeriesBase CreateGraphSeries()
			{
				return new RollingGraphSeries();
			}
		}

		/// <summary>
		/// Keeps the points whose X lies within TimeWindowLength of the newest point, in arrival
		/// order. It tracks their Y extremes so it can fit the attached Y axis. Being enumerable
		/// lets it serve directly as a LineSeries.ItemsSource.
		/// </summary>
		private class RollingGraphSeries : GraphSeriesBase, IEnumerable<DataPoint>
		{
			private readonly Queue<DataPoint> dataPoints;
			/// <summary>
			/// Created on the first value that arrives while IsFilteringEnabled is set. Once
			/// created it is reused, even after Clear.
			/// </summary>
			private CircularBufferDoubleLowPassFilter smoothingFilter;
			private double maximumValue;
			private double minimumValue;
			/// <summary>
			/// When true, the cached minimum and maximum may be stale, and the next AddValue
			/// rebuilds them by scanning the queue.
			/// </summary>
			private bool hasMinMax;
			private double latestX;
			private OxyPlot.Axes.Axis yAxis;

			public RollingGraphSeries()
			{
				this.dataPoints = new Queue<DataPoint>();
				// Starting stale makes the first AddValue seed the extremes from its own value
				// instead of from the zero defaults.
				hasMinMax = true;
			}

			/// <summary>
			/// Reports 0 when the queue is empty, so callers cannot tell an empty series from one
			/// whose oldest point is at time 0.
			/// </summary>
			public override double OldestX
			{
				get
				{
					if (PointCount > 0)
					{
						return dataPoints.Peek().X;
					}

					return 0;
				}
			}

			public override double WindowLength
			{
				get
				{
					return TimeWindowLength;
				}
			}

			public override double LatestX
			{
				get
				{
					return latestX;
				}
			}

			public override int PointCount
			{
				get
				{
					return dataPoints.Count;
				}
			}

			public OxyPlot.Axes.Axis YAxis
			{
				get
				{
					return yAxis;
				}
				set
				{
					this.yAxis = value;
				}
			}

			/// <summary>
			/// Order matters here: smooth the value, update the extremes, fit the axis, enqueue,
			/// then trim expired points. For example, with a 30 s window and points at 0, 1 and 2,
			/// adding time 31 drops 0 (31 − 0 &gt; 30) and keeps 1 (31 − 1 = 30).
			/// </summary>
			protected override void AddValue(double time, double value)
			{
				this.latestX = time;

				if (IsFilteringEnabled)
				{
					if (smoothingFilter == null)
					{
						this.smoothingFilter = new CircularBufferDoubleLowPassFilter(5);
					}

					// The filter takes a float, so a smoothed value carries float precision only.
					value = smoothingFilter.Update((float)value);
				}

				// The rescan runs before the new point is enqueued and before the trim. Points
				// that are about to expire in this call still count toward the extremes.
				if (hasMinMax)
				{
					minimumValue = value;
					maximumValue = value;

					foreach (DataPoint dataPoint in dataPoints)
					{
						minimumValue = Math.Min(minimumValue, dataPoint.Y);
						maximumValue = Math.Max(maximumValue, dataPoint.Y);
					}

					hasMinMax = false;
				}
				else
				{
					minimumValue = Math.Min(minimumValue, value);
					maximumValue = Math.Max(maximumValue, value);
				}

				// The axis is fitted before trimming. The limits can therefore include a point
				// removed a few lines later, until the next call corrects them.
				SetYAxisMinMax();

				dataPoints.Enqueue(new DataPoint(time, value));

				// Remove old data points.

				while (dataPoints.Count > 0)
				{
					DataPoint firstPoint = dataPoints.Peek();

					if ((time - firstPoint.X) <= TimeWindowLength)
					{
						break;
					}

					DataPoint removedPoint = dataPoints.Dequeue();

					// If a removed point held the current minimum or maximum, that extreme may be
					// gone. The flag forces a full rescan on the next value. A running Min/Max
					// alone cannot shrink the range.
					if ((maximumValue == removedPoint.Y) ||
						(minimumValue == removedPoint.Y))
					{
						hasMinMax = true;
					}
				}
			}

			/// <summary>
			/// The margin is 1 % of the span. For min 10 and max 20 the margin is 0.1, so the axis
			/// runs from 9.9 to 20.1. A flat series at 5 gets 1 % of |5|, giving 4.95 to 5.05. A
			/// flat series at 0 gets ±1.
			/// </summary>
			public void SetYAxisMinMax()
			{
				OxyPlot.Axes.Axis yAxis = this.YAxis;

				if (yAxis != null)
				{
					double min = minimumValue;
					double max = maximumValue;
					double margin = max - min;

					if (margin > 0)
					{
						margin *= 0.01;
					}
					else if (max == 0)
					{
						margin = 1;
					}
					else
					{
						margin = 0.01 * Math.Abs(max);
					}

					min -= margin;
					max += margin;

					yAxis.Minimum = min;
					yAxis.Maximum = max;
				}
			}

			/// <summary>
			/// Only the queue clear takes SyncRoot, which AddYAxis sets to the plot model's lock,
			/// so clearing is serialized with the plot's own use of that lock.
			/// </summary>
			public override void Clear()
			{
				lock (SyncRoot)
				{
					dataPoints.Clear();
				}

				minimumValue = 0;
				maximumValue = 0;
				hasMinMax = true;
			}

			/// <summary>
			/// Hands out the live queue's enumerator without a copy. Enumerating while AddValue
			/// modifies the queue makes the enumerator throw.
			/// </summary>
			public IEnumerator<DataPoint> GetEnumerator()
			{
				return dataPoints.GetEnumerator();
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return GetEnumerator();
			}
		}

		/// <summary>
		/// Static so that a request raised from elsewhere survives until the next LoadGraphData on
		/// any instance.
		/// </summary>
		private static bool resetRequested;
		/// <summary>
		/// Holds a GraphConfiguration despite the name. It is shared by all instances, read by the
		/// static session-reset handler, and replaced at the end of each rebuild.
		/// </summary>
		private static GraphConfiguration graphCollection;
		/// <summary>
		/// Serializes the check-and-load of the shared graph configuration from disk.
		/// </summary>
		private static readonly object loadLock = new object();

		/// <summary>
		/// One view per plot cell, in plot-index order. ConfigureGraph reads element 0.
		/// </summary>
		private readonly List<ChartPlotView> graphViews;
		private ChartSettings settings;
		private LiveGraphCollection dataSource;
		/// <summary>
		/// Stops LoadGraphData from re-entering itself while a load is in progress.
		/// </summary>
		private bool isLoading;
		/// <summary>
		/// Set while a rebuild is queued for the UI thread. Further rebuild requests are dropped
		/// until that queued rebuild finishes.
		/// </summary>
		private bool isRefreshScheduled;
		private LinearLayout graphContainer;
		private bool isConfigDialogOpen;

		/// <summary>
		/// Runs once per process, so the session-reset subscription is never duplicated, however
		/// many fragments are created.
		/// </summary>
		static SensorGraphFragment()
		{
			AppCore.ConnectionService.SessionReset += new EventHandler(OnSessionReset);
		}

		internal static bool ResetRequested
		{
			get { return resetRequested; }
			set { resetRequested = value; }
		}

		internal static string StoredGraphsPath
		{
			get
			{
				return Path.Combine(AppCore.DocumentsDirectory, StringTable.DecodeText017() + GraphConfiguration.FileExtension);
			}
		}

		internal static string ConfigurationPath
		{
			get
			{
				return Path.Combine(AppCore.DocumentsDirectory, StringTable.DecodeText016() + ChartSettings.DefaultFileName);
			}
		}

		/// <summary>
		/// A read failure for either file is swallowed. Settings then fall back to a new
		/// ChartSettings, and the configuration falls back to the defaults built below.
		/// </summary>
		protected void LoadGraphData()
		{
			if (isLoading)
			{
				return;
			}

			isLoading = true;

			try
			{
				// Clears both the shared configuration and this instance's settings so both are
				// read again from disk.
				if (ResetRequested)
				{
					ResetRequested = false;
					graphCollection = null;
					settings = null;
				}

				try
				{
					string configurationPath = ConfigurationPath;

					if (System.IO.File.Exists(configurationPath))
					{
						settings = ChartSettings.LoadFromFile(configurationPath);
					}
				}
				catch
				{
				}

				if (settings == null)
				{
					settings = new ChartSettings();
				}

				// The null check sits inside the lock, so when two callers race, the second finds
				// the configuration already loaded and skips the file.
				lock (loadLock)
				{
					if (graphCollection == null)
					{
						try
						{
							string storedGraphsPath = StoredGraphsPath;

							if (System.IO.File.Exists(storedGraphsPath))
							{
								graphCollection = GraphConfiguration.Load(storedGraphsPath);
							}
						}
						catch
						{
						}
					}
				}

				// These four defaults use color indexes 0–3. The last two are registered but start
				// hidden.
				GraphItem accelerationItem = new GraphItem(new KeyedItem(ItemKey.Sensors.AccelerometerVectorSum), GetDefaultColor(0));
				accelerationItem.IsSmoothingEnabled = true;

				GraphItem altitudeItem = new GraphItem(new KeyedItem(ItemKey.Sensors.AltitudeFromBarometricPressure), GetDefaultColor(1));
				altitudeItem.IsSmoothingEnabled = false;

				GraphItem primarySensorItem = new GraphItem(new WrappedItem(ValueModel.ItemRegistry.Find(ItemKey.NewKey()).PrimarySensor), GetDefaultColor(2));
				primarySensorItem.IsSmoothingEnabled = false;
				primarySensorItem.IsVisible = false;

				GraphItem secondarySensorItem = new GraphItem(new WrappedItem(ValueModel.ItemRegistry.Find(ItemKey.NewKey()).SecondarySensor), GetDefaultColor(3));
				secondarySensorItem.IsSmoothingEnabled = false;
				secondarySensorItem.IsVisible = false;

				GraphItem[] defaultModels = new GraphItem[]
				{
					accelerationItem,
					altitudeItem,
					primarySensorItem,
					secondarySensorItem
				};

				// With nothing stored, the defaults are a 30-second window sampled once per second
				// holding all four default items.
				if (graphCollection == null)
				{
					GraphConfiguration configuration = new GraphConfiguration();
					configuration.TimeWindowSeconds = 30f;
					configuration.SamplingInterval = SamplingInterval.OnePerSecond;
					graphCollection = configuration;

					foreach (GraphItem defaultModel in defaultModels)
					{
						graphCollection.Add(defaultModel);
					}
				}
				else if (graphCollection.Count < defaultModels.Length)
				{
					int y = 0;

					while (graphCollection.Count < defaultModels.Length)
					{
						GraphItem defaultModel = defaultModels[y];

						graphCollection.Add(defaultModel);

						y++;

						if (y >= defaultModels.Length)
						{
							break;
						}
					}
				}

				this.LoadGraphConfiguration(graphCollection, null);
			}
			finally
			{
				isLoading = false;
			}
		}

		/// <summary>
		/// Index 0 and any index outside 1–3 use the default case.
		/// </summary>
		private static Color GetDefaultColor(int graphItemViewDefaultColorIndex)
		{
			switch (graphItemViewDefaultColorIndex)
			{
				case 1:
					return Color.Red;
				case 2:
					return Color.Yellow;
				case 3:
					return ColorText2.FromRgb(123, 104, 238);
				default:
					return ColorText2.FromRgb(57, 229, 23);
			}
		}

		/// <summary>
		/// Rebuilding is refused while collection is running. The actual rebuild is posted to the
		/// UI thread, so this method returns before any view has changed.
		/// </summary>
		private void LoadGraphConfiguration(GraphConfiguration newGraphConfiguration, LiveGraphCollection newGraphCollection = null)
		{
			if (dataSource != null && dataSource.IsStarted)
			{
				throw new InvalidOperationException(StringTable.DecodeText015());
			}

			if (isRefreshScheduled)
			{
				return;
			}

			isRefreshScheduled = true;

			ThreadHelper.RunOnUiThreadGuarded(HostActivity, delegate()
			{
				try
				{
					// If the fragment is detached, nothing is rebuilt, but the finally block still
					// clears the scheduling flag.
					if (this.IsDetached)
					{
						return;
					}

					// Handlers are detached before each old view is removed and disposed, so
					// disposed views keep no references to this fragment.
					foreach (ChartPlotView oldGraphView in graphViews)
					{
						oldGraphView.ZoomChanged -= OnPlotZoomChanged;
						oldGraphView.PanChanged -= OnPlotPanChanged;
						RemoveGraphView(oldGraphView, true);
					}

					graphViews.Clear();

					if (dataSource != null)
					{
						dataSource.StateChanged -= new EventHandler(OnDataSourceStateChanged);
					}

					// The new data source is subscribed before any plots are built, so state
					// changes from here on reach OnDataSourceStateChanged.
					dataSource = newGraphCollection ??
						new LiveGraphCollection(newGraphConfiguration, AppCore.Clock.GetCurrent().GetUnitSystem());
					dataSource.StateChanged += new EventHandler(OnDataSourceStateChanged);

					// The number of plots is the product of settings.Origin.X and
					// settings.Origin.Y, so 1 × 1 yields a single plot with index 0.
					IndexedPlotModel[] graphPlotModels = new IndexedPlotModel[settings.Origin.X * settings.Origin.Y];

					for (int x = 0; x < graphPlotModels.Length; x++)
					{
						graphPlotModels[x] = CreateGraphPlotModel(x);

						ChartPlotView graphView = CreateGraphView(graphPlotModels[x]);
						graphView.BackgroundColor = ThemeColors.ThemeColorValues.SurfaceColor;
						graphView.ZoomChanged += OnPlotZoomChanged;
						graphView.PanChanged += OnPlotPanChanged;

						graphViews.Add(graphView);

						AddGraphView(graphView);
					}

					// Visible items per plot are counted first because AddYAxis needs the total to
					// lay out each axis.
					Dictionary<int, int> graphItemCounts = new Dictionary<int, int>();

					foreach (GraphItem graphItem in newGraphConfiguration)
					{
						if (graphItem.IsVisible)
						{
							if (graphItemCounts.ContainsKey(graphItem.GraphIndex))
							{
								graphItemCounts[graphItem.GraphIndex]++;
							}
							else
							{
								graphItemCounts.Add(graphItem.GraphIndex, 1);
							}
						}
					}

					foreach (GraphItem graphItem in newGraphConfiguration)
					{
						// Items whose GraphIndex has no matching plot are left out of the display
						// but stay in the configuration.
						if (graphItem.IsVisible && (graphItem.GraphIndex < graphPlotModels.Length))
						{
							AddYAxis(graphItem, graphPlotModels[graphItem.GraphIndex], graphItemCounts[graphItem.GraphIndex]);
						}
					}

					SensorGraphFragment.graphCollection = newGraphConfiguration;
				}
				finally
				{
					isRefreshScheduled = false;
				}
			});
		}

		/// <summary>
		/// Reads dataSource.TimeUnit, so dataSource must be assigned first. LoadGraphConfiguration
		/// does this before creating the models.
		/// </summary>
		private IndexedPlotModel CreateGraphPlotModel(int graphIndex)
		{
			var plotModel = new IndexedPlotModel(graphIndex)
			{
				Padding = new OxyThickness(8),
				LegendTextColor = ToOxyColor(ThemeColors.ThemeColorValues.TextColor),
				LegendPadding = 2,
				LegendPosition = LegendPosition.TopLeft,
				LegendPlacement = LegendPlacement.Inside,
				Background = OxyColors.Transparent,
				PlotAreaBackground = ToOxyColor(ThemeColors.ThemeColorValues.ElevatedSurfaceColor),
				PlotAreaBorderThickness = new OxyThickness(2),
			};

			// Font sizes and stroke widths are multiplied by the display's ScaledDensity, so they
			// follow the user's font-size setting.
			plotModel.LegendFontSize = 4.75 * FontScale;
			plotModel.IsLegendVisible = this.settings.ShowLegend;

			if (this.settings.ShowGrid)
			{
				plotModel.PlotAreaBorderColor = ToOxyColor(ThemeColors.ThemeColorValues.DisabledColor);
			}
			else
			{
				plotModel.PlotAreaBorderColor = OxyColors.Transparent;
			}

			var xAxis = new LinearAxis() { Position = AxisPosition.Bottom };

			ConfigureAxis(xAxis, plotModel);

			if (this.settings.ShowLabels)
			{
				xAxis.Title = dataSource.TimeUnit.Symbol;
			}

			xAxis.MajorGridlineStyle = xAxis.MinorGridlineStyle = LineStyle.Solid;

			plotModel.Axes.Add(xAxis);

			return plotModel;
		}

		/// <summary>
		/// Adds one Y axis and one line series per visible item. The item's position among the
		/// plot's series decides the axis side and layout. Series counts 0, 2, 4 go on the left and
		/// 1, 3 go on the right.
		/// </summary>
		private void AddYAxis(GraphItem graphItem, IndexedPlotModel plotModel, int graphItemsPerView)
		{
			GraphSeriesBase graphSeries = dataSource[graphItem];

			var graphItemPosition = (plotModel.Series.Count % 2 == 0) ? AxisPosition.Left : AxisPosition.Right;

			var yAxis = new LinearAxis() { Position = graphItemPosition, TickStyle = TickStyle.Inside };

			if (settings.Animated)
			{
				// The title follows settings.Animated, which the configuration dialog binds to its
				// Y-label checkbox.
				yAxis.Title = graphSeries.Unit.Symbol;
			}

			ValueRange viewport = ViewportHelper.ComputeViewport(graphItem.Item);

			// The axis starts at half the computed viewport. SetYAxisMinMax replaces this range
			// once data arrives.
			yAxis.Minimum = 0.5 * viewport.Minimum;
			yAxis.Maximum = 0.5 * viewport.Maximum;

			ConfigureAxis(yAxis, plotModel);

			plotModel.Axes.Add(yAxis);

			OxyColor color = ToOxyColor(graphItem.LineColor);
			yAxis.TitleColor = color;

			if (graphItemPosition == AxisPosition.Left)
			{
				yAxis.MajorGridlineStyle = yAxis.MinorGridlineStyle = LineStyle.Solid;
			}

			var lineSeries = new LineSeries()
			{
				Title = graphSeries.Unit.Symbol,
				Color = color,
				StrokeThickness = 0.855 * FontScale
			};

			// Sharing the plot model's SyncRoot lets Clear lock the same object that the plot
			// uses.
			var graphData = (RollingGraphSeries)graphSeries;
			graphData.SyncRoot = plotModel.SyncRoot;
			graphData.YAxis = yAxis;
			lineSeries.ItemsSource = graphData;

			plotModel.Series.Add(lineSeries);

			// The hash-code key ties this series to its own axis among the several Y axes on a
			// plot.
			yAxis.Key = lineSeries.GetHashCode().ToString();

			lineSeries.YAxisKey = yAxis.Key;

			// Extra layout applies only when more than two items share a plot. The tier is
			// floor((series count − 1) / 2), so series counts 1–2 give tier 0 and 3–4 give tier 1.
			if (graphItemsPerView > 2)
			{
				double graphPositionTier = Math.Floor((plotModel.Series.Count - 1) / 2d);

				if (settings.LabelOffset == YAxisPosition.Stacked)
				{
					// In stacked mode, axes beyond tier 0 sit further out, without gridlines and
					// with outside ticks, so they do not draw over the plot.
					yAxis.PositionTier = (int)graphPositionTier;

					if (yAxis.PositionTier > 0)
					{
						yAxis.MajorGridlineStyle = yAxis.MinorGridlineStyle = LineStyle.None;
						yAxis.TickStyle = TickStyle.Outside;
					}
				}
				else
				{
					// Otherwise the height is split into bands. With 3 or 4 items, floor(2.25) and
					// floor(2.75) both give 2 bands. Tier 0 then spans 0.5–1 and tier 1 spans
					// 0–0.5.
					double numberGraphsPerSide = Math.Floor((graphItemsPerView + 1.5) / 2d);

					yAxis.EndPosition = 1 - (graphPositionTier / numberGraphsPerSide);
					yAxis.StartPosition = yAxis.EndPosition - (1 / numberGraphsPerSide);

					// Create an adjustment for the spacer axis (left margin).
					if ((int)graphPositionTier != (int)(numberGraphsPerSide - 1))
					{
						yAxis.StartPosition += 0.015;

						var discreteYAxis = new LinearAxis()
						{
							TextColor = OxyColors.Transparent,
							TickStyle = TickStyle.None,
							MinorTickSize = 0,
							MinorGridlineStyle = LineStyle.None,
							MajorGridlineStyle = LineStyle.None,
							StartPosition = yAxis.StartPosition - 0.015,
							EndPosition = yAxis.StartPosition,
							ExtraGridlineColor = ToOxyColor(ThemeColors.ThemeColorValues.DisabledColor),
							ExtraGridlineStyle = LineStyle.Solid,
							ExtraGridlineThickness = 1.5,
							ExtraGridlines = new double[] { 0 },
							IsPanEnabled = false,
							IsZoomEnabled = false
						};

						plotModel.Axes.Add(discreteYAxis);
					}

					// Create an adjustment for remove the end position margin.
					if (graphPositionTier != 0)
					{
						yAxis.EndPosition -= 0.015;
					}
				}
			}
		}

		/// <summary>
		/// Pan and zoom are disabled on every axis, and colors and fonts come from the theme.
		/// ShowGrid toggles both the axis line and the ticks.
		/// </summary>
		private void ConfigureAxis(OxyPlot.Axes.Axis axis, PlotModel plotModel)
		{
			axis.TextColor = ToOxyColor(ThemeColors.ThemeColorValues.TextOnAccentColor);
			axis.TitleColor = axis.TextColor;

			axis.TicklineColor = ToOxyColor(ThemeColors.ThemeColorValues.HintColor);
			axis.AxislineStyle = LineStyle.Solid;

			axis.MinorGridlineColor = ToOxyColor(ThemeColors.ThemeColorValues.DividerColor);
			axis.MajorGridlineColor = axis.MinorGridlineColor;

			axis.IsPanEnabled = false;
			axis.IsZoomEnabled = false;

			if (settings.ShowGrid)
			{
				axis.AxislineColor = axis.TicklineColor;
				axis.TickStyle = TickStyle.Inside;
			}
			else
			{
				axis.AxislineColor = OxyColors.Transparent;
				axis.TickStyle = TickStyle.None;
			}

			axis.Font = plotModel.DefaultFont;
			axis.TitleFont = axis.Font;

			axis.FontSize = 4.75 * FontScale;
			axis.TitleFontSize = axis.FontSize;
		}

		internal static OxyColor ToOxyColor(Color color)
		{
			byte alpha, red, green, blue;
			ColorText2.ToArgb(color, out alpha, out red, out green, out blue);

			return OxyColor.FromArgb(alpha, red, green, blue);
		}

		/// <summary>
		/// Requires a live connection. The axes are reset before the start, and subscriptions are
		/// made afterwards through StateChanged, not here.
		/// </summary>
		private void StartGraphing()
		{
			if (dataSource != null && !dataSource.IsStarted)
			{
				if (!AppCore.Clock.GetConnection().IsConnected())
				{
					ShowConnectionRequiredMessage();
					return;
				}

				foreach (ChartPlotView graphView in this.graphViews)
				{
					graphView.ResetAxes();
				}

				dataSource.Start(CollectionState.Graphing, AppCore.Clock.GetCurrent().GetUnitSystem(), AppCore.ApplicationContext.Session);
			}
		}

		private void StopGraphing()
		{
			if (dataSource != null)
			{
				dataSource.Stop();
			}
		}

		private void OnPlotZoomChanged(object sender, PlotEventArgs e)
		{
		}

		/// <summary>
		/// A Stopped state unregisters the fragment everywhere, and any other state registers it.
		/// Removal works with fresh delegates because C# delegate equality compares target and
		/// method.
		/// </summary>
		private void OnDataSourceStateChanged(object sender, EventArgs e)
		{
			try
			{
				if (dataSource.State == CollectionState.Stopped)
				{
					AppCore.ApplicationContext.UnregisterPageListFragment(this);
					AppCore.ApplicationContext.ItemsReceived -= new EventHandler<ItemsReceivedEventArgs>(OnItemsReceived);
					AppCore.ApplicationContext.ReaderCycleCompleted -= new EventHandler<ReaderCycleCompletedEventArgs>(OnReaderCycleCompleted);
					SensorListener.Instance.UnRegisterSensorReader(this);
				}
				else
				{
					AppCore.ApplicationContext.RegisterPageListFragment(this);
					AppCore.ApplicationContext.ItemsReceived += new EventHandler<ItemsReceivedEventArgs>(OnItemsReceived);
					AppCore.ApplicationContext.ReaderCycleCompleted += new EventHandler<ReaderCycleCompletedEventArgs>(OnReaderCycleCompleted);
					SensorListener.Instance.AddSensorReader(this);
				}

				ThreadHelper.RunOnUiThreadGuarded(HostActivity, UpdateScreen);
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// Losing the connection stops collection, which in turn unregisters the handlers through
		/// StateChanged.
		/// </summary>
		private void OnConnectionChanged(object sender, EventArgs e)
		{
			try
			{
				if (!AppCore.Clock.GetConnection().IsConnected())
				{
					dataSource.Stop();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// A redraw is posted to the UI thread only when Update returns true, so cycles that change
		/// nothing do not repaint.
		/// </summary>
		private void OnReaderCycleCompleted(object sender, ReaderCycleCompletedEventArgs e)
		{
			try
			{
				if (dataSource.IsStarted && dataSource.Update(AppCore.Clock.Current(), e.Session))
				{
					ThreadHelper.RunOnUiThreadGuarded(HostActivity, RefreshGraphs);
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// Unlike the other handlers, a failure here is shown to the user instead of only being
		/// logged.
		/// </summary>
		private void OnItemsReceived(object sender, ItemsReceivedEventArgs e)
		{
			try
			{
				dataSource.AddValues(e.Values);
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(HostActivity, ex);
			}
		}

		/// <summary>
		/// Static because it is wired in the static constructor. It reapplies user settings to
		/// every stored item, even when no fragment is showing.
		/// </summary>
		private static void OnSessionReset(object sender, EventArgs e)
		{
			try
			{
				if (graphCollection != null)
				{
					foreach (GraphItem graphItem in graphCollection)
					{
						graphItem.Item.ApplyUserSettings();
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// Returns null while the data source is stopped, otherwise the configuration's required
		/// keys.
		/// </summary>
		public ItemKey[] RequiredPids
		{
			get
			{
				if (dataSource.State == CollectionState.Stopped)
				{
					return null;
				}

				return graphCollection.GetRequiredPids();
			}
		}

		public event EventHandler RequiredPIDsChanged;

		protected void OnRequiredPidsChanged(EventArgs e)
		{
			if (RequiredPIDsChanged != null)
			{
				RequiredPIDsChanged(this, e);
			}
		}

		/// <summary>
		/// Collects the distinct keys, as records, of visible items that are WrappedItem. Each one
		/// is cast through KeyedItem to reach its key.
		/// </summary>
		public ItemRecord[] RequiredSensors
		{
			get
			{
				if (dataSource.State == CollectionState.Stopped)
				{
					return null;
				}

				return (from graphItem in graphCollection
						where graphItem.IsVisible
						let sensorLoggableItem = graphItem.Item as WrappedItem
						where sensorLoggableItem != null
						select ((ItemValue)((KeyedItem)sensorLoggableItem).GetKey()).ToRecord())
					.Distinct()
					.ToArray();
			}
		}

		public event EventHandler RequiredSensorsChanged;

		protected void OnRequiredSensorsChanged(EventArgs e)
		{
			if (RequiredSensorsChanged != null)
			{
				RequiredSensorsChanged(this, e);
			}
		}

		// Activity lifecycle

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			try
			{
				// graphContainer is the parent that AddGraphView and RemoveGraphView work on. On a
				// failed inflate the error is logged and null is returned.
				View view = inflater.Inflate(2131427403, container, false);
				graphContainer = view.FindViewById<LinearLayout>(2131230813);
				return view;
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}

			return null;
		}

		public override void OnCreate(Bundle savedInstanceState)
		{
			base.OnCreate(savedInstanceState);

			this.HasOptionsMenu = true; // Have the activity take advantage of menu events
		}

		/// <summary>
		/// Existing views with a running or filled data source are re-attached and refreshed after
		/// 100 ms. Existing views without data are rebuilt. With no views yet, everything is loaded
		/// from disk.
		/// </summary>
		public override void OnStart()
		{
			base.OnStart();

			try
			{
				if (this.graphViews.Count > 0)
				{
					if (dataSource.IsStarted || dataSource.HasData)
					{
						AddGraphView(this.graphViews[0]);

						new Handler().PostDelayed(delegate () {
							try { this.graphViews[0].RefreshPlot(); } catch { }
						}, 100);
					}
					else
					{
						this.LoadGraphConfiguration(graphCollection, null);
					}
				}
				else
				{
					ThreadHelper.RunGuardedOnActivity(this.Activity, LoadGraphData);
				}

				AppCore.Clock.GetConnection().AddConnectionChangedHandler(new EventHandler<ConnectionChangedEventArgs>(OnConnectionChanged));
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(this.Activity, ex);
			}
		}

		public override void OnStop()
		{
			base.OnStop();

			AppCore.Clock.GetConnection().RemoveConnectionChangedHandler(new EventHandler<ConnectionChangedEventArgs>(OnConnectionChanged));
		}

		/// <summary>
		/// Views are detached here without disposing them, so OnStart can re-add them. OnDestroy
		/// disposes them.
		/// </summary>
		public override void OnDestroyView()
		{
			foreach (ChartPlotView graphView in graphViews)
			{
				RemoveGraphView(graphView, false);
			}

			base.OnDestroyView();
		}

		public override void OnDestroy()
		{
			try
			{
				this.graphViews.ForEach(graphView => RemoveGraphView(graphView, true));
				this.graphViews.Clear();
			}
			catch
			{
			}

			base.OnDestroy();
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu(menu, inflater);

			inflater.Inflate(2131492869, menu);
		}

		/// <summary>
		/// Menu actions are refused with a toast until both settings and configuration are loaded.
		/// Configuring is refused while running. Errors are shown to the user, and false is then
		/// returned.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			try
			{
				if (settings == null || graphCollection == null)
				{
					Toast.MakeText(this.Activity, WelmeBex.Resources.General.Strings.ConfigurationLoadingPleaseWaitText, ToastLength.Long).Show();
				}
				else
				{
					switch (item.ItemId)
					{
						case 2131230830:
							this.StartGraphing();
							return true;
						case 2131230831:
							this.StopGraphing();
							return true;
						case 2131230829:
							if (dataSource.IsStarted)
							{
								throw new InvalidOperationException(StringTable.DecodeText014());
							}

							ConfigureGraph();
							return true;
						default:
							return base.OnOptionsItemSelected(item);
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(this.Activity, ex);
			}

			return false;
		}

		private Activity HostActivity
		{
			get
			{
				return base.Activity;
			}
		}

		internal bool IsDataSourceActive
		{
			get
			{
				return (dataSource != null) && dataSource.IsStarted;
			}
		}

		internal float FontScale
		{
			get
			{
				return this.Resources.DisplayMetrics.ScaledDensity;
			}
		}

		private ChartPlotView CreateGraphView(IndexedPlotModel plotModel)
		{
			return new ChartPlotView(this.Activity, null, plotModel);
		}

		/// <summary>
		/// The view is added only when it is not already a child, so re-adding in OnStart cannot
		/// insert it twice.
		/// </summary>
		internal void AddGraphView(View view)
		{
			if (graphContainer.IndexOfChild(view) < 0)
			{
				view.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
				graphContainer.AddView(view);
			}
		}

		internal void ResetGraphs()
		{
			StopGraphing();
		}

		internal void RemoveGraphView(View view, bool dispose = true)
		{
			graphContainer.RemoveView(view);

			if (dispose)
			{
				view.Dispose();
			}
		}

		private void ShowConnectionRequiredMessage()
		{
			Toast.MakeText(this.Activity, WelmeBex.Resources.General.Strings.ConnectionRequiredToReadDataMessage, ToastLength.Long).Show();
		}

		private void OnScanToolReadingChanged(bool hasData, bool warnIfSelected)
		{
		}

		/// <summary>
		/// Edits only the plot in the first view and at most four of its items. OK compares each
		/// control with the current values and records whether display settings, the graph
		/// configuration, or both changed. It then rebuilds and saves only the changed parts.
		/// </summary>
		private void ConfigureGraph()
		{
			// Blocks a second dialog while one is open. The buttons and the dismiss event clear
			// the flag.
			if (isConfigDialogOpen)
			{
				return;
			}

			isConfigDialogOpen = true;

			IndexedPlotModel plotModel = (IndexedPlotModel)graphViews[0].Model;

			GraphItem[] graphItems = new GraphItem[4];

			GraphItem[] selectedGraphItems = (from graphItem in graphCollection
											  where graphItem.GraphIndex == plotModel.PlotIndex
											  select graphItem).ToArray();

			// Items beyond the fourth are not shown. Unused slots stay null and become empty rows.
			for (int x = 0; x < Math.Min(selectedGraphItems.Length, graphItems.Length); x++)
			{
				graphItems[x] = selectedGraphItems[x];
			}

			View view = ((LayoutInflater)this.Activity.GetSystemService(StringTable.DecodeText013())).Inflate(2131427405, null);

			LinearLayout container = view.FindViewById<LinearLayout>(2131230821);
			GraphItemRow[] graphItemViews = new GraphItemRow[graphItems.Length];
			for (int x = 0; x < graphItems.Length; x++)
			{
				graphItemViews[x] = new GraphItemRow(this.Activity, null);
				graphItemViews[x].BindItem(graphItems[x], x != 0, x);
				container.AddView(graphItemViews[x]);
			}

			EditText timeWindowView = view.FindViewById<EditText>(2131230825);
			timeWindowView.Text = Math.Round((double)graphCollection.TimeWindowSeconds, 2).ToString();

			CheckBox showLegendView = view.FindViewById<CheckBox>(2131230822);
			showLegendView.Checked = settings.ShowLegend;
			CheckBox showXLabelsView = view.FindViewById<CheckBox>(2131230826);
			showXLabelsView.Checked = settings.ShowLabels;
			CheckBox showYLabelsView = view.FindViewById<CheckBox>(2131230827);
			showYLabelsView.Checked = settings.Animated;

			Spinner samplingSelector = view.FindViewById<Spinner>(2131230823);
			EnumArrayAdapter<SamplingInterval> samplingAdapter = new EnumArrayAdapter<SamplingInterval>(this.Activity, global::Android.Resource.Layout.SimpleSpinnerDropDownItem) { ItemTextSize = 15f };
			samplingAdapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
			samplingSelector.Adapter = samplingAdapter;
			samplingSelector.SetSelection(samplingAdapter.GetItemIndex(graphCollection.SamplingInterval));

			Spinner yAxisPositionSelector = view.FindViewById<Spinner>(2131230828);
			EnumArrayAdapter<YAxisPosition> yAxisPositionAdapter = new EnumArrayAdapter<YAxisPosition>(this.Activity, global::Android.Resource.Layout.SimpleSpinnerItem);
			yAxisPositionAdapter.SetDropDownViewResource(global::Android.Resource.Layout.SimpleSpinnerDropDownItem);
			yAxisPositionSelector.Adapter = yAxisPositionAdapter;
			yAxisPositionSelector.SetSelection(yAxisPositionAdapter.GetItemIndex(settings.LabelOffset));

			AlertDialog.Builder builder = new AlertDialog.Builder(this.Activity);
			builder.SetView(view);
			builder.SetPositiveButton(WelmeBex.Resources.General.Strings.OKText, delegate (object sender, DialogClickEventArgs e)
			{
				try
				{
					bool graphSettingsChanged = false;
					bool graphConfigurationChanged = false;

					if (settings.ShowLegend != showLegendView.Checked)
					{
						settings.ShowLegend = showLegendView.Checked;
						graphSettingsChanged = true;
					}

					if (settings.ShowLabels != showXLabelsView.Checked)
					{
						settings.ShowLabels = showXLabelsView.Checked;
						graphSettingsChanged = true;
					}

					if (settings.Animated != showYLabelsView.Checked)
					{
						settings.Animated = showYLabelsView.Checked;
						graphSettingsChanged = true;
					}

					SamplingInterval samplingInterval = samplingAdapter.GetItem(samplingSelector.SelectedItemPosition);

					if (samplingInterval != graphCollection.SamplingInterval)
					{
						graphCollection.SamplingInterval = samplingInterval;
						graphConfigurationChanged = true;
					}

					YAxisPosition yAxisPosition = yAxisPositionAdapter.GetItem(yAxisPositionSelector.SelectedItemPosition);

					if (yAxisPosition != settings.LabelOffset)
					{
						settings.LabelOffset = yAxisPosition;
						graphSettingsChanged = true;
					}

					float timeWindow;

					// The window is changed only if the text parses to a positive, finite number
					// that differs from the current value. Otherwise the old value stays.
					if (float.TryParse(timeWindowView.Text, out timeWindow) &&
						timeWindow > 0f &&
						!float.IsNaN(timeWindow) &&
						!float.IsInfinity(timeWindow) &&
						graphCollection.TimeWindowSeconds != timeWindow)
					{
						graphCollection.TimeWindowSeconds = timeWindow;
						graphConfigurationChanged = true;
					}

					for (int x = 0; x < graphItems.Length; x++)
					{
						LoggableItem selectedItem = graphItemViews[x].SelectedItem;

						// A row with no selection leaves its slot untouched. A selection in an
						// empty slot creates an item with that slot's default color and the
						// current plot index, and appends it to the configuration.
						if (selectedItem != null)
						{
							if (graphItems[x] != null)
							{
								if (!graphItems[x].Item.IsSameItem(selectedItem))
								{
									graphItems[x].Item = selectedItem;
									graphConfigurationChanged = true;
								}
							}
							else
							{
								graphItems[x] = new GraphItem(selectedItem, GetDefaultColor(x));
								graphItems[x].GraphIndex = plotModel.PlotIndex;
								graphCollection.Add(graphItems[x]);
								graphConfigurationChanged = true;
							}

							if (graphItems[x].IsSmoothingEnabled != graphItemViews[x].IsSecondaryChecked)
							{
								graphItems[x].IsSmoothingEnabled = graphItemViews[x].IsSecondaryChecked;
								graphConfigurationChanged = true;
							}

							if (!ColorText2.AreEqual(graphItems[x].LineColor, graphItemViews[x].ItemColor))
							{
								graphItems[x].LineColor = graphItemViews[x].ItemColor;
								graphConfigurationChanged = true;
							}

							if (graphItems[x].IsVisible != graphItemViews[x].IsPrimaryChecked)
							{
								graphItems[x].IsVisible = graphItemViews[x].IsPrimaryChecked;
								graphConfigurationChanged = true;
							}
						}
					}

					// The non-short-circuit | evaluates both flags. The rebuild runs on either
					// change, and the background task writes only the file whose flag is set.
					if (graphConfigurationChanged | graphSettingsChanged)
					{
						LoadGraphConfiguration(graphCollection, null);

						ThreadHelper.RunInBackground(delegate ()
						{
							if (graphConfigurationChanged)
							{
								graphCollection.Save(StoredGraphsPath);
							}

							if (graphSettingsChanged)
							{
								settings.SaveToFile(ConfigurationPath);
							}
						});
					}
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.ShowErrorOnActivity(this.Activity, ex);
				}
				finally
				{
					isConfigDialogOpen = false;
				}
			});
			builder.SetNegativeButton(WelmeBex.Resources.General.Strings.CancelText, delegate (object sender, DialogClickEventArgs e)
			{
				try
				{
					AlertDialog dialog = (AlertDialog)sender;
					dialog.Dismiss();
					dialog.Dispose();
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.LogException(ex);
				}
				finally
				{
					isConfigDialogOpen = false;
				}
			});
			// Because the dialog cannot be cancelled, it closes only through its buttons. Each of
			// them resets isConfigDialogOpen.
			builder.SetCancelable(false);
			AlertDialog alert = builder.Show();
			alert.DismissEvent += delegate (object sender, EventArgs e)
			{
				isConfigDialogOpen = false;
			};
			alert.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
		}

		private void OnPlotPanChanged(object sender, PlotEventArgs e)
		{
		}

		public SensorGraphFragment()
		{
			graphViews = new List<ChartPlotView>();
		}

		private void UpdateScreen()
		{
			if (dataSource.State == CollectionState.Stopped)
			{
				OnScanToolReadingChanged(true, false);
				return;
			}

			OnScanToolReadingChanged(false, true);
		}

		/// <summary>
		/// Runs on the UI thread after a reader cycle reports an update, redrawing every plot from
		/// its series.
		/// </summary>
		private void RefreshGraphs()
		{
			foreach (ChartPlotView graphView in graphViews)
			{
				graphView.RefreshPlot();
			}
		}
	}
}
