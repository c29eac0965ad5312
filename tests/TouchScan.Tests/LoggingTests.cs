using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Android.Host;
using Android.Views;
using Android.Widget;
using App.Fragments;
using App.Helpers;
using ApplicationModel;
using ConfigurationModel;
using Elm327Stub;
using ItemModels;
using WelmeBex.Mobile.Applications;
using WelmeBex.Mobile.Applications.Logs;
using WelmeBex.Mobile.Applications.Performance;
using Xunit;
using LineSeries = OxyPlot.Series.LineSeries;

namespace TouchScan.Tests
{
    /// <summary>Logs, trips, performance runs and live graphs, connected behind the licence check to the adapter stand-in.</summary>
    public class LoggingTests
    {
        /// <summary>Connects to a vehicle of <paramref name="pids"/> (mode 01 PID and data each) and runs <paramref name="test"/>.</summary>
        private static void Connected(string vin, string pids, Action<Elm327Server> test)
        {
            TestApp.Start();
            using (var adapter = new Elm327Server(VehicleFile.Parse("protocol 6\nmodule 7E8 ECM\n" + pids + "vin " + vin + "\n")))
            {
                adapter.Start();
                TestApp.Connect(adapter);
                try
                {
                    Assert.True(TestApp.PumpUntil(() => AppCore.ConnectionService.GetActiveVehicle()?.GetVin() == vin), "vehicle not identified");
                    test(adapter);
                }
                finally
                {
                    TestApp.Disconnect();
                }
            }
        }

        /// <summary>What the vehicle answers from now on for a mode 01 PID (its bytes changed in place: the adapter reads the list meanwhile).</summary>
        private static void Answer(Elm327Server adapter, string pidAndData)
        {
            byte[] answer = VehicleFile.Bytes(pidAndData);
            answer.CopyTo(adapter.Adapter.Vehicle.Modules[0].Modes[0x01].Find(a => a[0] == answer[0]), 0);
        }

        /// <summary>The vehicle speeds the app reads, as they arrive.</summary>
        private static List<PidValue> RecordSpeeds(out EventHandler<MessageEventArgs> handler)
        {
            var speeds = new List<PidValue>();
            handler = (sender, e) =>
            {
                if (e.GetMessage().GetKey() == ItemKey.GetObdKeys().VehicleSpeed)
                    lock (speeds) speeds.Add(e.GetMessage());
            };
            AppCore.ApplicationContext.AddMessageHandler(handler);
            return speeds;
        }

        private static bool Received(List<PidValue> speeds, double speed)
        {
            lock (speeds)
                return speeds.Any(s => s.GetValue() == speed);
        }

        [Fact]
        public void LogOfTwoItemsHoldsTheirValuesInItsFile()
        {
            AppCore.Preferences.AdvancedPreferences.IsActive = true;
            AppCore.Preferences.AdvancedPreferences.DisplayMode = LoggingStartStopControlMode.Automatic;
            AppCore.EventSource.SetSelected(new KeyedItem(ItemKey.GetObdKeys().EngineRpm));
            AppCore.EventSource.SetSelected(new KeyedItem(ItemKey.GetObdKeys().VehicleSpeed));
            AppCore.EventSource.UpdateLogConfiguration(new LogConfiguration(LogConfiguration.TimeFormat.ElapsedSeconds, LogConfiguration.NumberOfDecimals.Two));
            AppCore.EventSource.SaveConfiguration();
            string folder = null;
            try
            {
                Connected("1LGTEST0C00000001", "pid 0C 1A F8\npid 0D 14\n", adapter =>
                {
                    folder = AppCore.ConnectionService.GetVehicleDirectory(AppCore.ConnectionService.GetActiveVehicle());
                    Assert.True(TestApp.PumpUntil(() => AppCore.EventSource.IsLoggingActive()), "logging did not start");
                    string path = AppCore.EventSource.GetLogFiles(folder, 0, 1).Single().GetFullPath();
                    Assert.True(TestApp.PumpUntil(() => File.ReadAllText(path).Contains("1726.00,20.00")), "values not logged");
                    Answer(adapter, "0C 20 00");
                    Answer(adapter, "0D 28");
                    Assert.True(TestApp.PumpUntil(() => File.ReadAllText(path).Contains("2048.00,40.00")), "new values not logged");
                });
            }
            finally
            {
                AppCore.EventSource.OnReset();
                AppCore.EventSource.SaveConfiguration();
            }

            string[] lines = File.ReadAllLines(AppCore.EventSource.GetLogFiles(folder, 0, 1).Single().GetFullPath());
            Assert.Equal("Time (s),EngineRPM (rpm),VehicleSpeed (km/h)", lines[0]);
            var rows = lines.Skip(1).Select(line => line.Substring(line.IndexOf(',') + 1)).ToList();
            Assert.Contains("1726.00,20.00", rows);
            Assert.Equal("2048.00,40.00", rows.Last());
        }

