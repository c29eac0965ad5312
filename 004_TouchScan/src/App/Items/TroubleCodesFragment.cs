/*
 * Shows a vehicle's trouble codes in a sectioned list, lets the user refresh or clear them, and
 * keeps the last result across saved state. A read runs from RefreshData through an optional
 * warning, module detection, a module picker and an optional current/historical picker into
 * ReadTroubleCodes. That step runs RetrieveCodes on the pool and passes the result to UpdateMenu
 * on the UI thread. Clearing runs from the button or menu through a support check, module
 * detection, a picker and one or two confirmations, then the clear call and a fresh read. Shared
 * bool fields keep a second read or warning from starting while one is under way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using Adapters;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using WelmeBex.Mobile.Applications;
using WelmeBex.Resources.General;
using TroubleCodeText;

namespace App.Items
{
	using Strings = WelmeBex.Resources.General.Strings;

	/// <summary>
	/// Registers the class with the Android runtime under the Java-side name "tcf".
	/// </summary>
	[Android.Runtime.Register("tcf")]
	internal class TroubleCodesFragment : StatefulListFragment<TroubleCodeResult>
	{
		ProgressBar _progressBar;
		ImageView _imageView;
		Button _button;
		RelativeLayout _sectionContainer;
		TextView _noMenuTxt;
		/// <summary>
		/// Last result shown by UpdateMenu. It is also the value GetState saves and ReadState
		/// restores, so a non-null value here stops OnResume from re-reading.
		/// </summary>
		TroubleCodeResult troubleCodePaused;
		/// <summary>
		/// True while RefreshData's background engine check runs, so a second refresh during it
		/// does nothing.
		/// </summary>
		bool checkingEngineState;
		/// <summary>
		/// Set by ReadTroubleCodes and cleared only in RetrieveCodes' finally block. While true,
		/// new reads and engine checks are ignored.
		/// </summary>
		bool troubleCodeRetrievalInProgress;
		/// <summary>
		/// Set when a read warning dialog opens and cleared by either dialog handler, so connection
		/// events and menu taps can't stack warnings.
		/// </summary>
		bool warningShowing;

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			var currentActivity = Activity;

			try
			{
				View view = inflater.Inflate(Resource.Layout.TroubleCodes, container, false);

				// The title is looked up by the platform's empty-view id, so UpdateMenu's "no
				// codes" text appears in that view.
				TitleView = view.FindViewById<TextView>(global::Android.Resource.Id.Empty);
				_progressBar = view.FindViewById<ProgressBar>(Resource.Id.TroubleCodes_ProgressBar);

				_imageView = view.FindViewById<ImageView>(Resource.Id.TroubleCodes_CheckEngineLightImage);

				_button = view.FindViewById<Button>(Resource.Id.TroubleCodes_ClearCodesButton);
				// Stays hidden until UpdateMenu shows a non-empty result while connected.
				_button.Visibility = ViewStates.Gone;
				_button.Click += HandleButtonClick;

				_noMenuTxt = view.FindViewById<TextView>(Resource.Id.TroubleCodes_NoTroubleCodesOrNotSupportedByAdapterTextView);

				_sectionContainer = view.FindViewById<RelativeLayout>(Resource.Id.sectionsContainer);

				bool fromNotification = false;
				TroubleCodeResult trbCodes = null;

				// A bundle under the primary key marks a launch that may carry a result already
				// read elsewhere.
				var bundle = currentActivity.Intent.GetBundleExtra(ItemStateController.ItemKeyPrimary);
				if (bundle != null)
				{
					if (ItemStateController.Snapshot != null)
					{
						trbCodes = ItemStateController.Snapshot.GetPendingResult();
						// The pending result is used only if the secondary flag is set and a
						// result exists. Otherwise a restored troubleCodePaused is shown, if there
						// is one.
						fromNotification = bundle.GetBoolean(ItemStateController.ItemKeySecondary, false) && (trbCodes != null);
					}
					bundle.Dispose();
				}

				if (fromNotification)
				{
					UpdateMenu(trbCodes);
				}
				else if (troubleCodePaused != null)
				{
					UpdateMenu(troubleCodePaused);
				}

				return view;
			}
			catch (Exception ex)
			{
				// Any failure while building the view is shown on the activity, and null is
				// returned as the view.
				AppCore.ErrorReporter.ShowErrorOnActivity(currentActivity, ex);
			}

			return null;
		}

		public override void OnResume()
		{
			try
			{
				base.OnResume();

				// Reads only when connected and nothing is retained. A result restored by
				// ReadState or delivered through a notification is not overwritten on resume.
				if (AppCore.Clock.GetConnection().IsConnected() && troubleCodePaused == null) RefreshData();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		public override void OnStart()
		{
			// Paired with the removal in OnStop, so connection events reach this fragment only
			// while it is started.
			AppCore.Clock.GetConnection().AddConnectionChangedHandler(HandleConnectionStateUpdates);

			base.OnStart();
		}

		public override void OnStop()
		{
			try
			{
				AppCore.Clock.GetConnection().RemoveConnectionChangedHandler(HandleConnectionStateUpdates);

				// Hides a spinner that a read still running might otherwise leave showing.
				_progressBar.Visibility = ViewStates.Invisible;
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

		protected override TroubleCodeResult GetState ()
		{
			return troubleCodePaused;
		}

		protected override void WriteState (TroubleCodeResult current, XmlWriter writer, CultureInfo ci)
		{
			current.SaveState(writer, ci);
		}

		protected override void ReadState (XmlNode node, CultureInfo ci)
		{
			troubleCodePaused = TroubleCodeResult.LoadState(node, ci);
		}

		void UpdateMenu (TroubleCodeResult readCodes)
		{
			// Stored before any early return, so even the "not supported" path saves what was
			// shown.
			troubleCodePaused = readCodes;  //make first so can restore UI states correctly

			if (readCodes == null || readCodes.GetTroubleCodes() == null || readCodes.GetTroubleCodes().Length == 0)
			{
				// An empty result while connected to an adapter without trouble-code support shows
				// the not-supported text instead of the checkmark. An empty result while
				// disconnected falls through to the "no codes" display.
				if (AppCore.Clock.GetConnection().IsConnected() && !AppCore.Clock.IsModeSupported(ObdMode.TroubleCodes)) //No point in seeing this message when actually disconnected
				{
					_sectionContainer.Visibility = ViewStates.Gone;
					_noMenuTxt.Visibility = ViewStates.Visible;
					_noMenuTxt.Text = Strings.NoTroubleCodesDetectedOrFeatureNotSupportedByConnectedAdapterText;
					return;
				}
			}

			if (readCodes == null || readCodes.GetTroubleCodes() == null || readCodes.GetTroubleCodes().Length == 0)
			{
				TitleView.Text = Strings.NoTroubleCodesText;
				_imageView.SetImageResource(Resource.Drawable.noun_checkmark);
				_imageView.Visibility = ViewStates.Visible;
				_button.Visibility = ViewStates.Gone;
				_sectionContainer.Visibility = ViewStates.Visible;
				_noMenuTxt.Visibility = ViewStates.Gone;

				ListAdapter = null;
			}
			else
			{
				// Builds one flat list mixing header strings with code objects, in a fixed section
				// order. Each section rescans every code and keeps those of its type. Example: two
				// permanent codes A and B and one pending code C give [permanent header, A, B,
				// pending header, C], followed by MIL rows if present.
				List<object> headers = new List<object>();

				if (readCodes.GetPermanentCount() > 0)
				{
					headers.Add(SectionHeaders.GetPermanentText());

					foreach (var c in readCodes.GetTroubleCodes())
					{
						if (readCodes.GetCodeType(c) == TroubleCodeType.Permanent) headers.Add(c);
					}
				}
				if (readCodes.GetPendingCount() > 0)
				{
					headers.Add(SectionHeaders.GetPendingText());

					foreach (var c in readCodes.GetTroubleCodes())
					{
						if (readCodes.GetCodeType(c) == TroubleCodeType.Pending) headers.Add(c);
					}
				}
				if (readCodes.GetHistoricalCount() > 0)
				{
					headers.Add(SectionHeaders.GetHistoricalText());

					foreach (var c in readCodes.GetTroubleCodes())
					{
						if (readCodes.GetCodeType(c) == TroubleCodeType.Historical) headers.Add(c);
					}
				}
				if (readCodes.GetSupplementalCount() > 0)
				{
					// Both supplemental sections are gated on the same supplemental count, and
					// each adds only codes of its own type.
					headers.Add(SectionHeaders.GetPendingSupplementalText());

					foreach (var c in readCodes.GetTroubleCodes())
					{
						if (readCodes.GetCodeType(c) == TroubleCodeType.PendingSupplemental) headers.Add(c);
					}
				}
				if (readCodes.GetSupplementalCount() > 0)
				{
					headers.Add(SectionHeaders.GetPermanentSupplementalText());

					foreach (var c in readCodes.GetTroubleCodes())
					{
						if (readCodes.GetCodeType(c) == TroubleCodeType.PermanentSupplemental) headers.Add(c);
					}
				}
				// The MIL section adds the MIL state, the DTC count if there is one, then every
				// value of every supported monitor group.
				if (readCodes.GetMilStatus() != null)
				{
					headers.Add(Strings.AdditionalInformationText);

					headers.Add(new NameValueRow(Strings.MILStatusText, readCodes.GetMilStatus().GetStateText()));
					if (readCodes.GetMilStatus().GetDtcCount() != null) headers.Add(new NameValueRow(WelmeBex.Resources.ResourceUtilities.GetDescription(ItemKey.GetObdKeys().DtcCount), readCodes.GetMilStatus().GetDtcCount().GetDisplayText()));

					foreach (MonitorGroup bitArray in readCodes.GetMilStatus().GetSupportedMonitors())
					{
						foreach (DiagnosticValue obdData in bitArray)
						{
							if (obdData is MonitorStatusByte)
							{
								((MonitorStatusByte) obdData).SetShowOptionalMonitors(AppCore.Clock.GetCurrent().GetShowOptionalMonitors());
							}

							headers.Add(obdData);
						}
					}
				}

				// DiagnosticsListAdapter receives the mixed list. OnListItemClick later casts rows
				// back and acts only on trouble codes.
				ListAdapter = new DiagnosticsListAdapter(Activity, Resource.Layout.DTCRow, headers);

				if (AppCore.Clock.GetConnection().IsConnected())
				{
					// The clear button appears only when connected. It is not hidden again here,
					// so it keeps its previous visibility while disconnected.
					_button.Visibility = ViewStates.Visible;
				}

				_imageView.SetImageBitmap(null);
				_imageView.Visibility = ViewStates.Gone;

				_noMenuTxt.Visibility = ViewStates.Gone;
			}
		}

		void RefreshData ()
		{
			// J1850 connections always go through the engine check and warning, even when the
			// warning preference is off.
			var isJ1850 = AppCore.Clock.GetConnection().IsJ1850();

			// With the warning turned off on other protocols, module detection starts directly,
			// without checking the engine.
			if (!AppCore.Preferences.ConnectionPreferences.ShowOperationWarning && !isJ1850)
			{
				GetReadTypeOptionsFromDevice();
				return;
			}

			ThreadHelper.RunGuardedOnActivity(Activity, () =>
			{
				// Skips the check if one is already running or a read is in progress. The finally
				// block resets the flag even when IsEngineRunning throws.
				if (!checkingEngineState && !troubleCodeRetrievalInProgress)
				{
					checkingEngineState = true;
					try
					{
						// A stopped engine needs no warning, so module detection starts at once.
						if (!AppCore.Clock.GetConnection().IsEngineRunning())
						{
							GetReadTypeOptionsFromDevice();
							return;
						}

						WarnOnDangersOfReadDTCAndOptionallyReadCodes(isJ1850);
					}
					finally
					{
						checkingEngineState = false;
					}
				}
			});
		}

		void WarnOnDangersOfReadDTCAndOptionallyReadCodes (bool isJ1850)
		{
			ThreadHelper.RunOnActivityUiThread(Activity, () =>
			{
				// warningShowing blocks a second dialog. It is reset only in the two dialog
				// handlers.
				if (!IsDetached && !warningShowing)
				{
					warningShowing = true;

					if (isJ1850)
					{
						// J1850 gets a plain yes/no dialog with no "don't show again" option, so
						// its warning can't be turned off.
						DialogHelper.ShowYesNoDialog(Activity, Strings.FunctionsAffectingVehicleOperationWarning, Strings.WarningCaption, GenericWarningDialogHandlerPriorToSelectingModulesToReadFrom);
						return;
					}

					DialogHelper.ShowYesNoCheckboxDialog(Activity, Strings.FunctionsAffectingVehicleOperationWarning, Strings.WarningCaption, Strings.DoNotDisplayMessageAgainText, DontShowWarningAgainHandler);
				}
			});
		}

		void GetReadTypeOptionsFromDevice()
		{
			ThreadHelper.RunOnActivityUiThread(Activity, CheckModules);
		}

		void CheckModules()
		{
			// The spinner is shown on the UI thread before the module query starts and is
			// dismissed in the finally block, even if the query throws.
			var progressDialog = DialogHelper.ShowProgressDialog(Activity, Strings.DetectingModulesCaption, "", App.Helpers.ProgressDialog.ProgressStyle.Spinner);

			ThreadHelper.RunGuardedOnActivity(Activity, () =>
			{
				List<VehicleModule> enhancedModules = null;
				var supportsPromptingforStatuses = false;

				try
				{
					enhancedModules = AppCore.Vehicles.GetEnhancedNetworks(out supportsPromptingforStatuses);
				}
				finally
				{
					ThreadHelper.RunOnUiThreadGuarded(Activity, () => DialogHelper.DismissDialog(progressDialog));

					// A null module list, from either a failure or no enhanced networks, skips the
					// picker and reads with null options.
					if (enhancedModules != null)
					{
						ThreadHelper.RunOnActivityUiThread(Activity, () => DeviceModulesAcquired(enhancedModules, supportsPromptingforStatuses));
					}
					else
					{
						ReadTroubleCodes(null);
					}
				}
			});
		}

		void DeviceModulesAcquired (List<VehicleModule> enhancedModules, bool supportsPromptingforStatuses)
		{
			// Generic OBD2 support decides whether the picker adds a generic OBD2 row. Passing
			// true pre-checks that row, so a plain OK reads generic codes.
			new ModuleSelectionDialog(AppCore.Clock.IsModeSupported(ObdMode.GenericObd2), enhancedModules, selection => TroubleCodeTypesSelectionHandler(selection, supportsPromptingforStatuses), Strings.SelectModulesToReadCaption).Show3(Activity, true);
		}

		void TroubleCodeTypesSelectionHandler (ModuleSelectionResult selection, bool supportsPromptingforStatuses)
		{
			// If nothing is selected, nothing happens: no read and no message.
			if (selection.AllSelected || selection.SelectedModules.Count > 0)
			{
				var readCodeOptions = new ReadCodeOptions();
				// AllSelected here reflects the generic OBD2 row or the select-all row, as tracked
				// by the dialog's checkPendingSelected.
				readCodeOptions.SetIncludeGenericObd2(selection.AllSelected);
				readCodeOptions.SetModuleCategories(selection.SelectedModules);

				// The current/historical prompt appears only when specific modules are picked and
				// the module query reported that it supports it.
				if (selection.SelectedModules.Count > 0 && supportsPromptingforStatuses)
				{
					ShowPromptForStatusesDialog(readCodeOptions);
				}
				else
				{
					ReadTroubleCodes(readCodeOptions);
				}
			}
		}

		void ShowPromptForStatusesDialog (ReadCodeOptions readCodeOptions)
		{
			var currentOption = Strings.CurrentCodesText;
			var historicalOption = Strings.HistoricalCodesText;

			var options = new List<string>();
			options.Add(currentOption);
			options.Add(historicalOption);

			Action<List<string>> selectionHandler = checkedItems =>
			{
				// Confirming with both boxes unchecked cancels the read. "Current" is pre-checked
				// by the last argument of the constructor below.
				if (checkedItems.Count > 0)
				{
					readCodeOptions.SetIncludeCurrent(checkedItems.Contains(currentOption));
					readCodeOptions.SetIncludeHistorical(checkedItems.Contains(historicalOption));

					ReadTroubleCodes(readCodeOptions);
				}
			};

			var dialog = new MultiChoiceDialog<string>(options, selectionHandler, Strings.SelectCodeTypesCaption, new List<string>() {currentOption});

			dialog.Show5(Activity);
		}

		void ReadTroubleCodes (ReadCodeOptions readCodeOptions)
		{
			// Any call made while a read is in progress is dropped. The flag is cleared in
			// RetrieveCodes' finally block.
			if (!troubleCodeRetrievalInProgress)
			{
				troubleCodeRetrievalInProgress = true;

				ThreadHelper.RunOnActivityUiThread(Activity, () =>
				{
					_progressBar.Visibility = ViewStates.Visible;

					// The progress bar is shown on the UI thread first, then the vehicle I/O runs
					// on the pool thread.
					ThreadHelper.QueueOnPool(() => RetrieveCodes(readCodeOptions));
				});
			}
		}

		void RetrieveCodes (ReadCodeOptions readCodeOptions)
		{
			try
			{
				// Reading is refused while moving. The exception goes to the catch below and is
				// shown like any other error.
				VehicleConnector.ThrowIfVehicleInMotion();

				TroubleCodeResult troubleCodes = null;
				// The read runs inside the connector's no-data retry wrapper, which assigns
				// troubleCodes through the closure.
				VehicleConnector.ExecuteWithNoDataRetry(true, () =>
				{
					troubleCodes = AppCore.Clock.GetDiagnostics().ReadTroubleCodes(readCodeOptions, (Action<string>) null);
				});

				TroubleCodeReporter.ReportTroubleCodes(troubleCodes, AppCore.ConnectionService.GetActiveVehicle());

				ThreadHelper.RunOnUiThread(Activity, () => ShowFetchedCodes(troubleCodes));
			}
			catch (Exception ex)
			{
				// Errors are shown when the fragment is still attached and only logged otherwise.
				if (!IsDetached)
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
				// Cleared before the UI work is posted, so a refresh can start again even if the
				// display step fails.
				troubleCodeRetrievalInProgress = false;
				ThreadHelper.RunOnUiThread(Activity, HideProgress);
			}
		}

		void ShowFetchedCodes (TroubleCodeResult troubleCodes)
		{
			// A result that arrives after detaching is dropped without updating or saving
			// troubleCodePaused.
			if (!IsDetached)
			{
				try
				{
					UpdateMenu(troubleCodes);
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.LogException(ex);
				}
				finally
				{
					_progressBar.Visibility = ViewStates.Invisible;
				}
			}
		}

		void HideProgress ()
		{
			if (!IsDetached)
			{
				try
				{
					_progressBar.Visibility = ViewStates.Invisible;
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.LogException(ex);
				}
			}
		}

		void StartClearTroubleCodes ()
		{
			// Clearing needs a connection and an adapter that supports the clear mode. Each
			// failing check shows its own OK dialog.
			if (AppCore.Clock.GetConnection().IsConnected())
			{
				if (!AppCore.Clock.IsModeSupported(ObdMode.ClearTroubleCodes))
				{
					DialogHelper.ShowOkDialog(Activity, Strings.FeatureNotSupportedByConnectedAdapterText, Strings.NotSupportedText, null);
					return;
				}

				GetClearTypeOptionsFromDevice();
				return;
			}

			DialogHelper.ShowOkDialog(Activity, Strings.ConnectionRequiredToReadDataMessage, Strings.NotConnectedText, null);
		}

		void GetClearTypeOptionsFromDevice ()
		{
			ThreadHelper.RunOnActivityUiThread(Activity, CheckModulesForClearing);
		}

		void CheckModulesForClearing ()
		{
			var progressDialog = DialogHelper.ShowProgressDialog(Activity, Strings.DetectingModulesCaption, "", App.Helpers.ProgressDialog.ProgressStyle.Spinner);

			ThreadHelper.RunGuardedOnActivity(Activity, () =>
			{
				List<VehicleModule> enhancedModules = null;
				bool supportsPromptingforStatuses = false;

				try
				{
					// The same detection as the read path. A null list clears with null options
					// instead of showing the picker.
					enhancedModules = AppCore.Vehicles.GetEnhancedNetworks(out supportsPromptingforStatuses);
				}
				finally
				{
					ThreadHelper.RunOnUiThreadGuarded(Activity, () => DialogHelper.DismissDialog(progressDialog));

					if (enhancedModules != null)
					{
						ThreadHelper.RunOnActivityUiThread(Activity, () => ShowClearTroubleCodesModuleSelectionDialog(enhancedModules));
					}
					else
					{
						ClearTroubleCodesOnDevice(null);
					}
				}
			});
		}

		void ShowClearTroubleCodesModuleSelectionDialog(List<VehicleModule> readCodeTypeOptions)
		{
			// Passing false leaves every row unchecked at first.
			new ModuleSelectionDialog(AppCore.Clock.IsModeSupported(ObdMode.GenericObd2), readCodeTypeOptions, CollectClearCodeModuleSelectionHandler, Strings.SelectModulesToClearCaption).Show3(Activity, false);
		}

		void CollectClearCodeModuleSelectionHandler(ModuleSelectionResult selection)
		{
			if (selection.AllSelected || selection.SelectedModules.Count > 0)
			{
				var clearCodeOptions = new ClearCodeOptions();
				clearCodeOptions.SetIncludeGenericObd2(selection.AllSelected);
				clearCodeOptions.SetModuleCategories(selection.SelectedModules);

				ClearTroubleCodesOnDevice(clearCodeOptions);
			}
		}

		void ClearTroubleCodesOnDevice(ClearCodeOptions clearCodeOptions)
		{
			if (AppCore.Clock.GetConnection().IsConnected())
			{
				// The connection is checked again here because the picker may have stayed open a
				// long time.
				ThreadHelper.RunGuardedOnActivity(Activity, () => ShowClearCodesWarningDialog(clearCodeOptions));
			}
		}

		void ShowClearCodesWarningDialog(ClearCodeOptions clearCodeOptions)
		{
			// If the engine check throws, the exception is swallowed, and the extra warning is
			// shown as if the engine were running.
			var engineRunning = true; //default more cautiously if check fails
			try
			{
				engineRunning = AppCore.Clock.GetConnection().IsEngineRunning();
			}
			catch {}

			ThreadHelper.RunOnActivityUiThread(Activity, () =>
			{
				if (!IsDetached)
				{
					// A running engine adds a warning before the normal confirmation, so the user
					// confirms twice. A stopped engine needs only the confirmation.
					if (engineRunning)
					{
						var msg = string.Format(Strings.ClearTroubleCodesEngineRunningWarning, AppCore.ProductName);
						DialogHelper.ShowYesNoDialog(Activity, msg, Strings.WarningText, (sender, dialogClick) => ClearDTCDeviceAndVehicleWarningDialogHandler(clearCodeOptions, dialogClick));
						return;
					}

					ClearCodes(clearCodeOptions);
				}
			});
		}

		void ClearCodes(ClearCodeOptions clearCodeOptions)
		{
			DialogHelper.ShowYesNoDialog(Activity, Strings.ClearTroubleCodesMessage, Strings.WarningText, (sender, dialogClick) => CollectClearCodeConfirmationHandler(clearCodeOptions, dialogClick));
		}

		void HandleButtonClick (object sender, EventArgs e)
		{
			try
			{
				StartClearTroubleCodes();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
			}
		}

		void HandleConnectionStateUpdates(object s, ConnectionChangedEventArgs args)
		{
			if (args.IsConnected())
			{
				// Every reconnect triggers a full refresh, including any warning dialogs.
				ThreadHelper.RunOnUiThreadGuarded(Activity, RefreshData);
			}
		}

		public override void OnCreateOptionsMenu (IMenu menu, MenuInflater inflater)
		{
			base.OnCreateOptionsMenu(menu, inflater);
			inflater.Inflate(Resource.Menu.TroubleCodesMenu, menu);
		}

		public override bool OnOptionsItemSelected (IMenuItem item)
		{
			try
			{
				switch (item.ItemId)
				{
					case Resource.Id.TroubleCodesOptionsMenu_ClearCodesItem:
						StartClearTroubleCodes();
						return true;
					case Resource.Id.TroubleCodesOptionsMenu_RefreshItem:
						// Refresh needs a connection. Without one, a toast is shown instead of a
						// dialog.
						if (AppCore.Clock.GetConnection().IsConnected())
						{
							RefreshData();
						}
						else
						{
							Toast.MakeText(Activity, Strings.ConnectionRequiredToReadDataMessage, ToastLength.Long).Show();
						}
						return true;
				}
				return base.OnOptionsItemSelected(item);
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}

			// Reached only when an exception was logged, so a failed menu action is reported as
			// not handled.
			return false;
		}

		void GenericWarningDialogHandlerPriorToSelectingModulesToReadFrom(object o, DialogClickEventArgs dialogClick)
		{
			try
			{
				if (dialogClick.Which == (int)DialogButtonType.Positive)
				{
					GetReadTypeOptionsFromDevice();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			finally
			{
				// Reset in finally so any button, or a failure, lets a later refresh show the
				// warning again.
				warningShowing = false;
			}
		}

		void DontShowWarningAgainHandler(object o, DialogHelper.CheckedClickEventArgs dialogClick)
		{
			try
			{
				if (dialogClick.Which == (int)DialogButtonType.Positive)
				{
					// A positive answer stores the inverted checkbox, so checking "don't show
					// again" turns off future warnings for non-J1850 connections.
					AppCore.Preferences.ConnectionPreferences.ShowOperationWarning = !dialogClick.IsChecked;

					GetReadTypeOptionsFromDevice();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			finally
			{
				warningShowing = false;
			}
		}

		void ClearDTCDeviceAndVehicleWarningDialogHandler(ClearCodeOptions clearCodeOptions, DialogClickEventArgs dialogClick)
		{
			try
			{
				if (dialogClick.Which == (int)DialogButtonType.Positive)
				{
					ClearCodes(clearCodeOptions);
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
			}
		}

		void CollectClearCodeConfirmationHandler(ClearCodeOptions clearCodeOptions, DialogClickEventArgs dialogClick)
		{
			try
			{
				if (dialogClick.Which == (int)DialogButtonType.Positive)
				{
					ThreadHelper.RunGuardedOnActivity(Activity, () =>
					{
						// The clear call is followed by RefreshData, so the list re-reads, and the
						// read warnings may appear again.
						AppCore.Clock.GetDiagnostics().ClearTroubleCodes(clearCodeOptions);

						ThreadHelper.RunOnActivityUiThread(Activity, RefreshData);
					});
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.ShowErrorOnActivity(Activity, ex);
			}
		}

		public override void OnListItemClick(ListView l, View v, int position, long id)
		{
			try
			{
				base.OnListItemClick(l, v, position, id);

				// Header strings and MIL rows fail the cast and are ignored. Only trouble codes
				// open the detail dialog.
				var dtcItem = ((DiagnosticsListAdapter)l.Adapter).GetItemAt(position) as App.Devices.TroubleCode;
				if (dtcItem != null)
				{
					var alert = new AlertDialog.Builder(Activity);

					alert.SetTitle(dtcItem.Code);
					var layoutInflater = (LayoutInflater) Activity.GetSystemService(StringTable.DecodeText013());
					var alertLayout = layoutInflater.Inflate(Resource.Layout.TroubleCodeMoreInformation, null);
					var descriptionTitleView = alertLayout.FindViewById<TextView>(Resource.Id.TroubleCodesMoreInformation_TypeText);
					descriptionTitleView.SetText(WelmeBex.Resources.ResourceUtilities.GetDescription(dtcItem.Type), TextView.BufferType.Normal);
					var descriptionView = alertLayout.FindViewById<TextView>(Resource.Id.TroubleCodesMoreInformation_StatusText);
					descriptionView.SetText(WelmeBex.Resources.ResourceUtilities.GetDescription(dtcItem.Status), TextView.BufferType.Normal);
					var commentTitleView = alertLayout.FindViewById<TextView>(Resource.Id.TroubleCodesMoreInformation_DescriptionText);
					commentTitleView.SetText(dtcItem.Description, TextView.BufferType.Normal);
					var commentView = alertLayout.FindViewById<TextView>(Resource.Id.comment);
					commentView.SetText(dtcItem.Category, TextView.BufferType.Normal);
					var additionalCommentTitleView = alertLayout.FindViewById<TextView>(Resource.Id.TroubleCodesMoreInformation_AdditionalHelpLabel);
					var additionalCommentView = alertLayout.FindViewById<TextView>(Resource.Id.TroubleCodesMoreInformation_AdditionalHelpText);
					// The additional-help label and text are hidden together when the code has no
					// comment.
					if (string.IsNullOrEmpty(dtcItem.Comment))
					{
						additionalCommentTitleView.Visibility = ViewStates.Gone;
						additionalCommentView.Visibility = ViewStates.Gone;
					}
					else
					{
						additionalCommentTitleView.Text = StringTable.DecodeText55();
						additionalCommentView.Text = dtcItem.Comment;
					}

					alert.SetView(alertLayout);
					// The online lookup target is built from a format string with the code
					// inserted.
					var webLookup = string.Format(StringTable.DecodeText56(), dtcItem.Code);

					alert.SetPositiveButton(Strings.OKText, CloseDialog);
					alert.SetNegativeButton(Strings.OnlineLookupText, (ev, args) =>
					{
						try
						{
							var dialog = (AlertDialog) ev;
							dialog.Dismiss();
							dialog.Dispose();

							Intent intent = new Intent(StringTable.DecodeText154());
							var uri = global::Android.Net.Uri.Parse(webLookup);
							intent.SetData(uri);
							// If no app can handle the view intent, a short toast is shown instead
							// of an error.
							try
							{
								StartActivity(intent);
							}
							catch (ActivityNotFoundException)
							{
								Toast.MakeText(Activity, StringTable.ReadTextBlock048(), ToastLength.Short).Show();
							}
						}
						catch (Exception ex)
						{
							AppCore.ErrorReporter.LogException(ex);
						}
					});

					alert.Show();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// Shared OK handler. It dismisses and disposes whichever dialog raised the click.
		/// </summary>
		static void CloseDialog(object sender, DialogClickEventArgs e)
		{
			try
			{
				var dialog = (AlertDialog) sender;
				dialog.Dismiss();
				dialog.Dispose();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// Multi-choice module picker. Row 0 is select-all. With allowMultiSelect, row 1 is generic
		/// OBD2 and modules start at row 2; otherwise modules start at row 1. The dialog tracks
		/// checked rows and chosen module categories until OK.
		/// </summary>
		class ModuleSelectionDialog
		{
			internal ModuleSelectionDialog (bool allowMultiSelect, List<VehicleModule> readCodeTypeOptions, Action<ModuleSelectionResult> selectionHandler,
			string caption)
			{
				this.allowMultiSelect = allowMultiSelect;
				this.readCodeTypeOptions = readCodeTypeOptions;
				this.selectionHandler = selectionHandler;
				this.title = caption;
			}

			internal void Show3 (Activity activity, bool supportsBothPending = false)
			{
				var builder = new AlertDialog.Builder(activity).SetTitle(title);
				var options = GetMenuOptionsAsArray();

				// One flag per row, shared with the dialog so its initial checks match the array.
				this.isChecked = new bool[options.Length];

				if (allowMultiSelect && supportsBothPending)
				{
					this.isChecked[1] = true;

					checkPendingSelected = true;
				}

				builder.SetMultiChoiceItems(options, isChecked, HandleItemClicked)
					.SetNegativeButton(Strings.CancelText, (IDialogInterfaceOnClickListener) null)
					.SetPositiveButton(Strings.OKText, HandleOkClick).Show().SetCanceledOnTouchOutside(false);
			}

			void HandleItemClicked (object sender, DialogMultiChoiceClickEventArgs e)
			{
				try
				{
					// treatingSelectAsClick ignores the callback caused by SetClick unchecking row
					// 0, so that callback doesn't clear every row.
					if (e.Which >= 0 && !treatingSelectAsClick)
					{
						isChecked[e.Which] = e.IsChecked;

						var dialog = (AlertDialog) sender;
						if (e.Which == 0) //select all
						{
							if (allowMultiSelect)
							{
								checkPendingSelected = e.IsChecked;
							}

							// Checking or unchecking select-all drives every other row through
							// SetClick, so the dialog's own checkboxes redraw too.
							for (int i = 1; i < isChecked.Length; i++)
							{
								SetClick(dialog, i, e.IsChecked);
							}

							if (e.IsChecked)
							{
								// Select-all adds every module category. Duplicates are harmless
								// because selectedCategories is a HashSet.
								foreach (var option in readCodeTypeOptions)
								{
									var cat = option.GetCategory();
									selectedCategories.Add(cat);
								}
							}
							else
							{
								selectedCategories.Clear();
							}
						}
						else if (allowMultiSelect && e.Which == 1)
						{
							checkPendingSelected = e.IsChecked;
							// Unchecking generic OBD2 also unchecks select-all, without running
							// select-all's clear-everything logic.
							if (!e.IsChecked)
							{
								treatingSelectAsClick = true;
								try
								{
									SetClick(dialog, 0, false);
								}
								finally
								{
									treatingSelectAsClick = false;
								}
							}
						}
						else
						{
							if (!e.IsChecked) //no point in the select all being checked if this ISN'T checked for some reason
							{
								treatingSelectAsClick = true;
								try
								{
									SetClick(dialog, 0, false); //deselect all because now that something has been disabled, you can't have all selected
								}
								finally
								{
									treatingSelectAsClick = false;
								}
							}

							// Maps the row back to a module. Example: with allowMultiSelect, row 3
							// gives 3 - 1 - 1 = 1, so readCodeTypeOptions[1]; without it, row 3
							// gives index 2.
							var indexInModuleCats = e.Which - 1;
							if (allowMultiSelect) indexInModuleCats = indexInModuleCats - 1;

							if (indexInModuleCats >= 0 && indexInModuleCats < readCodeTypeOptions.Count)
							{
								var cat = readCodeTypeOptions[indexInModuleCats].GetCategory();

								if (e.IsChecked)
								{
									selectedCategories.Add(cat);
								}
								else
								{
									selectedCategories.Remove(cat);
								}
							}
						}
					}
				}
				catch (Exception ex)
				{ AppCore.ErrorReporter.LogException(ex); }
			}

			private void SetClick (AlertDialog alertDialog, int index, bool check)
			{
				// Does nothing when the row is already in the wanted state, which keeps repeated
				// or cascading calls from toggling it back.
				if (isChecked[index] != check)
				{
					isChecked[index] = check; //update what we know but doesn't make the alert update it's UI

					var v = alertDialog.ListView.GetChildAt(index);
					var id = alertDialog.ListView.GetItemIdAtPosition(index);

					// Simulates a tap so the dialog's list redraws the checkbox, since changing
					// the array alone doesn't update the UI.
					alertDialog.ListView.PerformItemClick(v, index, id);
				}
			}

			void HandleOkClick (object sender, DialogClickEventArgs e)
			{
				try
				{
					// Passes the dialog's own category set, not a copy. AllSelected comes from the
					// generic OBD2 or select-all state.
					selectionHandler(new ModuleSelectionResult() {AllSelected = checkPendingSelected, SelectedModules = selectedCategories});
				}
				catch (Exception ex)
				{ AppCore.ErrorReporter.LogException(ex); }

			}

			string[] GetMenuOptionsAsArray ()
			{
				List<string> optionsTexts = new List<string>();

				optionsTexts.Add(Strings.SelectAllText);
				if (allowMultiSelect) optionsTexts.Add(Strings.GenericOBD2Text);

				// Module rows follow the fixed rows in list order, matching the index mapping in
				// HandleItemClicked.
				optionsTexts.AddRange(readCodeTypeOptions.Select((o) => o.GetName()));

				return optionsTexts.ToArray();
			}

			private List<VehicleModule> readCodeTypeOptions;
			private Action<ModuleSelectionResult> selectionHandler;
			private string title;
			private bool[] isChecked;
			private bool allowMultiSelect;
			private bool checkPendingSelected;
			private bool treatingSelectAsClick;
			private HashSet<ModuleCategory> selectedCategories = new HashSet<ModuleCategory>();
		}

		/// <summary>
		/// Holds the picker's outcome: whether generic OBD2 or select-all was on, and the chosen
		/// module categories.
		/// </summary>
		class ModuleSelectionResult
		{
			internal HashSet<ModuleCategory> SelectedModules {
				get {
					return this.selectedModules;
				}
				set {
					this.selectedModules = value;
				}
			}

			internal bool AllSelected {
				get { return allSelected; }
				set { allSelected = value; }
			}

			private HashSet<ModuleCategory> selectedModules;
			private bool allSelected;
		}
	}
}
