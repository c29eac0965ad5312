using System.Linq;
using App.Devices;
using Elm327Stub;
using Xunit;

namespace TouchScan.Tests
{
    public class DiagnosticsTests
    {
        private const string Vehicle =
            "protocol 6\n" +
            "module 7E8 ECM\n" +
            "pid 01 81 07 65 04\n" +                       // MIL on, 1 code; spark; EVAP supported, not complete
            "dtc stored P0301\n" +
            "dtc pending P0420\n" +
            "mode06 01 80 0A 00 10 00 00 00 20\n" +       // MID 01 TID 80: 16, within 0..32
            "mode06 01 82 0A 00 F0 00 00 00 C8\n" +       // MID 01 TID 82: 240 above its maximum 200
            "vin 1G1JC5444R7252368\n" +
            "module 7E9 TCM\n" +
            "dtc stored U0100\n" +
            "pid 0C 1A\n";                                  // a short answer

        private static void WithHub(System.Action<SensorHub> test)
        {
            using (var adapter = new Elm327Server(VehicleFile.Parse(Vehicle)))
            {
                SensorHub hub = SessionTests.Connect(adapter);
                try
                {
                    test(hub);
                }
                finally
                {
                    hub.Disconnect();
                }
            }
        }

        [Fact]
        public void CodesOfEveryModuleAreReadFormattedAndCleared() => WithHub(hub =>
        {
            DeviceStatus protocol = hub.Protocol.Value;
            var stored = CodeLookup.DecodeCodes(hub.Query(CodeLookup.CodeRequest(TroubleCodeStatus.Stored)), protocol, null);
            var pending = CodeLookup.DecodeCodes(hub.Query(CodeLookup.CodeRequest(TroubleCodeStatus.Pending)), protocol, null);

            Assert.Equal(new[] { "P0301 7E8", "U0100 7E9" }, stored.Select(c => c.Code + " " + c.Address).OrderBy(c => c));
            Assert.All(stored, c => Assert.Equal(TroubleCodeStatus.Stored, c.Status));
            Assert.Equal(TroubleCodeType.Network, stored.Single(c => c.Code == "U0100").Type);
            Assert.Equal("P0420", pending.Single().Code);

            Assert.Equal(2, hub.ClearHandler.Clear().Count);
            Assert.Empty(CodeLookup.DecodeCodes(hub.Query(CodeLookup.CodeRequest(TroubleCodeStatus.Stored)), protocol, null));
        });

        [Fact]
        public void ReadinessShowsTheIncompleteMonitor() => WithHub(hub =>
        {
            TroubleReport report = CodeLookup.DecodeMonitorStatus(hub.Query(new ab.RequestInfo(0x01, 0x01))).Values.Single();

            Assert.True(report.IsMilOn);
            Assert.Equal(1, report.TroubleCodeCount);
            Assert.False(report.Readiness.IsCompressionIgnition);
            var incomplete = report.Readiness.Monitors.Where(m => m.IsAvailable && !m.IsComplete).Select(m => m.Name);
            Assert.Equal(new[] { v.MonitorNames.EvaporativeSystem }, incomplete);
        });

        [Fact]
        public void MonitorResultAboveItsLimitFails() => WithHub(hub =>
        {
            ReadingSequence results = ReadingSequence.Decode(hub.Query(ReadingSequence.Request(0x01)), hub.Protocol.Value);

            Assert.Equal(2, results.Count);
            var failed = (BandReading)results.Failed.Single();
            Assert.Equal((SensorTuningParameter)0x82, failed.TestId);
            Assert.Equal(ObdMonitorId.ExhaustGasMonitorBank1Sensor1, failed.Monitor);
            Assert.Equal(new[] { 240.0, 0, 200 }, new[] { failed.RawValue, failed.RawMinimum, failed.RawMaximum });
            Assert.Equal("FAIL", failed.ResultName);
        });

        [Fact]
        public void EveryModuleAnswersItsPidsOfAMultiPidRequest()
        {
            const string vehicle = "protocol 6\nmodule 7E8 ECM\npid 0C 1A F8\nfreeze 0C 1A F8\nmodule 7E9 TCM\npid 0D 57\nfreeze 0D 40\n";
            using (var adapter = new Elm327Server(VehicleFile.Parse(vehicle)))
            {
                SensorHub hub = SessionTests.Connect(adapter);
                try
                {
                    var live = hub.Query(new ab.RequestInfo(0x01, 0x0C, 0x0D));
                    Assert.Equal(new[] { "7E8 0C1AF8", "7E9 0D57" }, live.Select(a => a.Address + " " + System.Convert.ToHexString(a.Data)).OrderBy(a => a));

                    var frames = TroubleCodeReport.Decode(hub.Query(TroubleCodeReport.Requests(new[] { 0x0C, 0x0D }, true).Single()));
                    Assert.Equal(new[] { 0x7E8, 0x7E9 }, frames.Select(f => (int)f.Module.Value).OrderBy(m => m));
                    Assert.All(frames, f => Assert.Single(f.Groups));
                }
                finally
                {
                    hub.Disconnect();
                }
            }
        }

        [Fact]
        public void VinAndMalformedAnswer() => WithHub(hub =>
        {
            Assert.Equal("1G1JC5444R7252368", hub.QueryHandler.ReadVin());
            // The TCM answers engine speed with one byte instead of two.
            Assert.Throws<InvalidResponseException>(() => hub.Read(ParameterTable.Lookup(Parameter.Table, 0x0C, 0), hub.Modules.Single(m => m.Value == 0x7E9)));
        });
    }
}
