/*
 * Shows a list of seven diagnostic report sections, reads them from the connected vehicle, and
 * lets the user open, save, share or reload stored reports. An ItemStateController built with this
 * fragment pushes per-slot state and data through the IItemView members, which map each slot to a
 * row and move the change onto the UI thread. A fresh read goes through StartReadReports, then an
 * optional vehicle-operation warning, then ClearCurrentReport, ClearRowsAndLoad on the UI thread
 * and LoadRowsInBackground on a worker. The current report lives in the static
 * ItemStateController.Snapshot, which menu actions, auto-save and the stored-report picker share.
 * Three volatile flags keep reads, clears and warnings from overlapping across threads.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using WelmeBex.Mobile.Applications.Diagnostics;
using Adapters;
using App.Diagnostics;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using Dashboards;

namespace App.Items
{
	[Android.Runtime.Register("drf")]
	internal partial class DiagnosticReportFragment : AndroidX.Fragment.App.ListFragment, IItemView
	{
		/// <summary>
		/// One row per report section. GetRowForSlot maps controller slots to these fields, and
		/// they are the same objects placed in the adapter, so changing one changes what the list
		/// shows after NotifyDataSetChanged.
		/// </summary>
		private DiagnosticReportRow monitorTestsRow;
		private DiagnosticReportRow troubleCodesRow;
		private DiagnosticReportRow freezeFrameRow;
		private DiagnosticReportRow oxygenSensorsRow;
		private DiagnosticReportRow onBoardMonitoringRow;
		private DiagnosticReportRow vehicleInfoRow;
		private DiagnosticReportRow pidSnapshotRow;
		/// <summary>
		/// Created in OnCreateView with this fragment as its view. Its StatusChanged event drives
		/// auto-save, and it is cancelled in OnDetach.
		/// </summary>
		private ItemStateController reportSession;
		/// <summary>
		/// Set while the stored-report picker is open so that deleting its last entry can dismiss
		/// it. ReportPickerState clears it when the dialog is dismissed.
		/// </summary>
		private AlertDialog reportDialog;
		/// <summary>
		/// These flags are volatile because the UI thread, activity callbacks and background work
		/// all read and write them. isReadQueued is held only for the length of one ReadReports
		/// call. isClearPending stays true from ClearCurrentReport until LoadRowsInBackground
		/// finishes. isWarningShown stays true until the user answers the warning.
		/// </summary>
		private volatile bool isReadQueued;
		private volatile bool isClearPending;
		private volatile bool isWarningShown;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Android.OS.Bundle savedInstanceState)
		{
			try
			{
				AndroidX.Fragment.App.FragmentActivity context = Activity;
				// Inflating with attachToRoot false lets the ListFragment host add the view
				// itself.
				View viewRoot = inflater.Inflate(2131427385, container, false);
				reportSession = new ItemStateController(this);
				reportSession.StatusChanged += OnAutoSaveRequested;
				// Each row starts with no item, so it shows empty status text and no image until
				// the controller supplies data.
				monitorTestsRow = new DiagnosticReportRow(context, WelmeBex.Resources.General.Strings.MonitorTestsText, null);
				troubleCodesRow = new DiagnosticReportRow(context, WelmeBex.Resources.General.Strings.TroubleCodesText, null);
				freezeFrameRow = new DiagnosticReportRow(context, WelmeBex.Resources.General.Strings.FreezeFrameText, null);
				oxygenSensorsRow = new DiagnosticReportRow(context, WelmeBex.Resources.General.Strings.OxygenSensorsMode05Text, null);
				onBoardMonitoringRow = new DiagnosticReportRow(context, WelmeBex.Resources.General.Strings.OnBoardMonitoringMode06Text, null);
				vehicleInfoRow = new DiagnosticReportRow(context, WelmeBex.Resources.General.Strings.VehicleInformationMode09Text, null);
				pidSnapshotRow = new DiagnosticReportRow(context, WelmeBex.Resources.General.Strings.PIDSnapshotText, null);
				// The first entry is a plain string title placed ahead of the rows. The typed
				// enumerator of DiagnosticReportAdapter skips it, so loops over the adapter only
				// see rows.
				ListAdapter = new DiagnosticReportAdapter(context, 2131427386, new object[] { WelmeBex.Resources.General.Strings.DiagnosticReportText,
																							monitorTestsRow,
																							troubleCodesRow,
																							freezeFrameRow,
																							oxygenSensorsRow,
																							onBoardMonitoringRow,
																							vehicleInfoRow,
																							pidSnapshotRow
																						});
				// With no connection, the rows are cleared and then handed to ApplyAllItemData
				// instead of starting a read.
				if (AppCore.Clock.GetConnection().IsConnected() == false)
				{
					ResetRows();
				}
				return viewRoot;
			}
			catch (Exception ex)
			{
				// On failure the error is only logged and null is returned, leaving the fragment
				// without a view.
				AppCore.ErrorReporter.LogException(ex);
			}
			return null;
		}

		public override void OnResume()
		{
			try
			{
				base.OnResume();
				// Snapshot is static, so a report read or loaded earlier survives this fragment
				// being recreated.
				Reports.DiagnosticReport report = ItemStateController.Snapshot;
				// When connected with no report, a read starts. Any existing report, live or
				// stored, is redrawn instead, so resuming never discards a loaded report.
				if (AppCore.Clock.GetConnection().IsConnected() && report == null)
				{
					StartReadReports();
				}
				else if (report != null)
				{
					ResetRows();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		public override void OnStart()
		{
			try
			{
				// Connection events are subscribed only between OnStart and OnStop, so a reconnect
				// while the fragment is stopped does not trigger a read.
				AppCore.Clock.GetConnection().AddConnectionChangedHandler(new EventHandler<ConnectionChangedEventArgs>(OnConnectionStateChanged));
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			finally
			{
				base.OnStart();
			}
		}

		public override void OnStop()
		{
			try
			{
				AppCore.Clock.GetConnection().RemoveConnectionChangedHandler(new EventHandler<ConnectionChangedEventArgs>(OnConnectionStateChanged));
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			finally
			{
				base.OnStop();
			}
		}

		public override void OnDetach()
		{
			try
			{
				// Any failure in Cancel is ignored so that base.OnDetach always runs.
				reportSession.Cancel();
			}
			catch
			{
			}
			finally
			{
				base.OnDetach();
			}
		}

		/// <summary>
		/// Callers may be on a background thread. The state is captured in a RowStateUpdater so the
		/// row changes only on the UI thread, where the adapter can be notified.
		/// </summary>
		private void SetRowState(DiagnosticReportRow row, ItemState state)
		{
			RowStateUpdater updater = new RowStateUpdater();
			updater.owner = this;
			updater.rowItem = row;
			updater.state = state;
			ThreadHelper.RunOnUiThread(Activity, new Action(updater.ApplyRowState));
		}

		/// <summary>
		/// Same pattern as SetRowState, but the row's item and state are replaced in one step, so
		/// the status text is computed from a matching pair.
		/// </summary>
		private void SetRowItem(DiagnosticReportRow row, ItemState state, object itemData)
		{
			RowItemUpdater updater = new RowItemUpdater();
			updater.owner = this;
			updater.rowItem = row;
			updater.item = itemData;
			updater.state = state;
			ThreadHelper.RunOnUiThread(Activity, new Action(updater.ApplyRowItem));
		}

		/// <summary>
		/// When the operation warning is turned off and IsJ1850 returns false, the report is
		/// cleared and reloaded at once. Otherwise ReadReportsAction decides on the activity
		/// whether a warning is needed. Connections where IsJ1850 is true always take that path,
		/// even when the user opted out of the warning.
		/// </summary>
		private void StartReadReports()
		{
			ReadReportsAction readReports = new ReadReportsAction();
			readReports.owner = this;
			readReports.isJ8150 = AppCore.Clock.GetConnection().IsJ1850();
			if (!AppCore.Preferences.ConnectionPreferences.ShowOperationWarning && !readReports.isJ8150)
			{
				ClearCurrentReport();
				return;
			}
			ThreadHelper.RunGuardedOnActivity(Activity, new Action(readReports.ReadReports));
		}

		/// <summary>
		/// Runs the dialog on the activity UI thread. isJ8150 picks the plain yes/no dialog instead
		/// of the one with a do-not-show-again checkbox.
		/// </summary>
		private void ShowVehicleWarning(bool isJ8150)
		{
			VehicleWarningHandler warningHandler = new VehicleWarningHandler();
			warningHandler.owner = this;
			warningHandler.isJ8150 = isJ8150;
			ThreadHelper.RunOnActivityUiThread(Activity, new Action(warningHandler.ShowWarning));
		}

		/// <summary>
		/// The isClearPending guard drops repeat calls while a clear and reload is in progress.
		/// Snapshot is set to null first, so auto-save and the save and share menu items see no
		/// report in the meantime.
		/// </summary>
		private void ClearCurrentReport()
		{
			if (!isClearPending)
			{
				isClearPending = true;
				ItemStateController.Snapshot = null;
				ThreadHelper.PostToUiThread(new Action(ClearRowsAndLoad));
			}
		}

		/// <summary>
		/// Picks the detail fragment from the runtime type of the row's item; an unmatched type
		/// opens nothing. The fragment instance is handed over through the static PendingFragment.
		/// The bundle, with ItemKeySecondary set to true, travels as the ItemKeyPrimary extra.
		/// </summary>
		private void OpenReportChildActivity(object item)
		{
			Android.OS.Bundle data = new Android.OS.Bundle();
			data.PutBoolean(ItemStateController.ItemKeySecondary, true);
			AndroidX.Fragment.App.Fragment fragInstance = null;
			if (item is MonitorStatus)
			{
				fragInstance = new ReadinessListFragment();
			}
			else if (item is TroubleCodeResult)
			{
				fragInstance = new TroubleCodesFragment();
			}
			else if (item is FreezeFrameData)
			{
				fragInstance = new FreezeFrameFragment();
			}
			else if (item is OxygenSensorTestResults)
			{
				fragInstance = new OxygenSensorFragment();
			}
			else if (item is OnBoardMonitorResults)
			{
				fragInstance = new OnboardMonitorFragment();
			}
			else if (item is VehicleReport)
			{
				fragInstance = new VehicleInfoFragment();
			}
			else if (item is PidSnapshotList)
			{
				fragInstance = new PageListFragment();
			}
			if (fragInstance != null)
			{
				ReportFragmentChildActivity.PendingFragment = fragInstance;
				Intent descriptionChildIntent = new Intent(Activity, typeof(ReportFragmentChildActivity));
				descriptionChildIntent.PutExtra(ItemStateController.ItemKeyPrimary, data);
				this.StartActivity(descriptionChildIntent);
			}
		}

		/// <summary>
		/// storedReports is kept in a field while the dialog is open because both the click handler
		/// and the delete handler index into it.
		/// </summary>
		private void ShowReportPicker()
		{
			ReportPickerState pickerState = new ReportPickerState();
			pickerState.owner = this;
			Sensors.Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();
			if (vehicle == null)
			{
				Toast.MakeText(Activity, WelmeBex.Resources.General.Strings.VehicleMustBeSelectedToLoadDiagnosticReportsText, ToastLength.Long).Show();
				return;
			}
			// Bails out with a toast when no vehicle is selected. The same happens when the
			// vehicle has no stored diagnostic reports, and then storedReports is reset to null.
			storedReports = Sensors.DashboardRepository.GetReports(vehicle, Sensors.ReportCategory.Diagnostic);
			if (storedReports.Count == 0)
			{
				Toast.MakeText(Activity, WelmeBex.Resources.General.Strings.NoStoredDiagnosticReportsText, ToastLength.Long).Show();
				storedReports = null;
				return;
			}
			// The list is reversed before the dialog rows are built, so the dialog shows the
			// repository order backwards and dialog row i still refers to storedReports[i].
			storedReports.Reverse();
			AlertDialog.Builder builder = new AlertDialog.Builder(Activity);
			builder.SetTitle(WelmeBex.Resources.General.Strings.SelectDiagnosticReportCaptionText);
			List<NameValueRow> dialogReports = new List<NameValueRow>(storedReports.Count);
			foreach (Sensors.StoredReport storedReport in storedReports)
			{
				// Each entry keeps its stored report, so a delete can remove that exact item from
				// the repository and from storedReports.
				dialogReports.Add(new StoredItemEntry(storedReport.GetName(), storedReport.GetDateStored().ToString(), storedReport));
			}
			pickerState.adapter = new DeletableNameValueAdapter(Activity, 2131427485, dialogReports);
			pickerState.adapter.RowDeleted += OnStoredReportDeleted;
			builder.SetAdapter(pickerState.adapter, (EventHandler<DialogClickEventArgs>)OnReportPickerClick);
			AlertDialog alertDialog = builder.Show();
			alertDialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
			reportDialog = alertDialog;
			// ReportPickerState holds the adapter so that on dismiss it can unhook RowDeleted and
			// clear reportDialog.
			alertDialog.DismissEvent += pickerState.OnPickerDismissed;
		}

		/// <summary>
		/// Sets every row back to Unknown with no item, then calls ApplyAllItemData so the
		/// controller can push its current data back through IItemView.
		/// </summary>
		private void ResetRows()
		{
			foreach (DiagnosticReportRow row in (DiagnosticReportAdapter)ListAdapter)
			{
				row.Clear();
			}
			reportSession.ApplyAllItemData();
		}

		/// <summary>
		/// Formatting and file writing run in the background; ExportReportAction then hands the
		/// file to sharing on the UI thread.
		/// </summary>
		private void ShareReport(Reports.DiagnosticReport report)
		{
			ThreadHelper.RunInBackground(new Action(new ExportReportAction
			{
				report = report,
				owner = this
			}.ExportToFile));
		}

		/// <summary>
		/// Storage is written in the background. SaveReportAction marks the report stored and shows
		/// a toast only when the report's vehicle is found.
		/// </summary>
		private void SaveReport(Reports.DiagnosticReport report)
		{
			ThreadHelper.RunInBackground(new Action(new SaveReportAction
			{
				report = report,
				owner = this
			}.SaveToStorage));
		}

		/// <summary>
		/// Deletes the stored report from the repository and from storedReports, so the list the
		/// click handler indexes no longer holds it. When the picker adapter reports it is empty,
		/// the dialog is closed.
		/// </summary>
		private void OnStoredReportDeleted(object sender, RowDeletedEventArgs args)
		{
			try
			{
				Sensors.DashboardRepository.DeleteReport(((StoredItemEntry)args.NameValueRow).StoredItem);
				storedReports.Remove(((StoredItemEntry)args.NameValueRow).StoredItem);
				if (((DeletableNameValueAdapter)sender).IsEmpty)
				{
					reportDialog.Dismiss();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		private void OnReportPickerClick(object sender, DialogClickEventArgs args)
		{
			try
			{
				AlertDialog dialog = (AlertDialog)sender;
				try
				{
					// The index must fall inside storedReports, which may already be null.
					// Out-of-range values load nothing but still dismiss the dialog.
					int arrayIndex = args.Which;
					if (arrayIndex >= 0 && storedReports != null && arrayIndex < storedReports.Count)
					{
						using (Stream stream = Sensors.DashboardRepository.OpenReport(storedReports[arrayIndex]))
						{
							// Read with the active vehicle's id. If no vehicle is active, the
							// resulting exception is logged by the outer catch after the dialog is
							// dismissed. Marking the report stored makes the save menu refuse it
							// and auto-save skip it.
							Reports.DiagnosticReport report = Reports.DiagnosticReport.Read(stream, AppCore.ConnectionService.GetActiveVehicle().GetId());
							report.SetStored(true);
							ItemStateController.Snapshot = report;
						}
						// cachedVersion is reset to 0 along with the new Snapshot, before
						// ResetRows redraws the rows.
						ItemStateController.cachedVersion = 0;
						ResetRows();
					}
				}
				finally
				{
					dialog.Dismiss();
					dialog.Dispose();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			finally
			{
				// storedReports is cleared in every outcome, so each picker session starts from a
				// freshly loaded list.
				storedReports = null;
			}
		}

		public override void OnListItemClick(ListView l, View v, int position, long id)
		{
			try
			{
				base.OnListItemClick(l, v, position, id);
				DiagnosticReportRow reportItem = ((DiagnosticReportAdapter)l.Adapter).GetItem(position) as DiagnosticReportRow;
				// Only a Filled row that has an item opens details; taps on pending, empty,
				// unsupported or cleared rows are ignored.
				if (reportItem != null && reportItem.Item != null && reportItem.State == ItemState.Filled)
				{
					OpenReportChildActivity(reportItem.Item);
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		public override void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu(menu, inflater);
			inflater.Inflate(2131492866, menu);
		}

		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			try
			{
				Reports.DiagnosticReport report;
				switch (item.ItemId)
				{
					// Starts a new read only while connected; otherwise a toast asks for a
					// connection.
					case 2131230771:
						if (AppCore.Clock.GetConnection().IsConnected())
						{
							StartReadReports();
						}
						else
						{
							Toast.MakeText(Activity, WelmeBex.Resources.General.Strings.ConnectionRequiredToReadDataMessage, ToastLength.Long).Show();
						}
						return true;
					// Saving needs an available report that is not already stored, so a report
					// loaded from storage, or one saved before, is refused with a toast.
					case 2131230773:
						report = ItemStateController.Snapshot;
						if (report != null && report.IsAvailable() && !report.IsStored())
						{
							SaveReport(report);
						}
						else
						{
							Toast.MakeText(Activity, WelmeBex.Resources.General.Strings.DiagnosticReportNotAvailableToStoreText, ToastLength.Long).Show();
						}
						return true;
					// Opens the stored-report picker, which handles its own missing-vehicle and
					// no-report cases.
					case 2131230770:
						ShowReportPicker();
						return true;
					// Sharing only needs an available report, so stored reports can be shared too.
					case 2131230772:
						report = ItemStateController.Snapshot;
						if (report != null && report.IsAvailable())
						{
							ShareReport(report);
						}
						else
						{
							Toast.MakeText(Activity, WelmeBex.Resources.General.Strings.DiagnosticReportNotAvailableText, ToastLength.Long).Show();
						}
						return true;
					default:
						return base.OnOptionsItemSelected(item);
				}
			}
			catch (Exception ex)
			{
				// Errors from menu actions are shown on the activity rather than only logged, and
				// false is returned.
				AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
			}
			return false;
		}

		/// <summary>
		/// Only a change to connected matters. The old report is dropped before reading so the new
		/// connection's data replaces it, while a disconnect leaves the rows as they are.
		/// </summary>
		private void OnConnectionStateChanged(object sender, EventArgs args)
		{
			try
			{
				if (AppCore.Clock.GetConnection().IsConnected())
				{
					ItemStateController.Snapshot = null;
					StartReadReports();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// Raised by reportSession's StatusChanged. The report is saved only if not yet stored, and
		/// SaveReportAction marks it stored, so repeated status changes do not save it again.
		/// </summary>
		private void OnAutoSaveRequested(object sender, EventArgs args)
		{
			try
			{
				if (AppCore.Preferences.ConnectionPreferences.AutoSaveReports)
				{
					Reports.DiagnosticReport report = ItemStateController.Snapshot;
					if (report != null && report.IsAvailable() && !report.IsStored())
					{
						SaveReport(report);
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// Maps the seven controller slots to the rows in list order; any other ItemId throws
		/// ArgumentException.
		/// </summary>
		private DiagnosticReportRow GetRowForSlot(ItemId item)
		{
			switch (item)
			{
				case ItemId.Primary:
					return monitorTestsRow;
				case ItemId.PrimaryAlt:
					return troubleCodesRow;
				case ItemId.Secondary:
					return freezeFrameRow;
				case ItemId.SecondaryAlt:
					return oxygenSensorsRow;
				case ItemId.Tertiary:
					return onBoardMonitoringRow;
				case ItemId.TertiaryAlt:
					return vehicleInfoRow;
				case ItemId.Results:
					return pidSnapshotRow;
				default:
					throw new ArgumentException(StringTable.DecodeText62());
			}
		}

		/// <summary>
		/// Controller callbacks may arrive off the UI thread, so both IItemView members go through
		/// the UI-thread updaters.
		/// </summary>
		void IItemView.SetItemData(ItemId item, ItemState state, object itemData)
		{
			SetRowItem(GetRowForSlot(item), state, itemData);
		}

		void IItemView.SetItemState(ItemId item, ItemState itemState)
		{
			SetRowState(GetRowForSlot(item), itemState);
		}

		/// <summary>
		/// Runs on the UI thread, so the rows are cleared before the background load starts filling
		/// them. If clearing fails, isClearPending is reset here, because LoadRowsInBackground
		/// never runs to reset it.
		/// </summary>
		private void ClearRowsAndLoad()
		{
			try
			{
				foreach (DiagnosticReportRow row in (DiagnosticReportAdapter)ListAdapter)
				{
					row.Clear();
				}
				ThreadHelper.RunInBackground(new Action(LoadRowsInBackground));
			}
			catch (Exception ex)
			{
				isClearPending = false;
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// An exception from ThrowIfVehicleInMotion skips Refresh. Errors are shown to the user
		/// only while the fragment is attached, and logged otherwise. isClearPending is released in
		/// finally, which allows later reads again.
		/// </summary>
		private void LoadRowsInBackground()
		{
			try
			{
				VehicleConnector.ThrowIfVehicleInMotion();
				reportSession.Refresh();
			}
			catch (Exception ex)
			{
				if (IsDetached == false)
				{
					AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
				}
				else
				{
					AppCore.ErrorReporter.LogException(ex);
				}
			}
			finally
			{
				isClearPending = false;
			}
		}

		/// <summary>
		/// Holds one section's label, its current item and state, and the display values the
		/// adapter reads. Every change to the item or state goes through UpdateStatusText, so those
		/// values are always derived from that pair.
		/// </summary>
		private class DiagnosticReportRow
		{
			private Context context;
			private string name;
			private object item2;
			private ItemState state2;
			private bool showImage;
			private bool animateImage;
			private string statusText = string.Empty;
			private int imageId = 2131165326;
			private Android.Graphics.Color statusTextColor = defaultStatusColor;

			public DiagnosticReportRow(Context context, string name, object item)
			{
				this.context = context;
				this.name = name;
				item2 = item;
			}

			public string Name
			{
				get
				{
					return name;
				}
			}

			public object Item
			{
				get
				{
					return item2;
				}
			}

			public ItemState State
			{
				get
				{
					return state2;
				}
				// Setting State alone keeps the current item and recomputes the display values.
				set
				{
					state2 = value;
					UpdateStatusText();
				}
			}

			public string StatusText
			{
				get
				{
					return statusText;
				}
			}

			public int ImageId
			{
				get
				{
					return imageId;
				}
			}

			public bool ShowImage
			{
				get
				{
					return showImage;
				}
				private set
				{
					showImage = value;
				}
			}

			public bool AnimateImage
			{
				get
				{
					return animateImage;
				}
				private set
				{
					animateImage = value;
				}
			}

			public Android.Graphics.Color StatusTextColor
			{
				get
				{
					return statusTextColor;
				}
			}

			/// <summary>
			/// The item and state are stored together before a single recompute, so the status text
			/// never reflects a mismatched pair.
			/// </summary>
			public void SetItem(object item, ItemState state)
			{
				item2 = item;
				state2 = state;
				UpdateStatusText();
			}

			/// <summary>
			/// Returns the row to Unknown with no item, which gives empty status text, a hidden
			/// image and the default colour.
			/// </summary>
			public void Clear()
			{
				state2 = ItemState.Unknown;
				item2 = null;
				UpdateStatusText();
			}

			/// <summary>
			/// Works in two passes: first the status text from the item's type and state, then the
			/// image and colour from the state alone. With no item, only Pending and Empty2 produce
			/// text. Example: a TroubleCodeResult in Empty2 sets the no-codes text and pre-selects
			/// the image id that Filled uses. The second pass keeps that image, shows it and greys
			/// the text, instead of using the usual Empty2 image.
			/// </summary>
			private void UpdateStatusText()
			{
				bool imageChosen = false;
				if (item2 == null)
				{
					if (state2 == ItemState.Pending)
					{
						statusText = WelmeBex.Resources.General.Strings.ReadingDataText;
					}
					else if (state2 == ItemState.Empty2)
					{
						statusText = WelmeBex.Resources.General.Strings.DataNotAvailableText;
					}
					else
					{
						statusText = string.Empty;
					}
				}
				else if (item2 is MonitorStatus)
				{
					if (state2 == ItemState.Empty2)
					{
						statusText = WelmeBex.Resources.General.Strings.NotAvailableText;
					}
					else
					{
						statusText = WelmeBex.Resources.General.Strings.DataAvailableMoreInformationText;
					}
				}
				else if (item2 is TroubleCodeResult)
				{
					if (state2 == ItemState.Empty2)
					{
						statusText = WelmeBex.Resources.General.Strings.NoTroubleCodesText;
						imageId = 2131165323;
						imageChosen = true;
					}
					else if (state2 == ItemState.NotSupported)
					{
						statusText = WelmeBex.Resources.General.Strings.NoTroubleCodesDetectedOrFeatureNotSupportedByConnectedAdapterText;
					}
					else
					{
						// Filled and any other remaining state show the count from GetCodeCount; a
						// count of 3 fills the format string with 3.
						statusText = string.Format(WelmeBex.Resources.General.Strings.TroubleCodesFoundMoreInformationFormatString, ((TroubleCodeResult)item2).GetCodeCount());
					}
				}
				else if (item2 is FreezeFrameData)
				{
					if (state2 == ItemState.Empty2)
					{
						statusText = WelmeBex.Resources.General.Strings.NoFreezeFrameDataAvailableText;
					}
					else if (state2 == ItemState.NotSupported)
					{
						statusText = WelmeBex.Resources.General.Strings.FeatureNotSupportedByConnectedAdapterText;
					}
					else
					{
						statusText = WelmeBex.Resources.General.Strings.DataAvailableMoreInformationText;
					}
				}
				else if (item2 is OxygenSensorTestResults)
				{
					if (state2 == ItemState.Empty2)
					{
						statusText = WelmeBex.Resources.General.Strings.OxygenSensorDataNotAvailableText;
					}
					else if (state2 == ItemState.NotSupported)
					{
						statusText = WelmeBex.Resources.General.Strings.FeatureNotSupportedByConnectedAdapterText;
					}
					else
					{
						statusText = WelmeBex.Resources.General.Strings.DataAvailableMoreInformationText;
					}
				}
				else if (item2 is OnBoardMonitorResults)
				{
					if (state2 == ItemState.Empty2)
					{
						statusText = WelmeBex.Resources.General.Strings.OnBoardMonitoringDataNotAvailableText;
					}
					else if (state2 == ItemState.NotSupported)
					{
						statusText = WelmeBex.Resources.General.Strings.FeatureNotSupportedByConnectedAdapterText;
					}
					else
					{
						statusText = WelmeBex.Resources.General.Strings.DataAvailableMoreInformationText;
					}
				}
				else if (item2 is VehicleReport)
				{
					if (state2 == ItemState.Empty2)
					{
						statusText = WelmeBex.Resources.General.Strings.DataNotAvailableText;
					}
					else
					{
						statusText = WelmeBex.Resources.General.Strings.DataAvailableMoreInformationText;
					}
				}
				else if (item2 is PidSnapshotList)
				{
					if (state2 == ItemState.Empty2)
					{
						statusText = WelmeBex.Resources.General.Strings.DataNotAvailableText;
					}
					else
					{
						// The count here is the number of entries in the PidSnapshotList.
						statusText = string.Format(WelmeBex.Resources.General.Strings.PIDValuesAvailableMoreInformationFormatString, ((PidSnapshotList)item2).Count);
					}
				}
				// States not listed fall to default and leave the image, animation and colour
				// unchanged. imageChosen stops a state's default image from overriding one picked
				// in the first pass.
				switch (state2)
				{
					default:
						return;
					case ItemState.Unknown:
						ShowImage = false;
						AnimateImage = false;
						statusTextColor = defaultStatusColor;
						return;
					case ItemState.Filled:
						if (!imageChosen)
						{
							imageId = 2131165323;
						}
						ShowImage = true;
						AnimateImage = false;
						statusTextColor = ThemeColors.PrimaryColor;
						return;
					case ItemState.Empty2:
						if (!imageChosen)
						{
							imageId = 2131165325;
						}
						ShowImage = true;
						AnimateImage = false;
						statusTextColor = Android.Graphics.Color.Gray;
						return;
					case ItemState.Pending:
						if (!imageChosen)
						{
							imageId = 2131165324;
						}
						ShowImage = true;
						AnimateImage = true;
						statusTextColor = defaultStatusColor;
						return;
					case ItemState.NotSupported:
						if (!imageChosen)
						{
							imageId = 2131165325;
						}
						ShowImage = true;
						statusTextColor = Android.Graphics.Color.Gray;
						return;
				}
			}

			/// <summary>
			/// Colour used for Unknown and Pending text, and the starting colour of every row.
			/// </summary>
			private static readonly Android.Graphics.Color defaultStatusColor = Android.Graphics.Color.White;
		}

		/// <summary>
		/// Adapter over the mixed list of title and rows. Besides drawing row views, it enumerates
		/// only the DiagnosticReportRow entries for ResetRows and ClearRowsAndLoad.
		/// </summary>
		private class DiagnosticReportAdapter : SectionedListAdapter, IEnumerable<DiagnosticReportRow>, System.Collections.IEnumerable
		{
			internal DiagnosticReportAdapter(Context context, int resource, IList<object> objects) : base(context, resource, objects)
			{
				// Keeps the given list so the enumerators walk the same entries that were passed
				// to the base adapter.
				items = objects;
			}

			/// <summary>
			/// Non-row values return convertView as passed. A recycled view is reused only if its
			/// Tag is the view holder, so a view from another layout is never filled as a row.
			/// Otherwise a new view is inflated and its child lookups are cached in the holder.
			/// </summary>
			protected override View GetRowView(View convertView, object value)
			{
				View isVwCmpstn = convertView;
				DiagnosticReportRow item = value as DiagnosticReportRow;
				if (item != null)
				{
					DiagnosticReportItemViewHolder viewHolder;
					if ((isVwCmpstn == null) || !(isVwCmpstn.Tag is DiagnosticReportItemViewHolder))
					{
						LayoutInflater inflater = (LayoutInflater)Context.GetSystemService(StringTable.DecodeText013());
						isVwCmpstn = inflater.Inflate(2131427386, null);

						viewHolder = new DiagnosticReportItemViewHolder();
						viewHolder.NameTextView = isVwCmpstn.FindViewById<TextView>(2131230774);
						viewHolder.StatusTextView = isVwCmpstn.FindViewById<TextView>(2131230776);
						viewHolder.StatusImageView = isVwCmpstn.FindViewById<ImageView>(2131230775);
						isVwCmpstn.Tag = viewHolder;
					}
					else
					{
						viewHolder = isVwCmpstn.Tag as DiagnosticReportItemViewHolder;
					}

					// Any child may be missing from the inflated layout, so each one is
					// null-checked before use.
					TextView nameView = viewHolder.NameTextView;
					if (nameView != null)
					{
						nameView.Text = item.Name;
					}

					TextView statusTextView = viewHolder.StatusTextView;
					if (statusTextView != null)
					{
						statusTextView.Text = item.StatusText;
						statusTextView.SetTextColor(item.StatusTextColor);
					}

					ImageView imageView = viewHolder.StatusImageView;
					if (imageView != null)
					{
						// Invisible rather than Gone keeps the row's layout the same whether or
						// not an image shows.
						if (item.ShowImage)
						{
							imageView.SetImageResource(item.ImageId);
							imageView.Visibility = ViewStates.Visible;
						}
						else
						{
							imageView.Visibility = ViewStates.Invisible;
						}
					}
				}

				return isVwCmpstn;
			}

			/// <summary>
			/// Filters out the title string and any other non-row entry. The non-generic enumerator
			/// below returns every entry, title included.
			/// </summary>
			public IEnumerator<DiagnosticReportRow> GetEnumerator()
			{
				return items.Where(c => c is DiagnosticReportRow).Select(c => (DiagnosticReportRow)c).GetEnumerator();
			}

			System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
			{
				return items.GetEnumerator();
			}

			/// <summary>
			/// Derives from Java.Lang.Object so it can be stored in the Android View.Tag property.
			/// </summary>
			private class DiagnosticReportItemViewHolder : Java.Lang.Object
			{
				public TextView NameTextView { get; set; }
				public TextView StatusTextView { get; set; }
				public ImageView StatusImageView { get; set; }
			}
		}

		/// <summary>
		/// Carries the row and state from SetRowState to the UI thread.
		/// </summary>
		private sealed class RowStateUpdater
		{
			public DiagnosticReportFragment owner;
			public DiagnosticReportRow rowItem;
			public ItemState state;

			/// <summary>
			/// Skips the update once the fragment is detached. Otherwise it sets the state and
			/// calls NotifyDataSetChanged so the list redraws from the row's new values.
			/// </summary>
			internal void ApplyRowState()
			{
				if (!owner.IsDetached)
				{
					try
					{
						rowItem.State = state;
						((DiagnosticReportAdapter)owner.ListAdapter).NotifyDataSetChanged();
					}
					catch (Exception ex)
					{
						AppCore.ErrorReporter.LogException(ex);
					}
				}
			}
		}

		private sealed class RowItemUpdater
		{
			public DiagnosticReportFragment owner;
			public DiagnosticReportRow rowItem;
			public object item;
			public ItemState state;

			/// <summary>
			/// Same detach check as ApplyRowState, but replaces the item and state together.
			/// </summary>
			internal void ApplyRowItem()
			{
				if (!owner.IsDetached)
				{
					try
					{
						rowItem.SetItem(item, state);
						((DiagnosticReportAdapter)owner.ListAdapter).NotifyDataSetChanged();
					}
					catch (Exception ex)
					{
						AppCore.ErrorReporter.LogException(ex);
					}
				}
			}
		}

		private sealed class ReadReportsAction
		{
			public DiagnosticReportFragment owner;
			public bool isJ8150;

			/// <summary>
			/// Does nothing while another call is inside this method or a clear is pending. If the
			/// connection does not affect vehicle operation, the report is cleared and reloaded at
			/// once; otherwise the warning is queued. isReadQueued is released in finally, so it
			/// covers only this call and not the open dialog.
			/// </summary>
			internal void ReadReports()
			{
				if (!owner.isReadQueued && !owner.isClearPending)
				{
					owner.isReadQueued = true;
					try
					{
						if (!AppCore.Clock.GetConnection().AffectsVehicleOperation())
						{
							owner.ClearCurrentReport();
							return;
						}
						owner.ShowVehicleWarning(isJ8150);
					}
					finally
					{
						owner.isReadQueued = false;
					}
				}
			}
		}

		private sealed class VehicleWarningHandler
		{
			public DiagnosticReportFragment owner;
			public bool isJ8150;

			internal void ShowWarning()
			{
				// isWarningShown blocks a second dialog until the user answers; both answer
				// handlers reset it in finally.
				if (!owner.IsDetached && !owner.isWarningShown)
				{
					owner.isWarningShown = true;
					if (isJ8150)
					{
						DialogHelper.ShowYesNoDialog(owner.Activity, WelmeBex.Resources.General.Strings.FunctionsAffectingVehicleOperationWarning, WelmeBex.Resources.General.Strings.WarningCaption, new EventHandler<DialogClickEventArgs>(OnWarningConfirmed));
						return;
					}
					DialogHelper.ShowYesNoCheckboxDialog(owner.Activity, WelmeBex.Resources.General.Strings.FunctionsAffectingVehicleOperationWarning, WelmeBex.Resources.General.Strings.WarningCaption, WelmeBex.Resources.General.Strings.DoNotDisplayMessageAgainText, new EventHandler<DialogHelper.CheckedClickEventArgs>(OnWarningDismissed));
				}
			}

			/// <summary>
			/// Only the positive button starts the clear and reload; any other answer just lets the
			/// warning appear again later.
			/// </summary>
			internal void OnWarningConfirmed(object sender, DialogClickEventArgs args)
			{
				try
				{
					if (args.Which == (int)DialogButtonType.Positive)
					{
						owner.ClearCurrentReport();
					}
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.LogException(ex);
				}
				finally
				{
					owner.isWarningShown = false;
				}
			}

			/// <summary>
			/// On yes, the checkbox state is stored inverted: ticking it sets ShowOperationWarning
			/// to false. StartReadReports then skips the warning on connections where IsJ1850 is
			/// false.
			/// </summary>
			internal void OnWarningDismissed(object sender, DialogHelper.CheckedClickEventArgs args)
			{
				try
				{
					if (args.Which == (int)DialogButtonType.Positive)
					{
						AppCore.Preferences.ConnectionPreferences.ShowOperationWarning = !args.IsChecked;
						owner.ClearCurrentReport();
					}
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.LogException(ex);
				}
				finally
				{
					owner.isWarningShown = false;
				}
			}
		}

		/// <summary>
		/// Lives as long as the picker dialog. On dismiss it clears reportDialog and unhooks the
		/// delete handler, so the adapter no longer holds a delegate to the fragment. Errors there
		/// are ignored.
		/// </summary>
		private sealed class ReportPickerState
		{
			public DiagnosticReportFragment owner;
			public DeletableNameValueAdapter adapter;

			internal void OnPickerDismissed(object sender, EventArgs args)
			{
				try
				{
					owner.reportDialog = null;
					adapter.RowDeleted -= owner.OnStoredReportDeleted;
				}
				catch
				{
				}
			}
		}

		private sealed partial class ExportReportAction
		{
			public DiagnosticReportFragment owner;

			/// <summary>
			/// Builds the text from the product name, the executing assembly's version and the
			/// logging Document preference, then writes it to a timestamped file and shares it on
			/// the UI thread. The app's external files folder is preferred;
			/// AppCore.DocumentsDirectory is used when that is null. FileMode.Create overwrites any
			/// file with the same name.
			/// </summary>
			internal void ExportToFile()
			{
				ExportFileState fileState = new ExportFileState();
				fileState.owner = this;
				ReportExport.FormattedReport formattedReport = ReportExport.ReportFormatter.Create(report, AppCore.ProductName, ItemModels.AssemblyInfo.GetVersionText(System.Reflection.Assembly.GetExecutingAssembly()), AppCore.Preferences.LoggingPreferences.Document);
				string folder = null;
				Java.IO.File externalDir = owner.Activity.GetExternalFilesDir(null);
				if (externalDir != null)
				{
					folder = externalDir.AbsolutePath;
				}
				else
				{
					folder = AppCore.DocumentsDirectory;
				}
				fileState.file = Path.Combine(folder, string.Concat(StringTable.ReadTextBlock051(), ItemModels.FileNameFormatter.FormatTimestamp(DateTime.Now), StringTable.ReadTextBlock052()));
				using (FileStream stream = new FileStream(fileState.file, FileMode.Create))
				{
					using (StreamWriter writer = new StreamWriter(stream))
					{
						writer.Write(formattedReport.GetText());
					}
				}
				ThreadHelper.RunOnUiThreadGuarded(owner.Activity, new Action(fileState.ShareFile));
			}
		}

		private sealed class ExportFileState
		{
			public string file;
			public ExportReportAction owner;

			/// <summary>
			/// Reaches the activity through owner.owner, the fragment behind the export action.
			/// </summary>
			internal void ShareFile()
			{
				FileSharing.ShareFile(owner.owner.Activity, file, string.Format(StringTable.ReadTextBlock049(), AppCore.ProductName), StringTable.ReadTextBlock050());
			}
		}

		private sealed partial class SaveReportAction
		{
			public DiagnosticReportFragment owner;
			public Action saveAction;

			/// <summary>
			/// If no vehicle matches the report's vehicle id, nothing is written, the report stays
			/// unstored and no toast appears. The report is written into memory first and that
			/// stream is passed to AddReport. SetStored runs only after AddReport returns, so a
			/// failed add leaves the report eligible for another save.
			/// </summary>
			internal void SaveToStorage()
			{
				Sensors.Vehicle vehicle = Sensors.DashboardRepository.GetVehicle(report.GetVehicleId());
				if (vehicle != null)
				{
					using (MemoryStream stream = new MemoryStream())
					{
						report.Write(stream);
						Sensors.DashboardRepository.AddReport(vehicle, Sensors.ReportCategory.Diagnostic, StringTable.ReadTextBlock025(), stream);
					}
					report.SetStored(true);
					// The toast delegate is created once and cached in saveAction.
					ThreadHelper.RunOnUiThreadGuarded(owner.Activity, saveAction ?? (saveAction = new Action(ShowSavedToast)));
				}
			}

			internal void ShowSavedToast()
			{
				Toast.MakeText(owner.Activity, WelmeBex.Resources.General.Strings.StoreDataSuccessText, ToastLength.Long).Show();
			}
		}
	}
}
