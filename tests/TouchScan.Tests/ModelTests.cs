using System;
using System.IO;
using System.Linq;
using System.Net;
using App.Devices;
using App.Helpers;
using ApplicationModel;
using Elm327Stub;
using Sensors;
using ValueFormatting;
using Xunit;

namespace TouchScan.Tests
{
    public class ModelTests
    {
        [Fact]
        public void SavedVehicleIsFoundByItsVinInAFreshRepository()
        {
            TestApp.Start();
            TestApp.PumpUntil(DashboardRepository.IsDatabaseLoaded);
            var truck = new Vehicle();
            truck.SetName("Work truck");
            truck.SetVin("1FTFW1ET5DFC10312");
            truck.SetYear("2013");
            truck.SetMake("Ford");
            truck.SetModel("F-150");
            DashboardRepository.SaveVehicle(truck);

            // The next start opens the same database.
            DashboardRepository.Configure(Path.GetDirectoryName(DashboardRepository.GetCurrentFilePath()));
            Vehicle found = DashboardRepository.GetVehicle(new VehicleId("1FTFW1ET5DFC10312", null, null, null));

            Assert.NotNull(found);
            Assert.Equal(new[] { truck.GetId(), "Work truck", "2013", "Ford", "F-150" }, new[] { found.GetId(), found.GetName(), found.GetYear(), found.GetMake(), found.GetModel() });
            Assert.Null(DashboardRepository.GetVehicle(new VehicleId("JTDKN3DU0A0123456", null, null, null)));
        }

        [Fact]
        public void VehicleBuildPickedAtConnectionIsStoredWithItsYearAndOption()
        {
            const string vin = "1G1ZB5EB0AF000001"; // a 2010 Chevrolet: the catalogue has several builds of it
            TestApp.Start();
            using (var adapter = new Elm327Server(VehicleFile.Parse("protocol 6\nmodule 7E8 ECM\npid 0C 00 00\npid 0D 00\nvin " + vin + "\n")))
            {
                adapter.Start();
                TestApp.ShowMainScreen();
                TestApp.Connect(adapter);
                try
                {
                    Android.Views.View malibu = null;
                    Assert.True(TestApp.PumpUntil(() => (malibu = Android.Host.Phone.FindView("Malibu")) != null), "no build offered:\n" + Android.Host.Phone.Describe());
                    Android.Host.Phone.Tap(malibu);
                    Android.Host.Phone.Tap(Android.Host.Phone.FindView(WelmeBex.Resources.General.Strings.OKText));
                    Assert.True(TestApp.PumpUntil(() => DashboardRepository.GetVehicles().Any(v => v.GetVin() == vin && v.GetModel() == "Malibu")), "the build was not stored");
                    Vehicle stored = DashboardRepository.GetVehicles().Single(v => v.GetVin() == vin);
                    Assert.Equal(new[] { "2010", "Chevrolet", "Malibu", "2.4L L4" }, new[] { stored.GetYear(), stored.GetMake(), stored.GetModel(), stored.GetOption() });
                }
                finally
                {
                    TestApp.Disconnect();
                }
            }
        }

        [Fact]
        public void UserPidReadsItsValueAndSurvivesABackup()
        {
            TestApp.Start();
            // Oil temperature of a Ford PCM: 22 11 5C, answered 62 11 5C 7A; A-40 in degrees Celsius. No description, as the editor leaves it.
            var pid = new UserPid("OILT", "Oil temp", string.Empty, "7E0", UserPidManager.GetDefaultCategory(),
                new PidDecodeInformation("A-40", string.Empty), new PidScalingData(1.8, 32), -40, 215, "C;F", string.Empty,
                "Engine", new PidCommand("22115C"), string.Empty, UserPid.NewId(), FormattedMultiValuedPidDisplayStrategy.FirstValue);
            var level = new UserPid("FLVL", "Fuel level", string.Empty, "7E0", UserPidManager.GetDefaultCategory(),
                new PidDecodeInformation("A*100/255", string.Empty), new PidScalingData(1, 0), 0, 100, "%;%", string.Empty,
                "Engine", new PidCommand("22F42F"), string.Empty, UserPid.NewId(), FormattedMultiValuedPidDisplayStrategy.FirstValue);
            UserPidManager.AddOrUpdate(pid, true);
            UserPidManager.AddOrUpdate(level, true);

            using (var adapter = new Elm327Server(VehicleFile.Parse("protocol 6\nmodule 7E8 ECM\npid 0C 1A F8\nmode22 11 5C 7A\n")))
            {
                adapter.Start();
                TestApp.Connect(adapter);
                try
                {
                    Assert.Equal(82, AppCore.Clock.GetPidReader().ExecutePidQuery(pid).Single().GetValue());
                }
                finally
                {
                    TestApp.Disconnect();
                }
            }

            string archive = BackupManager.CreateBackup(TestApp.DataDirectory, null, BackupManager.BackupScope.UserPids);
            UserPidStore.Clear();
            Assert.DoesNotContain(UserPidManager.GetAll(), p => p.ShortText == "OILT");
            BackupManager.Restore(archive, new BackupOptions { Scope = BackupManager.BackupScope.UserPids }, action => action()); // "Overwrite existing" off

            UserPid restored = UserPidManager.GetAll().Single(p => p.ShortText == "OILT");
            Assert.Equal(new[] { "22115C", "A-40", "C;F" }, new[] { restored.Command.Text, restored.Decode.MetricEquation, restored.UnitSpecification });
            Assert.Equal(82, restored.ToConfig().Decode(new byte[] { 0x7A }, DateTime.Now).Value);
            Assert.Equal("22F42F", UserPidManager.GetAll().Single(p => p.ShortText == "FLVL").Command.Text);
        }

        [Fact]
        public void ChosenUnitOfOneQuantityLeavesTheOthersInTheirSystem()
        {
            TestApp.Start();
            ConfigDocument units = ConfigDocument.Primary();
            ItemIndex speed = UnitCatalog.Lookup(ItemKey.GetObdKeys().VehicleSpeed.UnitId());
            Assert.True(units.TrySetUnit(ParameterKind.Speed, speed.Conversions.Last()));
            AppCore.ApplicationContext.SetUnits(units);
            try
            {
                var now = DateTime.Now;
                Assert.Equal("37.3 mph", ValueFormatter.FormatValue(new PidValue(ItemKey.GetObdKeys().VehicleSpeed, now, 60), true));
                Assert.Equal("83 C", ValueFormatter.FormatValue(new PidValue(ItemKey.GetCommonKeys().ThirdGauge, now, 83), true));
            }
            finally
            {
                AppCore.ApplicationContext.SetUnits(ConfigDocument.Primary());
            }
        }
    }
}
