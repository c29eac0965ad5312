using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using ab;
using App.Devices;

namespace ApplicationModel
{
    /// <summary>
    /// Reads single PIDs on request: the vehicle's supported mode 01 PIDs, the user's own PIDs, and the PIDs the live
    /// pages need
    /// </summary>
    internal class PidReader : ServiceReader
    {
        private const byte CurrentDataMode = 0x01;

        internal PidReader(AppInfo owner)
            : base(owner)
        {
        }

        /// <summary>
        /// The items of every mode 01 PID a module of the vehicle supports (each value of a PID an item, the PID's first
        /// value first) and the user's own PIDs
        /// </summary>
        internal List<ItemKey> GetSupportedPids()
        {
            List<ItemKey> keys = new List<ItemKey>();
            foreach (int pid in GetSupportedNumbers())
            {
                for (int slot = 0; ; slot++)
                {
                    Parameter parameter = ParameterTable.Lookup(Parameter.Table, pid, slot);
                    if (parameter == null)
                    {
                        break;
                    }
                    keys.Add(ObdPidKey.For(parameter));
                }
            }
            keys.AddRange(UserPidManager.GetAll());
            return keys;
        }

        /// <summary>
        /// The items the PID page shows live: one a supported PID that the library decodes into values, the status PIDs
        /// (monitor status, trouble code of the freeze frame) left out
        /// </summary>
        internal ItemKey[] GetRequiredPids()
        {
            List<ItemKey> keys = new List<ItemKey>();
            ItemKey.ObdKeys obdKeys = ItemKey.GetObdKeys();
            foreach (int pid in GetSupportedNumbers())
            {
                Parameter parameter = ParameterTable.Lookup(Parameter.Table, pid, 0);
                if (parameter == null || parameter.SampleFactory == null)
                {
                    continue;
                }
                ItemKey key = ObdPidKey.For(parameter);
                if (key != obdKeys.MonitorStatus && key != obdKeys.FreezeFrameTroubleCode && key != obdKeys.DriveCycleMonitorStatus)
                {
                    keys.Add(key);
                }
            }
            return keys.ToArray();
        }

        /// <summary>
        /// Reads the PID of <paramref name="key"/> now from every module that answers: a mode 01 PID, or a user's PID by
        /// its own mode, command and header
        /// </summary>
        internal PidGroup ExecutePidQuery(ItemKey key)
        {
            Parameter parameter = key.GetParameter();
            List<PidValue> values = new List<PidValue>();
            ConfigurationItem userPid = parameter as ConfigurationItem;
            if (userPid != null)
            {
                byte[] command = ParseHex(userPid.CommandText);
                RequestInfo request = new RequestInfo(ParseHex(userPid.ModeText).FirstOrDefault(), command, userPid.HeaderText);
                foreach (ResponseData answer in Hub.Query(request))
                {
                    byte[] data = answer.Data.Length >= command.Length ? answer.Data.Skip(command.Length).ToArray() : answer.Data;
                    FormattedReading reading = userPid.Decode(data, answer.Timestamp);
                    values.Add(new PidValue(key, reading.Timestamp, reading.Value));
                }
            }
            else if (parameter != null)
            {
                foreach (ResponseData answer in Hub.Query(new RequestInfo(CurrentDataMode, (byte)parameter.Number)))
                {
                    ReadingGroup readings;
                    try
                    {
                        readings = ReadHandler.Decode(parameter, answer);
                    }
                    catch (InvalidResponseException)
                    {
                        continue;
                    }
                    values.AddRange(ToValues(readings));
                }
            }
            return new PidGroup(key, values);
        }

        /// <summary>
        /// The values of the library's readings, each under the item of its parameter
        /// </summary>
        internal static IEnumerable<PidValue> ToValues(IEnumerable<ReadingBase> readings)
        {
            return readings == null ? new PidValue[0] : readings.Select(reading => new PidValue(ObdPidKey.For(reading.Parameter), reading));
        }

        /// <summary>
        /// The mode 01 PIDs any module of the vehicle supports, ascending
        /// </summary>
        private SortedSet<int> GetSupportedNumbers()
        {
            SortedSet<int> pids = new SortedSet<int>();
            foreach (DeviceAddress module in Hub.Modules)
            {
                pids.UnionWith(Hub.Subscriptions.SupportedPids(module));
            }
            return pids;
        }

        private static byte[] ParseHex(string text)
        {
            string digits = new string((text ?? string.Empty).Where(Uri.IsHexDigit).ToArray());
            if (digits.Length % 2 == 1)
            {
                digits = "0" + digits;
            }
            return Convert.FromHexString(digits);
        }
    }
}
