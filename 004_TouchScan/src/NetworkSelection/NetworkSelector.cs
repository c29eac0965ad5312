/*
 * Shows a modal dialog where the user picks which diagnostic network of the active vehicle to
 * connect to, and builds the list adapter behind it. Show fills the layout, binds the adapter from
 * CreateNetworkAdapter and wires the buttons. Connect reads the adapter's selection back out and
 * passes it to the vehicle connection call. An optional scan button reruns network discovery
 * instead. Every button handler dismisses and disposes the dialog first, and logs any exception
 * rather than letting it escape.
 */
using Android.App;
using Android.Content;
using Android.Views;
using Android.Widget;
using Strings = WelmeBex.Resources.General.Strings;
using Adapters;
using ApplicationModel;
using App.Helpers;
using App.Localization;
using Networking;
using Sensors;
using System;
using WelmeBex.Mobile.Applications;

namespace NetworkSelection {
	partial class NetworkSelector {
		/// <summary>
		/// Set once by the constructor; Show reads it for scan availability and for the network
		/// list.
		/// </summary>
		private DiagnosticReport diagnosticInterface;

		#region Constructor

		public NetworkSelector(DiagnosticReport diagnostic) {
			diagnosticInterface = diagnostic;
		}

		#endregion

		#region Methods

		public void Show(SensorState connectOptions) {
			// The options' source must be a DialogManager, or this cast throws before any dialog
			// is built.
			Activity activity = ((DialogManager)connectOptions.Source).Activity;
			AlertDialog.Builder alert = new AlertDialog.Builder(activity);

			alert.SetTitle(Strings.SelectANetworkText);
			View layout = ((LayoutInflater)activity.GetSystemService(StringTable.DecodeText013())).Inflate(Resource.Layout.EnhancedNetworkSelector, null);

			layout.FindViewById<TextView>(Resource.Id.EnhancedNetworkSelector_VehicleBuildLabel).Text = AppCore.ConnectionService.GetActiveVehicle().GetName();
			layout.FindViewById<TextView>(Resource.Id.EnhancedNetworkSelector_NoteLabel).Text = Strings.ConnectingToVehicleWithMultipleDiagnosticNetworksMessage;
			ListView listView = layout.FindViewById<ListView>(Resource.Id.EnhancedNetworkSelector_ListView);
			
			// Uses the defaults, so exclude is false and there is no leading non-fixed entry.
			listView.Adapter = CreateNetworkAdapter(activity, diagnosticInterface);
			
			alert.SetPositiveButton(Strings.ConnectText, (sender, e) =>
			{
				try {
					AlertDialog resultDialog = sender as AlertDialog;
					resultDialog.Dismiss();
					resultDialog.Dispose();

					// The adapter is fetched from the list view at click time so the current
					// selection is read.
					EnhancedNetworkAdapter transportSelectionListViewAdapter = (EnhancedNetworkAdapter)listView.Adapter;

					AppCore.Vehicles.ConnectToNetwork(connectOptions, transportSelectionListViewAdapter.SelectedNetwork);
				}
				catch (Exception ex) {
					AppCore.ErrorReporter.LogException(ex);
				}
			});

			alert.SetNegativeButton(Strings.CancelText, (sender, e) =>
			{
				try {
					AlertDialog resultDialog = sender as AlertDialog;
					resultDialog.Dismiss();
					resultDialog.Dispose();
				}
				catch (Exception ex) {
					AppCore.ErrorReporter.LogException(ex);
				}
			});

			// The scan button is added only when the report says scanning is possible.
			if (diagnosticInterface.IsScannable()) {
				alert.SetNeutralButton(Strings.NetworkScanCaption, (sender, e) =>
				{
					try {
						AlertDialog resultDialog = sender as AlertDialog;
						resultDialog.Dismiss();
						resultDialog.Dispose();

						Vehicle localVehicle = AppCore.ConnectionService.GetActiveVehicle();
						// With no active vehicle the scan is skipped and the dialog simply closes.
						if (localVehicle != null) {
							AppCore.Vehicles.ScanNetworksAndConnect(connectOptions, diagnosticInterface, localVehicle, true);
						}
					}
					catch (Exception ex) {
						AppCore.ErrorReporter.LogException(ex);
					}
				});
			}

			alert.SetView(layout);
			//Show dialog
			AlertDialog dialog = alert.Show();
			// Set after showing so that back or outside taps cannot close it and one of the
			// buttons must be used.
			dialog.SetCancelable(false);
			dialog.Window.SetFlags(WindowManagerFlags.Fullscreen, WindowManagerFlags.Fullscreen);
		}

		/// <summary>
		/// Entries keep a fixed order: the optional non-fixed item, the generic OBD2 entry, then
		/// one per enhanced network. For example, a non-fixed option plus two enhanced networks
		/// gives four entries.
		/// </summary>
		internal static EnhancedNetworkAdapter CreateNetworkAdapter(Context context, DiagnosticReport diagnostic, bool exclude = false, EnhancedNetworkItem nonFixedTransportOption = null) {
			System.Collections.Generic.List<object> entries = new System.Collections.Generic.List<object>();

			if (nonFixedTransportOption != null) {
				entries.Add(nonFixedTransportOption);
			}
			
			ConnectedModule diagnosticModules = diagnostic.GetPrimaryModule();

			if (diagnosticModules != null) {
				string message = string.Format(Strings.IncludesModulesOnNetworkFormatString, diagnosticModules.GetModuleCodes());
				// The generic entry carries no module; its message lists the primary module's
				// codes.
				entries.Add(new EnhancedNetworkItem(Strings.GenericOBD2Text, App.Devices.DeviceStatus.Automatic, message, null));
			}
			else {
				entries.Add(new EnhancedNetworkItem(Strings.GenericOBD2Text, App.Devices.DeviceStatus.Automatic, string.Empty, null));
			}
			
			foreach (ConnectedModule diagnosticPort in diagnostic.GetEnhancedNetworks()) {
				string label = diagnosticPort.GetLabel();
				entries.Add(new EnhancedNetworkItem(label, diagnosticPort.GetProtocol(), diagnosticPort.CreateInformationalMessage(), diagnosticPort));
			}

			return new EnhancedNetworkAdapter(context, entries, exclude);
		}
		#endregion
	}
}
