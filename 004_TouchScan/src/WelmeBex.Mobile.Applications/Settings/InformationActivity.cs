/*
 * Shows a list of name/value rows about the app and, when a device connection is up, about the
 * connected adapter. App rows are built at once. Device rows are gathered on a pool thread and the
 * list is bound back on the UI thread. The refresh-rate and error-count rows are kept in fields so
 * the Refreshed event can rewrite their values. That event is subscribed only between OnResume and
 * OnPause. The progress bar stays visible until the list is bound.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Android.OS;
using WelmeBex.Resources.General;
using Adapters;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using Dashboards;
using ItemModels;

namespace WelmeBex.Mobile.Applications.Settings
{
    [Activity(Label = "Information")]
    public class InformationActivity : CommonListActivity
    {
        private ProgressBar _progress;
        /// <summary>
        /// Stays null until the background gather reaches it, and OnRefreshed skips it while null;
        /// if a device query throws first, this row never appears or updates.
        /// </summary>
        private NameValueRow _refreshRatePidsPerSecondItem;
        private NameValueRow _adapterErrorCountItem;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            WindowHelper.KeepScreenOn(Window);
            SetContentView(Resource.Layout.Information);

            _progress = FindViewById<ProgressBar>(Resource.Id.Information_ProgressBar);

            // An exception here is logged and the title is still set, but the progress bar,
            // already made visible, stays showing.
            try
            {
                LoadInformation();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }

            SetTitle(Resource.String.InformationText);
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Paired with the removal in OnPause so the handler runs only while the activity is in
            // the foreground; unmatched calls would attach it twice.
            AppCore.ApplicationContext.Refreshed += OnRefreshed;
        }

        protected override void OnPause()
        {
            base.OnPause();
            AppCore.ApplicationContext.Refreshed -= OnRefreshed;
        }

        protected override void OnStart()
        {
            // Runs on every start, including returns from the background, not only on first
            // creation.
            TroubleCodeReporter.StartSync(TroubleCodeReporter.ReportLabels.VehicleLabels.VehicleBody);
            base.OnStart();
        }

        private void LoadInformation()
        {
            _progress.Visibility = ViewStates.Visible;
            var items = new List<NameValueRow>();

            var executingAssembly = Assembly.GetExecutingAssembly();

            items.Add(new NameValueRow(Strings.NameText, WindowHelper.AddDirectionMark(AppCore.ProductName)));
            items.Add(new NameValueRow(Strings.CompanyText, WindowHelper.AddDirectionMark(AssemblyInfo.GetCompany(executingAssembly))));
            items.Add(new NameValueRow(Strings.VersionText, WindowHelper.AddDirectionMark(AppCore.VersionName)));
            items.Add(new NameValueRow(Strings.CopyrightText, WindowHelper.AddDirectionMark(AssemblyInfo.GetCopyright(executingAssembly))));
            // The architecture value is picked from AppCore.Is64Bit and, unlike the other rows,
            // gets no direction mark.
            items.Add(new NameValueRow(Strings.ArchitectureText, (AppCore.Is64Bit ? StringTable.ReadTextBlock181() : StringTable.ReadTextBlock180())));
            
            // When connected, the device queries run off the UI thread, and rows are added to the
            // same list that the finally block later binds.
            if (AppCore.Clock.GetConnection().IsConnected())
            {
                ThreadHelper.QueueOnPool(() =>
                {
                    try
                    {
                        var deviceInfo = AppCore.Clock.GetDeviceInfo();
                        // The protocol is fetched up front but only shown when generic OBD2 mode
                        // is supported.
                        var protocol = WelmeBex.Resources.ResourceUtilities.GetDescription(AppCore.Clock.GetConnection().GetProtocol());

                        items.Add(new NameValueRow(Strings.DeviceNameText, WindowHelper.AddDirectionMark(deviceInfo.Name())));
                        items.Add(new NameValueRow(WindowHelper.AddDirectionMark(Strings.ProductIDText), WindowHelper.AddDirectionMark(deviceInfo.ProductId())));

                        // Firmware, hardware and serial rows are left out when the value is null
                        // or empty, so the row count varies by device.
                        if (!String.IsNullOrEmpty(deviceInfo.FirmwareId()))
                        {
                            items.Add(new NameValueRow(Strings.FirmwareIDText, WindowHelper.AddDirectionMark(deviceInfo.FirmwareId())));
                        }

                        if (!String.IsNullOrEmpty(deviceInfo.HardwareId()))
                        {
                            items.Add(new NameValueRow(Strings.HardwareIDText, WindowHelper.AddDirectionMark(deviceInfo.HardwareId())));
                        }

                        if (!String.IsNullOrEmpty(deviceInfo.SerialNumber()))
                        {
                            items.Add(new NameValueRow(Strings.SerialNumberText, WindowHelper.AddDirectionMark(deviceInfo.SerialNumber())));
                        }

                        items.Add(new NameValueRow(Strings.VendorText, WindowHelper.AddDirectionMark(deviceInfo.Vendor())));

                        if (AppCore.Clock.IsModeSupported(ObdMode.GenericObd2))
                        {
                            items.Add(new NameValueRow(Strings.ProtocolText, WindowHelper.AddDirectionMark(protocol)));
                        }

                        // Both metric rows start with the same placeholder text until the first
                        // Refreshed event fills them.
                        _refreshRatePidsPerSecondItem = new NameValueRow(Strings.RefreshRatePidsPerSecondText, StringTable.DecodeText0692());
                        items.Add(_refreshRatePidsPerSecondItem);

                        _adapterErrorCountItem = new NameValueRow(Strings.AdapterErrorCountText, StringTable.DecodeText0692());
                        items.Add(_adapterErrorCountItem);
                    }
                    catch(Exception ex)
                    {
                        // The finally block still binds the list, so after a failure the user sees
                        // the app rows plus whichever device rows were added before the throw.
                        AppCore.ErrorReporter.ShowErrorOnActivity(this, ex);
                    }
                    finally
                    {
                        ThreadHelper.RunOnUiThreadGuarded(this, () => ShowDeviceList(items));
                    }                   
                });
            }
            else
            {
                // With no connection, only the app rows are bound, directly on the UI thread; the
                // metric fields stay null, so OnRefreshed changes nothing.
                ListAdapter = new NameValueRowAdapter(this, Resource.Layout.NameValueRow, items, false);
                _progress.Visibility = ViewStates.Invisible;
            }
        }

        private void ShowDeviceList(List<NameValueRow> items)
        {
            ListAdapter = new NameValueRowAdapter(this, Resource.Layout.NameValueRow, items, false);
            _progress.Visibility = ViewStates.Invisible;
        }

        private void OnRefreshed(object sender, RefreshEventArgs e)
        {
            // Values are written on the UI thread because the bound adapter reads these rows when
            // redrawing.
            ThreadHelper.RunOnUiThreadGuarded(this, () => 
            {
                var refreshMetricsChanged = false;

                if(_refreshRatePidsPerSecondItem != null)
                {
                    // Rounded to one decimal, e.g. 12.347 becomes "12.3", formatted with the
                    // current culture.
                    _refreshRatePidsPerSecondItem.Value = Math.Round(e.GetPidsPerSecond(), 1).ToString();
                    refreshMetricsChanged = true;
                }

                if (_adapterErrorCountItem != null)
                {
                    _adapterErrorCountItem.Value = AppCore.Clock.GetConnection().ErrorCount().ToString();
                    refreshMetricsChanged = true;
                }

                // The adapter is redrawn only when a metric row exists; the cast yields null while
                // no NameValueRowAdapter has been bound yet.
                if (refreshMetricsChanged)
                {
                    var adapter = ListAdapter as NameValueRowAdapter;
                    if (adapter != null)
                    {
                        adapter.NotifyDataSetChanged();
                    }
                }
            });
        }
    }
}