        [Fact]
        public void TripDistanceFollowsTheSpeed() => Connected("1LGTEST0C00000002", "pid 0D 00\n", adapter =>
        {
            TripData.TripMeterManager meters = AppCore.ConnectionService.GetActiveVehicle().GetTripMeterManager();
            List<PidValue> speeds = RecordSpeeds(out var handler);
            try
            {
                Assert.True(TestApp.PumpUntil(() => Received(speeds, 0)), "no speed read");
                Phone.PumpFor(300);
                Assert.Equal(0, meters.GetDistance());

                Answer(adapter, "0D 64");                    // 100 km/h for a second and a half
                Assert.True(TestApp.PumpUntil(() => Received(speeds, 100)), "no new speed read");
                Phone.PumpFor(1500);
                Answer(adapter, "0D 00");
                int moving;
                lock (speeds)
                    moving = speeds.Count;
                Assert.True(TestApp.PumpUntil(() => { lock (speeds) return speeds.Skip(moving).Any(s => s.GetValue() == 0); }), "the vehicle did not stop");
                Phone.PumpFor(300);
                double distance = meters.GetDistance();

                // At 100 km/h at least from the first reading of it to the last, at most from the standstill before to the one after.
                DateTime first, last, stopped, stopping;
                lock (speeds)
                {
                    first = speeds.First(s => s.GetValue() == 100).GetTime();
                    last = speeds.Last(s => s.GetValue() == 100).GetTime();
                    stopped = speeds.Last(s => s.GetValue() == 0 && s.GetTime() < first).GetTime();
                    stopping = speeds.First(s => s.GetValue() == 0 && s.GetTime() > last).GetTime();
                }
                Assert.InRange(distance, 100 * (last - first).TotalHours, 100 * (stopping - stopped).TotalHours);
                Phone.PumpFor(500);
                Assert.Equal(distance, meters.GetDistance());
            }
            finally
            {
                AppCore.ApplicationContext.RemoveMessageHandler(handler);
            }
        });

        [Fact]
        public void ZeroToSixtyTimeFollowsTheSpeedChanges() => Connected("1LGTEST0C00000003", "pid 0D 00\n", adapter =>
        {
            AppCore.Preferences.ConnectionPreferences.DeltaSpeedStartSpeed = 0;
            AppCore.Preferences.ConnectionPreferences.DeltaSpeedFinishSpeed = 60;
            List<PidValue> speeds = RecordSpeeds(out var handler);
            PerformanceActivity screen = null;
            try
            {
                screen = TestApp.Show<PerformanceActivity>();
                Phone.Tap(screen.FindViewById(Resource.Id.QuarterMileMainView_DeltaSpeedButton));
                Assert.True(TestApp.PumpUntil(() => screen.FindViewById<TextView>(Resource.Id.DeltaSpeedMainView_StatusTextView)?.Text == WelmeBex.Resources.General.Strings.AccelerateToBeginText), "0-60 not ready");

                Answer(adapter, "0D 32");                    // 50 km/h for a second, then 100 km/h
                Assert.True(TestApp.PumpUntil(() => Received(speeds, 50)), "no new speed read");
                Phone.PumpFor(1000);
                Answer(adapter, "0D 64");
                var last = screen.FindViewById<TextView>(Resource.Id.DeltaSpeedMainView_LastValueLabel);
                Assert.True(TestApp.PumpUntil(() => char.IsDigit(last.Text[0])), "no 0-60 time");

                double time = double.Parse(last.Text.Split(' ')[0], CultureInfo.CurrentCulture);
                DateTime rest, slow, fast;
                lock (speeds)
                {
                    slow = speeds.Last(s => s.GetValue() == 50).GetTime();
                    fast = speeds.First(s => s.GetValue() == 100).GetTime();
                    rest = speeds.Last(s => s.GetValue() == 0 && s.GetTime() < slow).GetTime();
                }
                Assert.InRange(time, (slow - rest).TotalSeconds - 0.01, (fast - rest).TotalSeconds + 0.01);

                // Completed, the test waits to be armed again, a new connection aside: at rest it is not ready to begin.
                TestApp.Disconnect();
                Answer(adapter, "0D 00");
                lock (speeds) speeds.Clear();
                TestApp.Connect(adapter);
                Assert.True(TestApp.PumpUntil(() => Received(speeds, 0)), "no speed read after connecting again");
                Phone.PumpFor(500);
                Assert.NotEqual(WelmeBex.Resources.General.Strings.AccelerateToBeginText, screen.FindViewById<TextView>(Resource.Id.DeltaSpeedMainView_StatusTextView)?.Text);
            }
            finally
            {
                screen?.Finish();
                AppCore.ApplicationContext.RemoveMessageHandler(handler);
            }
        });

