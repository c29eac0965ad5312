using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace App.Devices
{
    public partial class ControllerBase
    {
        /// <summary>The hub the controller belongs to.</summary>
        internal SensorHub Hub { get => hub; private set => hub = value; }
    }

    public partial class StatusChangedEventArgs
    {
        /// <summary>True when the adapter is connected now.</summary>
        public bool First { get => first; private set => first = value; }

        /// <summary>True when the adapter was connected before.</summary>
        public bool Second { get => second; private set => second = value; }
    }

    /// <summary>How often something was done and how often it failed.</summary>
    public partial class Statistics
    {
        public Statistics(string name)
        {
            this.name = name;
        }

        public string Name => name;

        public int Count => count;

        public int Errors => errors;

        internal void Record(bool succeeded)
        {
            count++;
            if (!succeeded)
                errors++;
        }

        public override string ToString()
        {
            return name + ": " + count + "/" + errors;
        }
    }

    partial class AddressEntry
    {
        /// <summary>The module.</summary>
        internal DeviceAddress Address { get => address; private set => address = value; }

        /// <summary>True when the module was not there before the last detection.</summary>
        internal bool Added { get => added; private set => added = value; }
    }

    public partial class DeviceState2
    {
        /// <summary>True once the adapter has been set up.</summary>
        public bool Configured { get => configured; internal set => configured = value; }

        /// <summary>What the adapter told about itself.</summary>
        public ad.AdapterConfig Adapter { get => adapter; internal set => adapter = value; }

        /// <summary>True once the vehicle answers.</summary>
        public bool Ready { get => ready; internal set => ready = value; }
    }

    partial class PacketCollection
    {
        /// <summary>Each module's answers to the supported-PID requests (01 00, 01 20, ...), 4 bytes each.</summary>
        internal Dictionary<DeviceAddress, List<byte[]>> Data { get => data; private set => data = value; }

        /// <summary>Each module's supported-PID bitmaps one after the other (bit 7 of byte 0 is PID 01).</summary>
        internal Dictionary<DeviceAddress, byte[]> AvailablePids { get => availablePids; private set => availablePids = value; }

        /// <summary>True when the supported-PID requests (00, 20, 40, ...) count among the supported PIDs.</summary>
        internal bool IncludesZeros { get => includesZeros; private set => includesZeros = value; }

        /// <summary>The PIDs <paramref name="address"/> supports, ascending.</summary>
        internal List<int> Supported(DeviceAddress address)
        {
            List<int> pids = new List<int>();
            byte[] bitmap;
            if (!AvailablePids.TryGetValue(address, out bitmap))
                return pids;
            for (int bit = 0; bit < bitmap.Length * 8; bit++)
            {
                int pid = bit + 1;
                if ((bitmap[bit / 8] & (0x80 >> (bit % 8))) != 0 && (IncludesZeros || pid % 0x20 != 0))
                    pids.Add(pid);
            }
            if (IncludesZeros)
                pids.Insert(0, 0);
            return pids;
        }
    }

    public partial class Subscription
    {
        private DeviceAddress module;
        private ReadingGroup group;
        private ReadingBase reading;
        private DateTime updated;
        private readonly Statistics statistics;

        internal Subscription(Parameter json, uint version, DeviceAddress module) : this(json, version)
        {
            this.module = module;
            statistics = new Statistics(json.Name);
        }

        /// <summary>The parameter read.</summary>
        public Parameter Target { get => target; private set => target = value; }

        /// <summary>The round of the subscription list this subscription was made in.</summary>
        public uint Version { get => version; private set => version = value; }

        /// <summary>The version the subscription was last taken in at.</summary>
        public uint LastVersion => lastVersion;

        /// <summary>True until the poller takes the subscription in.</summary>
        public bool IsNew => lastVersion != version;

        /// <summary>The module read from; null for the first that answers.</summary>
        public DeviceAddress Module { get => module; set => module = value; }

        /// <summary>All the readings of the last answer.</summary>
        public ReadingGroup Group => group;

        /// <summary>The last reading of <see cref="Target"/>, or null before the first.</summary>
        public ReadingBase Reading => reading;

        public DateTime Updated => updated;

        public Statistics Statistics => statistics ?? new Statistics(target.Name);

        internal void Accept()
        {
            lastVersion = version;
        }

        /// <summary>Takes in a new answer; true when the value of <see cref="Target"/> changed.</summary>
        internal bool Update(ReadingGroup newGroup)
        {
            ReadingBase previous = reading;
            group = newGroup;
            reading = DispatchResult.Find(newGroup, target);
            updated = reading == null ? DateTime.Now : reading.Timestamp;
            statistics?.Record(true);
            return reading != null && (previous == null || previous.Value != reading.Value);
        }

        internal void Fail()
        {
            statistics?.Record(false);
        }
    }

    public partial class DispatchResult
    {
        /// <summary>The subscription read.</summary>
        public Subscription Subscription { get => subscription; private set => subscription = value; }

        /// <summary>The readings of the answer, or null when the read failed.</summary>
        public ReadingGroup Group { get => group; private set => group = value; }

        /// <summary>Why the read failed, or null.</summary>
        public Exception Error { get => error; private set => error = value; }

        public bool Succeeded => error == null && group != null;

        /// <summary>The reading of the subscription's parameter in <see cref="Group"/>.</summary>
        public ReadingBase Reading => Find(group, subscription.Target);

        /// <summary>The reading of <paramref name="parameter"/> in <paramref name="readings"/>, else the first one.</summary>
        internal static ReadingBase Find(ReadingGroup readings, Parameter parameter)
        {
            if (readings == null)
                return null;
            ReadingBase first = null;
            foreach (ReadingBase reading in readings)
            {
                if (first == null)
                    first = reading;
                if (ReferenceEquals(reading.Parameter, parameter))
                    return reading;
            }
            return first;
        }
    }

    partial class BusyScope
    {
        /// <summary>How many scopes are open, all hubs together.</summary>
        internal static int Depth { get => depth; private set => depth = value; }

        /// <summary>The last message the hub had received when the scope opened.</summary>
        internal Message2 Message => message;
    }

    /// <summary>The adapter's input voltage (the vehicle battery at the OBD connector), times a calibration factor.</summary>
    public partial class ScaledChannel
    {
        public double Multiplier { get => multiplier; set => multiplier = value; }
    }

    public partial class RateTimer
    {
        /// <summary>The time now, to the resolution of the high-resolution clock.</summary>
        public static DateTime Now => secondsSW.EPOCH.LocalDateTime.AddTicks(secondsSW.stopWatch.Elapsed.Ticks);

        /// <summary>The elapsed time in tenths of a second (the timer's units).</summary>
        public static double Elapsed => secondsSW.stopWatch.Elapsed.Ticks * secondsSW.multiplier / SECOND;

        public void Restart()
        {
            EPOCH = DateTimeOffset.Now;
            stopWatch.Restart();
        }
    }

    internal abstract partial class ProtocolSessionBase
    {
        internal ProtocolContext Context { get => context; set => context = value; }

        internal override int ReadTimeoutMs => readTimeout;

        internal override int WriteTimeoutMs => writeTimeout;

        internal override void SetTimeouts(int readTimeout, int writeTimeout)
        {
            this.readTimeout = readTimeout;
            this.writeTimeout = writeTimeout;
        }
    }

    internal partial class DeviceState
    {
        /// <summary>The progress of the protocol's work, 0 to 1.</summary>
        internal double Level { get => level; set => level = value; }

        internal string Description { get => description; set => description = value; }

        internal DateTime? Timestamp { get => timestamp; set => timestamp = value; }

        internal Dictionary<int, ReadingGroup> ReadingGroups => readingGroups;

        internal Dictionary<DeviceAddress, PidSet> PidSets => pidSets;
    }
}
