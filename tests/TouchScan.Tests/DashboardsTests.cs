using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Android.Host;
using Android.Views;
using Android.Widget;
using App.Gauges;
using App.Helpers;
using Elm327Stub;
using Sensors;
using WelmeBex.Mobile.Applications;
using WelmeBex.Mobile.Applications.Dashboard;
using WelmeBex.Mobile.Applications.Gauges.Designer;
using WelmeBex.Mobile.Applications.Settings;
using Xunit;

namespace TouchScan.Tests
{
    /// <summary>The live dashboards, their gauges, the PID picker and the gauge designers, on the stand-in phone.</summary>
    public class DashboardsTests
    {
        private const string Engine = "protocol 6\nmodule 7E8 ECM\npid 05 7B\npid 0C 1A F8\npid 0D 33\n"; // 83 C, 1726 rpm, 51 km/h

        /// <summary>Connects to the vehicle <paramref name="vin"/>, opens the dashboard and runs <paramref name="test"/> on it.</summary>
        private static void OnDashboard(string vin, Action<DashboardActivity> test)
        {
            TestApp.Start();
            using (var adapter = new Elm327Server(VehicleFile.Parse(Engine + "vin " + vin + "\n")))
            {
                adapter.Start();
                TestApp.Connect(adapter);
                // A new vehicle is stored once identified, and the dashboards are loaded again for it: the screen opens after that.
                Assert.True(TestApp.PumpUntil(() => DashboardRepository.GetVehicles().Any(v => v.GetVin() == vin)), "the vehicle was not stored");
                Phone.PumpFor(500);
                DashboardActivity screen = null;
                try
                {
                    screen = TestApp.Show<DashboardActivity>();
                    test(screen);
                }
                finally
                {
                    screen?.Finish();
                    TestApp.Disconnect();
                }
            }
        }

        /// <summary>The gauges on the screen (of the dashboard page in view), each with the texts it draws.</summary>
        private static List<(EditableView Gauge, IReadOnlyList<string> Text)> Gauges(Android.App.Activity screen)
        {
            Phone.Layout();
            return Views(screen.Window.DecorView).OfType<EditableView>().Where(InView).Select(gauge => (gauge, Phone.DrawnText(gauge))).ToList();
        }

        /// <summary>Whether a view is within the screen's width (the pages beside the one in view are not).</summary>
        private static bool InView(View view)
        {
            int left = 0;
            for (View v = view; v != null; v = v.Parent as View)
                left += v.Left;
            return left >= 0 && left < Phone.ScreenWidth;
        }

        /// <summary>The first gauge that draws all the <paramref name="texts"/> (waiting for it); null if none does.</summary>
        private static EditableView Gauge(Android.App.Activity screen, params string[] texts)
        {
            EditableView found = null;
            TestApp.PumpUntil(() => (found = Gauges(screen).Where(g => texts.All(g.Text.Contains)).Select(g => g.Gauge).FirstOrDefault()) != null);
            return found;
        }

        private static IEnumerable<View> Views(View view) =>
            new[] { view }.Concat((view as ViewGroup)?.Children.ToList().SelectMany(Views) ?? Enumerable.Empty<View>());

        private static void Tap(string idOrText)
        {
            Phone.Layout();
            Assert.True(Phone.Tap(Phone.FindView(idOrText)), idOrText + " not tapped");
            Phone.PumpFor(100);
        }

        private static T Shown<T>() where T : Android.App.Activity
        {
            Assert.True(TestApp.PumpUntil(() => Phone.CurrentActivity is T), typeof(T).Name + " is not shown");
            return (T)Phone.CurrentActivity;
        }

        [Fact]
        public void DefaultDashboardShowsTheVehiclesEngineSpeed() => OnDashboard("1DASHTST0C0000001", screen =>
        {
            Assert.NotNull(Gauge(screen, "rpm", "1726"));
        });

