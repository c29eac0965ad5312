using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using App.Devices;
using ApplicationModel;
using ConfigurationModel;

namespace ItemModels
{
    /// <summary>
    /// The live values (<c>AppCore.ApplicationContext</c>): reads, through the OBD library's hub, the items the registered
    /// pages require (mode 01 PIDs by the hub's poller, the user's own PIDs after each round of it), works out the values
    /// calculated from them (by the library, or derived by the app), takes in the values others publish (phone sensors,
    /// scans) and hands every value to its subscribers
    /// </summary>
    internal class ItemContext : IMessageService
    {
        private static int defaultPrecision = 2;

        private readonly object syncRoot = new object();
        private readonly AppInfo clock;
        private readonly SensorHub hub;
        private readonly ReportService reports;
        private readonly List<IPageListFragment> pages = new List<IPageListFragment>();
        private readonly Dictionary<Parameter, ItemKey> subscriptions = new Dictionary<Parameter, ItemKey>();
        private readonly Dictionary<ItemKey, PidValue> lastValues = new Dictionary<ItemKey, PidValue>();
        private readonly Dictionary<ItemKey, DateTime> handedOut = new Dictionary<ItemKey, DateTime>();
        private Dictionary<MeasuredItem, ItemKey> calculatedItems = new Dictionary<MeasuredItem, ItemKey>();
        private ItemKey[] userPids = new ItemKey[0];
        private ItemKey[] activeItems = new ItemKey[0];
        private DerivedKey[] derivedItems = new DerivedKey[0];
        private CultureInfo culture = CultureInfo.CurrentCulture;
        private volatile bool reportEveryValue;
        private int session;
        private int valuesSinceRefresh;
        private DateTime refreshStart = DateTime.Now;
        private bool closed;

        private EventHandler<SensorValueChangedEventArgs> sensorValueChanged;
        private EventHandler<MessageEventArgs> message;
        private EventHandler<DataChangedEventArgs> dataChanged;
        private EventHandler<StatisticsResetEventArgs> statisticsReset;
        private EventHandler<ErrorEventArgs> error;

        /// <param name="clock">The app's way to the vehicle, whose hub reads the values</param>
        /// <param name="reports">The message log, which gets the read errors</param>
        /// <param name="units">The unit system; null until the settings are loaded</param>
        internal ItemContext(AppInfo clock, ReportService reports, ConfigDocument units)
        {
            this.clock = clock;
            this.hub = clock.Hub;
            this.reports = reports;
            SetUnits(units);
            hub.Updated += OnHubUpdated;
            hub.Network.Connected += OnHubConnected;
        }

        /// <summary>
        /// Values handed out in a round of the poller
        /// </summary>
        internal event EventHandler<ItemsReceivedEventArgs> ItemsReceived;

        /// <summary>
        /// The poller finished a round
        /// </summary>
        internal event EventHandler<ReaderCycleCompletedEventArgs> ReaderCycleCompleted;

        /// <summary>
        /// About once a second while values come: how many values a second arrive
        /// </summary>
        internal event EventHandler<RefreshEventArgs> Refreshed;

        /// <summary>
        /// The items the registered pages require changed
        /// </summary>
        internal event EventHandler ItemsChanged;

        /// <summary>
        /// Number of the current reading session; each connection starts a new one
        /// </summary>
        internal int Session
        {
            get { return session; }
        }

        /// <summary>
        /// Decimals a value is shown with when its item names none
        /// </summary>
        internal static int DefaultPrecision
        {
            get { return defaultPrecision; }
        }

        internal static void SetDefaultPrecision(int decimals)
        {
            defaultPrecision = Math.Max(0, decimals);
        }

        /// <summary>
        /// Culture values are written in
        /// </summary>
        internal CultureInfo GetCulture()
        {
            return culture;
        }

        internal void SetCulture(CultureInfo value)
        {
            culture = value ?? CultureInfo.CurrentCulture;
        }

        /// <summary>
        /// Takes a unit system and selects its units in the OBD library, so that readings are shown in them
        /// </summary>
        internal void SetUnits(ConfigDocument value)
        {
            if (value != null)
            {
                value.Apply();
            }
        }

