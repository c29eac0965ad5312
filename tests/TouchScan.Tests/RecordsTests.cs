using System;
using System.IO;
using System.Linq;
using System.Net;
using Android.Bluetooth;
using App.Devices;
using App.Helpers;
using ItemModels;
using Obd.Documents;
using Xunit;

namespace TouchScan.Tests
{
    public class RecordsTests
    {
        [Fact]
        public void RecordDatabaseGivesBackWhatWasWritten()
        {
            // The app writes and reads its records with sqlite-net, not through 002's record databases: here its item statistics.
            TestApp.Start();
            ItemHistory.OpenDatabase(AppCore.LogsDirectory);                       // as the app's start does
            string vehicle = Guid.NewGuid().ToString("N");
            ItemHistory.Save(vehicle, new[]
            {
                new ItemStatisticsRecord { ItemName = "Coolant", Max = 95 },
                new ItemStatisticsRecord { ItemName = "Oil", Max = 110 },
                new ItemStatisticsRecord { ItemName = "Coolant", Max = 96 },
            });

            Assert.Equal(new[] { "Coolant 96", "Oil 110" }, ItemHistory.Load(vehicle).Select(r => r.ItemName + " " + r.Max).OrderBy(r => r));
            Assert.Empty(ItemHistory.Load(Guid.NewGuid().ToString("N")));
            ItemHistory.Delete(vehicle);
        }

        [Fact]
        public void AdapterIdentityGoesToXmlAndBack()
        {
            var report = new VehicleReport("OBD Solutions", "OBDLink SX", "113400123", "STN1110 v4.2.1", "", "Owner", "US", true, FrameReader.Stn);
            var stream = new MemoryStream();
            report.Save(stream);
            stream.Position = 0;

            VehicleReport copy = VehicleReport.Load(stream);

            Assert.Equal(new object[] { "OBD Solutions", "OBDLink SX", "113400123", "Owner", "US", FrameReader.Stn },
                new object[] { copy.Manufacturer, copy.Model, copy.Serial, copy.Owner, copy.Location, copy.Source });
            Assert.Equal("1110", copy.GetPartNumber());
            Assert.Equal(new Version(4, 2, 1), copy.GetFirmwareVersion());
        }

        [Fact]
        public void SignedDocumentThatCannotBeVerifiedIsRefused()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                new SignedDocument { Model = "Camaro", Title = "Chevrolet", Region = "US", ProtocolIds = new[] { 2010 }, Footer = "", Signature = Convert.ToBase64String(new byte[256]) }.Save(path);

                Assert.Equal("Camaro", SignedDocument.Load(path).Model);
                Assert.ThrowsAny<Exception>(() => SignedDocument.Load(path).VerifySignature2());   // no public key to check it with
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void DiscoveryListsPairedAdapters()
        {
            BluetoothAdapter.DefaultAdapter.AddBondedDevice("OBDLink MX", "00:04:3E:00:00:01", new IPEndPoint(IPAddress.Loopback, 35001));

            var discovery = new DeviceDiscovery(new PhoneContext());
            var devices = discovery.GetPairedDevices();

            Assert.Contains(devices, d => d.Name == "OBDLink MX");
            // Switched off, an adapter is not reached and the probe finds none there.
            Assert.Null(discovery.Probe(devices.First(d => d.Name == "OBDLink MX")));
        }

        private sealed class PhoneContext : Android.Content.Context
        {
        }
    }
}