        [Fact]
        public void GraphSeriesReceivesTheValues() => Connected("1LGTEST0C00000004", "pid 0C 1A F8\n", adapter =>
        {
            LogsActivity screen = TestApp.Show<LogsActivity>();
            try
            {
                var graphs = screen.SupportFragmentManager.Fragments.OfType<SensorGraphFragment>().Single();
                Assert.True(TestApp.PumpUntil(() => graphs.View.FindViewById<ViewGroup>(Resource.Id.GraphController_Layout).ChildCount > 0), "graph not loaded");

                // The first item of the graph: Engine RPM, every reading, no smoothing.
                TestApp.ChooseMenuItem(Resource.Id.GraphingControllerMenu_Configuration);
                View dialog = Phone.Dialogs.Last().Window.DecorView;
                Phone.Tap(dialog.FindViewById(Resource.Id.GraphItemView_ItemSelectorTextView));
                Assert.True(TestApp.PumpUntil(() => Phone.CurrentActivity is LoggableItemSelectionActivity), "no item picker");
                var picker = (LoggableItemSelectionActivity)Phone.CurrentActivity;
                Phone.TypeText(picker.FindViewById(Resource.Id.LoggableItemSelectionWithSearch_EditText), "Engine RPM");
                Func<TextView> rpmRow = () => { Phone.Layout(); return picker.FindViewById<TextView>(Resource.Id.LoggableItemItemSelection_NameText); };
                Assert.True(TestApp.PumpUntil(() => rpmRow()?.Text == "Engine RPM"), "Engine RPM not found");
                Phone.Tap(rpmRow());
                TestApp.ChooseMenuItem(Resource.Id.LoggableItemSelectionMenu_DoneText);
                Assert.True(TestApp.PumpUntil(() => Phone.CurrentActivity == screen), "picker not closed");
                ((CheckBox)dialog.FindViewById(Resource.Id.checkBoxLogPID)).Checked = false;
                Phone.Pick(dialog.FindViewById(Resource.Id.GraphSettingsEditor_SamplingSelector), 0);
                Phone.Tap(Phone.FindView(WelmeBex.Resources.General.Strings.OKText));
                TestApp.ChooseMenuItem(Resource.Id.GraphingControllerMenu_Start);

                var plot = (OxyPlot.Xamarin.Android.PlotView)graphs.View.FindViewById<ViewGroup>(Resource.Id.GraphController_Layout).GetChildAt(0);
                Func<double?> latest = () =>
                {
                    lock (plot.Model.SyncRoot)
                        return ((IEnumerable<OxyPlot.DataPoint>)((LineSeries)plot.Model.Series[0]).ItemsSource)?.Select(p => (double?)p.Y).LastOrDefault();
                };
                Assert.True(TestApp.PumpUntil(() => latest() == 1726), "no value in the series");
                Answer(adapter, "0C 20 00");
                Assert.True(TestApp.PumpUntil(() => latest() == 2048), "the new value is not in the series");
            }
            finally
            {
                TestApp.ChooseMenuItem(Resource.Id.GraphingControllerMenu_Stop);
                screen.Finish();
            }
        });
    }
}
