using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using ab;

namespace App.Devices
{
    /// <summary>A piece of the hub's work, done through the hub's session.</summary>
    public abstract class HubHandler
    {
        internal HubHandler(SensorHub hub)
        {
            Hub = hub;
        }

        internal SensorHub Hub { get; }

        /// <summary>Sends a request of <paramref name="mode"/> with <paramref name="data"/> to every module (or <paramref name="module"/>); one answer per module.</summary>
        protected List<ResponseData> Send(DeviceAddress module, byte mode, params byte[] data)
        {
            return Hub.Query(new RequestInfo(mode, data), module);
        }
    }

    /// <summary>Opens the session: adapter, protocol, modules and their supported PIDs.</summary>
    public class ConnectHandler : HubHandler
    {
        internal ConnectHandler(SensorHub hub) : base(hub)
        {
        }

        internal void Run()
        {
            DeviceSession session = Hub.Session;
            ConnectionSettings settings = Hub.Settings;
            int attempts = settings.UseRetry ? Hub.MaxAttempts : 1;
            for (int attempt = 1; ; attempt++)
            {
                Hub.Attempt = attempt;
                try
                {
                    Open(session);
                    return;
                }
                catch (DeviceException e) when (attempt < attempts && !(e is ConnectCanceledException) && !(e is ConfigurationException))
                {
                    Hub.Trace.Note(e.Message);
                    session.Disconnect();
                    Thread.Sleep((int)settings.RetryInterval);
                }
            }
        }

        private void Open(DeviceSession session)
        {
            if (Hub.Settings.Delay > 0)
                Thread.Sleep((int)Hub.Settings.Delay);
            session.Initialize(Hub.Wifi.Transport, Hub.Device, Hub.Options);
            session.Connect();
            Hub.Wifi.Connected = session.IsOpen;
            session.Start();
            IList<DeviceAddress> modules = session.Modules;
            if (!session.Submit(ProgressStage.Stage8))
                throw new ConnectCanceledException();
            PacketCollection supported = ReadSupportedPids(modules);
            Dictionary<DeviceAddress, List<int>> pids = modules.ToDictionary(m => m, m => supported.Supported(m));
            Hub.SupportedPids = supported;
            Hub.Subscriptions.SetSupported(pids);
            Dictionary<DeviceAddress, string> names = Hub.NameModules(modules);
            Dictionary<DeviceAddress, PidSet> sets = modules.ToDictionary(m => m, m => Hub.Subscriptions.Responses.TryGetValue(m, out PidSet set) ? set : new PidSet());
            Hub.Report = session.CreateReader();
            Hub.Cellular.Update(session.GetLastStatus(), modules.Count, session.Adapter.IsAutomatic);
            session.Submit(ProgressStage.Stage9);
            Hub.Network.SetConnected(true, session.Adapter);
            Hub.Network.SetModules(modules, names, sets);
        }

        /// <summary>Asks for the supported PIDs block by block (01 00, 01 20, ...) while a module says the next block exists.</summary>
        internal PacketCollection ReadSupportedPids(IList<DeviceAddress> modules)
        {
            Dictionary<DeviceAddress, List<byte[]>> data = modules.ToDictionary(m => m, m => new List<byte[]>());
            Dictionary<DeviceAddress, byte[]> bitmaps = new Dictionary<DeviceAddress, byte[]>();
            HashSet<DeviceAddress> asking = new HashSet<DeviceAddress>(modules);
            for (int block = 0; block < 0x100 && asking.Count > 0; block += 0x20)
            {
                List<ResponseData> answers;
                try
                {
                    answers = Send(null, 0x01, (byte)block);
                }
                catch (NoDataException)
                {
                    break;
                }
                HashSet<DeviceAddress> next = new HashSet<DeviceAddress>();
                foreach (ResponseData answer in answers)
                {
                    if (!asking.Contains(answer.Address) || answer.Data.Length < 5)
                        continue;
                    byte[] flags = answer.Data.Skip(1).Take(4).ToArray();
                    if (!data.ContainsKey(answer.Address))
                        data[answer.Address] = new List<byte[]>();
                    data[answer.Address].Add(flags);
                    // Without headers every answer seems to come from one module: their bitmaps add up.
                    byte[] all;
                    bitmaps.TryGetValue(answer.Address, out all);
                    if (all == null || all.Length < block / 8 + 4)
                        Array.Resize(ref all, block / 8 + 4);
                    for (int i = 0; i < 4; i++)
                        all[block / 8 + i] |= flags[i];
                    bitmaps[answer.Address] = all;
                    if ((flags[3] & 0x01) != 0)
                        next.Add(answer.Address);
                }
                asking = next;
            }
            return new PacketCollection(data, bitmaps, false);
        }
    }

