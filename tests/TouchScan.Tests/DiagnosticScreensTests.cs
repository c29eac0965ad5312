using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Host;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using App.Diagnostics;
using App.Helpers;
using App.Items;
using Elm327Stub;
using Sensors;
using WelmeBex.Mobile.Applications;
using WelmeBex.Mobile.Applications.Diagnostics;
using WelmeBex.Mobile.Applications.Monitors;
using WelmeBex.Mobile.Applications.Settings;
using Xunit;
using Strings = WelmeBex.Resources.General.Strings;

namespace TouchScan.Tests
{
    /// <summary>The Diagnostics and Monitors screens, connected behind the licence check to the adapter stand-in.</summary>
    public class DiagnosticScreensTests
    {
        // Engine stopped and vehicle standing: the screens read without their running-engine and in-motion warnings.
        private const string Standing = "pid 0C 00 00\npid 0D 00\n";

        /// <summary>Connects to <paramref name="vehicle"/>, opens <typeparamref name="T"/> and runs <paramref name="test"/> on it.</summary>
        private static void OnScreen<T>(string vehicle, Action<T> test) where T : Android.App.Activity
        {
            TestApp.Start();
            using (var adapter = new Elm327Server(VehicleFile.Parse(vehicle)))
            {
                adapter.Start();
                TestApp.Connect(adapter);
                T screen = null;
                try
                {
                    screen = TestApp.Show<T>();
                    test(screen);
                }
                finally
                {
                    screen?.Finish();
                    TestApp.Disconnect();
                }
            }
        }

        private static TPage Page<TPage>(FragmentActivity screen) where TPage : Fragment =>
            screen.SupportFragmentManager.Fragments.OfType<TPage>().Single();

        /// <summary>The rows a page's list shows, made by its adapter.</summary>
        private static List<View> Rows(ListFragment page) => Rows(page.ListView, page.ListAdapter);

        private static List<View> Rows(ListView list, IListAdapter adapter) =>
            adapter == null ? new List<View>() : Enumerable.Range(0, adapter.Count).Select(i => adapter.GetView(i, null, list)).ToList();

        private static string Text(View row, int id) => row.FindViewById<TextView>(id)?.Text;

        private static string Image(View row, int id) => row.FindViewById<ImageView>(id)?.Drawable?.ResourceName;

        private static View Row(ListFragment page, int id, string text) => Rows(page).FirstOrDefault(row => Text(row, id) == text);

        private static void ShowTab(FragmentActivity screen, int tab) =>
            Phone.Tap(screen.FindViewById<LinearLayout>(Resource.Id.NavigationFragment_TabLayout).GetChildAt(tab));

        private static bool DialogShows(string text) => Phone.Dialogs.Count > 0 && Phone.FindView(text) != null;

        [Fact]
        public void TroubleCodesOfTwoModulesAreListedAndNoneAfterAConfirmedClear() => OnScreen<DiagnosticsActivity>(
            "protocol 6\nmodule 7E8 ECM\npid 01 81 07 65 04\n" + Standing + "dtc stored P0301\ndtc pending P0420\nvin 1DIAGTST0C0000001\n" +
            "module 7E9 TCM\npid 01 00 00 00 00\ndtc stored U0100\n", screen =>
        {
            var codes = Page<TroubleCodesFragment>(screen);
            Func<string[]> listed = () => Rows(codes).Select(row => Text(row, Resource.Id.DTCRow_CodeText)).Where(code => code != null).OrderBy(code => code).ToArray();
            Assert.True(TestApp.PumpUntil(() => listed().Length == 3), "codes not read");
            Assert.Equal(new[] { "P0301", "P0420", "U0100" }, listed());

            Phone.Tap(codes.View.FindViewById(Resource.Id.TroubleCodes_ClearCodesButton));
            Assert.True(TestApp.PumpUntil(() => DialogShows(Strings.ClearTroubleCodesMessage)), "no warning before clearing");
            Phone.Tap(Phone.FindView(Strings.YesText));

            Assert.True(TestApp.PumpUntil(() => listed().Length == 0 && codes.View.FindViewById<TextView>(Android.Resource.Id.Empty).Text == Strings.NoTroubleCodesText), "codes still listed");
        });

