/*
 * Shows the stored quarter-mile result for the active vehicle and can share it as an HTML file.
 * OnCreate inflates the layout, and BindFormElements maps each result type to its row of TextViews
 * in two dictionaries. OnStart loads the result on a background thread and posts PopulateForm to
 * the UI thread. PopulateForm first resets every row to placeholders, then fills the rows that
 * have results. The share menu item writes an HTML report in the background, then posts either a
 * share action or a toast back to the UI thread.
 */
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
		/// <summary>
		/// This format is applied in PopulateForm with the acceleration abbreviation as its only
		/// argument, to fill the end-speed placeholders.
		/// </summary>
		static private readonly string endSpeedFormatString = StringTable.DecodeText058();
		#endregion

		#region Fields
		/// <summary>
		/// Created in OnCreate and attached to the error reporter in OnStart, so OnStart relies on
		/// OnCreate having run without failing first.
		/// </summary>
		private DialogManager dialogManager;
		/// <summary>
		/// Bound to the DateTimeTitle view; PopulateForm writes the formatted test date here, not a
		/// vehicle name.
		/// </summary>
		private TextView vehicleNameTextView;
		/// <summary>
		/// Stays empty until a result is loaded, so placeholders formatted before then carry an
		/// empty abbreviation.
		/// </summary>
		private string accelerationMetricsAbbreviation = string.Empty;
		/// <summary>
		/// Rows with label, time and end-speed columns, keyed by distance-style feature type.
		/// </summary>
		private Dictionary<PerformanceSpeedFeatureTypes, PerformanceFeatureGridRow> fileSpeedResultsGridRows;
		/// <summary>
		/// Rows with only label and time columns, keyed by the 0-to-N speed feature types.
		/// </summary>
		private Dictionary<PerformanceFeatureTypes, PerformanceFeatureGridRow> fileQuarterMileResultsGridRows;
		#endregion

		#region Constructor
		/// <summary>
		/// The dictionaries are created here, before OnCreate, so BindFormElements can add to them
		/// and the null checks in PopulateForm always pass.
		/// </summary>
		public QuarterMileResultsActivity() {
			fileSpeedResultsGridRows = new Dictionary<PerformanceSpeedFeatureTypes, PerformanceFeatureGridRow>();
			fileQuarterMileResultsGridRows = new Dictionary<PerformanceFeatureTypes, PerformanceFeatureGridRow>();
		}
		#endregion

		#region Methods
		/// <summary>
		/// SetContentView must run before BindFormElements, because FindViewById only finds views
		/// in the inflated layout. If an exception occurs, it is logged and swallowed, which can
		/// leave the rows only partly bound.
		/// </summary>
		protected override void OnCreate(Bundle savedInstanceState) {
			try {
				base.OnCreate(savedInstanceState);
				SetTitle(Resource.String.ResultsText);

				// Hides the status bar while this screen is shown.
				Window.AddFlags(WindowManagerFlags.Fullscreen);
				SetContentView(Resource.Layout.QuarterMileResults);
				dialogManager = new DialogManager(this);

				BindFormElements();
			}
			catch (Exception ex) {
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// Returning true shows the inflated menu; after an exception it returns false, so no menu
		/// is shown.
		/// </summary>
		public override bool OnCreateOptionsMenu(IMenu menu) {
			try {
				base.OnCreateOptionsMenu(menu);

				MenuInflater.Inflate(Resource.Menu.QuarterMileResultsMenu, menu);
				return true;
			}
			catch (Exception ex) {
				AppCore.ErrorReporter.LogException(ex);
			}

			return false;
		}

		/// <summary>
		/// The base OnStart call sits in finally, so it runs even when attaching the error reporter
		/// or queueing the load throws.
		/// </summary>
		protected override void OnStart() {
			try {
				AppCore.ErrorReporter.Attach(dialogManager);
				// The result is loaded off the UI thread; populateUiFromResult posts the view
				// updates back itself.
				ThreadHelper.RunInBackground(populateUiFromResult);
			}
			catch (Exception ex) {
				AppCore.ErrorReporter.LogException(ex);
			}
			finally {
				base.OnStart();
			}
		}

		/// <summary>
		/// Only queues shareResults on a background thread; all the checks and any feedback happen
		/// there.
		/// </summary>
		private void trySaveResults() {
			ThreadHelper.RunInBackground(shareResults);
		}

		/// <summary>
		/// Uses Dictionary.Add, which throws on a duplicate key, so this must run once per
		/// instance. OnCreate is the only caller.
		/// </summary>
		private void BindFormElements() {
			// For example, on a screen with a density of 2.0 the divider becomes 2 pixels tall.
			int dividerHeightInPixels = DpToPixels(1);

			vehicleNameTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_DateTimeTitle);

			TextView featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_SixtyFeetTextLabel);
			TextView timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_SixtyFeetTimeValueLabel);
			TextView endSpeedTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_SixtyFeetSpeedValueLabel);

			// The five distance rows get a third column for end speed, which
			// bindSpeedFeatureTestResult writes at index 2.
			fileSpeedResultsGridRows.Add(
				PerformanceSpeedFeatureTypes.SixtyFoot,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, endSpeedTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_ThreeHundredThirtyFeetTextLabel);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_ThreeHundredThirtyFeetTimeValueLabel);
			endSpeedTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_ThreeHundredThirtyFeetSpeedValueLabel);

			fileSpeedResultsGridRows.Add(
				PerformanceSpeedFeatureTypes.ThreeThirtyFoot,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, endSpeedTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_EighthMileTextLabel);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_EighthMileTimeValueLabel);
			endSpeedTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_EighthMileSpeedValueLabel);

			fileSpeedResultsGridRows.Add(
				PerformanceSpeedFeatureTypes.EighthMile,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, endSpeedTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_ThousandFeetTextLabel);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_ThousandFeetTimeValueLabel);
			endSpeedTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_ThousandFeetSpeedValueLabel);

			fileSpeedResultsGridRows.Add(
				PerformanceSpeedFeatureTypes.ThousandFoot,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, endSpeedTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_QuarterMileTextLabel);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_QuarterMileTimeValueLabel);
			endSpeedTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_QuarterMileSpeedValueLabel);

			fileSpeedResultsGridRows.Add(PerformanceSpeedFeatureTypes.QuarterMile,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, endSpeedTextView, dividerHeightInPixels));

			// The 0-to-N rows from here on are built with two columns only, so only indexes 0 and
			// 1 are written for them.
			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to10TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to10TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToTen,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to20TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to20TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToTwenty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to30TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to30TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToThirty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to40TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to40TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToForty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to50TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to50TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToFifty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to60TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to60TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToSixty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to70TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to70TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToSeventy,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to80TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to80TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToEighty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to90TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to90TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToNinety,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to100TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to100TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundred,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to110TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to110TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredTen,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to120TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to120TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredTwenty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to130TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to130TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredThirty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to140TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to140TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredForty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to150TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to150TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredFifty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to160TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to160TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredSixty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to170TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to170TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredSeventy,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to180TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to180TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredEighty,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to190TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to190TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToOneHundredNinety,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));

			featureTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to200TextTextView);
			timeTextView = FindViewById<TextView>(Resource.Id.QuarterMileResults_0to200TimeTextView);

			fileQuarterMileResultsGridRows.Add(PerformanceFeatureTypes.ZeroToTwoHundred,
				new PerformanceFeatureGridRow(featureTextView, timeTextView, dividerHeightInPixels));
		}

		/// <summary>
		/// The cast truncates rather than rounds, so 1 dp at density 1.5 gives 1 pixel and at
		/// density 0.75 gives 0.
		/// </summary>
		protected int DpToPixels(float dp) {
			return (int)(dp * Resources.DisplayMetrics.Density);
		}

		/// <summary>
		/// A null result leaves the form unchanged. The abbreviation is set before the
		/// parameterless PopulateForm, so the placeholders it writes already use it. The date is
		/// written only after that reset has cleared the title.
		/// </summary>
		private void PopulateForm(EncapsulatedPerformanceResult quarterMileResultsWrapper) {
			if (quarterMileResultsWrapper != null) {

				accelerationMetricsAbbreviation = quarterMileResultsWrapper.GetAccelerationMetricsAbbreviation();
				PopulateForm();
				// The stored test date is converted to local time and formatted with a pattern
				// taken from StringTable.
				vehicleNameTextView.Text = quarterMileResultsWrapper.GetTestDate().ToLocalTime().ToString(StringTable.DecodeText059());

				// Results are bound in the order the wrapper gives them. A type with no matching
				// row is skipped by the TryGetValue in the bind method.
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

		/// <summary>
		/// Column 1 receives the time text. Column 2 receives the end speed and the abbreviation,
		/// combined through a two-argument format from StringTable.
		/// </summary>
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

		/// <summary>
		/// Only the time column changes here; the label in column 0 keeps the text set during the
		/// reset.
		/// </summary>
		private void bindPerformanceFeatureTestResult(PerformanceFeatureTypes featureType, string testResultDisplayText) {
			PerformanceFeatureGridRow gridRow;
			if (fileQuarterMileResultsGridRows.TryGetValue(featureType, out gridRow)) {
				gridRow.ColumnTextViews[1].Text = testResultDisplayText;
			}
		}

		/// <summary>
		/// Sets every row back to its empty state. Speed rows keep their layout label and get a
		/// time placeholder plus an end-speed placeholder. Acceleration rows get their label
		/// rebuilt from the feature's description and the current abbreviation. Each row's Reset is
		/// then called.
		/// </summary>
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
					// The label is rebuilt on each reset, so a change of units is reflected in
					// labels such as a 0-to-60 row.
					gridRow.Value.ColumnTextViews[0].Text = string.Format(StringTable.DecodeText046(), WelmeBex.Resources.ResourceUtilities.GetDescription(gridRow.Key), accelerationMetricsAbbreviation);

					gridRow.Value.Reset();
				}
			}
		}

        /// <summary>
        /// Only the share item is handled here. Other items go to the base class. After an
        /// exception it returns false, meaning the item was not handled.
        /// </summary>
        public override bool OnOptionsItemSelected(IMenuItem item) {
			try {
				if (item.ItemId == Resource.Id.QuarterMileResultsMenu_Share) {
					trySaveResults();
					return true;
				}
				else {
					return base.OnOptionsItemSelected(item);
				}
			}
			catch (Exception ex) {
				AppCore.ErrorReporter.LogException(ex);
			}

			return false;
		}

		/// <summary>
		/// Runs on a background thread. With no active vehicle nothing is posted, so the form keeps
		/// whatever it showed before.
		/// </summary>
		private void populateUiFromResult() {
			Vehicle activeVehicle = AppCore.ConnectionService.GetActiveVehicle();
			if (activeVehicle != null) {
				EncapsulatedPerformanceResult resultWrapper = PerformanceResultStore.Load(activeVehicle.GetId());
				// The loaded result, possibly null, is captured by the lambda and handed to
				// PopulateForm on the UI thread.
				ThreadHelper.PostToUiThreadGuarded(() => PopulateForm(resultWrapper));
			}
		}

		/// <summary>
		/// Has three outcomes: no active vehicle shows one toast, no stored result shows another,
		/// and otherwise the report file is written and then shared.
		/// </summary>
		private void shareResults() {
			Vehicle activeVehicle = AppCore.ConnectionService.GetActiveVehicle();
			if (activeVehicle != null) {
				EncapsulatedPerformanceResult message = PerformanceResultStore.Load(activeVehicle.GetId());

				if (message != null) {
					// The report embeds the product name and the running assembly's version text
					// next to the stored result.
					HtmlReport report = ReportBuilder.CreateQuarterMileReport(message, AppCore.ProductName, AssemblyInfo.GetVersionText(Assembly.GetExecutingAssembly()));
					string directory = null;
					// GetExternalFilesDir returns null when shared storage is not available, which
					// is why the app documents directory is used as the fallback.
					Java.IO.File dir = GetExternalFilesDir(null);
					if (dir != null) {
						directory = dir.AbsolutePath;
					}
					else {
						directory = AppCore.DocumentsDirectory;
					}
					// The file name comes from the test date's local timestamp, so sharing the
					// same result twice reuses one name.
					string htmlFilenameFullPath = Path.Combine(directory, String.Format(Strings.QuarterMileResultsHtmlFilenameFormatString, FileNameFormatter.FormatTimestamp(message.GetTestDate().ToLocalTime())));

					// FileMode.Create overwrites an existing file of that name. Both usings close
					// the file before the share is posted, so the receiving app reads the complete
					// report.
					using (var stream = new FileStream(htmlFilenameFullPath, FileMode.Create)) {
						using (var streamWriter = new StreamWriter(stream)) {
							streamWriter.Write(report.GetHtml());
						}
					}
					// Starting the share must happen on the UI thread, so it is posted with the
					// file path and the two share texts.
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

		/// <summary>
		/// Shown when a vehicle is active but no quarter-mile result is stored for it.
		/// </summary>
		private void showNoResultsForVehicleMessage() {
			Toast.MakeText(this, Strings.NoQuarterMileResultsToShareForThisVehicleText, ToastLength.Long).Show();
		}

		/// <summary>
		/// Shown when no vehicle is active at the moment of sharing.
		/// </summary>
		private void showNoResultsMessage() {
			Toast.MakeText(this, Strings.NoQuarterMileResultsToShareText, ToastLength.Long).Show();
		}
		#endregion
	}
}
