/*
 * Shows the data log files of the active vehicle as a list, with a details dialog for each file
 * and start/stop logging menu items. RefreshLogs is the single entry point for reloading. It runs
 * on start, on connection changes, after logging starts and after a delete. LoadLogs builds the
 * rows through ThreadHelper.RunGuardedOnActivity and hands them back to the UI thread as a
 * LogFileAdapter. The connection handler is added in OnStart and removed in OnStop, so refreshes
 * come only while the fragment is started.
 */
using System;
using System.Collections.Generic;

using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AlertDialog = AndroidX.AppCompat.App.AlertDialog;

using Adapters;
using App.Helpers;
using App.Localization;
using ColorScales;
using ConfigurationModel;
using WelmeBex.Mobile.Applications;

namespace App.Fragments
{
	/// <summary>
	/// Registers the fragment with the Android runtime under the given Java name.
	/// </summary>
	[Android.Runtime.Register("dlf")]
	internal class LogFilesFragment : ListFragment
	{
		/// <summary>
		/// The title and spinner views are assigned in OnCreateView and used by LoadLogs. They stay
		/// null if inflation threw.
		/// </summary>
		private TextView vehicleNameView;
		private ProgressBar progressBar;

		/// <summary>
		/// On failure the exception is logged and null is returned, leaving the fragment with no
		/// view.
		/// </summary>
		public override View OnCreateView (LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			try
			{
				View v = inflater.Inflate (Resource.Layout.DataLogs, container, false);

				progressBar = v.FindViewById<ProgressBar> (Resource.Id.DataLogs_ProgressBar);
				vehicleNameView = v.FindViewById<TextView> (Resource.Id.DataLogs_TitleText);

				return v;
			}
			catch (Exception exc)
			{
				AppCore.ErrorReporter.LogException (exc);
			}
				
			return null;
		}

		/// <summary>
		/// The list is loaded before the handler is subscribed, and any error is shown on the
		/// hosting activity.
		/// </summary>
		public override void OnStart ()
		{
			try
			{
				base.OnStart ();
				RefreshLogs ();
				AppCore.Clock.GetConnection ().AddConnectionChangedHandler (OnConnectionChanged);
			}
			catch (Exception exc)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity (this.Activity, exc);
			}
		}

		public override void OnStop ()
		{
			base.OnStop ();
			// Must remove the same method group added in OnStart, so that no refresh reaches a
			// stopped fragment.
			AppCore.Clock.GetConnection ().RemoveConnectionChangedHandler (OnConnectionChanged);
		}

		/// <summary>
		/// The logging warning is only a toast; loading still goes ahead. Both branches cast
		/// ListView.EmptyView to TextView, so the layout's empty view must be a TextView.
		/// </summary>
		private void RefreshLogs ()
		{
			// first show a warning if data logging is not enabled.

			if (!AppCore.EventSource.IsLoggingEnabled ())
			{
				Toast.MakeText (this.Activity, WelmeBex.Resources.General.Strings.LoggingNotEnabledWarning, ToastLength.Long).Show ();
			}

			Sensors.Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();
			if (vehicle != null)
			{
				// show loading spinner since it may take a while
				((TextView)ListView.EmptyView).Text = string.Empty;

				LoadLogs (vehicle);
			}
			else
			{
				((TextView)ListView.EmptyView).Text = WelmeBex.Resources.General.Strings.VehicleMustBeSelectedToOpenLogsText;
			}
		}