        [Fact]
        public void DashboardShowsTheKnownValuesOfTheVehicleInTheChosenUnits()
        {
            // Opened before connecting: its gauges are made again for the vehicle, and show the values known and unchanged since.
            TestApp.Start();
            using (var adapter = new Elm327Server(VehicleFile.Parse(Engine + "vin 1DASHTST0C0000005\n")))
            {
                adapter.Start();
                var screen = TestApp.Show<DashboardActivity>();
                try
                {
                    Assert.NotNull(Gauge(screen, "rpm", "0"));
                    TestApp.Connect(adapter);
                    Assert.NotNull(Gauge(screen, "rpm", "1726"));
                    Assert.NotNull(Gauge(screen, "km/h", "51"));
                }
                finally
                {
                    screen.Finish();
                    TestApp.Disconnect();
                }
            }

            TestApp.Show<UnitsConfigurationActivity>();
            TestApp.ChooseMenuItem(Resource.Id.UnitConfigurationMenu_SetToEnglish);
            Phone.Back();
            try
            {
                OnDashboard("1DASHTST0C0000005", screen => Assert.NotNull(Gauge(screen, "mph", "32")));
            }
            finally
            {
                TestApp.Show<UnitsConfigurationActivity>();
                TestApp.ChooseMenuItem(Resource.Id.UnitConfigurationMenu_SetToMetric);
                Phone.Back();
            }
        }

        [Fact]
        public void GaugeGivenAnotherItemThroughThePickerShowsItsValue() => OnDashboard("1DASHTST0C0000002", screen =>
        {
            Assert.NotNull(Gauge(screen, "rpm", "1726")); // live
            Phone.LongPress(Gauge(screen, "km/h", "140"));
            Tap(WelmeBex.Resources.Dashboard.Strings.DisplayConfigurationText);
            Tap("RadialGaugeEditor_ItemSelectorLayout");
            Shown<LoggableItemSelectionActivity>();
            Phone.TypeText(Phone.FindView("LoggableItemSelectionWithSearch_EditText"), "Coolant");
            Tap("Engine Coolant Temp");
            TestApp.ChooseMenuItem(Resource.Id.LoggableItemSelectionMenu_DoneText);
            Shown<DashboardActivity>();
            Tap(WelmeBex.Resources.General.Strings.OKText);

            EditableView gauge = Gauge(screen, "Engine Coolant Temp", "83");
            Assert.NotNull(gauge);
            Assert.DoesNotContain("km/h", Phone.DrawnText(gauge));
        });

        [Fact]
        public void DashboardAddedAndLinkedToAnotherVehicleIsFoundAfterARestart()
        {
            AppCore.Preferences.ConnectionPreferences.UseSimpleDashboardManagement = false; // each vehicle has its own dashboards
            try
            {
                // An empty dashboard added to the first vehicle's own (default) ones, last.
                string added = null;
                OnDashboard("1DASHTST0C0000003", screen =>
                {
                    Assert.True(TestApp.PumpUntil(() => AppCore.ItemBinder.Dashboards?.Count == 3), "no default dashboards");
                    TestApp.ChooseMenuItem(Resource.Id.PerVehicleDashboardMenu_ManageDashboards);
                    Shown<DashboardActiveVehicleListViewActivity>();
                    TestApp.ChooseMenuItem(Resource.Id.ActiveVehicleDashboardMenuMenu_AddEmptyDashboard);
                    Phone.Back();
                    Shown<DashboardActivity>();
                    Assert.True(TestApp.PumpUntil(() => AppCore.ItemBinder.Dashboards?.Count == 4), "not added");
                    added = AppCore.ItemBinder.Dashboards[3].FileName;
                });

                // The second vehicle links it from the first one's dashboards.
                OnDashboard("1DASHTST0C0000004", screen =>
                {
                    Assert.True(TestApp.PumpUntil(() => AppCore.ItemBinder.Dashboards?.Count == 3), "no default dashboards");
                    TestApp.ChooseMenuItem(Resource.Id.PerVehicleDashboardMenu_ManageDashboards);
                    Shown<DashboardActiveVehicleListViewActivity>();
                    TestApp.ChooseMenuItem(Resource.Id.ActiveVehicleDashboardMenuMenu_CopyAndLinkDashboards);
                    var selector = Shown<DashboardSelectorListViewActivity>();
                    Assert.True(TestApp.PumpUntil(() => selector.ListAdapter != null), "no dashboards listed");
                    ListView list = selector.ListView;
                    Func<int, View> row = position => { list.SetSelection(position); Phone.Layout(); return list.GetChildAt(position - list.FirstVisiblePosition); };
                    int first = Enumerable.Range(0, list.Adapter.Count).Single(position => row(position).FindViewById<TextView>(Resource.Id.DashboardSelectorHeader_VehicleNameText)?.Text == "1DASHTST0C0000003");
                    Assert.True(Phone.Tap(row(first + 4).FindViewById(Resource.Id.DashboardSelectorRow_LinkButton))); // its fourth dashboard
                    Phone.Back();
                    Shown<DashboardActiveVehicleListViewActivity>();
                    Phone.Back();
                    Shown<DashboardActivity>();
                    Assert.True(TestApp.PumpUntil(() => AppCore.ItemBinder.Dashboards?.Count == 4), "not linked");
                    Assert.Equal(added, AppCore.ItemBinder.Dashboards[3].FileName);
                });

                // The app started again on the same phone: the vehicle's dashboards, the linked one last.
                string screen = TestApp.LastScreen(TestApp.RunPhone(TestApp.DataDirectory, "start WelmeBex.Mobile.Applications.DashboardActiveVehicleListViewActivity", "wait 1500"));
                Assert.Contains("#DashboardSelectorHeader_VehicleNameText \"1DASHTST0C0000004\"", screen);
                Assert.Equal(4, screen.Split("#EditableActiveVehicleRow_CopyOrUnlinkButton").Length - 1);
                Assert.EndsWith("#EditableActiveVehicleRow_CopyOrUnlinkButton image dashboard_cloud_icon", screen.Substring(0, screen.LastIndexOf("\n    ImageButton #EditableActiveVehicleRow_DeleteButton")).TrimEnd());
            }
            finally
            {
                AppCore.Preferences.ConnectionPreferences.UseSimpleDashboardManagement = true;
            }
        }

