using System;
using System.Linq;
using System.Net;
using App.Devices;
using Elm327Stub;
using Xunit;

namespace TouchScan.Tests
{
    public class SessionTests
    {
        private static readonly Parameter EngineSpeed = ParameterTable.Lookup(Parameter.Table, 0x0C, 0);

        /// <summary>A hub connected over Wi-Fi (TCP) to the adapter stand-in serving <paramref name="vehicle"/>.</summary>
        internal static SensorHub Connect(Elm327Server adapter)
        {
            adapter.Start();
            var hub = new SensorHub();
            hub.Settings.Endpoint = new NetworkEndpoint(IPAddress.Loopback, adapter.Port);
            hub.Connect();
            return hub;
        }

        [Fact]
        public void ReadsEngineSpeedFromTheAdapterOverTcp()
        {
            using (var adapter = new Elm327Server(VehicleFile.Parse("protocol 6\nmodule 7E8 ECM\npid 0C 1A F8\n")))
            {
                SensorHub hub = Connect(adapter);
                try
                {
                    Assert.Equal(DeviceStatus.ISO15765_4CAN_11_500, hub.Protocol);
                    Assert.Equal(0x7E8, hub.Modules.Single().Value);
                    Assert.Equal(1726, hub.Read(EngineSpeed).Single().Value);
                    // A PID the vehicle does not answer.
                    Assert.Throws<NoDataException>(() => hub.Read(ParameterTable.Lookup(Parameter.Table, 0x11, 0)));
                }
                finally
                {
                    hub.Disconnect();
                }
            }
        }

        [Fact]
        public void SilentAdapterTimesOut()
        {
            using (var adapter = new Elm327Server(VehicleFile.Parse("silent\nmodule 7E8 ECM\npid 0C 1A F8\n")))
            {
                var error = Assert.Throws<CodedException>(() => Connect(adapter));

                Assert.Equal(ErrorCode.Timeout, error.Code);
            }
        }
    }
}
