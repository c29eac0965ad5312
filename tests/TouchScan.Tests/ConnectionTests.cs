using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using App.Devices;
using Android.Host;
using App.Helpers;
using ApplicationModel;
using Elm327Stub;
using ItemModels;
using ValueFormatting;
using Xunit;

namespace TouchScan.Tests
{
    public class ConnectionTests
    {
        /// <summary>A screen that shows live values: it asks the live-data context for its items.</summary>
        private sealed class LivePage : IPageListFragment
        {
            public LivePage(params ItemKey[] items) => RequiredPids = items;

            public ItemKey[] RequiredPids { get; }

            public event EventHandler RequiredPIDsChanged { add { } remove { } }
        }

        /// <summary>Starts connecting as MainActivity does once licensed; returns the connection changes it will see.</summary>
        private static List<ConnectionChangedEventArgs> Connect(ConnectionMode mode, int port = 0)
        {
            var changes = new List<ConnectionChangedEventArgs>();
            AppCore.Preferences.GeneralPreferences.Mode = mode;
            AppCore.Preferences.GeneralPreferences.Choice = AdapterType.Custom;
            AppCore.Preferences.GeneralPreferences.Endpoint = new NetworkEndpoint(IPAddress.Loopback, port);
            AppCore.Clock.GetConnection().AddConnectionChangedHandler((sender, e) => { lock (changes) changes.Add(e); });
            AppCore.Vehicles.OnActivityStarted(null, new SensorState(null));
            return changes;
        }

        [Fact]
        public void ReadsEngineSpeedAndCoolantTemperatureInBothUnitSystems()
        {
            TestApp.Start();
            using (var adapter = new Elm327Server(VehicleFile.Parse("protocol 6\nmodule 7E8 ECM\npid 05 7B\npid 0C 1A F8\n")))
            {
                adapter.Start();
                var changes = Connect(ConnectionMode.Wifi, adapter.Port);
                Assert.True(TestApp.PumpUntil(() => AppCore.Clock.GetConnection().IsConnected()), "not connected");
                Assert.True(TestApp.PumpUntil(() => { lock (changes) return changes.Any(c => c.IsConnected()); }), "no connection-changed event");

                ObdPidKey rpm = ItemKey.GetObdKeys().EngineRpm, coolant = ItemKey.GetCommonKeys().ThirdGauge;
                var values = new Dictionary<ItemKey, PidValue>();
                EventHandler<SensorValueChangedEventArgs> received = (sender, e) => { lock (values) values[e.GetItem().GetKey()] = e.GetItem(); };
                var page = new LivePage(rpm, coolant);
                AppCore.ApplicationContext.AddSensorValueChangedHandler(received);
                AppCore.ApplicationContext.RegisterPageListFragment(page);
                try
                {
                    Assert.True(TestApp.PumpUntil(() => { lock (values) return values.Count == 2; }), "no live values");
                    AppCore.ApplicationContext.SetUnits(ConfigDocument.Primary());
                    Assert.Equal(new[] { "1726 rpm", "83 C" }, new[] { ValueFormatter.FormatValue(values[rpm], true), ValueFormatter.FormatValue(values[coolant], true) });
                    AppCore.ApplicationContext.SetUnits(ConfigDocument.Secondary());
                    Assert.Equal("181.4 F", ValueFormatter.FormatValue(values[coolant], true));
                }
                finally
                {
                    AppCore.ApplicationContext.UnregisterPageListFragment(page);
                    AppCore.ApplicationContext.RemoveSensorValueChangedHandler(received);
                    AppCore.ApplicationContext.SetUnits(ConfigDocument.Primary());
                    TestApp.Disconnect();
                }
                Assert.False(AppCore.Clock.GetConnection().IsConnected());
                lock (changes)
                    Assert.False(changes.Last().IsConnected());
            }
        }

        [Fact]
        public void LiveValuesAreReadFromTheModuleTheUserChose()
        {
            TestApp.Start();
            using (var adapter = new Elm327Server(VehicleFile.Parse("protocol 6\nmodule 7E8 ECM\npid 0C 1A F8\nmodule 7E9 ECM2\npid 0C 1B 58\n"))) // 1726 and 1750 rpm
            {
                adapter.Start();
                TestApp.ShowMainScreen();
                Connect(ConnectionMode.Wifi, adapter.Port);
                Android.Views.View choice = null;
                Assert.True(TestApp.PumpUntil(() => { Phone.Layout(); return (choice = Phone.FindView("ECU 7E9")) != null; }), "no module choice:\n" + Phone.Describe());
                Phone.Tap(choice);
                Assert.True(TestApp.PumpUntil(() => AppCore.Clock.GetConnection().IsConnected()), "not connected");

                PidValue rpm = null;
                EventHandler<SensorValueChangedEventArgs> received = (sender, e) => { if (e.GetItem().GetKey() == ItemKey.GetObdKeys().EngineRpm) rpm = e.GetItem(); };
                var page = new LivePage(ItemKey.GetObdKeys().EngineRpm);
                AppCore.ApplicationContext.AddSensorValueChangedHandler(received);
                AppCore.ApplicationContext.RegisterPageListFragment(page);
                try
                {
                    Assert.True(TestApp.PumpUntil(() => rpm != null), "no live value");
                    Assert.Equal(1750, rpm.GetValue());
                }
                finally
                {
                    AppCore.ApplicationContext.UnregisterPageListFragment(page);
                    AppCore.ApplicationContext.RemoveSensorValueChangedHandler(received);
                    TestApp.Disconnect();
                }
            }
        }

        [Fact]
        public void DemoModeGivesALiveValue()
        {
            TestApp.Start();
            Connect(ConnectionMode.Demo);
            var values = new List<PidValue>();
            EventHandler<SensorValueChangedEventArgs> received = (sender, e) => { lock (values) values.Add(e.GetItem()); };
            var page = new LivePage(ItemKey.GetObdKeys().EngineRpm);
            AppCore.ApplicationContext.AddSensorValueChangedHandler(received);
            AppCore.ApplicationContext.RegisterPageListFragment(page);
            try
            {
                Assert.True(TestApp.PumpUntil(() => { lock (values) return values.Count > 0; }), "no demo value");
                Assert.True(TestApp.PumpUntil(() => AppCore.ConnectionService.GetActiveVehicle()?.GetVin() == "1G1JC5444R7252368"), "not the demo vehicle"); // its own VIN
            }
            finally
            {
                AppCore.ApplicationContext.UnregisterPageListFragment(page);
                AppCore.ApplicationContext.RemoveSensorValueChangedHandler(received);
                TestApp.Disconnect();
            }
        }

        [Fact]
        public void AnAdapterThatIsNotThereEndsInTheErrorReporterAndDisconnected()
        {
            TestApp.Start();
            var listener = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();   // nothing answers on this port now
            int before = AppCore.ErrorReporter.GetMessages().Count;

            Connect(ConnectionMode.Wifi, port);

            Assert.True(TestApp.PumpUntil(() => AppCore.ErrorReporter.GetMessages().Count > before), "the error reporter got nothing");
            Assert.True(TestApp.PumpUntil(() => !AppCore.Clock.GetConnection().IsConnecting()));
            Assert.False(AppCore.Clock.GetConnection().IsConnected());
        }
    }
}