        [Fact]
        public void FreezeFramesOfTwoModulesAreEachShownUnderTheirOwnCode() => OnScreen<DiagnosticsActivity>(
            "protocol 6\nmodule 7E8 ECM\n" + Standing + "dtc stored P0301\nfreeze 02 P0301\nfreeze 05 7B\nvin 1DIAGTST0C0000006\n" +
            "module 7E9 TCM\ndtc stored P0700\nfreeze 02 P0700\nfreeze 05 6E\nfreeze 0D 50\n", screen =>
        {
            ShowTab(screen, 1);
            var frame = Page<FreezeFrameFragment>(screen);
            Func<string[]> shown = () => Rows(frame).Select(row => Text(row, Resource.Id.DTCRow_CodeText) ?? Text(row, Resource.Id.PIDResponseRow_PIDValueText)).Where(text => text != null).ToArray();
            Assert.True(TestApp.PumpUntil(() => shown().Length == 5), "freeze frames not read");
            Assert.Equal(new[] { "P0301", "83 C", "P0700", "70 C", "80 km/h" }, shown());
        });

        [Fact]
        public void ReadinessShowsTheIncompleteMonitor() => OnScreen<MonitorsActivity>(
            "protocol 6\nmodule 7E8 ECM\npid 01 00 07 65 04\n" + Standing + "vin 1DIAGTST0C0000002\n", screen =>
        {
            var readiness = Page<ReadinessListFragment>(screen);
            Assert.True(TestApp.PumpUntil(() => Row(readiness, Resource.Id.MonitorTest_NameText, "Evaporative system") != null), "monitors not read");

            View evap = Row(readiness, Resource.Id.MonitorTest_NameText, "Evaporative system");
            View catalyst = Row(readiness, Resource.Id.MonitorTest_NameText, "Catalyst");
            Assert.Equal("drawable/readiness_warning", Image(evap, Resource.Id.MonitorTest_CompleteImage));
            Assert.Equal("drawable/readiness_ok", Image(catalyst, Resource.Id.MonitorTest_CompleteImage));
        });

        [Fact]
        public void FailingMode06TestIsMarkedFailed() => OnScreen<MonitorsActivity>(
            "protocol 6\nmodule 7E8 ECM\npid 01 00 07 65 00\n" + Standing + "vin 1DIAGTST0C0000003\n" +
            "mode06 01 80 0A 00 10 00 00 00 20\n" +       // MID 01 TID 80: 16 within 0..32
            "mode06 01 82 0A 00 F0 00 00 00 C8\n", screen => // MID 01 TID 82: 240 above its maximum 200
        {
            var tests = Page<OnboardMonitorFragment>(screen);
            Assert.True(TestApp.PumpUntil(() => Row(tests, Resource.Id.TidIndicatorTextView, "MID $01 TID $82") != null), "mode 06 not read");

            View failed = Row(tests, Resource.Id.TidIndicatorTextView, "MID $01 TID $82");
            View passed = Row(tests, Resource.Id.TidIndicatorTextView, "MID $01 TID $80");
            Assert.Equal(new[] { "FAIL", "drawable/warning" }, new[] { Text(failed, Resource.Id.TidStatusTextView), Image(failed, Resource.Id.TestResult_ResultImage) });
            Assert.Equal(new[] { "PASS", "drawable/ok" }, new[] { Text(passed, Resource.Id.TidStatusTextView), Image(passed, Resource.Id.TestResult_ResultImage) });
        });

