/*
 * Shows on-board monitor test results as a list grouped by monitor, and reads them from the
 * vehicle connection when none are held. Results come from a snapshot named by the activity
 * intent, from state restored through ReadState, or from a fresh read started by OnResume, a
 * connection change or the refresh menu item. A read goes through GetData, which may first ask the
 * user to accept a vehicle-operation warning. It then runs StartReadingData, ShowProgressAndRead
 * and ReadService06Data, and ends in DisplayData on the UI thread. Three flags keep these paths
 * from starting overlapping reads or stacking dialogs.
 */
using Adapters;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using App.Helpers;
using App.Items;
using ApplicationModel;
using WelmeBex.Mobile.Applications;
using WelmeBex.Resources.General;
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Xsl;

namespace App.Diagnostics
{
	[Android.Runtime.Register("otf")]
	class OnboardMonitorFragment : StatefulListFragment<OnBoardMonitorResults>
	{
		private ProgressBar progressBar;
		/// <summary>
		/// Holds the current results. Every DisplayData call overwrites it, with null after a
		/// failed read, and a null here makes OnResume fetch again.
		/// </summary>
		private OnBoardMonitorResults service06Results;
		private bool fetchingData;
		/// <summary>
		/// True from StartReadingData until ReadService06Data finishes. While set, it blocks a
		/// second read and the guarded warning check in GetData.
		/// </summary>
		private bool readingData;
		/// <summary>
		/// Set while a warning dialog is open so that repeated calls do not stack dialogs. It is
		/// cleared whichever button is pressed.
		/// </summary>
		private bool displayingWarningDialog;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			try
			{
				FragmentActivity activity = Activity;

				View view = inflater.Inflate(Resource.Layout.OnBoardTests, container, false);

				progressBar = view.FindViewById<ProgressBar>(Resource.Id.OnBoardTests_ProgressBar);
				TitleView = view.FindViewById<TextView>(Android.Resource.Id.Empty);

				bool restored = false;
				OnBoardMonitorResults restoredItoRepairMonResult = null;
				// The snapshot is used only when the intent carries this bundle,
				// ItemStateController.Snapshot exists, the secondary flag is true and the snapshot
				// actually holds results. Otherwise any results from ReadState are shown.
				Bundle savedData = activity.Intent.GetBundleExtra(ItemStateController.ItemKeyPrimary);
				if (savedData != null)
				{
					if (ItemStateController.Snapshot != null)
					{
						restoredItoRepairMonResult = ItemStateController.Snapshot.GetOnBoardMonitorResults();
						restored = savedData.GetBoolean(ItemStateController.ItemKeySecondary, false) && restoredItoRepairMonResult != null;
					}
					savedData.Dispose();
				}

				// Display errors are shown to the user but the view is still returned. A failure
				// while inflating is only logged and yields a null view.
				try
				{
					if (restored)
					{
						DisplayData(restoredItoRepairMonResult);
					}
					else if (service06Results != null)
					{
						DisplayData(service06Results);
					}
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.ShowErrorOnActivity(activity, ex);
				}
				return view;
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			return null;
		}

