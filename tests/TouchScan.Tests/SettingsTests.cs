using System;
using System.IO;
using System.Linq;
using System.Net;
using Android.App;
using Android.Host;
using Android.Views;
using App.Devices;
using App.Helpers;
using ApplicationModel;
using Dashboards;
using Elm327Stub;
using WelmeBex.Mobile.Applications.Settings;
using Xunit;

namespace TouchScan.Tests
{
    /// <summary>The settings and the screens they reach, used as a person does on the stand-in phone.</summary>
    public class SettingsTests
    {
        private static View Shown(string idOrText)
        {
            View view = null;
            Assert.True(TestApp.PumpUntil(() => { Phone.Layout(); return (view = Phone.FindView(idOrText)) != null; }), idOrText + " is not shown:\n" + Phone.Describe());
            return view;
        }

        private static void Tap(string idOrText)
        {
            Phone.Tap(Shown(idOrText));
            Phone.PumpFor(100);
        }

        private static void Type(string id, string text) => Phone.TypeText(Shown(id), text);

        private static void Menu(string title)
        {
            IMenu menu = Phone.OpenOptionsMenu();
            Phone.ChooseMenuItem(Enumerable.Range(0, menu.Size()).Select(menu.GetItem).Single(item => item.TitleFormatted == title));
            Phone.PumpFor(100);
        }

        [Fact]
        public void AdapterAddressAndPortSetOnTheConnectionScreenAreKeptAndUsedToConnect()
        {
            TestApp.Start();
            using (var adapter = new Elm327Server(VehicleFile.Parse("protocol 6\nmodule 7E8 ECM\npid 0C 1A F8\nvin 1SETTNGS0D0000001\n")))
            {
                adapter.Start();
                TestApp.Show<SettingsActivity>();
                Tap("Connection");
                Tap("Connection type");
                Tap("Wi-Fi");
                Tap("Adapter type");
                Tap("Custom");
                Tap("Adapter address");
                Type("Edit", "127.0.0.1");
                Tap("OK");
                Tap("Adapter port");
                Type("Edit", adapter.Port.ToString());
                Tap("OK");
                Phone.Back();
                Phone.Back();

                // The next start reads them back.
                var restarted = new AppSettings2(Application.Context).GeneralPreferences;
                Assert.Equal(ConnectionMode.Wifi, restarted.Mode);
                Assert.Equal(AdapterType.Custom, restarted.Choice);
                Assert.Equal(new NetworkEndpoint(IPAddress.Loopback, adapter.Port).ToString(), restarted.Endpoint.ToString());

                // Connecting as the main screen does once licensed reaches that adapter and reads its vehicle.
                AppCore.Vehicles.OnActivityStarted(Phone.CurrentActivity, new SensorState(null));
                try
                {
                    Assert.True(TestApp.PumpUntil(() => AppCore.ConnectionService.GetActiveVehicle()?.GetVin() == "1SETTNGS0D0000001"), "the adapter's vehicle was not read");
                }
                finally
                {
                    TestApp.Disconnect();
                }
            }
        }

        [Fact]
        public void VehicleMadeInTheEditorIsListed()
        {
            TestApp.Start();
            TestApp.Show<VehicleEditorActivity>();
            Assert.True(TestApp.PumpUntil(() => Phone.Dialogs.Count == 0 || Phone.FindView("Select Vehicle") != null), "the vehicles were not loaded");
            Menu("Add vehicle");
            Tap("Yes");
            Type("ManuallyAddVehicle_VehicleNameText", "Settings truck");
            Type("ManuallyAddVehicle_VinText", "1FTFW1ET5DFS00022");
            Tap("Add");
            // The VIN gives the year and make; the catalogue offers their models.
            Tap("2013 Ford F-150");
            Tap("OK");
            Assert.Equal("5.0L V8", ((Android.Widget.TextView)Shown("VehicleEditor_OptionText")).Text);
            Phone.Back();

            TestApp.Show<VehicleEditorActivity>();
            Assert.True(TestApp.PumpUntil(() => Phone.Dialogs.Count == 0), "the vehicle was not loaded");
            Menu("Select vehicle");
            Assert.NotNull(Shown("Settings truck"));
            Phone.Back();
        }

