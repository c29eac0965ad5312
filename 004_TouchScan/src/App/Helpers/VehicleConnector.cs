/*
 * Connects the app to a vehicle adapter over Bluetooth, Bluetooth LE, USB or Wifi, and can first
 * choose an enhanced network from the diagnostic report or run a network scan. Manual requests run
 * ConnectWithOptions, then ConnectToNetwork, BeginConnect and ConnectUsingSelectedMode, and reach
 * Connect. Connect runs the blocking connection on a background thread and, in its finally block,
 * either retries through the caller's recovery actions or clears the shared isConnecting flag and
 * progressDialog. The constructor subscribes to connection, status, notification and OBD events,
 * which update preferences and dialog text. Auto-connect searches run per mode under separate
 * locks, so StopAutoConnectSearch can cancel them, and each posts ConnectWithOptions to the UI
 * thread when it finds a known adapter.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using System.Collections.Generic;
using System.Linq;
using Android.Hardware.Usb;
using Android.Widget;
using ApplicationModel;
using Networking;
using Sensors;

namespace App.Helpers
{
	internal partial class VehicleConnector
	{
		/// <summary>
		/// Presenter taken from the request in BeginConnect. OnStatusMessage, Connect and recovery
		/// read it, and it is cleared when an attempt ends without recovery.
		/// </summary>
		private IDialogPresenter progressDialog;
		/// <summary>
		/// Last connection state seen by OnConnectionChanged, so that handler acts only on
		/// transitions and not on repeated events with the same state.
		/// </summary>
		private bool wasConnected;
		/// <summary>
		/// True from BeginConnect until the attempt ends. While it is true, further BeginConnect
		/// calls are ignored. It is cleared in BeginConnect's catch, in Connect's finally when
		/// nothing was recovered, and in HandleConnectError.
		/// </summary>
		private bool isConnecting;
		/// <summary>
		/// Separate locks let the auto-connect run, the Bluetooth search and the Wifi discovery be
		/// guarded independently.
		/// </summary>
		private object autoConnectLock, bluetoothSearchLock, wifiDiscoveryLock;
		/// <summary>
		/// Non-null while an auto-connect Wifi discovery is running, so it also marks that a
		/// discovery is already in progress. OnWifiDiscoveryCompleted resets it to null.
		/// </summary>
		private System.Threading.CancellationTokenSource wifiDiscoveryCancellation;
		private bool isAutoConnecting;
		/// <summary>
		/// Non-null only while AutoConnectBluetooth's FindAdapter call is running;
		/// CancelBluetoothSearch cancels it through this field.
		/// </summary>
		private BluetoothDiscovery.AdapterSearch bluetoothSearch;
		/// <summary>
		/// Non-null while a Bluetooth LE finder is active; ReconnectFoundAdapter disposes it and
		/// sets it back to null.
		/// </summary>
		private AdapterFinder adapterFinder;

		internal VehicleConnector()
		{
			this.autoConnectLock = new object();
			this.bluetoothSearchLock = new object();
			this.wifiDiscoveryLock = new object();
			AppCore.Clock.GetConnection().AddStatusChangedHandler(new System.EventHandler<Messaging.StatusMessageEventArgs>(this.OnStatusMessage));
			AppCore.Clock.GetConnection().AddConnectionChangedHandler(new System.EventHandler<ConnectionChangedEventArgs>(this.OnConnectionChanged));
			AppCore.Clock.AddNotificationHandler(new System.EventHandler<NotificationEventArgs>(this.OnNotification));
			ObdConnection.Changed += new System.EventHandler<System.EventArgs>(this.OnObdConnectionChanged);
			// A second connection-changed handler, so every connection change reaches both
			// OnConnectionChanged and RememberConnectedDevice.
			AppCore.Clock.GetConnection().AddConnectionChangedHandler(new System.EventHandler<ConnectionChangedEventArgs>(this.RememberConnectedDevice));
		}

		internal void ConnectWithOptions(SensorState connectOptions)
		{
			// TryConnectUsingDiagnostic returns true once it has started a connection, a scan
			// prompt or the network selector. Only when it returns false does a plain connection
			// without an enhanced network follow.
			if (ConnectionModeInfo.SupportsEnhancedNetworks(AppCore.Preferences.GeneralPreferences.Mode) && this.TryConnectUsingDiagnostic(connectOptions, true))
			{
				return;
			}
			this.ConnectToNetwork(connectOptions, null);
		}

		internal void ScanNetworksAndConnect(SensorState connectOptions, DiagnosticReport diagnostic, Vehicle vehicle, bool rescanModules)
		{
			// Copies the options with IsActive forced to true, so the callback attached below does
			// not change the caller's object. The untouched original is reused after the scan.
			SensorState connectOptionsLocal = new SensorState(connectOptions.Source)
			{
				IsActive = true,
				IsReady = connectOptions.IsReady,
				Actions = connectOptions.Actions
			};
			// Connect invokes this callback after the attempt finishes. The scan runs only if that
			// attempt actually connected.
			connectOptionsLocal.Callback = delegate()
			{
				if (AppCore.Clock.GetConnection().GetStatus() == App.Devices.ConnectorStatus.Connected)
				{
					connectOptionsLocal.Source?.Show(DialogId.Connecting, WelmeBex.Resources.General.Strings.PerformingNetworkScanText);
					ThreadHelper.RunInBackground(delegate()
					{
						NetworkScanResult scanResult = null;
						try
						{
							scanResult = diagnostic.ScanNetworks(AppCore.Clock, rescanModules);
						}
						finally
						{
							connectOptionsLocal.Source?.Dismiss(DialogId.Connecting);
							// The connection used for the scan is closed, and the thread waits for
							// that, before any result dialog appears.
							this.PauseConnectionAsync().Wait();
							// Modules are saved only for a successful scan that both returned
							// modules and detected at least one.
							if (scanResult != null && scanResult.Succeeded() && scanResult.GetModules().Count > 0 && scanResult.GetDetectedModuleCount() > 0)
							{
								DashboardRepository.SaveModules(vehicle, scanResult.GetModules(), false);
							}
							if (scanResult == null || !scanResult.Succeeded())
							{
								Dialogs.ShowOk(WelmeBex.Resources.General.Strings.ScanFailedCaption, WelmeBex.Resources.General.Strings.NetworkScanFailedTryAgainText, null);
							}
							else if (scanResult.GetDetectedModuleCount() > 0)
							{
								// After OK, the original options go back through
								// ConnectWithOptions, which can now choose an enhanced network
								// from the updated report.
								Dialogs.ShowOk(WelmeBex.Resources.General.Strings.ScanCompleteCaption, WelmeBex.Resources.General.Strings.NetworkScanCompletedPressOKToConnectText, delegate()
								{
									this.ConnectWithOptions(connectOptions);
								});
							}
							else
							{
								Dialogs.ShowOk(WelmeBex.Resources.General.Strings.ScanCompleteCaption, WelmeBex.Resources.General.Strings.NetworkScanCompletedNoModulesDetectedCheckSettingsTryAgainText, null);
							}
						}
					});
				}
			};
			// Connects to the report's first enhanced network, or with none (null) when the list
			// is empty. That network still passes through the confirmation dialogs.
			this.ConnectToNetwork(connectOptionsLocal, System.Linq.Enumerable.FirstOrDefault<ConnectedModule>(diagnostic.GetEnhancedNetworks()));
		}

		internal void ShowScanRequiredPrompt(SensorState connectOptions, DiagnosticReport diagnostic, Vehicle vehicle, bool rescanModules)
		{
			// Yes runs the scan. No connects without the prompt, because promptForScan is false,
			// so the question is not asked again.
			Dialogs.ShowYesNo(WelmeBex.Resources.General.Strings.ScanRequiredCaption, string.Format(WelmeBex.Resources.General.Strings.NetworkScanRequiredPerformScanNowPromptFormatString, vehicle.GetDisplayName()), delegate()
			{
				this.ScanNetworksAndConnect(connectOptions, diagnostic, vehicle, rescanModules);
			}, delegate()
			{
				this.TryConnectUsingDiagnostic(connectOptions, false);
			});
		}

		/// <summary>
		/// Returns true when it has taken charge of the request by prompting, connecting or showing
		/// the selector. It returns false when there is no diagnostic service, no report, or the
		/// selector cannot be shown.
		/// </summary>
		private bool TryConnectUsingDiagnostic(SensorState connectOptions, bool promptForScan = true)
		{
			if (AppCore.DiagnosticService != null)
			{
				DiagnosticReport diagnostic = AppCore.DiagnosticService.GetDiagnosticReport();
				if (diagnostic != null)
				{
					Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();
					if (vehicle != null)
					{
						// A required scan takes priority over any saved network choice.
						if (promptForScan && diagnostic.RequiresNetworkScan())
						{
							ShowScanRequiredPrompt(connectOptions, diagnostic, vehicle, false);
							return true;
						}
						if (vehicle.GetEnhancedProtocol().HasValue)
						{
							var protocol = vehicle.GetEnhancedProtocol().Value;
							// An Automatic enhanced protocol means connect without an enhanced
							// network.
							if (protocol == App.Devices.DeviceStatus.Automatic)
							{
								ConnectToNetwork(connectOptions, null);
								return true;
							}
							// A single network with the vehicle's protocol is used directly. With
							// several, the one whose name equals the vehicle's saved network is
							// used. For example, two CAN networks plus a saved name "B" selects
							// "B", while no saved name leaves null and falls through to the
							// selector.
							List<ConnectedModule> list = diagnostic.GetEnhancedNetworks().Where(network => network.GetProtocol() == protocol).ToList();
							ConnectedModule enhancedNetwork = null;
							if (list.Count == 1)
							{
								enhancedNetwork = list[0];
							}
							else if (!string.IsNullOrEmpty(vehicle.GetEnhancedNetwork()))
							{
								enhancedNetwork = list.FirstOrDefault(network => network.GetName() == vehicle.GetEnhancedNetwork());
							}
							if (enhancedNetwork != null)
							{
								ConnectToNetwork(connectOptions, enhancedNetwork);
								return true;
							}
						}
					}
					// Reached when there is no active vehicle, no enhanced protocol, or no unique
					// match.
					return ShowNetworkSelector(connectOptions, diagnostic);
				}
			}
			return false;
		}

		internal void ConnectToNetwork(SensorState connectOptions, ConnectedModule enhancedNetwork)
		{
			// A connection to an enhanced network starts only after the user confirms it in
			// dialogs; otherwise it starts immediately.
			if (enhancedNetwork != null)
			{
				ConfirmEnhancedNetwork(connectOptions.Source, enhancedNetwork, delegate()
				{
					this.BeginConnect(connectOptions, enhancedNetwork);
				});
			}
			else
			{
				BeginConnect(connectOptions, enhancedNetwork);
			}
		}

		private void BeginConnect(SensorState connectOptions, ConnectedModule enhancedNetwork)
		{
			// Requests arriving while connecting, already connected or while the connection
			// service is busy are dropped without any message.
			if (!this.isConnecting && !AppCore.Clock.GetConnection().IsConnected() && !AppCore.ConnectionService.IsBusy())
			{
				this.isConnecting = true;
				try
				{
					this.progressDialog = connectOptions.Source;
					bool connectSilently = AppCore.Preferences.GeneralPreferences.ConnectSilently;
					if (connectOptions.Source != null)
					{
						// Clears error dialogs left over from a previous attempt before the new
						// one begins.
						connectOptions.Source.Dismiss(DialogId.CommunicationError);
						connectOptions.Source.Dismiss(DialogId.ConnectionFailure);
					}
					if (!connectSilently && connectOptions.Source != null && this.ShowProgress)
					{
						connectOptions.Source.Show(DialogId.Connecting, string.Empty);
					}
					ConnectUsingSelectedMode(connectOptions, enhancedNetwork, connectSilently);
				}
				catch
				{
					// Only synchronous failures land here. Resetting the flags keeps later
					// attempts from being blocked; asynchronous failures are handled inside
					// Connect.
					this.progressDialog = null;
					this.isConnecting = false;
					throw;
				}
			}
		}

		private bool ShowProgress => true;

		/// <summary>
		/// Returns null for the OBDLink MX Wifi adapter, which needs discovery instead, and for any
		/// mode not listed here, such as Demo.
		/// </summary>
		internal ConnectionSettings CreateConnectionForType(ConnectionMode mode)
		{
			ConnectionSettings settings = null;
			if (mode == ConnectionMode.Bluetooth)
			{
				HostProfile bluetoothProfile = AppCore.Preferences.GeneralPreferences.HostProfile;
				// Sets the default Bluetooth adapter on the profile object returned by the
				// preferences before returning that profile.
				bluetoothProfile.SetAdapter(Android.Bluetooth.BluetoothAdapter.DefaultAdapter);
				settings = bluetoothProfile;
			}
			else if (mode == ConnectionMode.BluetoothLE)
			{
				settings = new BleProfile();
			}
			else if (mode == ConnectionMode.Usb)
			{
				RouteBinding usbBinding = AppCore.Preferences.GeneralPreferences.Route;
				usbBinding.Attach(new NetworkConstants(Android.App.Application.Context));
				settings = usbBinding;
			}
			else if (mode == ConnectionMode.Wifi)
			{
				AdapterType adapterType = AppCore.Preferences.GeneralPreferences.Choice;
				if (adapterType == AdapterType.OBDLinkMXWifi)
				{
					settings = null;
				}
				else
				{
					settings = ObdConnection.GetEndPoint(adapterType);
				}
			}
			return settings;
		}

		private void ConnectWifi(SensorState connectOptions, ConnectedModule enhancedNetwork, bool connectSilently)
		{
			// The Wifi mode is set before discovery, so it already applies when the discovered
			// endpoint is connected.
			AppCore.Clock.GetOptions().SetConnectionMode(ConnectionMode.Wifi);
			AdapterType adapterType = AppCore.Preferences.GeneralPreferences.Choice;
			if (adapterType == AdapterType.OBDLinkMXWifi)
			{
				DiscoverWifiAdapter(connectOptions, enhancedNetwork, connectSilently);
			}
			else
			{
				Connect(connectOptions, enhancedNetwork, connectSilently, ObdConnection.GetEndPoint(adapterType));
			}
		}

		// Starts discovery for OBDLink MX Wifi connected to an AP
		private void DiscoverWifiAdapter(SensorState connectOptions, ConnectedModule enhancedNetwork, bool connectSilently)
		{
			IDialogPresenter dialog = this.progressDialog;
			if (!connectSilently && dialog != null)
			{
				dialog.SetMessage(DialogId.Connecting, WelmeBex.Resources.General.Strings.DiscoveringOBDLinkText);
			}
			// Discovery runs asynchronously with the limit 30000, and the continuation runs
			// whatever the outcome.
			WifiDiscovery.DiscoverAsync(30000).ContinueWith(delegate(Task<App.Devices.NetworkEndpoint> t)
			{
				try
				{
					// A cancelled discovery is turned into an exception, so HandleConnectError
					// runs with isCanceled true, dismisses the progress dialog and shows no
					// failure dialog.
					if (t.IsCanceled)
					{
						throw new OperationCanceledException(App.Localization.StringTable.ReadTextBlock073());
					}
					App.Devices.NetworkEndpoint discoveryResult;
					App.Devices.NetworkEndpoint connectionSettings;
					// A faulted discovery, or one with no result, falls back to the endpoint for
					// the default adapter instead of failing.
					if (t.IsFaulted || (discoveryResult = t.Result) == null)
					{
						connectionSettings = ObdConnection.GetEndPoint(ObdConnection.DefaultAdapter);
					}
					else
					{
						connectionSettings = new App.Devices.NetworkEndpoint(discoveryResult.Address, discoveryResult.Port);
					}
					this.Connect(connectOptions, enhancedNetwork, connectSilently, connectionSettings);
				}
				catch (Exception ex)
				{
					// Connect's finally is not reached on this path, so HandleConnectError is what
					// clears isConnecting here.
					this.HandleConnectError(ex, t.IsCanceled);
				}
			});
		}

		private void Connect(SensorState connectOptions, ConnectedModule enhancedNetwork, bool connectSilently, ConnectionSettings connectionSettings)
		{
			bool doAutomaticSearch = false;
			App.Devices.DeviceStatus obd2Protocol = AppCore.Preferences.GeneralPreferences.OperatingMode;
			// A ready request, or automatic mode with AutoConnect on, uses the vehicle's specific
			// protocol or else the last detected TransportMode. A search is made only when the
			// request is not ready. For example, IsReady false, Automatic, AutoConnect on and an
			// Automatic vehicle give TransportMode with doAutomaticSearch true.
			if (connectOptions.IsReady || (obd2Protocol == App.Devices.DeviceStatus.Automatic && AppCore.Preferences.GeneralPreferences.AutoConnect))
			{
				Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();
				if ((vehicle != null) && (vehicle.GetObdProtocol() != App.Devices.DeviceStatus.Automatic))
				{
					obd2Protocol = vehicle.GetObdProtocol();
				}
				else
				{
					obd2Protocol = AppCore.Preferences.GeneralPreferences.TransportMode;
				}
				doAutomaticSearch = !connectOptions.IsReady;
			}
			ThreadHelper.RunInBackground(delegate()
			{
				// Captures the presenter once, so a later reset of the field cannot break
				// dismissals in this attempt.
				IDialogPresenter dialog = this.progressDialog;
				ConnectionFailedException connectionError = null;
				try
				{
					AppCore.SensorMonitor.OnConnecting();
					AppCore.Clock.GetConnection().Connect(connectionSettings, obd2Protocol, doAutomaticSearch, AppCore.LocalStore.CurrentSettings, enhancedNetwork, connectOptions.IsActive);
					this.OnConnectionOpened(connectionSettings);
				}
				catch (App.Devices.ConnectCanceledException cancelled)
				{
					if (dialog != null)
					{
						dialog.Dismiss(DialogId.Connecting);
					}
					AppCore.ErrorReporter.LogException(cancelled);
				}
				catch (ConnectionFailedException failed)
				{
					AppCore.ErrorReporter.LogException(failed);
					// Without recovery actions the failure is shown now. With actions, the error
					// is passed to TryRecoverConnection, which shows it only when no action is
					// left to try.
					if ((dialog != null) && (connectOptions.Actions == null))
					{
						dialog.Dismiss(DialogId.Connecting);
						dialog.Show(DialogId.ConnectionFailure, failed);
					}
					else
					{
						connectionError = failed;
					}
				}
				catch (Exception ex)
				{
					AppCore.ErrorReporter.LogException(ex);
					if (dialog != null)
					{
						dialog.Dismiss(DialogId.Connecting);
						dialog.Show(DialogId.GeneralError, ex);
					}
					// Clearing Actions after an unexpected error stops the finally block from
					// attempting recovery.
					connectOptions.Actions = null;
				}
				finally
				{
					// If recovery started a new attempt, isConnecting and progressDialog are left
					// set for that attempt.
					if (!this.TryRecoverConnection(connectOptions, enhancedNetwork, connectSilently, connectionSettings, connectionError))
					{
						this.isConnecting = false;
						if (!connectSilently && (dialog != null))
						{
							dialog.Dismiss(DialogId.Connecting);
						}
						if (AppCore.Clock.GetConnection().IsConnected() && (AppCore.Clock.GetOptions().GetConnectionMode() == ConnectionMode.Demo) && (dialog != null))
						{
							dialog.Show(DialogId.DemoModeConnected, string.Empty);
						}
						ReportUsageIfConnected();
						this.progressDialog = null;
					}
					// Runs after every attempt, including one that triggered recovery, so it can
					// run again when the retried attempt ends.
					if (connectOptions.Callback != null)
					{
						connectOptions.Callback();
					}
				}
			});
		}

		private void OnConnectionOpened(ConnectionSettings connectionSettings)
		{
		}

		/// <summary>
		/// Each call starts a new enumeration of Actions and runs its first element, then
		/// reconnects through ConnectUsingSelectedMode. That bypasses BeginConnect's guard while
		/// isConnecting stays true. An empty sequence ends recovery and shows the deferred failure.
		/// </summary>
		private bool TryRecoverConnection(SensorState connectOptions, ConnectedModule enhancedNetwork, bool connectSilently, ConnectionSettings connectionSettings, ConnectionFailedException connectionError)
		{
			bool recovered = false;
			try
			{
				if (!AppCore.Clock.GetConnection().IsConnected() && (connectOptions.Actions != null))
				{
					IDialogPresenter dialog = this.progressDialog;
					IEnumerator<Action> onLostConnectionActions = connectOptions.Actions.GetEnumerator();
					if (onLostConnectionActions.MoveNext())
					{
						onLostConnectionActions.Current();
						this.ConnectUsingSelectedMode(connectOptions, enhancedNetwork, connectSilently);
						recovered = true;
					}
					else if (dialog != null && connectionError != null)
					{
						dialog.Dismiss(DialogId.Connecting);
						dialog.Show(DialogId.ConnectionFailure, connectionError);
					}
				}
			}
			catch (Exception ex)
			{
				// Any exception counts as not recovered, so the caller resets the connection
				// state.
				recovered = false;
				AppCore.ErrorReporter.LogException(ex);
			}
			return recovered;
		}

		private void HandleConnectError(Exception error, bool isCanceled = false)
		{
			// Clears the flag because this path replaces the cleanup in Connect's finally block.
			isConnecting = false;
			AppCore.ErrorReporter.LogException(error);
			IDialogPresenter dialog = this.progressDialog;
			if (dialog != null)
			{
				dialog.Dismiss(DialogId.Connecting);
				if (!isCanceled)
				{
					dialog.Show(DialogId.ConnectionFailure, error);
				}
			}
		}

		/// <summary>
		/// Monitoring is disabled synchronously, before the returned task starts, so it is already
		/// off when the disconnect runs.
		/// </summary>
		internal Task PauseConnectionAsync()
		{
			AppCore.SensorMonitor.SetMonitoringEnabled(false);
			return Task.Factory.StartNew(delegate ()
			{
				DisconnectAfterPause();
			});
		}

		private static void DisconnectAfterPause()
		{
			try
			{
				// Waits briefly before disconnecting.
				Thread.Sleep(50);
				AppCore.Clock.GetConnection().Disconnect();
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
			finally
			{
				// Monitoring is re-enabled even if the disconnect throws.
				AppCore.SensorMonitor.SetMonitoringEnabled(true);
			}
		}

		private static void ReportUsageIfConnected()
		{
			try
			{
				if (AppCore.Clock.GetConnection().IsConnected())
				{
					TroubleCodeReporter.UploadUsageStatistics();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogExceptionChain(ex, App.Localization.StringTable.DecodeText202());
			}
		}

		/// <summary>
		/// Calls del up to three times and retries only on NoDataException; other exceptions
		/// propagate at once. Trace: attempts 0 and 1 fail and are retried, attempt 2 fails and
		/// rethrows if requested. Otherwise the attempt count reaches 3 and the error is swallowed.
		/// </summary>
		public static void ExecuteWithNoDataRetry(bool rethrowException, Action del)
		{
			int attempt = 0;
			do
			{
				try
				{
					del();
					break;
				}
				catch (App.Devices.NoDataException)
				{
					if (attempt == 2 && rethrowException)
					{
						throw;
					}
				}
				attempt++;
			}
			while (attempt <= 2);
		}

		internal static void ThrowIfVehicleInMotion()
		{
			// Throws only when speed is reported, the options forbid use while moving, and the
			// vehicle is moving.
			if (AppCore.Clock.GetConnection().IsSpeedAvailable() &&
				!AppCore.Clock.GetOptions().AllowWhileMoving() &&
				AppCore.Clock.GetConnection().GetMotionState() == MotionState.Moving)
			{
				throw new Exception(string.Format(WelmeBex.Resources.General.Strings.FeatureDisabledWhileVehicleInMotionWarningFormatString, AppCore.ProductName));
			}
		}

		/// <summary>
		/// Returns null rather than an empty list when there is no diagnostic service or no
		/// enhanced network, and isFullScan stays false in that case.
		/// </summary>
		internal List<VehicleModule> GetEnhancedNetworks(out bool isFullScan)
		{
			isFullScan = false;
			if (AppCore.DiagnosticService != null)
			{
				ConnectedModule enhancedNetwork = AppCore.Clock.GetConnection().GetEnhancedNetwork();
				if (enhancedNetwork != null)
				{
					isFullScan = enhancedNetwork.IsFullScan();
					return enhancedNetwork.GetNetworks().ToList();
				}
			}
			return null;
		}

		internal static bool IsOBDLinkSsid(string ssid)
		{
			// Exact, case-sensitive ordinal comparison with a string-table entry; an empty or null
			// SSID never matches.
			return !string.IsNullOrEmpty(ssid) && string.Equals(ssid, App.Localization.StringTable.DecodeText201(), StringComparison.Ordinal);
		}

		private void OnConnectionChanged(object sender, ConnectionChangedEventArgs e)
		{
			try
			{
				if (this.wasConnected != e.IsConnected())
				{
					this.wasConnected = e.IsConnected();
					if (e.IsConnected())
					{
						AppCore.SensorMonitor.OnConnected();
						if (AppCore.Clock.GetOptions().GetConnectionMode() != ConnectionMode.Demo)
						{
							// Counts each non-demo connection in the preferences.
							AppCore.Preferences.ConnectionPreferences.PageSize++;
						}
						App.Devices.DeviceStatus protocol = AppCore.Clock.GetConnection().GetProtocol();
						if (AppInfo.IsDetectedProtocol(protocol))
						{
							// Stores a detected protocol as TransportMode, which Connect uses for
							// later automatic connections.
							AppCore.Preferences.GeneralPreferences.TransportMode = protocol;
						}
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		private void OnStatusMessage(object sender, Messaging.StatusMessageEventArgs e)
		{
			try
			{
				IDialogPresenter dialog = this.progressDialog;
				if (dialog != null)
				{
					// Status messages update the Connecting dialog only while an attempt holds
					// progressDialog.
					dialog.SetMessage(DialogId.Connecting, e.GetMessage());
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		private void RememberConnectedDevice(object sender, ConnectionChangedEventArgs e)
		{
			try
			{
				if (e.IsConnected())
				{
					ConnectionMode mode = AppCore.Preferences.GeneralPreferences.Mode;
					if (mode == ConnectionMode.Wifi)
					{
						string ssid = ObdConnection.GetCurrentSsid();
						if (!string.IsNullOrEmpty(ssid))
						{
							AppCore.Preferences.GeneralPreferences.LastSSID = ssid;
						}
					}
					else if (mode == ConnectionMode.Usb)
					{
						// With exactly one attached USB device its product id is remembered for
						// AutoConnectUsb; with none or several the stored id is left unchanged.
						IDictionary<string, UsbDevice> devices = ((UsbManager)Android.App.Application.Context.GetSystemService(App.Localization.StringTable.DecodeText200())).DeviceList;
						if ((devices != null) && (devices.Count == 1))
						{
							AppCore.Preferences.GeneralPreferences.LastUsbProductId = devices.Values.ElementAt(0).ProductId;
						}
					}
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		private void OnNotification(object sender, NotificationEventArgs e)
		{
			try
			{
				ShowNotification(e);
			}
			catch (Exception ex)
			{
				// Notification failures are logged and never reach the event source.
				AppCore.ErrorReporter.LogExceptionChain(ex, null);
			}
		}

		internal bool IsAutoConnecting
		{
			get
			{
				return this.isAutoConnecting;
			}
			set
			{
				this.isAutoConnecting = value;
			}
		}

		private void ConnectUsingSelectedMode(SensorState connectOptions, ConnectedModule enhancedNetwork, bool connectSilently)
		{
			ConnectionMode mode = AppCore.Preferences.GeneralPreferences.Mode;
			Android.App.Activity activity;
			// The location prompt is requested, and the connection continues regardless of
			// permission state.
			if (!LocationPermissions.AllPermissionsGranted)
			{
				activity = WelmeBex.Mobile.Applications.StaticApplication.CurrentActivity;
				if (activity != null)
				{
					LocationPermissions.PromptForLocation(activity);
				}
			}
			if (mode == ConnectionMode.Wifi)
			{
				ConnectWifi(connectOptions, enhancedNetwork, connectSilently);
			}
			else
			{
				AppCore.Clock.GetOptions().SetConnectionMode(mode);
				ConnectionSettings connectionSettings = CreateConnectionForType(mode);
				Connect(connectOptions, enhancedNetwork, connectSilently, connectionSettings);
			}
		}

		internal void OnActivityStarted(Android.App.Activity activity, SensorState connectOptions)
		{
			// Stops any background search before the manual connect, so the two do not compete.
			StopAutoConnectSearch();
			ConnectWithOptions(connectOptions);
		}

		private bool ShowNetworkSelector(SensorState connectOptions, DiagnosticReport diagnostic)
		{
			// Without a presenter no selector can be shown, and the false result makes
			// ConnectWithOptions do a plain connect.
			if (connectOptions.Source == null)
			{
				return false;
			}

			ThreadHelper.PostToUiThreadGuarded(delegate ()
			{
				new NetworkSelection.NetworkSelector(diagnostic).Show(connectOptions);
			});

			return true;
		}

		private void ConfirmEnhancedNetwork(IDialogPresenter dialog, ConnectedModule selectedEnhancedNetwork, Action onContinueConnectingAction)
		{
			DialogManager dialogManager = dialog as DialogManager;
			// When the presenter is not a DialogManager with an activity, no dialog appears and
			// the continuation never runs. Declining also passes null, so nothing happens;
			// BeginConnect has not yet set isConnecting at this point.
			if (dialogManager != null && dialogManager.Activity != null)
			{
				DialogHelper.ShowYesNoDialog(dialogManager.Activity, WelmeBex.Resources.General.Strings.ConnectingToEnhancedNetworkWarning, WelmeBex.Resources.General.Strings.WarningCaption, delegate()
				{
					this.ConfirmElevatedSession(dialogManager.Activity, selectedEnhancedNetwork, onContinueConnectingAction);
				}, null);
			}
		}

		private void ConfirmElevatedSession(Android.App.Activity activity, ConnectedModule enhancedNetwork, Action onContinueConnectingAction)
		{
			// A second warning appears only for networks that need an elevated session; otherwise
			// connecting continues immediately.
			if (enhancedNetwork.RequiresElevatedSession())
			{
				DialogHelper.ShowYesNoDialog(activity, WelmeBex.Resources.General.Strings.ConnectingToEnhancedNetworkElevatedDiagnosticSessionWarning, WelmeBex.Resources.General.Strings.WarningCaption, onContinueConnectingAction, null);
			}
			else
			{
				onContinueConnectingAction();
			}
		}

		private void ShowNotification(NotificationEventArgs e)
		{
			ThreadHelper.PostToUiThreadGuarded(delegate()
			{
				Android.App.Activity activity = WelmeBex.Mobile.Applications.StaticApplication.CurrentActivity;
				// Falls back to a toast when no activity is available to host a dialog.
				if (activity == null)
				{
					Toast.MakeText(Android.App.Application.Context, e.GetMessage(), ToastLength.Long).Show();
				}
				else
				{
					DialogHelper.ShowOkDialog(activity, e.GetMessage(), e.GetCaption(), null);
				}
			});
		}

		internal void ResumeAutoConnect()
		{
			if (IsAutoConnecting)
			{
				StartAutoConnect();
			}
		}

		private void StartAutoConnect()
		{
			// Checked on the caller's thread first, and checked again under the lock in
			// AutoConnect because the state can change before the background work runs.
			if (AppCore.Preferences.GeneralPreferences.TypedMode == global::Dashboards.LayoutMode.Automatic && !AppCore.Clock.GetConnection().IsConnecting())
			{
				var adapter = Android.Bluetooth.BluetoothAdapter.DefaultAdapter;
				ThreadHelper.RunInBackground(delegate ()
				{
					this.AutoConnect(adapter);
				});
			}
		}

		private void AutoConnect(Android.Bluetooth.BluetoothAdapter adapter)
		{
			// Serialises auto-connect runs, so two triggers cannot start overlapping searches.
			lock (autoConnectLock)
			{
				if (AppCore.Preferences.GeneralPreferences.TypedMode == global::Dashboards.LayoutMode.Automatic && !AppCore.Clock.GetConnection().IsConnecting())
				{
					DashboardRepository.Refresh();
					// Waits until the connection service is idle, with the limit 10000, before
					// choosing a transport.
					AppCore.ConnectionService.WaitForIdle(10000);
					switch (AppCore.Preferences.GeneralPreferences.Mode)
					{
					case ConnectionMode.Bluetooth:
						this.AutoConnectBluetooth(adapter);
						break;
					case ConnectionMode.Wifi:
						this.AutoConnectWifi();
						break;
					case ConnectionMode.Usb:
						this.AutoConnectUsb();
						break;
					case ConnectionMode.BluetoothLE:
						this.StartAdapterFinder();
						break;
					default:
						break;
					}
				}
			}
		}

		internal void StopAutoConnectSearch()
		{
			try
			{
				switch (AppCore.Preferences.GeneralPreferences.Mode)
				{
					case ConnectionMode.Bluetooth:
						this.CancelBluetoothSearch();
						break;
					case ConnectionMode.Wifi:
						this.CancelWifiDiscovery();
						break;
					case ConnectionMode.Usb:
					// USB and Bluetooth LE have no search that is cancelled here.
					case ConnectionMode.BluetoothLE:
						break;
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		/// <summary>
		/// Only signals cancellation. OnWifiDiscoveryCompleted resets the field when the task ends.
		/// </summary>
		private void CancelWifiDiscovery()
		{
			// Cancel the search for wifi devices
			var cts = wifiDiscoveryCancellation;
			if (cts != null)
			{
				cts.Cancel();
			}
		}

		private void CancelBluetoothSearch()
		{
			lock (bluetoothSearchLock)
			{
				if (bluetoothSearch != null)
				{
					bluetoothSearch.Cancel();
				}
			}
		}

		private void AutoConnectUsb()
		{
			// Look for cables that are already connected
			var usbProductId = AppCore.Preferences.GeneralPreferences.LastUsbProductId;

			// Zero or less means RememberConnectedDevice never stored a product id.
			if (usbProductId <= 0)
			{
				return;
			}

			var usbManager = (UsbManager)Android.App.Application.Context.GetSystemService(App.Localization.StringTable.DecodeText200());
			var devices = usbManager.DeviceList;

			foreach (UsbDevice device in devices.Values)
			{
				// A connect is posted for each matching device. BeginConnect's guard ignores extra
				// requests while one attempt is running.
				if (usbProductId == device.ProductId)
				{
					ThreadHelper.PostToUiThreadGuarded(delegate ()
					{
						this.ConnectWithOptions(new SensorState(AppCore.ErrorReporter.Presenter));
					});
				}
			}
		}

		private void AutoConnectWifi()
		{
			// Check for an existing connection
			var ssid = AppCore.Preferences.GeneralPreferences.LastSSID;
			var currentSSID = ObdConnection.GetCurrentSsid();
			var adapterType = AppCore.Preferences.GeneralPreferences.Choice;

			// Already on the remembered network, so connect directly without discovery.
			if (!string.IsNullOrEmpty(ssid) && currentSSID == ssid)
			{
				ThreadHelper.PostToUiThreadGuarded(delegate ()
				{
					this.ConnectWithOptions(new SensorState(AppCore.ErrorReporter.Presenter));
				});
			}
			else if ((adapterType == AdapterType.OBDLinkMXWifi) && wifiDiscoveryCancellation == null)
			{
				System.Threading.CancellationToken token;
				// The unlocked check above skips the lock in the common case, and this locked
				// re-check ensures only one discovery is created.
				lock (wifiDiscoveryLock)
				{
					if (wifiDiscoveryCancellation != null) return;
					wifiDiscoveryCancellation = new System.Threading.CancellationTokenSource();
					token = wifiDiscoveryCancellation.Token;
				}

				// The token goes both to the task and to Discover. The continuation runs on every
				// outcome, including cancellation, so the field is always reset.
				Task<App.Devices.NetworkEndpoint>.Factory.StartNew(() => WifiDiscovery.Discover(10000, token), token).ContinueWith(new Action<Task<App.Devices.NetworkEndpoint>>(this.OnWifiDiscoveryCompleted));
			}
		}

		private void AutoConnectBluetooth(Android.Bluetooth.BluetoothAdapter adapter)
		{
			HostProfile bluetoothProfile = AppCore.Preferences.GeneralPreferences.HostProfile;
			bluetoothProfile.SetAdapter(adapter);

			// Only one search at a time, and none while a connection is being made.
			if (bluetoothSearch == null && !AppCore.Clock.GetConnection().IsConnecting())
			{
				try
				{
					lock (bluetoothSearchLock)
					{
						bluetoothSearch = new BluetoothDiscovery.AdapterSearch();
					}
					// FindAdapter blocks this thread while CancelBluetoothSearch can cancel it
					// from another thread under the lock.
					if (bluetoothSearch.FindAdapter(bluetoothProfile))
					{
						ThreadHelper.PostToUiThreadGuarded(delegate ()
						{
							this.ConnectWithOptions(new SensorState(AppCore.ErrorReporter.Presenter));
						});
					}
				}
				finally
				{
					// The field is cleared before disposal under the same lock, so
					// CancelBluetoothSearch never sees a disposed search.
					lock (bluetoothSearchLock)
					{
						var search = bluetoothSearch;
						bluetoothSearch = null;
						search.Dispose();
					}
				}
			}
		}

		private void StartAdapterFinder()
		{
			if (adapterFinder == null && !AppCore.Clock.GetConnection().IsConnecting())
			{
				adapterFinder = new AdapterFinder();
				// When the finder signals, the check and connect run on the UI thread.
				adapterFinder.Start(delegate ()
				{
					ThreadHelper.PostToUiThreadGuarded(new Action(this.ReconnectFoundAdapter));
				});
			}
		}

		private void OnObdConnectionChanged(object sender, EventArgs e)
		{
			try
			{
				// Reacts only while the app is in the foreground and the mode is Wifi.
				if (WelmeBex.Mobile.Applications.StaticApplication.IsInForeground && AppCore.Preferences.GeneralPreferences.Mode == ConnectionMode.Wifi)
				{
					this.ResumeAutoConnect();
				}
			}
			catch (Exception ex)
			{
				AppCore.ErrorReporter.LogException(ex);
			}
		}

		private void OnWifiDiscoveryCompleted(Task<App.Devices.NetworkEndpoint> t)
		{
			try
			{
				lock (wifiDiscoveryLock)
				{
					// Reset first, so a new discovery can start whatever the result.
					wifiDiscoveryCancellation = null;
				}
				// Connects only when discovery produced an endpoint; any exception in this handler
				// is discarded.
				if (!t.IsCanceled && !t.IsFaulted && t.Result != null)
				{
					ThreadHelper.PostToUiThreadGuarded(delegate ()
					{
						this.ConnectWithOptions(new SensorState(AppCore.ErrorReporter.Presenter));
					});
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Service mode initiation turned automatic: every vehicle forgets the enhanced network it was last connected on,
		/// so the network is chosen anew at its next connection.
		/// </summary>
		internal void ClearAllBroadcastCodes()
		{
			foreach (Vehicle vehicle in DashboardRepository.GetVehicles())
			{
				// Only vehicles that had a saved network are changed and saved.
				if (!string.IsNullOrEmpty(vehicle.GetEnhancedNetwork()))
				{
					vehicle.SetEnhancedNetwork(null);
					DashboardRepository.SaveVehicle(vehicle);
				}
			}
		}

		private void ReconnectFoundAdapter()
		{
			var finder = adapterFinder;
			if (finder != null)
			{
				try
				{
					// Connects only if the adapter found is a known one. Either way the finder is
					// disposed and cleared, so StartAdapterFinder can create a new one.
					if (finder.IsKnownAdapter())
					{
						this.ConnectWithOptions(new SensorState(AppCore.ErrorReporter.Presenter));
					}
				}
				finally
				{
					adapterFinder = null;
					finder.Dispose();
				}
			}
		}
	}
}