        [Fact]
        public void ReportIsSavedAndLoadedBack()
        {
            const string vin = "vin 1DIAGTST0C0000004\n";
            string codesFound = string.Format(Strings.TroubleCodesFoundMoreInformationFormatString, 2);
            Func<DiagnosticReportFragment, string> codesRow = page =>
                Text(Row(page, Resource.Id.DiagnosticReportRow_NameText, Strings.TroubleCodesText), Resource.Id.DiagnosticReportRow_StatusText);

            OnScreen<DiagnosticsActivity>("protocol 6\nmodule 7E8 ECM\npid 01 81 07 65 04\n" + Standing + vin + "dtc stored P0301\ndtc pending P0420\n", screen =>
            {
                var report = Page<DiagnosticReportFragment>(screen);
                Assert.True(TestApp.PumpUntil(() => ItemStateController.Snapshot?.IsAvailable() == true), "report not generated");
                Assert.Equal(codesFound, codesRow(report));
                ShowTab(screen, 3);
                Phone.TakeToasts();
                TestApp.ChooseMenuItem(Resource.Id.DiagnosticReportMenu_StoreItem);
                Assert.True(TestApp.PumpUntil(() => Phone.Toasts.Contains(Strings.StoreDataSuccessText)), "report not stored");
            });

            // The same vehicle, its codes cleared since: the new report has none until the stored one is loaded.
            OnScreen<DiagnosticsActivity>("protocol 6\nmodule 7E8 ECM\npid 01 00 07 65 04\n" + Standing + vin, screen =>
            {
                var report = Page<DiagnosticReportFragment>(screen);
                ShowTab(screen, 3);
                TestApp.ChooseMenuItem(Resource.Id.DiagnosticReportMenu_RefreshItem);
                Assert.True(TestApp.PumpUntil(() => codesRow(report) == Strings.NoTroubleCodesText), "new report not generated");
                // Stored too, it is listed first; once it is deleted from the picker, the first row opens the older report.
                Phone.TakeToasts();
                TestApp.ChooseMenuItem(Resource.Id.DiagnosticReportMenu_StoreItem);
                Assert.True(TestApp.PumpUntil(() => Phone.Toasts.Contains(Strings.StoreDataSuccessText)), "new report not stored");
                TestApp.ChooseMenuItem(Resource.Id.DiagnosticReportMenu_LoadItem);
                Assert.True(TestApp.PumpUntil(() => DialogShows(Strings.SelectDiagnosticReportCaptionText)), "no stored reports offered");
                ListView picker = Phone.Dialogs.Last().Window.DecorView.FindViewById<ListView>(Android.Resource.Id.List);
                Phone.Tap(Rows(picker, picker.Adapter)[0].FindViewById(Resource.Id.NameValueDeleteRow_DeleteButton));
                Phone.Tap(Phone.FindView(Strings.YesText));
                Phone.Pick(picker, 0);

                Assert.True(TestApp.PumpUntil(() => codesRow(report) == codesFound), "stored report not loaded");
            });
        }

        [Fact]
        public void EnhancedScanIsRefusedUnpaid()
        {
            TestApp.Start();
            TestApp.PumpUntil(DashboardRepository.IsDatabaseLoaded);
            // Add-on content covering the vehicle is installed, but the billing stand-in answers that nothing is bought.
            string content = Path.Combine(AppCore.ExportsDirectory, "diagtest.enhanced", VehicleData.VehicleMakeDatabase.DefinitionFileName);
            Directory.CreateDirectory(Path.GetDirectoryName(content));
            File.WriteAllText(content,
                "<EnhancedNetworks make=\"Honda\" fromYear=\"2012\" toYear=\"2012\"><Model name=\"Civic\"/>" +
                "<Network name=\"Body\" label=\"Body (MS-CAN)\" protocol=\"Iso15765_11bit_500k\" address=\"7DF\">" +
                "<Module name=\"Body Control Module\" header=\"726\" category=\"Body\"/></Network></EnhancedNetworks>");
            var vehicle = new Vehicle();
            vehicle.SetVin("2HGFB2F50CH000005");
            vehicle.SetYear("2012");
            vehicle.SetMake("Honda");
            vehicle.SetModel("Civic");
            vehicle.SetOption("1.8L L4");
            DashboardRepository.SaveVehicle(vehicle);
            AppCore.ConnectionService.SetActiveVehicle(vehicle, false);

            // Connected, it goes on generic OBD-II: the vehicle editor offers the add-on and no enhanced network.
            OnScreen<VehicleEditorActivity>("protocol 6\nmodule 7E8 ECM\npid 01 00 07 65 04\n" + Standing + "vin 2HGFB2F50CH000005\n", screen =>
            {
                Assert.True(TestApp.PumpUntil(() => screen.FindViewById(Resource.Id.VehicleEditor_PurchaseExtrasLayout).Visibility == ViewStates.Visible), "no Purchase Extras offer");
                Assert.Null(AppCore.Clock.GetConnection().GetEnhancedNetwork());
                Assert.NotEqual(ViewStates.Visible, screen.FindViewById(Resource.Id.VehicleEditor_EnhancedNetworkSelector).Visibility);
            });
        }
    }
}
