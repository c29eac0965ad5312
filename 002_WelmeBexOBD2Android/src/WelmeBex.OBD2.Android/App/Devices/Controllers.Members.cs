using System;
using System.Collections.Generic;
using System.Linq;

namespace App.Devices
{
    /// <summary>The link to the adapter: connected or not, the vehicle's modules, requests queued for the poller.</summary>
    public partial class NetworkController
    {
        private readonly List<QueuedRequest> queue = new List<QueuedRequest>();

        /// <summary>True while the adapter is connected and the vehicle's protocol known.</summary>
        public bool IsConnected { get; private set; }

        /// <summary>True while the hub is connecting.</summary>
        public bool IsBusy => busy;

        /// <summary>The vehicle's modules, in address order.</summary>
        public IList<DeviceAddress> Modules
        {
            get { AddressEntry[] current = entries; return current == null ? new DeviceAddress[0] : current.Select(e => e.Address).ToArray(); }
        }

        /// <summary>The modules found by the last detection that were not there before.</summary>
        public IList<DeviceAddress> AddedModules
        {
            get { AddressEntry[] current = entries; return current == null ? new DeviceAddress[0] : current.Where(e => e.Added).Select(e => e.Address).ToArray(); }
        }

        public DeviceState2 DeviceState => deviceState;

        public event EventHandler Connected { add { connected += value; } remove { connected -= value; } }

        public event EventHandler Disconnected { add { disconnected += value; } remove { disconnected -= value; } }

        internal void SetBusy(bool value)
        {
            busy = value;
        }

        internal void SetConnected(bool value, ad.AdapterConfig adapter)
        {
            bool previous = IsConnected;
            IsConnected = value;
            deviceState = new DeviceState2 { Configured = adapter != null, Adapter = adapter, Ready = value };
            if (!value)
            {
                entries = null;
                lock (queue) queue.Clear();
            }
            if (previous == value)
                return;
            statusChanged?.Invoke(Hub, new StatusChangedEventArgs(value, previous));
            (value ? connected : disconnected)?.Invoke(Hub, EventArgs.Empty);
        }

        /// <summary>Takes in the modules found and their supported PIDs; raises MappingChanged.</summary>
        internal void SetModules(IList<DeviceAddress> modules, Dictionary<DeviceAddress, string> names, Dictionary<DeviceAddress, PidSet> supported)
        {
            HashSet<DeviceAddress> before = new HashSet<DeviceAddress>(Modules);
            entries = modules.Select(m => new AddressEntry(m, !before.Contains(m))).ToArray();
            mappingChanged?.Invoke(Hub, new MappingEventArgs(supported, names, null));
        }

        /// <summary>The number of requests waiting.</summary>
        public int QueuedCount
        {
            get { lock (queue) return queue.Count; }
        }

        /// <summary>After each poll round: sends the queued requests (their answers go out through the state controller).</summary>
        private void OnHubUpdated(object sender, EventArgs e)
        {
            while (IsConnected)
            {
                QueuedRequest next;
                lock (queue)
                {
                    if (queue.Count == 0)
                        return;
                    next = queue[0];
                    queue.RemoveAt(0);
                }
                try
                {
                    Hub.Execute(next.Request);
                }
                catch (DeviceException error)
                {
                    Hub.Trace.Note(next.Request + ": " + error.Message);
                }
            }
        }

        private partial class QueuedRequest
        {
            internal o.Request Request => request;
        }
    }

    /// <summary>The transport the hub connects by, and whether it connects by itself.</summary>
    public partial class WifiController
    {
        public TransportType Transport
        {
            get => transport;
            set { if (transport == value) return; transport = value; changed?.Invoke(Hub, EventArgs.Empty); }
        }

        public bool AutoConnect
        {
            get => autoConnect;
            set { if (autoConnect == value) return; autoConnect = value; changed?.Invoke(Hub, EventArgs.Empty); }
        }

        /// <summary>True while the transport's link is open.</summary>
        public bool Connected { get => connected; internal set => connected = value; }

        /// <summary>Raised when the transport or the auto-connect setting changes.</summary>
        public event EventHandler Changed { add { changed += value; } remove { changed -= value; } }
    }

    /// <summary>
    /// The vehicle link: the protocol, how many modules answer, whether the vehicle answers at all, and the
    /// malfunction indicator (MIL) as the mode 01 PID 01 answers tell it.
    /// </summary>
    public partial class CellularController
    {
        private bool mil;

        /// <summary>The number of modules that answer.</summary>
        public int Signal => signal;

        /// <summary>The vehicle's protocol, or null when none is known.</summary>
        public DeviceStatus? Status => status;

        /// <summary>True while the vehicle answers.</summary>
        public bool IsRegistered => registered;

        /// <summary>True when the adapter found the protocol by its own search.</summary>
        public bool IsRoaming => roaming;

        /// <summary>True when the malfunction indicator lamp is on.</summary>
        public bool IsMilOn => mil;

        public event EventHandler<StateChangedEventArgs> StateChanged { add { stateChanged += value; } remove { stateChanged -= value; } }

        internal void Update(DeviceStatus? protocol, int modules, bool automatic)
        {
            status = protocol;
            signal = modules;
            roaming = automatic;
            SetRegistered(protocol.HasValue && modules > 0);
        }