        [Fact]
        public void UserPidMadeInTheEditorShowsItsValueFromTheVehicle()
        {
            TestApp.Start();
            // Transmission fluid temperature of the engine module: 22 11 5D, answered 62 11 5D 32; A-40 in degrees Celsius.
            using (var adapter = new Elm327Server(VehicleFile.Parse("protocol 6\nmodule 7E8 ECM\npid 0C 1A F8\nvin 1SETTNGS0D0000002\nmode22 11 5D 32\n")))
            {
                adapter.Start();
                TestApp.Connect(adapter);
                try
                {
                    TestApp.Show<UserDefinedPidsActivity>();
                    Tap("OK");
                    Menu("New PID");
                    Type("UserDefinedPidEditor_NameText", "TFT");
                    Type("Pid_ShortName", "Trans temp");
                    Type("UserDefinedPidEditor_DescriptionText", "Transmission Fluid Temperature");
                    Type("Pid_Command", "22115D");
                    Type("Pid_NumBytesToCombine", "A-40");
                    Type("UserDefinedPidEditor_MetricUnitsText", "C;F");
                    Tap("UserDefinedPidEditor_TestButton");

                    Assert.NotNull(Shown("Succeeded: 10 C"));
                    Tap("OK");
                    Phone.Back();
                    Assert.NotNull(Shown("Transmission Fluid Temperature"));
                }
                finally
                {
                    TestApp.Disconnect();
                }
            }
        }

        [Fact]
        public void UserPidsRemovedAllAreGoneAfterARestart()
        {
            TestApp.Start();
            UserPidManager.AddOrUpdate(new UserPid("OILT", "Oil temp", "Engine Oil Temperature", "7E0", UserPidManager.GetDefaultCategory(),
                new PidDecodeInformation("A-40", string.Empty), new PidScalingData(1.8, 32), -40, 215, "C;F", string.Empty,
                "Engine", new PidCommand("22115C"), string.Empty, UserPid.NewId(), FormattedMultiValuedPidDisplayStrategy.FirstValue), true);
            TestApp.Show<UserDefinedPidsActivity>();
            Tap("OK");
            Menu("Remove all");
            Tap(WelmeBex.Resources.General.Strings.YesText);
            Phone.Back();

            UserPidManager.Reload(); // the next start reads them from the store
            Assert.Empty(UserPidManager.GetAll());
        }

        [Fact]
        public void UserPidsImportedFromAFileGoUnderTheManufacturerTyped()
        {
            TestApp.Start();
            string file = Path.Combine(TestApp.DataDirectory, "pids.csv");
            File.WriteAllText(file, "Name,ShortName,ModeAndPID,Equation,Min Value,Max Value,Units,Header\nTrans Temp Import,TRNI,0x221940,A-40,-40,215,C,7E1\n");
            TestApp.Show<UserDefinedPidsActivity>();
            Tap("OK");
            Phone.ChooseDocument(file);
            Menu("Import from file");
            Type("EditText", "Ford");
            Tap("OK");
            Tap("Trans Temp Import");
            Tap("OK");
            Phone.Back();

            UserPid imported = UserPidManager.GetAll().Single(pid => pid.Name == "Trans Temp Import");
            UserPidManager.Remove(imported);
            Assert.Equal("Ford", imported.ManufacturerName);
        }

        [Fact]
        public void SettingsBackupImportedOnAFreshPhoneRestoresAChangedSetting()
        {
            string folder = Path.Combine(Path.GetTempPath(), "touchscan-backup-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            const string settings = "start WelmeBex.Mobile.Applications.Settings.SettingsActivity";
            try
            {
                // A phone where the adapter address was changed exports its settings to a file the user picks.
                TestApp.LastScreen(TestApp.RunPhone(Path.Combine(folder, "phone"), settings, "tap Connection", "tap Connection type", "tap Wi-Fi", "tap Adapter type", "tap Custom",
                    "tap Adapter address", "type Edit 10.20.30.40", "dialog OK", "back", "choose " + folder, "menu Export settings", "dialog OK", "wait 1000"));
                string backup = Directory.GetFiles(folder, "*.zip").Single();

                // A phone with a fresh data folder imports that file.
                string screen = TestApp.LastScreen(TestApp.RunPhone(Path.Combine(folder, "fresh-phone"), "choose " + backup, settings, "menu Import settings", "dialog OK", "dialog OK",
                    "wait 1000", "dialog OK", "tap Connection"));

                Assert.Contains("#Summary \"10.20.30.40\"", screen);
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }
    }
}
