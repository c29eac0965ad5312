using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;

using ApplicationModel;
using App.Helpers;
using App.Localization;
using Dashboards;
using ItemModels;
using WelmeBex.Resources.General;
using Reports;
using Sensors;

namespace WelmeBex.Mobile.Applications.Performance {
	[Activity(Label = "QuarterMileResultsActivity")]
	public partial class QuarterMileResultsActivity : CommonActivity {
		#region Types
		protected enum TimeSlice { First = 0, Second = 1, Third = 2 }
		protected enum FullTimeSlice { First = 0, Second = 1, Third = 2, Fourth = 3 }
		#endregion

		#region Static Members.
		static private readonly string endSpeedFormatString = StringTable.DecodeText058();
		#endregion

		#region Fields
		private DialogManager dialogManager;
		private TextView vehicleNameTextView;
		private string accelerationMetricsAbbreviation = string.Empty;
		#endregion

		#region Constructor
		public QuarterMileResultsActivity() {
			fileSpeedResultsGridRows = new Dictionary<PerformanceSpeedFeatureTypes, PerformanceFeatureGridRow>();
			fileQuarterMileResultsGridRows = new Dictionary<PerformanceFeatureTypes, PerformanceFeatureGridRow>();
		}
		#endregion

		#region Methods
		protected override void OnCreate(Bundle savedInstanceState) {
			try {
				base.OnCreate(savedInstanceState);
				SetTitle(Resource.String.auto_performance_test_results_activity_label);

				Window.AddFlags(WindowManagerFlags.Fullscreen);
				SetContentView(Resource.Layout.FileDemoResultsLayout);
				dialogManager = new DialogManager(this);

				BindFormElements();
			}
			catch (Exception ex) {
				AppCore.ErrorReporter.Log(ex);
			}
		}

		public override bool OnCreateOptionsMenu(IMenu menu) {
			try {
				base.OnCreateOptionsMenu(menu);

				MenuInflater.Inflate(Resource.Menu.FileQuarterMileResultsMenu, menu);
				return true;
			}
			catch (Exception ex) {
				AppCore.ErrorReporter.Log(ex);
			}

			return false;
		}

		protected override void OnStart() {
			try {
				AppCore.ErrorReporter.AttachDialogManager(dialogManager);
				ThreadHelper.RunInBackground(populateUiFromResult);
			}
			catch (Exception ex) {
				AppCore.ErrorReporter.Log(ex);
			}
			finally {
				base.OnStart();
			}
		}

		private void trySaveResults() {
			ThreadHelper.RunInBackground(shareResults);
		}

		private void BindFormElements() {
			int dividerHeightInPixels = DpToPixels(1);

			vehicleNameTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_vehicle_name_text_view);