		/// <summary>
		/// Shows the spinner and vehicle title, then builds one LogFileItem per log file, each
		/// paired with its trip record. The rows are applied on the UI thread.
		/// </summary>
		private void LoadLogs (Sensors.Vehicle vehicle)
		{
			progressBar.Visibility = ViewStates.Visible;
			vehicleNameView.Text = string.Format (WelmeBex.Resources.General.Strings.DataLogsForVehicleFormatString, Sensors.VehicleFormatter.GetDisplayName (vehicle));

			ThreadHelper.RunGuardedOnActivity (this.Activity, () =>
				{
					try
					{
						IList<LogFile> logFiles = AppCore.EventSource.GetLogFiles (AppCore.ConnectionService.GetVehicleDirectory(vehicle), 0, int.MaxValue);

						List<LogFileItem> items = new List<LogFileItem> (logFiles.Count);

						foreach (LogFile logFile in logFiles)
						{
							// get datalog data.
							Trips.Trip trip = Trips.Trip.Load (System.IO.Path.GetFileName (logFile.GetFullPath ()));
							LogFileInfo info = AppCore.EventSource.GetLogFileInfo (logFile, trip);

							items.Add (new LogFileItem (info.GetLogFile (), info.GetTrip (),
								info.GetDisplayName (), info.GetTimestampText (), info.IsPlaceholder ()));
						}

						ThreadHelper.RunOnActivityUiThread (this.Activity, () =>
							{
								// With no rows the adapter is cleared, so the ListView falls back
								// to its empty view, which now shows the no-logs text.
								if (items.Count == 0)
								{
									((TextView)ListView.EmptyView).Text = WelmeBex.Resources.General.Strings.NoLogFilesForActiveVehicleText;

									ListAdapter = null;
								}
								else
								{
									ListAdapter = new LogFileAdapter (Activity, Resource.Layout.NameValueRow, items);
								}
							});
					}
					finally
					{
						// The finally block hides the spinner whether the load succeeded or threw.
						ThreadHelper.RunOnUiThreadGuarded (this.Activity, () =>
							{
								progressBar.Visibility = ViewStates.Invisible;
							});
					}
				});				
		}

		/// <summary>
		/// After logging stops, the options menu is invalidated so that OnCreateOptionsMenu
		/// recomputes which of start and stop is visible.
		/// </summary>
		private void StopDataLogging ()
		{
			ThreadHelper.RunGuardedOnActivity (this.Activity, () =>
				{
					AppCore.EventSource.StopLogging ();

					ThreadHelper.PostToUiThreadGuarded (() =>
						{
							this.Activity.InvalidateOptionsMenu ();
						});
				});
		}

		/// <summary>
		/// Like StopDataLogging, but it also reloads the list once logging has started.
		/// </summary>
		private void StartDataLogging ()
		{
			ThreadHelper.RunGuardedOnActivity (this.Activity, () =>
				{
					AppCore.EventSource.StartLogging ();

					ThreadHelper.RunOnActivityUiThread (this.Activity, () =>
						{
							this.Activity.InvalidateOptionsMenu ();

							RefreshLogs ();
						});
				});
		}

		/// <summary>
		/// RefreshLogs touches views, so the refresh is routed through the UI-thread helper.
		/// </summary>
		private void OnConnectionChanged (object sender, EventArgs e)
		{
			ThreadHelper.RunOnUiThreadGuarded (this.Activity, () =>
				{
					RefreshLogs ();
				});
		}

