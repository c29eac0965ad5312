using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Views;
using System.Linq;
using WelmeBex.Resources.General;
using Adapters;
using App.Helpers;
using ApplicationModel;
using Sensors;

namespace ColorScales
{
	partial class MapMenuHandler
	{
		const int CloseLogMenuItemId = 2131230919;

		const int MapDisplayTypeMenuItemId = 2131230920;

		const int ShowLogMenuItemId = 2131230921;

		const int SetMapTypeMenuItemId = 2131230922;

		const int ShareLogFileMenuItemId = 2131230923;

		const int ListRowLayoutId = 2131427485;

		internal static readonly string FilePathExtraKey = "dmr";

		internal static readonly string LoadExtrasKey = "eqc";

		Activity activity;
		c mapsActivity;

		public MapMenuHandler (Activity context, c mapsActivity)
		{
			activity = context;
			this.mapsActivity = mapsActivity;
		}

		internal ChartModel CurrentLog {
			get {
				return currentLog;
			}

			set {
				currentLog = value;
			}
		}

		internal bool HasCurrentLog {
			get { return CurrentLog != null; }
		}

		internal bool IsLogLoaded {
			get {
				return isLogLoaded;
			}

			private set {
				isLogLoaded = value;
			}
		}

		ChartModel currentLog;
		bool isLogLoaded = false;

		internal void HandleLaunchIntent (Intent intent)
		{
			var extras = intent.GetBundleExtra (MapMenuHandler.LoadExtrasKey);

			if (extras != null) {
				var filePath = extras.GetString (MapMenuHandler.FilePathExtraKey);

				if (!string.IsNullOrEmpty (filePath)) {
					IsLogLoaded = true;
					LoadLogFile (filePath);
				}

				extras.Dispose ();
			} else if (!AppCore.EventSource.__n40d8597ea9a489ae7d1e43e9 ()) {
				Toast.MakeText (this.activity, Strings.LoggingNotEnabledWarning, ToastLength.Long).Show ();
			}
		}

		private void ShareLogFile ()
		{
			var log = CurrentLog;

			if (log == null || string.IsNullOrEmpty (log.Name)) {
				Toast.MakeText (this.activity, Strings.LoadFileBeforeSharingItText, ToastLength.Long).Show ();

				return;
			}

			ShareFileShortcut.ShareFile (this.activity, log.Name);
		}

		internal bool HandleMenuItem (int itemId)
		{
			switch (itemId) {
			case MapDisplayTypeMenuItemId:
				var displayMode = AppCore.Preferences.cZb.cZa;

				if (displayMode == MapDisplayMode.Default) {
					displayMode = MapDisplayMode.Satellite;
				} else {
					displayMode = MapDisplayMode.Default;
				}

				mapsActivity.SetMapDisplayMode (displayMode);
				AppCore.Preferences.cZb.cZa = displayMode;

				break;
			case ShowLogMenuItemId:
				var vehicle = AppCore.ConnectionService.__nc940466943a84804ab05fc0e ();

				if (vehicle == null) {
					Toast.MakeText (this.activity, Strings.VehicleMustBeSelectedToOpenLogsText, ToastLength.Long).Show ();
				} else {
					ShowLogFiles (vehicle);
				}

				break;
			case CloseLogMenuItemId:
				if (HasCurrentLog) {
					CurrentLog = null;

					mapsActivity.CloseLogFile ();
				}

				break;
			case SetMapTypeMenuItemId:
				if (HasCurrentLog) {
					ShowSeriesSelection ();
				} else {
					ShowLoggableItemSelection ();
				}

				break;
			case ShareLogFileMenuItemId:
				ShareLogFile ();

				break;
			default:
				return false;
			}

			return true;
		}

		internal void CheckMapDrawingAvailable ()
		{
			if (AppCore.Clock.__nd9ed4910d9606dc2eba9e140 ().__nb8d671a1868784be5c9469cb () && !AppCore.EventSource.__n1abb8c13d6e4e3de3550e9da ()) {
				DialogHelper.ShowOkDialog (this.activity, Strings.MapDrawingNotAvailableLatLongReasonText, Strings.MapDrawingNotAvailableCaption, null);
			}
		}

