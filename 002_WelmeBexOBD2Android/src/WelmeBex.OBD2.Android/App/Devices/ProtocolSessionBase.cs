/*
 * Defines what each protocol session must supply: Process, which takes a transport type, a
 * ProtocolContext and options, and GetFilters, which returns trouble codes. A ProtocolContext is a
 * Message exposing a DeviceState. That state holds a level, a description, an optional timestamp
 * and lookup tables of reading groups and PID sets.
 */
using System ;
using System.Collections.Generic ;

namespace App.Devices
{
    internal abstract partial class ProtocolSessionBase : DeviceSession
    {
        private ProtocolContext context;

        internal abstract void Process(TransportType transportType, ProtocolContext context, SessionOptions options);

        internal abstract TroubleCode[] GetFilters();

        private int readTimeout = 2000;
        private int writeTimeout = 2000;

        internal ProtocolSessionBase(ac.DeviceBridge bridge) : base(bridge)
        {
        }

        public override void Dispose()
        {
            // Clears Context through its property, releasing the session's hold on the context.
            this.Context = null;
        }
    }

    public abstract class ProtocolContext : Message
    {
        internal abstract DeviceState State { get; }
    }

    internal partial class DeviceState
    {
        private double level;
        private string description;
        private DateTime? timestamp;
        private Dictionary<int, ReadingGroup> readingGroups = new Dictionary<int, ReadingGroup>();
        private Dictionary<DeviceAddress, PidSet> pidSets = new Dictionary<DeviceAddress, PidSet>();
    }
}