		/// <summary>
		/// Placeholder rows are ignored. Other rows open a dialog with trip details and three
		/// buttons: Share (positive), Delete (negative) and Open (neutral). Any exception is
		/// logged.
		/// </summary>
		public override void OnListItemClick (ListView l, View v, int position, long id)
		{
			try
			{
				base.OnListItemClick (l, v, position, id);

				// get item from adapter
				LogFileItem row = ((LogFileAdapter)l.Adapter).GetItem (position);

				if (!row.IsPlaceholder)
				{
					// Captured by the button handlers below, which run after this method has
					// returned.
					LogFile csvLogFile = row.LogFile;

					AlertDialog.Builder builder = new AlertDialog.Builder (Activity);
					builder.SetTitle (row.Title);

					ListView detailsView = new ListView (Activity);

					List<NameValueRow> details = new List<NameValueRow> ();

					// Time, duration and distance rows need a trip record, while the file size row
					// is always added.
					if (row.Trip != null)
					{
						details.Add (new NameValueRow (WelmeBex.Resources.General.Strings.StartTimeText,
							row.Trip.GetStartTime ().ToString ()));
						details.Add (new NameValueRow (WelmeBex.Resources.General.Strings.EndTimeText,
							row.Trip.GetEndTime ().ToString ()));
						details.Add (new NameValueRow (WelmeBex.Resources.General.Strings.DurationText,
							Trips.Trip.FormatDuration (row.Trip.GetDuration ())));
						// Distance is converted to the unit system of the current settings and
						// shown with that system's unit label.
						details.Add (new NameValueRow (WelmeBex.Resources.General.Strings.DistanceText,
							string.Format (StringTable.DecodeText69 (),
								Conversions.Sensors.ConvertDistance (row.Trip.GetDistance (), AppCore.Clock.GetCurrent ().GetUnitSystem ()),
								Conversions.Sensors.DistanceUnitLabel (AppCore.Clock.GetCurrent ().GetUnitSystem ()))));
					}
					details.Add (new NameValueRow (WelmeBex.Resources.General.Strings.FileSizeText, csvLogFile.GetFileSizeText ()));

					detailsView.Adapter = new NameValueRowAdapter (Activity,
						Resource.Layout.NameValueRow, details, false);

					builder.SetView (detailsView);

					builder.SetPositiveButton (WelmeBex.Resources.General.Strings.ShareText, (o, e) =>
						{
							try
							{
								// Each button handler dismisses and disposes the dialog before
								// doing its work.
								AlertDialog dialog = (AlertDialog)o;
								dialog.Dismiss ();
								dialog.Dispose ();

								ShareFileShortcut.ShareFile (this.Activity, csvLogFile.GetFullPath ());
							}
							catch (Exception exc)
							{
								AppCore.ErrorReporter.LogException (exc);
							}
						});
					if (!row.IsPlaceholder)
					{
						builder.SetNegativeButton (WelmeBex.Resources.General.Strings.DeleteText, (o, e) =>
							{
								try
								{
									AlertDialog dialog = (AlertDialog)o;
									dialog.Dismiss ();
									dialog.Dispose ();

									ConfirmDelete (csvLogFile);
								}
								catch (Exception exc)
								{
									AppCore.ErrorReporter.LogException (exc);
								}
							});
					}
					else
					{
						builder.SetNegativeButton (WelmeBex.Resources.General.Strings.DismissText, (o, e) =>
							{
								try
								{
									AlertDialog dialog = (AlertDialog)o;
									dialog.Dismiss ();
									dialog.Dispose ();
								}
								catch (Exception exc)
								{
									AppCore.ErrorReporter.LogException (exc);
								}
							});
					}
					builder.SetNeutralButton (WelmeBex.Resources.General.Strings.OpenText, (o, e) =>
						{
							try
							{

								AlertDialog dialog = (AlertDialog)o;
								dialog.Dismiss ();
								dialog.Dispose ();

								string openInMapsText = WelmeBex.Resources.General.Strings.OpenInMapsText;
								string openInViewerText = StringTable.ReadTextBlock055 ();

								// Maps is offered unless the row has a trip that reports no
								// location data. For example, a row with no trip gets both
								// choices, while a trip with no location data gets only the
								// viewer.
								new SingleChoiceDialog (row.Trip == null
									|| !row.Trip.HasNoLocationData () ? new string[] { openInMapsText, openInViewerText } : new string[] { openInViewerText },
									null, WelmeBex.Resources.General.Strings.SelectAnOptionText, (choice) =>
									{
										try
										{
											// The chosen entry is matched by its display text
											// against the two strings offered.
											if (choice == openInMapsText)
											{
												OpenInMaps (csvLogFile.GetFullPath ());
											}
											else if (choice == openInViewerText)
											{
												OpenInViewer (csvLogFile.GetFullPath ());
											}
										}
										catch (Exception exc)
										{
											AppCore.ErrorReporter.ShowErrorOnActivity (this.Activity, exc);
										}
									}).Show4 (this.Activity);
							}
							catch (Exception exc)
							{
								AppCore.ErrorReporter.ShowErrorOnActivity (this.Activity, exc);
							}
						});

					builder.Show ();
				}
			}
			catch (Exception exc)
			{
				AppCore.ErrorReporter.LogException (exc);
			}
		}