			TextView featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_sixty_foot_feature_text_view);
			TextView timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_sixty_foot_time_text_view);
			TextView endSpeedTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_sixty_foot_end_speed_text_view);

			fileSpeedResultsGridRows.Add(
				PerformanceSpeedFeatureTypes.SixtyFoot,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, endSpeedTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_three_thirty_foot_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_three_thirty_foot_time_text_view);
			endSpeedTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_three_thirty_foot_end_speed_text_view);

			fileSpeedResultsGridRows.Add(
				PerformanceSpeedFeatureTypes.ThreeThirtyFoot,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, endSpeedTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_eighth_mile_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_eighth_mile_time_text_view);
			endSpeedTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_eighth_mile_end_speed_text_view);

			fileSpeedResultsGridRows.Add(
				PerformanceSpeedFeatureTypes.EighthMile,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, endSpeedTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_thousand_foot_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_thousand_foot_time_text_view);
			endSpeedTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_thousand_foot_end_speed_text_view);

			fileSpeedResultsGridRows.Add(
				PerformanceSpeedFeatureTypes.ThousandFoot,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, endSpeedTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_quarter_mile_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_quarter_mile_time_text_view);
			endSpeedTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_quarter_mile_end_speed_text_view);

			fileSpeedResultsGridRows.Add(PerformanceSpeedFeatureTypes.QuarterMile,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, endSpeedTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_10_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_10_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToTen,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_20_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_20_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToTwenty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_30_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_30_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToThirty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_40_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_40_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToForty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_50_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_50_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToFifty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_60_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_60_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToSixty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_70_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_70_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToSeventy,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_80_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_80_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToEighty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_90_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_90_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToNinety,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_100_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_100_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundred,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_110_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_110_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredTen,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_120_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_120_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredTwenty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_130_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_130_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredThirty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_140_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_140_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredForty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_150_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_150_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredFifty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_160_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_160_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredSixty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_170_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_170_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredSeventy,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_180_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_180_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredEighty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_190_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_190_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredNinety,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_200_feature_text_view);
			timeTextView = FindViewById<TextView>(Resource.Id.auto_performance_test_results_zero_to_200_time_text_view);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToTwoHundred,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));
		}

		protected int DpToPixels(float dp) {
			return (int)(dp * Resources.DisplayMetrics.Density);
		}

		private void PopulateForm(EncapsulatedPerformanceResult quarterMileResultsWrapper) {
			if (quarterMileResultsWrapper != null) {

				accelerationMetricsAbbreviation = quarterMileResultsWrapper.GetAccelerationMetricsAbbreviation();
				PopulateForm();
				vehicleNameTextView.Text = quarterMileResultsWrapper.GetTestDate().ToLocalTime().ToString(StringTable.DecodeText059());

				if (fileSpeedResultsGridRows != null && quarterMileResultsWrapper.GetOrderedSpeedFeatureResults() != null) {
					foreach (PerformanceSpeedFeatureResult resultContainer in quarterMileResultsWrapper.GetOrderedSpeedFeatureResults()) {
						bindSpeedFeatureTestResult(resultContainer.GetSpeedFeatureType(), resultContainer.GetDisplayText(), resultContainer.GetEndSpeedInDisplayFormat());
					}
				}

				if (fileQuarterMileResultsGridRows != null && quarterMileResultsWrapper.GetOrderedPerformanceFeatureResults() != null) {
					foreach (PerformanceFeatureResult resultContainer in quarterMileResultsWrapper.GetOrderedPerformanceFeatureResults()) {
						bindPerformanceFeatureTestResult(resultContainer.GetFeatureType(), resultContainer.GetDisplayText());
					}
				}
			}
		}

		private void bindSpeedFeatureTestResult(
			PerformanceSpeedFeatureTypes featureType,
			string testResultDisplayText,
			string endSpeedInDisplayFormat) {

			PerformanceFeatureGridRow gridRow;
			if (fileSpeedResultsGridRows.TryGetValue(featureType, out gridRow)) {
				gridRow.ColumnTextViews[1].Text = testResultDisplayText;
				gridRow.ColumnTextViews[2].Text = string.Format(StringTable.DecodeText046(), endSpeedInDisplayFormat, accelerationMetricsAbbreviation);
			}
		}

		private void bindPerformanceFeatureTestResult(PerformanceFeatureTypes featureType, string testResultDisplayText) {
			PerformanceFeatureGridRow gridRow;
			if (fileQuarterMileResultsGridRows.TryGetValue(featureType, out gridRow)) {
				gridRow.ColumnTextViews[1].Text = testResultDisplayText;
			}
		}

		private void PopulateForm() {
			vehicleNameTextView.Text = string.Empty;
			if (fileSpeedResultsGridRows != null) {
				foreach (KeyValuePair<PerformanceSpeedFeatureTypes, PerformanceFeatureGridRow> speedGridRow in fileSpeedResultsGridRows) {
					speedGridRow.Value.ColumnTextViews[1].Text = Strings.PerformanceTimePlaceholderText;
					speedGridRow.Value.ColumnTextViews[2].Text = string.Format(endSpeedFormatString, accelerationMetricsAbbreviation);

					speedGridRow.Value.Reset();
				}
			}

			if (fileQuarterMileResultsGridRows != null) {
				foreach (KeyValuePair<PerformanceFeatureTypes, PerformanceFeatureGridRow> gridRow in fileQuarterMileResultsGridRows) {
					gridRow.Value.ColumnTextViews[1].Text = Strings.PerformanceTimePlaceholderText;
					gridRow.Value.ColumnTextViews[0].Text = string.Format(StringTable.DecodeText046(), EnumNameResolver.GetDisplayName(gridRow.Key), accelerationMetricsAbbreviation);

					gridRow.Value.Reset();
				}
			}
		}

        public override bool OnOptionsItemSelected(IMenuItem item) {
			try {
				if (item.ItemId == Resource.Id.file_quarter_mile_results_menu_share) {
					trySaveResults();
					return true;
				}
				else {
					return base.OnOptionsItemSelected(item);
				}
			}
			catch (Exception ex) {
				AppCore.ErrorReporter.Log(ex);
			}

			return false;
		}

		private void populateUiFromResult() {
			Vehicle activeVehicle = AppCore.ConnectionService.GetActiveVehicle();
			if (activeVehicle != null) {
				EncapsulatedPerformanceResult resultWrapper = PerformanceResultStore.Load(activeVehicle.GetId());
				ThreadHelper.PostToUiThreadGuarded(() => PopulateForm(resultWrapper));
			}
		}

		private void shareResults() {
			Vehicle activeVehicle = AppCore.ConnectionService.GetActiveVehicle();
			if (activeVehicle != null) {
				EncapsulatedPerformanceResult message = PerformanceResultStore.Load(activeVehicle.GetId());

				if (message != null) {
					HtmlReport report = ReportBuilder.CreateQuarterMileReport(message, AppCore.ProductName, AssemblyInfo.FromAssembly(Assembly.GetExecutingAssembly()));
					string directory = null;
					Java.IO.File dir = GetExternalFilesDir(null);
					if (dir != null) {
						directory = dir.AbsolutePath;
					}
					else {
						directory = AppCore.DocumentsDirectory;
					}
					string htmlFilenameFullPath = Path.Combine(directory, String.Format(Strings.QuarterMileResultsHtmlFilenameFormatString, DateTimeFormatHelper.getCsvDateTimeString(message.GetTestDate().ToLocalTime())));

					using (var stream = new FileStream(htmlFilenameFullPath, FileMode.Create)) {
						using (var streamWriter = new StreamWriter(stream)) {
							streamWriter.Write(report.GetHtml());
						}
					}
					ThreadHelper.PostToUiThreadGuarded(() => FileSharing.ShareFile(this, htmlFilenameFullPath, String.Format(StringTable.ReadTextBlock059(), AppCore.ProductName), StringTable.ReadTextBlock050()));
				}
				else {
					ThreadHelper.PostToUiThreadGuarded(showNoResultsForVehicleMessage);
				}
			}
			else {
				ThreadHelper.PostToUiThreadGuarded(showNoResultsMessage);
			}
		}

		private void showNoResultsForVehicleMessage() {
			Toast.MakeText(this, Strings.NoQuarterMileResultsToShareForThisVehicleText, ToastLength.Long).Show();
		}

		private void showNoResultsMessage() {
			Toast.MakeText(this, Strings.NoQuarterMileResultsToShareText, ToastLength.Long).Show();
		}
		#endregion
	}
}