        [Fact]
        public void DesignerStyleSavedAsTemplateIsReadBack()
        {
            TestApp.Start();
            var screen = TestApp.Show<DashboardActivity>();
            try
            {
                Phone.LongPress(Gauge(screen, "rpm", "5000"));
                Tap(WelmeBex.Resources.Dashboard.Strings.StyleText);
                var designer = Shown<SGaugeRadialDesignerActivity>();
                EditText innerColor = designer.FindViewById(Resource.Id.SGaugeDesignerFrameView_BackgroundInnerColorPicker).FindViewById<EditText>(Resource.Id.ColorPickerView_ColorText);
                Phone.TypeText(innerColor, "ff0000ff");

                string name = "Blue " + Guid.NewGuid().ToString("N").Substring(0, 6);
                TestApp.ChooseMenuItem(Resource.Id.GaugeDesignerMenu_SaveTemplate);
                Phone.TypeText(Views(Phone.Dialogs.Last().Window.DecorView).OfType<EditText>().Single(), name); // the name field has no id
                Tap(WelmeBex.Resources.General.Strings.OKText);

                // Changed again, then the saved template loaded: its colour comes back.
                Phone.TypeText(innerColor, "ff00ff00");
                TestApp.ChooseMenuItem(Resource.Id.GaugeDesignerMenu_LoadTemplate);
                ListView templates = Views(Phone.Dialogs.Last().Window.DecorView).OfType<ListView>().Single();
                templates.SetSelection(templates.Adapter.Count - 1); // scrolled down to the user's templates
                Tap(name);
                Assert.Equal("ff0000ff", innerColor.Text);

                // The dashboard's gauge keeps the style: its designer opens with it.
                Phone.Back();
                Shown<DashboardActivity>();
                Phone.LongPress(Gauge(screen, "rpm", "5000"));
                Tap(WelmeBex.Resources.Dashboard.Strings.StyleText);
                designer = Shown<SGaugeRadialDesignerActivity>();
                Assert.Equal("ff0000ff", designer.FindViewById(Resource.Id.SGaugeDesignerFrameView_BackgroundInnerColorPicker).FindViewById<EditText>(Resource.Id.ColorPickerView_ColorText).Text);
                designer.Finish();
            }
            finally
            {
                screen.Finish();
            }
        }
    }
}