		public override void OnResume()
		{
			try
			{
				base.OnResume();

				OnBoardMonitorResults itoRepairMonResult = this.service06Results;
				// Fetches only when connected and nothing is held yet, so returning to the
				// fragment does not re-read the vehicle.
				if ((AppCore.Clock.GetConnection().IsConnected() == true) && (itoRepairMonResult == null))
				{
					GetData();
				}

			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		public override void OnStart()
		{
			AppCore.Clock.GetConnection().AddConnectionChangedHandler(OnConnectionChanged);
			base.OnStart();
		}


		public override void OnStop()
		{
			try
			{
				AppCore.Clock.GetConnection().RemoveConnectionChangedHandler(OnConnectionChanged);
				progressBar.Visibility = ViewStates.Invisible;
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

		protected override OnBoardMonitorResults GetState()
		{
			return service06Results;
		}

		protected override void WriteState(OnBoardMonitorResults data, XmlWriter writer, System.Globalization.CultureInfo cultureInfo)
		{
			data.WriteXml(writer, cultureInfo);
		}

		protected override void ReadState(XmlNode serviceNode, System.Globalization.CultureInfo cultureInfo)
		{
			service06Results =
				OnBoardMonitorResults.ReadXml(serviceNode, cultureInfo);
		}


		/// <summary>
		/// Groups results by monitor display text into a flat list in which each header string is
		/// followed by its results, in dictionary enumeration order. For example, results A(x),
		/// B(y), C(x) become x, A, C, y, B. Null or empty input clears the list and shows the
		/// not-available text.
		/// </summary>
		private void DisplayData(OnBoardMonitorResults v06Results)
		{
			service06Results = v06Results;
			if ((v06Results != null) && (v06Results.GetCount() > 0))
			{
				List<object> listItems = new List<object>();
				bool monitorIdAddedToStringTable = true;
				Dictionary<string, List<object>> monitorIdDictionary = new Dictionary<string, List<object>>();

				foreach (OnBoardMonitorResult data in v06Results)
				{
					data.ApplyUnits(AppCore.Clock.GetCurrent().GetUnitSystem());
					List<object> monitorIdSectionList;
					string monitorIdDisplayText = data.GetMonitorIdDisplayText();
					if (monitorIdDictionary.ContainsKey(monitorIdDisplayText))
					{
						monitorIdSectionList = monitorIdDictionary[monitorIdDisplayText];
					}
					else
					{
						monitorIdSectionList = new List<object>();
						monitorIdDictionary.Add(monitorIdDisplayText, monitorIdSectionList);
					}
					monitorIdSectionList.Add(data);
				}

				foreach (KeyValuePair<string, List<object>> kvp in monitorIdDictionary)
				{
					listItems.Add(kvp.Key);
					listItems.AddRange(kvp.Value);
				}

				base.ListAdapter = new ResultListAdapter(
					Activity as Context, Resource.Layout.TestResultRow, listItems, monitorIdAddedToStringTable);
			}
			else
			{
				base.ListAdapter = null;
				TitleView.Text = WelmeBex.Resources.General.Strings.OnBoardMonitoringDataNotAvailableText;
			}
		}

		/// <summary>
		/// Starts a read only if the adapter supports monitor tests. With the warning preference
		/// off on a non-J1850 connection it reads at once; otherwise it runs a guarded check that
		/// may show the warning dialog.
		/// </summary>
		private void GetData()
		{
			if (!AppCore.Clock.IsModeSupported(ObdMode.MonitorTests))
			{
				TitleView.Text = WelmeBex.Resources.General.Strings.FeatureNotSupportedByConnectedAdapterText;
				return;
			}

			bool isJ8150 = AppCore.Clock.GetConnection().IsJ1850();

			if (AppCore.Preferences.ConnectionPreferences.ShowOperationWarning == false &&
					isJ8150 == false)
			{
				StartReadingData();
				return;
			}

			ThreadHelper.RunGuardedOnActivity(Activity,
				() =>
				{
					// Leaves if a check or read is already under way. fetchingData is cleared in
					// finally, including after the early return below.
					if (fetchingData == true || readingData == true)
						return;

					fetchingData = true;

					try
					{
						if (AppCore.Clock.GetConnection().AffectsVehicleOperation() == false)
						{
							StartReadingData();
							return;
						}

						processCommandsWarning(isJ8150);
					}
					finally
					{
						fetchingData = false;
					}
				});
		}


		private void processCommandsWarning(bool isJ8150)
		{
			ThreadHelper.RunOnActivityUiThread(Activity,
				() =>
				{
					if (IsDetached == false && displayingWarningDialog == false)
					{
						displayingWarningDialog = true;
						// J1850 connections get a plain yes/no dialog with no opt-out. This
						// matches GetData, which always takes the warning path for them.
						if (isJ8150 == true)
						{
							DialogHelper.ShowYesNoDialog(Activity,
								WelmeBex.Resources.General.Strings.FunctionsAffectingVehicleOperationWarning,
								WelmeBex.Resources.General.Strings.WarningCaption, (s, args) =>
							{
								try
								{
									if (args.Which == (int)DialogButtonType.Positive)
									{
										StartReadingData();
									}
								}
								catch (Exception ex)
								{
									AppCore.ErrorReporter.LogException(ex);
								}
								finally
								{
									displayingWarningDialog = false;
								}
							});
						}
						else
						{
							DialogHelper.ShowYesNoCheckboxDialog(Activity,
								WelmeBex.Resources.General.Strings.FunctionsAffectingVehicleOperationWarning,
								WelmeBex.Resources.General.Strings.WarningCaption, WelmeBex.Resources.General.Strings.DoNotDisplayMessageAgainText,
								(s, args) =>
								{
									try
									{
										if (args.Which == (int)DialogButtonType.Positive)
										{
											// Ticking the box stores false, so later GetData calls
											// on non-J1850 connections skip the prompt and read
											// directly.
											AppCore.Preferences.ConnectionPreferences.ShowOperationWarning = !args.IsChecked;
											StartReadingData();
										}
									}
									catch (Exception ex)
									{
										AppCore.ErrorReporter.LogException(ex);
									}
									finally
									{
										displayingWarningDialog = false;
									}
								});
						}
					}
				});
		}


		/// <summary>
		/// Only one read runs at a time, and readingData is reset in the finally block of
		/// ReadService06Data.
		/// </summary>
		private void StartReadingData()
		{
			if (readingData == false)
			{
				readingData = true;
				ThreadHelper.RunOnActivityUiThread(Activity, ShowProgressAndRead);
			}
		}

		private void ShowProgressAndRead()
		{
			progressBar.Visibility = ViewStates.Visible;
			ThreadHelper.QueueOnPool(ReadService06Data);
		}

		/// <summary>
		/// The local variable shadows the field and stays null on failure, so DisplayData then
		/// clears the field and shows the not-available text. The error is shown on the activity
		/// while attached and only logged once detached.
		/// </summary>
		private void ReadService06Data()
		{
			OnBoardMonitorResults service06Results = null;
			try
			{
				VehicleConnector.ThrowIfVehicleInMotion();
				service06Results = AppCore.Clock.GetService06Reader().Read();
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
				// Cleared before the UI update is posted so that a new read can start. The posted
				// display step is skipped if the fragment has been detached by then.
				readingData = false;
				ThreadHelper.RunOnUiThread(Activity, () =>
				{
					if (IsDetached == false)
					{
						try
						{
							DisplayData(service06Results);
						}
						catch (Exception ex)
						{
							AppCore.ErrorReporter.LogException(ex);
						}
						finally
						{
							progressBar.Visibility = ViewStates.Invisible;
						}
					}
				});
			}
		}


		private void OnConnectionChanged(object sender, ConnectionChangedEventArgs e)
		{
			try
			{
				if (e.IsConnected() == true)
				{
					GetData();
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

			inflater.Inflate(Resource.Menu.OnBoardTestsMenu, menu);
		}

		/// <summary>
		/// The refresh item returns true whether it reads or shows the connection-required toast.
		/// An exception is logged and the item is reported as not handled.
		/// </summary>
		public override bool OnOptionsItemSelected(IMenuItem item)
		{
			try
			{
				if (item.ItemId == Resource.Id.OnBoardTestsMenu_RefreshItem)
				{
					if (AppCore.Clock.GetConnection().IsConnected())
					{
						GetData();
					}
					else
					{
						Toast.MakeText(Activity as Context,
							WelmeBex.Resources.General.Strings.ConnectionRequiredToReadDataMessage,
							ToastLength.Long).Show();
					}
					return true;
				}
				return base.OnOptionsItemSelected(item);
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			return false;
		}
	}
}