        /// <summary>
        /// When set, every value received is handed out as a changed value, not only the values that differ from the last
        /// </summary>
        internal void SetFeatureTwo(bool enabled)
        {
            reportEveryValue = enabled;
        }

        /// <summary>
        /// Reads the items <paramref name="page"/> requires while it is registered, and follows their changes
        /// </summary>
        internal void RegisterPageListFragment(IPageListFragment page)
        {
            lock (syncRoot)
            {
                if (page == null || pages.Contains(page))
                {
                    return;
                }
                pages.Add(page);
            }
            page.RequiredPIDsChanged += OnRequiredPidsChanged;
            // The page shows at once the values the app already has, as a page coming back does.
            ResumeUpdates();
        }

        internal void UnregisterPageListFragment(IPageListFragment page)
        {
            lock (syncRoot)
            {
                if (!pages.Remove(page))
                {
                    return;
                }
            }
            page.RequiredPIDsChanged -= OnRequiredPidsChanged;
            RefreshRequiredPids();
        }

        /// <summary>
        /// Gathers the items the registered pages require and subscribes the hub to the mode 01 parameters among them
        /// (and to the parameters and items the calculated and derived values come from)
        /// </summary>
        internal void RefreshRequiredPids()
        {
            bool changed;
            List<PidValue> known;
            lock (syncRoot)
            {
                if (closed)
                {
                    return;
                }

                List<ItemKey> required = new List<ItemKey>();
                foreach (IPageListFragment page in pages)
                {
                    ItemKey[] keys = page.RequiredPids;
                    if (keys != null)
                    {
                        required.AddRange(keys.Where(key => key != null));
                    }
                }

                HashSet<ItemKey> items = new HashSet<ItemKey>();
                List<DerivedKey> derived = new List<DerivedKey>();
                foreach (ItemKey key in required)
                {
                    AddWithSources(key, items, derived);
                }

                Dictionary<Parameter, ItemKey> wanted = new Dictionary<Parameter, ItemKey>();
                Dictionary<MeasuredItem, ItemKey> calculated = new Dictionary<MeasuredItem, ItemKey>();
                List<ItemKey> ownPids = new List<ItemKey>();
                foreach (ItemKey key in items)
                {
                    Parameter parameter = key.GetParameter();
                    if (parameter is ConfigurationItem)
                    {
                        ownPids.Add(key);
                    }
                    else if (parameter != null)
                    {
                        AddParameter(parameter, key, wanted, calculated);
                    }
                }
                foreach (Parameter parameter in subscriptions.Keys.Where(parameter => !wanted.ContainsKey(parameter)).ToList())
                {
                    hub.Unsubscribe(parameter);
                    subscriptions.Remove(parameter);
                }
                foreach (KeyValuePair<Parameter, ItemKey> entry in wanted)
                {
                    if (!subscriptions.ContainsKey(entry.Key))
                    {
                        hub.Subscribe(entry.Key, clock.GetConnection().GetModuleFor(entry.Key));
                        subscriptions.Add(entry.Key, entry.Value);
                    }
                }

                ItemKey[] newItems = items.ToArray();
                changed = newItems.Length != activeItems.Length || newItems.Except(activeItems).Any();
                // An item a page starts requiring shows at once the value the app already has of it.
                known = newItems.Except(activeItems).Where(lastValues.ContainsKey).Select(key => lastValues[key]).ToList();
                activeItems = newItems;
                derivedItems = derived.ToArray();
                calculatedItems = calculated;
                userPids = ownPids.ToArray();
            }

            if (changed)
            {
                Raise(ItemsChanged, EventArgs.Empty);
            }
            foreach (PidValue value in known)
            {
                Raise(sensorValueChanged, new SensorValueChangedEventArgs(value));
            }
        }

        /// <summary>
        /// The items the registered pages require, with the sources of the derived ones
        /// </summary>
        internal IList<ItemKey> GetActiveItems()
        {
            lock (syncRoot)
            {
                return activeItems.ToList();
            }
        }