		/// <summary>
		/// On Nougat and later, a FileProvider content URI is built, with an authority made of the
		/// package name plus a suffix, and read permission is granted. Older versions use a plain
		/// file URI.
		/// </summary>
		private void OpenInViewer (string path)
		{	
			Intent intent = new Intent (StringTable.DecodeText154 ());
			if (AndroidVersion.IsNougatOrLater)
			{
				// open using file paths and FileProvider
				using (Java.IO.File file = new Java.IO.File (path))
				{
					string authority = this.Activity.ApplicationInfo.PackageName + StringTable.DecodeText138 ();
					Android.Net.Uri uri = AndroidX.Core.Content.FileProvider.GetUriForFile (this.Activity, authority, file);
					intent.SetDataAndType (uri, StringTable.DecodeText146 ());
					intent.SetFlags (ActivityFlags.GrantReadUriPermission);
				}
			}
			else
			{
				// open using a file uri
				Android.Net.Uri uri = Android.Net.Uri.FromFile (new Java.IO.File (path));
				intent.SetDataAndType (uri, StringTable.DecodeText146 ());
			}

			// start activity
			this.StartActivity (intent);
		}

		/// <summary>
		/// Only the Google Maps pane is supported. Without that app the method throws with a
		/// localized message, which the Open handler's catch shows on the activity.
		/// </summary>
		private void OpenInMaps (string path)
		{
			Intent intent = null;

			if (MapsHelper.IsGoogleMapsAppInstalled)
			{
				intent = new Intent (this.Activity, typeof (WelmeBex.Mobile.Applications.Maps.Google.MapPane));
			}

			if (intent == null)
			{
				throw new Exception (WelmeBex.Resources.General.Strings.MapsNotAvailableOnDeviceText);
			}

			// The file path is nested in its own Bundle, stored under LoadExtrasKey.
			Bundle extras = new Bundle ();
			extras.PutString (MapMenuHandler.FilePathExtraKey, path);

			intent.PutExtra (MapMenuHandler.LoadExtrasKey, extras);

			StartActivity (intent);
		}

		/// <summary>
		/// On Yes, the file is deleted, then its trip record by file name, then the list reloads.
		/// If the file delete throws, the later steps are skipped and the error is only logged.
		/// </summary>
		private void ConfirmDelete (LogFile logFile)
		{
			DialogHelper.ShowYesNoDialog (this.Activity, string.Format (WelmeBex.Resources.General.Strings.ConfirmDeleteItemFormatString, logFile.GetDisplayName ()),
				WelmeBex.Resources.General.Strings.DeleteText, (o, e) =>
				{
					try
					{
						if (e.Which == (int)DialogButtonType.Positive)
						{
							System.IO.File.Delete (logFile.GetFullPath ());

							Trips.Trip.Delete (System.IO.Path.GetFileName (logFile.GetFullPath ()));

							RefreshLogs ();
						}
					}
					catch (Exception exc)
					{
						AppCore.ErrorReporter.LogException (exc);
					}
				});
		}

		/// <summary>
		/// Both items are hidden unless the advanced preferences are active and logging is enabled.
		/// Otherwise exactly one is shown: if logging is active, hideStop is false and hideStart is
		/// true, so only Stop appears.
		/// </summary>
		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu (menu, inflater);
			inflater.Inflate (Resource.Menu.LogFilesMenu, menu);

			bool hideStop = false;
			bool hideStart = false;

			// hide stop/start menu items if datalog mode is off or logging is not enabled
			if (!AppCore.Preferences.AdvancedPreferences.IsActive || !AppCore.EventSource.IsLoggingEnabled ())
			{
				hideStop = true;
				hideStart = true;
			}
			else
			{
				hideStop = !AppCore.EventSource.IsLoggingActive ();
				hideStart = !hideStop;
			}
			