		void ShowLogFiles (Vehicle vehicle)
		{
			var progressDialog = DialogHelper.ShowProgressDialog (this.activity, Strings.LoadingFilesText, "", App.Helpers.ProgressDialog.ProgressStyle.Spinner);

			ThreadHelper.RunGuardedOnActivity (this.activity, () => {
				try {
					yc = AppCore.EventSource.__n3d89c9f9c323e69178cdd67b (AppCore.ConnectionService.Bbq (vehicle), 0, int.MaxValue);

					if (yc.Count == 0) {
						ThreadHelper.RunOnUiThread (this.activity, () => {
							Toast.MakeText (this.activity, Strings.NoLogFilesForActiveVehicleText, ToastLength.Long).Show ();
						});
					} else {
						var items = new List<NameValueRow> (yc.Count);

						foreach (var file in yc) {
							var logStats = __nab897fbdedfa502b2d839b6a.__n83891d7fe85c33e52c8b4e58.__n4a492b8bd19e97f4e8bc667f (Path.GetFileName (file.__nec736cc2464e7850b1e5fe31 ()));

							string primaryText, secondaryText, tertiaryText;

							if (logStats != null) {
								primaryText = logStats.__n9ea718adebbc36440dff369f ().ToString ();

								var speedVal = __n421dd6c30feb9149b349ae67.__n4a64a107f0cb32536e5bce6c.__ncad0b79c5cae282fb7613f48 (logStats.__n214f694cf7e245fc5cd4183d (), AppCore.Clock.__n7852b7e39815682558774ea4 ().__n29adef82ccd8ec864becbbbb ());
								var speedUnit = __n421dd6c30feb9149b349ae67.__n4a64a107f0cb32536e5bce6c.__n9d06a9ab30cef780066a8860 (AppCore.Clock.__n7852b7e39815682558774ea4 ().__n29adef82ccd8ec864becbbbb ());
								var drivingTime = FormatDuration (logStats.__n6706ebc49a2969382ca49c2c ());

								tertiaryText = string.Format (Strings.CopiedGpsDistanceFromLogFileFormatText, drivingTime);
								secondaryText = string.Format ("{0:f1} {1}", speedVal, speedUnit);
							} else {
								primaryText = file.__n4aeea30275ec3ad4d742ff12 ();

								tertiaryText = string.Empty;
								secondaryText = string.Empty;
							}

							items.Add (new SectionDescriptor (primaryText, tertiaryText, secondaryText, file));
						}

						ThreadHelper.RunOnActivityUiThread (this.activity, () => {
							var builder = new AlertDialog.Builder (this.activity);
							builder.SetTitle (Strings.SelectLogFileText);

							var adapter = new DeletableNameValueAdapter (this.activity, ListRowLayoutId, items);

							adapter.RowDeleted += this.OnRowDeleted;

							builder.SetAdapter (adapter, this.OnLogFileSelected);

							var dlg = builder.Show ();

							dlg.Window.SetFlags (WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);

							logFileDialog = dlg;

							dlg.DismissEvent += (dlgSender, dlgArgs) => {
								try {
									logFileDialog = null;

									adapter.RowDeleted -= this.OnRowDeleted;
								} catch {

								}
							};
						});
					}
				} finally {
					ThreadHelper.RunOnUiThreadGuarded (this.activity, () => {
						DialogHelper.DismissDialog (progressDialog);
					});
				}
			});
		}

		private static string FormatDuration (TimeSpan duration)
		{
			if (duration.Hours > 0) {
				return string.Format (Strings.FriendlyTimespanHoursMinutesFormat, duration.Hours, duration.Minutes, duration.Seconds);
			} else if (duration.Minutes > 0) {
				return string.Format (Strings.FriendlyTimespanMinutesSecondsFormat, duration.Minutes, duration.Seconds);
			} else {
				return string.Format (Strings.FriendlyTimespanSecondsFormat, duration.Seconds);
			}
		}

		AlertDialog logFileDialog;

		void OnRowDeleted (object sender, RowDeletedEventArgs e)
		{
			try {
				var logFile = ((SectionDescriptor)e.NameValueRow).Value;

				File.Delete (logFile.__nec736cc2464e7850b1e5fe31 ());

				__nab897fbdedfa502b2d839b6a.__n83891d7fe85c33e52c8b4e58.__n54b9e1182d12f8e657af30cc (Path.GetFileName (logFile.__nec736cc2464e7850b1e5fe31 ()));

				if (((BaseAdapter)sender).IsEmpty) {
					logFileDialog.Dismiss ();
				}
			} catch (System.Exception ex) {
				AppCore.ErrorReporter.bzV (this.activity, ex);
			}
		}