        /// <summary>
        /// Reads again what the pages require and hands the last value of each item out again as a changed value, so
        /// that a page coming back shows the current values at once
        /// </summary>
        internal void ResumeUpdates()
        {
            ItemKey[] before;
            lock (syncRoot)
            {
                before = activeItems;
            }
            // The items that were not required before get their last values from RefreshRequiredPids.
            RefreshRequiredPids();
            List<PidValue> current;
            lock (syncRoot)
            {
                current = activeItems.Where(key => before.Contains(key) && lastValues.ContainsKey(key)).Select(key => lastValues[key]).ToList();
            }
            foreach (PidValue value in current)
            {
                Raise(sensorValueChanged, new SensorValueChangedEventArgs(value));
            }
        }

        /// <summary>
        /// Hands values to the subscribers: each as a message, the changed ones as changed values, the values derived
        /// from them, then all of them together
        /// </summary>
        public void Publish(PidValue[] values)
        {
            if (values == null || values.Length == 0)
            {
                return;
            }

            List<PidValue> received = new List<PidValue>(values.Where(value => value != null && value.GetKey() != null));
            List<PidValue> changed = new List<PidValue>();
            lock (syncRoot)
            {
                foreach (PidValue value in received)
                {
                    Remember(value, changed);
                }
                foreach (DerivedKey key in derivedItems)
                {
                    PidValue derived = Derive(key, received);
                    if (derived != null)
                    {
                        received.Add(derived);
                        Remember(derived, changed);
                    }
                }
                valuesSinceRefresh += received.Count;
            }

            foreach (PidValue value in received)
            {
                Raise(message, new MessageEventArgs(value));
            }
            foreach (PidValue value in changed)
            {
                Raise(sensorValueChanged, new SensorValueChangedEventArgs(value));
            }
            Raise(ItemsReceived, new ItemsReceivedEventArgs(received));
            Raise(dataChanged, new DataChangedEventArgs());
        }

        /// <summary>
        /// Starts the statistics of the values again
        /// </summary>
        internal void ResetStatistics()
        {
            Raise(statisticsReset, new StatisticsResetEventArgs());
        }

        internal void AddSensorValueChangedHandler(EventHandler<SensorValueChangedEventArgs> handler)
        {
            lock (syncRoot)
            {
                sensorValueChanged += handler;
            }
        }

        internal void RemoveSensorValueChangedHandler(EventHandler<SensorValueChangedEventArgs> handler)
        {
            lock (syncRoot)
            {
                sensorValueChanged -= handler;
            }
        }

        internal void AddMessageHandler(EventHandler<MessageEventArgs> handler)
        {
            lock (syncRoot)
            {
                message += handler;
            }
        }

        internal void RemoveMessageHandler(EventHandler<MessageEventArgs> handler)
        {
            lock (syncRoot)
            {
                message -= handler;
            }
        }

        internal void AddDataChangedHandler(EventHandler<DataChangedEventArgs> handler)
        {
            lock (syncRoot)
            {
                dataChanged += handler;
            }
        }

        internal void RemoveDataChangedHandler(EventHandler<DataChangedEventArgs> handler)
        {
            lock (syncRoot)
            {
                dataChanged -= handler;
            }
        }

        internal void AddStatisticsResetHandler(EventHandler<StatisticsResetEventArgs> handler)
        {
            lock (syncRoot)
            {
                statisticsReset += handler;
            }
        }

        internal void RemoveStatisticsResetHandler(EventHandler<StatisticsResetEventArgs> handler)
        {
            lock (syncRoot)
            {
                statisticsReset -= handler;
            }
        }

        /// <summary>
        /// Errors of the subscribers and of the reads
        /// </summary>
        internal void AddErrorHandler(EventHandler<ErrorEventArgs> handler)
        {
            lock (syncRoot)
            {
                error += handler;
            }
        }

        /// <summary>
        /// Stops reading: drops the subscriptions and the pages
        /// </summary>
        internal void Close()
        {
            List<IPageListFragment> registered;
            lock (syncRoot)
            {
                closed = true;
                registered = new List<IPageListFragment>(pages);
                pages.Clear();
                foreach (Parameter parameter in subscriptions.Keys)
                {
                    hub.Unsubscribe(parameter);
                }
                subscriptions.Clear();
                activeItems = new ItemKey[0];
                derivedItems = new DerivedKey[0];
                calculatedItems = new Dictionary<MeasuredItem, ItemKey>();
                userPids = new ItemKey[0];
            }
            foreach (IPageListFragment page in registered)
            {
                page.RequiredPIDsChanged -= OnRequiredPidsChanged;
            }
            hub.Updated -= OnHubUpdated;
            hub.Network.Connected -= OnHubConnected;
        }