    /// <summary>Reads mode 01 parameters and decodes them.</summary>
    public class ReadHandler : HubHandler
    {
        internal ReadHandler(SensorHub hub) : base(hub)
        {
        }

        /// <summary>Reads <paramref name="parameter"/> from <paramref name="module"/> (null: the first module that answers) and decodes it.</summary>
        internal ReadingGroup Read(Parameter parameter, DeviceAddress module)
        {
            List<ResponseData> answers = Send(module, 0x01, (byte)parameter.Number);
            ResponseData answer = Hub.Pick(answers, module);
            return Decode(parameter, answer);
        }

        /// <summary>The readings in one module's answer to the parameter's PID.</summary>
        internal static ReadingGroup Decode(Parameter parameter, ResponseData answer)
        {
            if (parameter.SampleFactory == null)
                throw new InternalFailureException(parameter.Name);
            byte[] data = answer.Data.Length > 0 ? answer.Data.Skip(1).ToArray() : answer.Data;
            return parameter.SampleFactory.DecodeSample(data, answer.Timestamp, answer);
        }

        /// <summary>Reads a subscription; the error, when there is one, goes into the result.</summary>
        internal DispatchResult Dispatch(Subscription subscription)
        {
            try
            {
                return new DispatchResult(subscription, Read(subscription.Target, subscription.Module));
            }
            catch (DeviceException e)
            {
                return new DispatchResult(subscription, e);
            }
        }
    }

    /// <summary>Mode 06 (on-board monitoring test results), 05 (oxygen sensor tests) and 08 (on-board tests): raw answers per module.</summary>
    public class MonitorHandler : HubHandler
    {
        internal MonitorHandler(SensorHub hub) : base(hub)
        {
        }
    }

    /// <summary>Trouble codes (modes 03, 07, 0A) and freeze frames (mode 02): raw answers per module.</summary>
    public class ScanHandler : HubHandler
    {
        internal ScanHandler(SensorHub hub) : base(hub)
        {
        }
    }

    /// <summary>Vehicle information (mode 09) and requests typed by the user: raw answers per module.</summary>
    public class QueryHandler : HubHandler
    {
        internal QueryHandler(SensorHub hub) : base(hub)
        {
        }

        /// <summary>Info type <paramref name="infoType"/> (09 xx): 02 VIN, 04 calibration IDs, 06 CVNs, 08 in-use performance...</summary>
        public List<ResponseData> ReadVehicleInfo(byte infoType, DeviceAddress module = null)
        {
            return Send(module, 0x09, infoType);
        }

        /// <summary>The VIN as text, from the first module that gives it; null when none does.</summary>
        public string ReadVin()
        {
            return VehicleInformation.DecodeVin(ReadVehicleInfo(0x02), Hub.Protocol ?? DeviceStatus.Automatic);
        }
    }

    /// <summary>Clears the trouble codes and freeze frames (mode 04).</summary>
    public class ClearHandler : HubHandler
    {
        internal ClearHandler(SensorHub hub) : base(hub)
        {
        }

        /// <summary>Clears the codes; returns the modules' acknowledgements.</summary>
        public List<ResponseData> Clear(DeviceAddress module = null)
        {
            List<ResponseData> answers = Send(module, 0x04);
            Hub.Cellular.OnCleared();
            return answers;
        }
    }

    /// <summary>Resets the adapter and opens the session again.</summary>
    public class ResetHandler : HubHandler
    {
        internal ResetHandler(SensorHub hub) : base(hub)
        {
        }
    }
}