		void OnLogFileSelected (object sender, DialogClickEventArgs e)
		{
			try {
				var dialog = (AlertDialog)sender;

				try {
					var which = e.Which;

					if (which >= 0 && yc != null && which < yc.Count) {
						var logFile = yc [which];

						LoadLogFile (logFile.__nec736cc2464e7850b1e5fe31 ());
					} else {
						yc = null;
					}
				} finally {
					dialog.Dismiss ();
					dialog.Dispose ();
				}
			} catch (System.Exception ex) {
				AppCore.ErrorReporter.bzV (this.activity, ex);
			}
		}

		void LoadLogFile (string filePathToLoad)
		{
			var progressDialog = DialogHelper.ShowProgressDialog (this.activity, Strings.LoadingFileText, "", App.Helpers.ProgressDialog.ProgressStyle.Spinner);

			ThreadHelper.QueueOnPool (() => {
				bool logLoaded = false;

				try {
					CurrentLog = ChartModel.LoadFromCsv (filePathToLoad);

					logLoaded = true;
				} catch (System.Exception ex) {
					AppCore.ErrorReporter.bzV (this.activity, ex);
				} finally {
					yc = null;
					ThreadHelper.RunOnActivityUiThread (this.activity, () => {
						DialogHelper.DismissDialog (progressDialog);

						if (logLoaded) {
							if (CurrentLog.Points.Count == 0) {
								throw new Exception (Strings.SelectedLogFileDoesNotContainLocationDataText);
							}

							ShowSeriesSelection ();
						}
					});
				}
			});
		}

		void ShowSeriesSelection ()
		{
			var builder = new AlertDialog.Builder (this.activity);
			builder.SetTitle (Strings.SelectItemText);

			var mapTypes = CurrentLog.SeriesNames;

			builder.SetSingleChoiceItems (mapTypes, 0, (sender, e) => {
				try {
					var dialog = (AlertDialog)sender;

					try {
						var which = e.Which;

						if (which >= 0 && which < mapTypes.Length) {
							var mapType = mapTypes [which];

							this.CurrentLog.GetSeries (mapType);

							this.mapsActivity.SetupFromCSVLog ();
						}
					} finally {
						dialog.Dismiss ();
						dialog.Dispose ();
					}
				} catch (System.Exception ex) {
					AppCore.ErrorReporter.bzV (this.activity, ex);
				}
			});

			builder.Show ().Window.SetFlags (WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
		}

		void ShowLoggableItemSelection ()
		{
			var latitudePid = Vehicle.__n084fed08b978af4d7d196a74.__n76a7f1f8fe708e369c416d27 (ItemKey.__n07824a6bff55d577e826bb7d ()).__na6d892d05eedb914e175ec9d ();
			var longitudePid = Vehicle.__n084fed08b978af4d7d196a74.__n76a7f1f8fe708e369c416d27 (ItemKey.__n07824a6bff55d577e826bb7d ()).__n4daf6a2012c0a646f256d4aa ();
			var loggableItems = AppCore.EventSource.__n6be7bdfa79ed504c7a4a9b37 ().Where (item => item.__n8af9015d11cf6d63d0346cbd () != ((ItemKey)latitudePid).__n8af9015d11cf6d63d0346cbd () && item.__n8af9015d11cf6d63d0346cbd () != ((ItemKey)longitudePid).__n8af9015d11cf6d63d0346cbd ()).ToArray ();

			if (loggableItems.Length == 0) {
				throw new Exception (Strings.NoLogItemsConfiguredWarning);
			}

			var activeLayout = AppCore.EventSource.__n0ba351a16691cb642ce68b08 ();
			var defaultItemIndex = 0;

			if (activeLayout != null) {
				for (var i = 0; i < loggableItems.Length; i++) {
					if (activeLayout.__n366b1f8715b28c70d27184a2 (loggableItems [i])) {
						defaultItemIndex = i;

						break;
					}
				}
			}

			var builder = new AlertDialog.Builder (this.activity);
			builder.SetTitle (Strings.SelectItemText);
			builder.SetSingleChoiceItems (loggableItems.Select (item => item.__n8af9015d11cf6d63d0346cbd ()).ToArray (), defaultItemIndex, (sender, e) => {
				try {
					var dialog = (AlertDialog)sender;

					try {
						var which = e.Which;

						if (which >= 0) {
							AppCore.EventSource.__nce056eb22cfd1e997e99f8b1 (loggableItems [which]);
						}
					} finally {
						dialog.Dismiss ();
						dialog.Dispose ();
					}
				} catch (System.Exception ex) {
					AppCore.ErrorReporter.bzV (this.activity, ex);
				}
			});
			builder.Show ();
		}
	}
}