        private static void AddWithSources(ItemKey key, HashSet<ItemKey> items, List<DerivedKey> derived)
        {
            if (!items.Add(key))
            {
                return;
            }
            DerivedKey derivedKey = key as DerivedKey;
            if (derivedKey != null)
            {
                foreach (ItemKey source in derivedKey.GetSources())
                {
                    AddWithSources(source, items, derived);
                }
                derived.Add(derivedKey);
            }
        }

        /// <summary>
        /// A mode 01 parameter is read by the poller; a value the library calculates needs the parameters it is calculated from
        /// </summary>
        private static void AddParameter(Parameter parameter, ItemKey key, Dictionary<Parameter, ItemKey> wanted, Dictionary<MeasuredItem, ItemKey> calculated)
        {
            MeasuredItem measured = parameter as MeasuredItem;
            if (measured == null)
            {
                if (!wanted.ContainsKey(parameter))
                {
                    wanted.Add(parameter, key);
                }
                return;
            }
            if (calculated.ContainsKey(measured))
            {
                return;
            }
            calculated.Add(measured, key);
            foreach (Parameter child in measured.GetChildParameters())
            {
                AddParameter(child, ObdPidKey.For(child), wanted, calculated);
            }
        }

        /// <summary>
        /// Keeps the last value of an item; a value that differs from the last is handed out as changed, and so, once a second,
        /// is one that does not (a page whose gauges were made since shows it)
        /// </summary>
        private void Remember(PidValue value, List<PidValue> changed)
        {
            PidValue last;
            DateTime handed;
            DateTime now = DateTime.UtcNow;
            if (reportEveryValue || !lastValues.TryGetValue(value.GetKey(), out last) || last.GetValue() != value.GetValue()
                || !handedOut.TryGetValue(value.GetKey(), out handed) || now - handed >= TimeSpan.FromSeconds(1))
            {
                changed.Add(value);
                handedOut[value.GetKey()] = now;
            }
            lastValues[value.GetKey()] = value;
        }

        /// <summary>
        /// The value of a derived item when one of its sources is among the values received and every source has a value
        /// </summary>
        private PidValue Derive(DerivedKey key, List<PidValue> received)
        {
            ItemKey[] sources = key.GetSources();
            if (!received.Any(value => sources.Contains(value.GetKey())))
            {
                return null;
            }

            double[] sourceValues = new double[sources.Length];
            DateTime time = DateTime.MinValue;
            for (int i = 0; i < sources.Length; i++)
            {
                PidValue source;
                if (!lastValues.TryGetValue(sources[i], out source))
                {
                    return null;
                }
                sourceValues[i] = source.GetValue();
                if (source.GetTime() > time)
                {
                    time = source.GetTime();
                }
            }
            return new PidValue(key, time, key.Calculate(sourceValues));
        }

        private void OnRequiredPidsChanged(object sender, EventArgs e)
        {
            try
            {
                RefreshRequiredPids();

                // The page whose items changed (a gauge given another item) shows at once the values the app already has of them
                ItemKey[] keys = (sender as IPageListFragment)?.RequiredPids;
                List<PidValue> known;
                lock (syncRoot)
                {
                    known = keys == null ? new List<PidValue>() : keys.Where(key => key != null && lastValues.ContainsKey(key)).Distinct().Select(key => lastValues[key]).ToList();
                }
                foreach (PidValue value in known)
                {
                    Raise(sensorValueChanged, new SensorValueChangedEventArgs(value));
                }
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }
        }

        /// <summary>
        /// A new connection: a new reading session whose values and statistics start from nothing
        /// </summary>
        private void OnHubConnected(object sender, EventArgs e)
        {
            lock (syncRoot)
            {
                session++;
                lastValues.Clear();
                valuesSinceRefresh = 0;
                refreshStart = DateTime.Now;
            }
            ResetStatistics();
        }