			menu.FindItem (Resource.Id.LogFilesOptionsMenu_StopLogging).SetVisible (!hideStop);
			menu.FindItem (Resource.Id.LogFilesOptionsMenu_StartLogging).SetVisible (!hideStart);
		}

		/// <summary>
		/// Returns false after showing the error, so a failed menu action is not reported as
		/// handled.
		/// </summary>
		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			try
			{
				switch (item.ItemId)
				{
					case Resource.Id.LogFilesOptionsMenu_StopLogging:
						StopDataLogging ();
						return true;
					case Resource.Id.LogFilesOptionsMenu_StartLogging:
						StartDataLogging ();
						return true;
					default:
						return base.OnOptionsItemSelected (item);
				}
			}
			catch (Exception exc)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity (this.Activity, exc);
				return false;
			}
		}

		/// <summary>
		/// Keeps its own reference to the row list so that GetView can range-check and index it
		/// directly.
		/// </summary>
		private class LogFileAdapter : ArrayAdapter<LogFileItem>
		{
			private IList<LogFileItem> items;

			internal LogFileAdapter (Context context, int resource, IList<LogFileItem> items) : base (context, resource, items)
			{
				this.items = items;
			}

			/// <summary>
			/// An out-of-range position returns convertView unchanged, which may be null.
			/// </summary>
			public override View GetView (int position, View convertView, ViewGroup parent)
			{
				View v = convertView;

				if (position >= 0 && position < items.Count)
				{
					v = BindView (convertView, items [position]);
				}

				return v;
			}

			/// <summary>
			/// A recycled view is reused only when its Tag holds a DataLogViewHolder; otherwise a
			/// fresh NameValueRow is inflated and its holder attached. Binding errors are logged,
			/// and the view is returned as it stands.
			/// </summary>
			protected View BindView (View view, LogFileItem item)
			{
				View v = view;

				try
				{
					LogFileAdapter.DataLogViewHolder holder;

					// if this view is null or is not the correct type, create a new view
					if (v == null || !(v.Tag is LogFileAdapter.DataLogViewHolder))
					{
						LayoutInflater inflater = this.Context.GetSystemService (StringTable.DecodeText013 ()) as LayoutInflater;
						v = inflater.Inflate (Resource.Layout.NameValueRow, null);

						holder = new LogFileAdapter.DataLogViewHolder ()
						{
							NameView = v.FindViewById<TextView> (Resource.Id.NameValueRow_NameText),
							TimeView = v.FindViewById<TextView> (Resource.Id.NameValueRow_ValueText)
						};
						v.Tag = holder;
					}
					else
					{
						holder = v.Tag as LogFileAdapter.DataLogViewHolder;
					}

					TextView nameView = holder.NameView;
					if (nameView != null)
						nameView.Text = item.Title;

					TextView timeView = holder.TimeView;
					if (timeView != null)
						timeView.Text = item.Subtitle;
				}
				catch (Exception exc)
				{
					AppCore.ErrorReporter.LogException (exc);
				}

				return v;
			}

			/// <summary>
			/// Derives from Java.Lang.Object so that it can be stored in View.Tag.
			/// </summary>
			private class DataLogViewHolder : Java.Lang.Object
			{
				private TextView nameView;
				private TextView timeView;

				internal TextView NameView
				{
					get
					{
						return nameView;
					}
					set
					{
						nameView = value;
					}
				}
				internal TextView TimeView
				{
					get
					{
						return timeView;
					}
					set
					{
						timeView = value;
					}
				}
			}
		}

		/// <summary>
		/// Read-only snapshot of one list row, built in LoadLogs from the log file's info; all
		/// setters are private.
		/// </summary>
		private class LogFileItem
		{
			private string subtitle;
			private string title;
			private bool isPlaceholder;

			internal LogFileItem (LogFile logFile, Trips.Trip trip,
				string title, string subtitle, bool isPlaceholder)
			{
				LogFile = logFile;
				Trip = trip;
				Title = title;
				Subtitle = subtitle;
				IsPlaceholder = isPlaceholder;
			}

			internal LogFile LogFile { get; private set; }
			internal Trips.Trip Trip { get; private set; }
			internal string Subtitle
			{
				get
				{
					return subtitle;
				}
				private set
				{
					subtitle = value;
				}
			}
			internal string Title
			{
				get
				{
					return title;
				}
				private set
				{
					title = value;
				}
			}
			internal bool IsPlaceholder
			{
				get
				{
					return isPlaceholder;
				}
				private set
				{
					isPlaceholder = value;
				}
			}
		}
	}
}