        internal void SetRegistered(bool value)
        {
            bool previous = registered;
            registered = value;
            if (previous != value)
                stateChanged?.Invoke(Hub, new StateChangedEventArgs(value, previous));
        }

        internal void SetMil(bool on)
        {
            bool previous = mil;
            mil = on;
            if (previous != on)
                flagChanged?.Invoke(Hub, new FlagChangedEventArgs(on, previous));
        }

        internal void OnCleared()
        {
            bool previous = mil;
            mil = false;
            flagCleared?.Invoke(Hub, new FlagChangedEventArgs(false, previous));
        }
    }

    /// <summary>Hands each module's raw answer on to whoever decodes it (trouble codes, tests, vehicle information).</summary>
    public partial class StateController
    {
        public ReadingStatus Status => status;

        public ReadingStatus LastStatus => lastStatus;

        internal void Publish(IEnumerable<ResponseData> answers)
        {
            lastStatus = status;
            foreach (ResponseData answer in answers)
                resultReady?.Invoke(Hub, new ResultEventArgs(answer));
        }
    }

    /// <summary>The parameters read over and over, and how often each is read (by its priority).</summary>
    public partial class SubscriptionController
    {
        private readonly HashSet<Subscription> items = new HashSet<Subscription>(new EndpointComparer());
        private readonly List<Subscription> order = new List<Subscription>();
        private uint version;

        /// <summary>The subscriptions, in the order they were made.</summary>
        public IList<Subscription> Items
        {
            get { lock (items) return order.ToArray(); }
        }

        /// <summary>Subscribes to <paramref name="parameter"/> (on <paramref name="module"/>, or the first that answers); the existing subscription when there is one.</summary>
        public Subscription Add(Parameter parameter, DeviceAddress module = null)
        {
            lock (items)
            {
                Subscription subscription = new Subscription(parameter, ++version, module);
                Subscription existing = order.FirstOrDefault(s => new EndpointComparer().Equals(s, subscription));
                if (existing != null)
                    return existing;
                items.Add(subscription);
                order.Add(subscription);
                changed = true;
                return subscription;
            }
        }

        public bool Remove(Parameter parameter)
        {
            lock (items)
            {
                Subscription existing = order.FirstOrDefault(s => ReferenceEquals(s.Target, parameter) || new EndpointComparer().Equals(s, new Subscription(parameter, 0)));
                if (existing == null)
                    return false;
                items.Remove(existing);
                order.Remove(existing);
                rounds?.Remove(existing.Target);
                changed = true;
                return true;
            }
        }

        /// <summary>The PIDs <paramref name="module"/> said it supports (empty before the first connection).</summary>
        public IList<int> SupportedPids(DeviceAddress module)
        {
            List<int> pids;
            lock (items) return module != null && indices.TryGetValue(module, out pids) ? pids.ToArray() : new int[0];
        }

        /// <summary>True when a module (or <paramref name="module"/>) supports the parameter's PID, or nothing is known yet.</summary>
        public bool IsSupported(Parameter parameter, DeviceAddress module = null)
        {
            lock (items)
            {
                if (indices.Count == 0)
                    return true;
                if (module != null)
                    return indices.TryGetValue(module, out List<int> own) && own.Contains(parameter.Number);
                return indices.Values.Any(pids => pids.Contains(parameter.Number));
            }
        }

        internal void SetSupported(Dictionary<DeviceAddress, List<int>> supported)
        {
            lock (items)
            {
                indices = supported;
                changed = true;
            }
        }

        /// <summary>
        /// The subscriptions due this round: each is read every (MaxRounds + 1 - priority) rounds, so High every
        /// round and VeryLow every fifth; an unknown priority counts as Medium. Unsupported PIDs are left out.
        /// </summary>
        internal List<Subscription> NextRound()
        {
            lock (items)
            {
                if (rounds == null)
                    rounds = new Dictionary<Parameter, byte>();
                List<Subscription> due = new List<Subscription>();
                for (int i = 0; i < order.Count; i++)
                {
                    Subscription subscription = order[(i + position) % order.Count];
                    if (!IsSupported(subscription.Target, subscription.Module))
                        continue;
                    byte wait;
                    rounds.TryGetValue(subscription.Target, out wait);
                    if (wait == 0 || subscription.IsNew)
                    {
                        due.Add(subscription);
                        subscription.Accept();
                        rounds[subscription.Target] = (byte)(Interval(subscription.Target.PriorityLevel) - 1);
                    }
                    else
                        rounds[subscription.Target] = (byte)(wait - 1);
                }
                position = order.Count == 0 ? 0 : (position + 1) % order.Count;
                changed = false;
                return due;
            }
        }

        private static int Interval(Priority priority)
        {
            int level = priority == Priority.Unknown ? (int)Priority.Medium : (int)priority;
            return MaxRounds + 1 - level;
        }

        /// <summary>The round just read (for the schedule's bookkeeping).</summary>
        internal int RoundIndex => roundIndex;

        private void OnHubUpdated(object sender, EventArgs e)
        {
            roundIndex = (roundIndex + 1) % MaxRounds;
        }
    }
}