        /// <summary>
        /// A round of the hub's poller: its readings become values of the items that asked for them
        /// </summary>
        private void OnHubUpdated(object sender, EventArgs e)
        {
            try
            {
                UpdatedEventArgs round = e as UpdatedEventArgs;
                List<PidValue> values = new List<PidValue>();
                Dictionary<MeasuredItem, ItemKey> calculated;
                ItemKey[] ownPids;
                lock (syncRoot)
                {
                    calculated = calculatedItems;
                    ownPids = userPids;
                }
                if (round != null)
                {
                    foreach (DispatchResult result in round.Results)
                    {
                        ItemKey key;
                        lock (syncRoot)
                        {
                            subscriptions.TryGetValue(result.Subscription.Target, out key);
                        }
                        if (key == null)
                        {
                            continue;
                        }
                        if (result.Succeeded && result.Reading != null)
                        {
                            values.Add(new PidValue(key, result.Reading));
                            values.AddRange(Calculate(calculated, result.Reading));
                        }
                        else if (result.Error != null && !(result.Error is NoDataException))
                        {
                            Record(key, result.Error);
                        }
                    }
                }
                foreach (ItemKey key in ownPids)
                {
                    try
                    {
                        values.AddRange(clock.GetPidReader().ExecutePidQuery(key));
                    }
                    catch (NoDataException)
                    {
                    }
                    catch (Exception ex)
                    {
                        Record(key, ex);
                    }
                }

                Publish(values.ToArray());
                Raise(ReaderCycleCompleted, new ReaderCycleCompletedEventArgs(session));

                double pidsPerSecond = -1;
                lock (syncRoot)
                {
                    double seconds = (DateTime.Now - refreshStart).TotalSeconds;
                    if (seconds >= 1)
                    {
                        pidsPerSecond = valuesSinceRefresh / seconds;
                        valuesSinceRefresh = 0;
                        refreshStart = DateTime.Now;
                    }
                }
                if (pidsPerSecond >= 0)
                {
                    Raise(Refreshed, new RefreshEventArgs(pidsPerSecond));
                }
            }
            catch (Exception ex)
            {
                RaiseError(ex);
            }
        }

        /// <summary>
        /// The values the library calculates with a new reading of one of the parameters they are calculated from
        /// </summary>
        private static IEnumerable<PidValue> Calculate(Dictionary<MeasuredItem, ItemKey> calculated, ReadingBase reading)
        {
            FormattedReading formatted = reading as FormattedReading;
            if (formatted == null)
            {
                yield break;
            }
            foreach (KeyValuePair<MeasuredItem, ItemKey> item in calculated)
            {
                if (Array.IndexOf(item.Key.GetChildParameters(), reading.Parameter) < 0)
                {
                    continue;
                }
                FormattedReading result = item.Key.Calculate(formatted);
                if (result != null)
                {
                    yield return new PidValue(item.Value, result);
                    foreach (PidValue value in Calculate(calculated, result))
                    {
                        yield return value;
                    }
                }
            }
        }

        /// <summary>
        /// A read error other than a PID the vehicle does not answer goes to the message log
        /// </summary>
        private void Record(ItemKey key, Exception error)
        {
            if (reports != null)
            {
                reports.AddMessage(new ReportMessage(MessageKind.Debug, key.GetName() + ": " + error.Message));
            }
        }

        /// <summary>
        /// Calls each handler of an event; an exception of a handler goes to the error handlers, not to the reader
        /// </summary>
        private void Raise<T>(EventHandler<T> handlers, T args) => SafeEvents.Raise(handlers, handler => ((EventHandler<T>)handler)(this, args), RaiseError);

        private void Raise(EventHandler handlers, EventArgs args) => SafeEvents.Raise(handlers, handler => ((EventHandler)handler)(this, args), RaiseError);

        /// <summary>
        /// Hands an exception to the error handlers; what they throw in turn is dropped
        /// </summary>
        private void RaiseError(Exception ex)
        {
            ErrorEventArgs args = new ErrorEventArgs(ex);
            SafeEvents.Raise(error, handler => ((EventHandler<ErrorEventArgs>)handler)(this, args), dropped => { });
        }
    }
}
