/*
 * Lists the enhanced networks of a diagnostic report for the active vehicle, but only when a
 * vehicle, a diagnostic service and a report all exist and the report applies to that vehicle.
 * Each module becomes a heading row, marked as connected when the current connection's enhanced
 * network satisfies it. Under it, each of its networks becomes a name/value row. A network counts
 * as supported when an OBD2 module info for the vehicle has the same functional address and name;
 * supported rows show their parameter count, and the others show a not-scanned text. The rows are
 * built inside a guarded callback, and the adapter is assigned on the UI thread.
 */
using System.Collections.Generic;
using System.Linq;
using Adapters;
using Android.App;
using Android.OS;
using App.Helpers;
using App.Localization;
using Dashboards;
using Networking;
using Sensors;

namespace WelmeBex.Mobile.Applications.Settings
{
    [Activity(Label = "Enhanced Networks")]
    public class EnhancedNetworkViewerActivity : CommonListActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Title = WelmeBex.Resources.General.Strings.EnhancedNetworksCaption;

            // Each early return leaves the list with no adapter, so the screen shows only its
            // title.
            Vehicle vehicle = AppCore.ConnectionService.GetActiveVehicle();
            if (vehicle is null)
            {
                return;
            }

            if (AppCore.DiagnosticService == null)
            {
                return;
            }

            DiagnosticReport enhanced = AppCore.DiagnosticService.GetDiagnosticReport();
            if (enhanced is null)
            {
                return;
            }

            if (!enhanced.IsApplicable(vehicle.GetYearValue(), vehicle.GetMake(), vehicle.GetModel(), vehicle.GetOption()))
            {
                return;
            }

            this.ShowList(vehicle, enhanced);
        }

        /// <summary>
        /// Returns false when the connection has no enhanced network. Otherwise the result is
        /// obj.Satisfies(network), so at most the modules matching the current connection get the
        /// connected suffix.
        /// </summary>
        private bool IsModuleEnablementComplete(ConnectedModule obj)
        {
            if (AppCore.Clock.GetConnection().GetEnhancedNetwork() == null)
            {
                return false;
            }

            ConnectedModule ecuConstraintMetaData = AppCore.Clock.GetConnection().GetEnhancedNetwork();
            return obj.Satisfies(ecuConstraintMetaData);
        }

        private void ShowList(Vehicle vehicle, DiagnosticReport diagnostic)
        {
            ThreadHelper.RunGuardedOnActivity(this, () =>
            {
                // The list mixes plain strings, used as module headings, with NameValueRow
                // entries, used for networks. SizedNameValueAdapter receives them in that order.
                List<object> rows = new List<object>();
                List<ModuleInfo> supports = DashboardRepository.GetModuleInfos(vehicle).Where(l => l.IsObd2Module()).ToList();

                bool isModuleEnablementComplete = false;

                foreach (ConnectedModule module in diagnostic.GetEnhancedNetworks())
                {
                    int count = 0;
                    bool found_as_supported = false;

                    // The value is recomputed for every module, so the flag never carries over
                    // from the previous module.
                    isModuleEnablementComplete = IsModuleEnablementComplete(module);

                    string moduleName = module.GetName();

                    if (isModuleEnablementComplete)
                    {
                        // The heading format comes from StringTable and takes the module name and
                        // ConnectedText as its two arguments.
                        moduleName = string.Format(StringTable.DecodeText180(), moduleName, WelmeBex.Resources.General.Strings.ConnectedText);
                    }

                    rows.Add(moduleName);

                    foreach (var function in module.GetNetworks())
                    {
                        // A match needs both the functional address and the name to be equal. For
                        // example, a module with networks A and B, where only A matches an OBD2
                        // info and A has 5 parameters, yields three rows: the heading, A with the
                        // supported-count text built from 5, and B with the not-scanned text.
                        found_as_supported = supports.Any(l => l.GetFunctionalAddress() == function.GetFunctionalBus().GetFunctionalAddress() && l.GetName() == function.GetName());
                        if (found_as_supported)
                        {
                            count = diagnostic.GetParameters(function).Count;
                        }
                        else
                        {
                            count = 0;
                        }

                        string displayText;

                        if (found_as_supported)
                        {
                            displayText = string.Format(WelmeBex.Resources.General.Strings.NumberOfSupportedParametersFormatString, count);
                        }
                        else
                        {
                            displayText = WelmeBex.Resources.General.Strings.ModuleHasNotBeenScannedText;
                        }
                        
                        rows.Add(new NameValueRow(function.GetName(), displayText));
                    }

                }

                // Only the adapter assignment is sent to the UI thread; the rows are complete
                // before it runs.
                ThreadHelper.RunOnUiThreadGuarded(this, () =>
                {
                    this.ListAdapter = new SizedNameValueAdapter(this, Resource.Layout.NameValueRow, rows, false);
                });
            });
        }
    }
}
