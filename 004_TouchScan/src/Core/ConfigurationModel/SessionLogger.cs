using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using App.Devices;
using App.Helpers;
using App.Localization;
using ApplicationModel;
using Dashboards;
using ItemModels;
using LocationModel;

namespace ConfigurationModel
{
    /// <summary>
    /// The data logger: writes the values of the items of the log setup to a CSV file of the active
    /// vehicle while it is connected, one record for each reading cycle (and for each position of the
    /// phone when the settings ask), and records the trip each file holds. It asks the item context
    /// for the items it logs as a page does, and the phone's sensors for those it needs.
    /// </summary>
    internal class SessionLogger : VehicleFolderStore, LoggableItemModel.ISensorReader, SelectionContext, IPageListFragment
    {
        private const string SetupFolderName = "LogSetup";
        private const string ConfigurationFileName = "LogConfiguration.xml";
        private const string ConfigurationElement = "LogConfiguration";
        private const string TimeFormatAttribute = "timeFormat";
        private const string DecimalsAttribute = "decimals";
        private const string SelectedAttribute = "selected";
        private const string LogFileExtension = ".csv";
        private const string LogFilePattern = "*.csv";
        private const string LogFileNameFormat = "yyyy-MM-dd HH-mm-ss";
        private const int TripSaveInterval = 50;
        private const string PositionFormat = "F6";

        private readonly object syncRoot = new object();
        private readonly string setupFolder;
        private readonly AppInfo clock;
        private readonly ItemContext context;
        private readonly IErrorReporter errorReporter;
        private readonly ILoggingSettings settings;
        private readonly Dictionary<ItemKey, double> latestValues = new Dictionary<ItemKey, double>();

        private PersistentItemList items;
        private LogConfiguration configuration = new LogConfiguration(LogConfiguration.TimeFormat.ElapsedSeconds, LogConfiguration.NumberOfDecimals.Two);
        private LoggableItem selectedItem;
        private string selectedItemName;
        private bool initialized;
        private bool stoppedByUser;

        private StreamWriter writer;
        private string currentPath;
        private LoggableItem[] currentColumns;
        private Trips.Trip currentTrip;
        private DateTime startTime;
        private LocationSnapshot lastLocation;
        private double pendingDistance;
        private bool pendingLocation;
        private int rowsSinceTripSave;

        private EventHandler displayChanged;
        private EventHandler<LoggableItemChangedEventArgs> loggableItemChanged;
        private EventHandler<LogFileEventArgs> loggingStopped;
        private EventHandler<LogFileEventArgs> logFileClosed;

        /// <param name="documentsDirectory">Folder of the application's documents; the log setup is kept under it</param>
        /// <param name="clock">The connection to the vehicle</param>
        /// <param name="context">The item context that reads the items</param>
        /// <param name="monitor">The sensor monitor (the logger follows the connection itself)</param>
        /// <param name="errorReporter">Where errors are recorded</param>
        /// <param name="settings">The logging settings</param>
        internal SessionLogger(string documentsDirectory, AppInfo clock, ItemContext context, Monitoring.Sensors monitor, IErrorReporter errorReporter, ILoggingSettings settings)
        {
            setupFolder = Path.Combine(documentsDirectory, SetupFolderName);
            this.clock = clock;
            this.context = context;
            this.errorReporter = errorReporter;
            this.settings = settings;
            items = new PersistentItemList(setupFolder);
        }

        #region Setup

        /// <summary>
        /// Loads the log setup and starts following the connection and the values read
        /// </summary>
        internal void Initialize()
        {
            lock (syncRoot)
            {
                if (initialized)
                {
                    return;
                }
                initialized = true;
            }

            LoadSetup();
            clock.GetConnection().AddConnectionChangedHandler(OnConnectionChanged);
            context.AddMessageHandler(OnValueReceived);
            context.ReaderCycleCompleted += OnReaderCycleCompleted;
            context.RegisterPageListFragment(this);
        }

        /// <summary>
        /// The file the logged items are kept in
        /// </summary>
        internal string GetLogSetupPath()
        {
            return Path.Combine(setupFolder, StringTable.DecodeText0782());
        }

        private string ConfigurationFile
        {
            get { return Path.Combine(setupFolder, ConfigurationFileName); }
        }

        /// <summary>
        /// Reads the log setup again, after its file was replaced
        /// </summary>
        internal void ReloadLogSetup()
        {
            LoadSetup();
            RestartLog();
        }

        /// <summary>
        /// Keeps the log setup and its configuration, and applies them
        /// </summary>
        internal void SaveConfiguration()
        {
            if (!Directory.Exists(setupFolder))
            {
                Directory.CreateDirectory(setupFolder);
            }

            PersistentItemList list;
            LogConfiguration saved;
            string selected;
            lock (syncRoot)
            {
                list = items;
                saved = configuration;
                if (selectedItem != null && !list.Contains(selectedItem))
                {
                    selectedItem = null;
                }
                selected = selectedItem == null ? null : selectedItem.GetName();
                selectedItemName = selected;
            }
            list.Save();
            SaveLogConfiguration(saved, selected);
            RaiseSetupChanged();
            RestartLog();
        }

        internal LogConfiguration GetLogConfiguration()
        {
            lock (syncRoot)
            {
                return configuration;
            }
        }

        /// <summary>
        /// Changes the configuration; <see cref="SaveConfiguration"/> keeps it
        /// </summary>
        internal void UpdateLogConfiguration(LogConfiguration newConfiguration)
        {
            if (newConfiguration != null)
            {
                lock (syncRoot)
                {
                    configuration = newConfiguration;
                }
            }
        }

        /// <summary>
        /// The items of the log setup
        /// </summary>
        internal LoggableItem[] GetLoggedItems()
        {
            lock (syncRoot)
            {
                return items.ToArray();
            }
        }

        /// <summary>
        /// True when the log setup holds a value of the phone's position
        /// </summary>
        internal bool IsLocationLogged()
        {
            return GetLoggedItems().Any(item => item is KeyedItem keyed && keyed.GetKey() is LocationItem);
        }

        /// <summary>
        /// The logged item the map colours its track with
        /// </summary>
        internal LoggableItem GetSelectedItem()
        {
            lock (syncRoot)
            {
                return selectedItem;
            }
        }

        internal void SetSelectedItem(LoggableItem item)
        {
            string selected;
            LogConfiguration saved;
            lock (syncRoot)
            {
                selectedItem = item;
                selected = item == null ? null : item.GetName();
                selectedItemName = selected;
                saved = configuration;
            }
            SaveLogConfiguration(saved, selected);
            Raise(displayChanged, EventArgs.Empty);
        }

        private void LoadSetup()
        {
            var loaded = new PersistentItemList(setupFolder);
            loaded.Load();

            LogConfiguration loadedConfiguration = null;
            string selected = null;
            try
            {
                if (File.Exists(ConfigurationFile))
                {
                    var xml = new XmlDocument();
                    xml.XmlResolver = null;
                    xml.Load(ConfigurationFile);
                    XmlElement root = xml.DocumentElement;
                    if (root != null && root.Name == ConfigurationElement)
                    {
                        LogConfiguration.TimeFormat timeFormat;
                        LogConfiguration.NumberOfDecimals decimals;
                        if (Enum.TryParse(root.GetAttribute(TimeFormatAttribute), out timeFormat)
                            && Enum.TryParse(root.GetAttribute(DecimalsAttribute), out decimals))
                        {
                            loadedConfiguration = new LogConfiguration(timeFormat, decimals);
                        }
                        selected = root.HasAttribute(SelectedAttribute) ? root.GetAttribute(SelectedAttribute) : null;
                    }
                }
            }
            catch (Exception ex)
            {
                errorReporter.LogException(ex);
            }

            lock (syncRoot)
            {
                items = loaded;
                if (loadedConfiguration != null)
                {
                    configuration = loadedConfiguration;
                }
                selectedItemName = selected;
                selectedItem = selected == null ? null : loaded.FirstOrDefault(item => item.GetName() == selected);
            }
            RaiseSetupChanged();
        }

        private void SaveLogConfiguration(LogConfiguration saved, string selected)
        {
            if (!Directory.Exists(setupFolder))
            {
                Directory.CreateDirectory(setupFolder);
            }
            var xmlSettings = new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) };
            using (XmlWriter xml = XmlWriter.Create(ConfigurationFile, xmlSettings))
            {
                xml.WriteStartElement(ConfigurationElement);
                xml.WriteAttributeString(TimeFormatAttribute, saved.GetTimeFormat().ToString());
                xml.WriteAttributeString(DecimalsAttribute, saved.GetNumberOfDecimals().ToString());
                if (!string.IsNullOrEmpty(selected))
                {
                    xml.WriteAttributeString(SelectedAttribute, selected);
                }
                xml.WriteEndElement();
            }
        }

        private void RaiseSetupChanged()
        {
            Raise(RequiredPIDsChanged, EventArgs.Empty);
            Raise(RequiredSensorsChanged, EventArgs.Empty);
            Raise(displayChanged, EventArgs.Empty);
        }

        #endregion

        #region Item picker (SelectionContext)

        public void SetSelected(LoggableItem item)
        {
            lock (syncRoot)
            {
                items.AddItem(item);
            }
        }

        public bool IsSelected(LoggableItem item)
        {
            lock (syncRoot)
            {
                return items.Contains(item);
            }
        }

        public void OnItemRemoved(LoggableItem item)
        {
            lock (syncRoot)
            {
                items.RemoveItem(item);
            }
        }

        public void OnReset()
        {
            lock (syncRoot)
            {
                items.ClearItems();
            }
        }

        #endregion

        #region What the logger reads (IPageListFragment, ISensorReader)

        /// <summary>
        /// The items the item context reads for the logger: those of the log setup while logging is switched on
        /// </summary>
        public ItemKey[] RequiredPids
        {
            get
            {
                if (!settings.HasStyle)
                {
                    return null;
                }
                lock (syncRoot)
                {
                    return items.GetKeys();
                }
            }
        }

        public event EventHandler RequiredPIDsChanged;

        /// <summary>
        /// The phone's sensors the log setup needs while logging is switched on
        /// </summary>
        public LoggableItemModel.ItemRecord[] RequiredSensors
        {
            get
            {
                if (!settings.HasStyle)
                {
                    return null;
                }
                lock (syncRoot)
                {
                    return items.GetSensorItems();
                }
            }
        }

        public event EventHandler RequiredSensorsChanged;

        #endregion

        #region Starting and stopping

        /// <summary>
        /// Logging is switched on in the settings
        /// </summary>
        internal bool IsLoggingEnabled()
        {
            return settings.HasStyle;
        }

        /// <summary>
        /// A log file is being written
        /// </summary>
        internal bool IsLoggingActive()
        {
            lock (syncRoot)
            {
                return writer != null;
            }
        }

        /// <summary>
        /// Starts a log file, after the delay the settings give, when logging is switched on and the vehicle connected
        /// </summary>
        internal void StartLogging()
        {
            lock (syncRoot)
            {
                stoppedByUser = false;
            }
            WaitDelay();
            OpenLog();
        }

        /// <summary>
        /// Stops logging, after the delay the settings give, until it is started again or the vehicle connects again
        /// </summary>
        internal void StopLogging()
        {
            lock (syncRoot)
            {
                stoppedByUser = true;
            }
            WaitDelay();
            CloseLog(true);
        }

        /// <summary>
        /// The vehicle is connected and ready: in automatic mode, logging starts
        /// </summary>
        internal void NotifyConnected()
        {
            lock (syncRoot)
            {
                stoppedByUser = false;
                latestValues.Clear();
            }
            if (settings.Source == LoggingStartStopControlMode.Automatic)
            {
                OpenLog();
            }
        }

        /// <summary>
        /// The application closes: the log file is closed
        /// </summary>
        internal void Close()
        {
            CloseLog(false);
        }

        /// <summary>
        /// The folder of a vehicle is about to be deleted: a log file written in it is closed and its trips forgotten
        /// </summary>
        internal override void RemoveFolder(string folder)
        {
            if (string.IsNullOrEmpty(folder))
            {
                return;
            }
            string path;
            lock (syncRoot)
            {
                path = currentPath;
            }
            if (path != null && IsInFolder(path, folder))
            {
                CloseLog(false);
            }
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, LogFilePattern, SearchOption.AllDirectories))
                {
                    Trips.Trip.Delete(Path.GetFileName(file));
                }
            }
        }

        private void WaitDelay()
        {
            int delay = settings.Precision;
            if (delay > 0 && settings.Source == LoggingStartStopControlMode.Manual)
            {
                Thread.Sleep(delay);
            }
        }

        private void OpenLog()
        {
            if (!settings.HasStyle || !settings.IsEnabled || !clock.GetConnection().IsConnected())
            {
                return;
            }
            string folder = settings.DataFolder;
            Sensors.Vehicle vehicle = settings.StorageLocation;
            if (string.IsNullOrEmpty(folder) || vehicle == null)
            {
                return;
            }

            lock (syncRoot)
            {
                if (writer != null || stoppedByUser)
                {
                    return;
                }
                LoggableItem[] columns = items.ToArray();
                if (columns.Length == 0)
                {
                    return;
                }

                Directory.CreateDirectory(folder);
                startTime = DateTime.Now;
                string path = Path.Combine(folder, startTime.ToString(LogFileNameFormat, CultureInfo.InvariantCulture) + LogFileExtension);
                writer = new StreamWriter(path, false, new UTF8Encoding(false));
                currentPath = path;
                currentColumns = columns;
                lastLocation = null;
                pendingDistance = 0;
                pendingLocation = false;
                rowsSinceTripSave = 0;
                WriteHeader(columns);
                currentTrip = Trips.Trip.IsDatabaseOpen() ? Trips.Trip.Create(path, vehicle.GetId(), startTime) : null;
            }
        }

        /// <param name="byUser">True when the user stopped logging, false when the log ended by itself</param>
        private void CloseLog(bool byUser)
        {
            LogFileEventArgs closed;
            lock (syncRoot)
            {
                if (writer == null)
                {
                    return;
                }
                writer.Dispose();
                writer = null;
                SaveTrip(DateTime.Now);
                closed = new LogFileEventArgs(currentPath, currentTrip);
                currentPath = null;
                currentColumns = null;
                currentTrip = null;
            }
            Raise(byUser ? loggingStopped : logFileClosed, closed);
        }

        /// <summary>
        /// Starts a new log file when one is being written, so that it has the columns of the current setup
        /// </summary>
        private void RestartLog()
        {
            if (IsLoggingActive())
            {
                CloseLog(false);
                OpenLog();
            }
        }

        private void SaveTrip(DateTime time)
        {
            if (currentTrip != null)
            {
                currentTrip.Extend(time, pendingDistance, pendingLocation);
                currentTrip.Save();
            }
            pendingDistance = 0;
            pendingLocation = false;
            rowsSinceTripSave = 0;
        }

        private static bool IsInFolder(string path, string folder)
        {
            string fullFolder = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(fullFolder, StringComparison.Ordinal);
        }

        #endregion

        #region Log files

        /// <summary>
        /// The log files in a folder and its subfolders, newest first
        /// </summary>
        /// <param name="folder">Folder of a vehicle</param>
        /// <param name="start">Number of newer files to leave out</param>
        /// <param name="count">Number of files at most</param>
        internal IList<LogFile> GetLogFiles(string folder, int start, int count)
        {
            if (string.IsNullOrEmpty(folder) || !Directory.Exists(folder))
            {
                return new List<LogFile>();
            }
            return Directory.GetFiles(folder, LogFilePattern, SearchOption.AllDirectories)
                .Select(path => new LogFile(path))
                .OrderByDescending(file => file.GetLastWriteTime())
                .Skip(start)
                .Take(count)
                .ToList();
        }

        /// <summary>
        /// What the list of log files shows of a file: the start and length of its trip when it is known, else its name and time
        /// </summary>
        internal LogFileInfo GetLogFileInfo(LogFile logFile, Trips.Trip trip)
        {
            bool writing;
            lock (syncRoot)
            {
                writing = currentPath != null && string.Equals(currentPath, logFile.GetFullPath(), StringComparison.Ordinal);
            }
            if (trip != null)
            {
                return new LogFileInfo(logFile, trip, trip.GetStartTime().ToString("g", CultureInfo.CurrentCulture), Trips.Trip.FormatDuration(trip.GetDuration()), writing);
            }
            return new LogFileInfo(logFile, null, logFile.GetDisplayName(), logFile.GetLastWriteTime().ToString("g", CultureInfo.CurrentCulture), writing);
        }

        #endregion

        #region Records

        /// <summary>
        /// A new position of the phone: it adds to the trip's distance and, when the settings ask, is written as a record
        /// </summary>
        internal void LogLocation(DateTime time, LocationSnapshot location)
        {
            bool writeRow;
            lock (syncRoot)
            {
                if (writer == null || location == null)
                {
                    return;
                }
                if (lastLocation != null)
                {
                    pendingDistance += lastLocation.GetDistanceKilometers(location);
                }
                lastLocation = location;
                pendingLocation = true;
                writeRow = settings.Direction == LogGpsRecordSaveControl.Automatic;
            }
            if (writeRow)
            {
                WriteRecord(time);
            }
        }

        private void OnValueReceived(object sender, MessageEventArgs e)
        {
            PidValue value = e.GetMessage();
            if (value == null || value.GetKey() == null)
            {
                return;
            }
            lock (syncRoot)
            {
                latestValues[value.GetKey()] = value.GetValue();
            }
        }

        private void OnReaderCycleCompleted(object sender, ReaderCycleCompletedEventArgs e)
        {
            try
            {
                WriteRecord(DateTime.Now);
            }
            catch (Exception ex)
            {
                errorReporter.LogException(ex);
            }
        }

        private void OnConnectionChanged(object sender, ConnectionChangedEventArgs e)
        {
            try
            {
                if (!e.IsConnected())
                {
                    CloseLog(false);
                }
            }
            catch (Exception ex)
            {
                errorReporter.LogException(ex);
            }
        }

        private void WriteHeader(LoggableItem[] columns)
        {
            ConfigDocument units = AppCore.Preferences.LoggingPreferences.Document;
            var line = new StringBuilder(Quote(configuration.GetTimeFormat() == LogConfiguration.TimeFormat.ElapsedSeconds ? "Time (s)" : "Time"));
            foreach (LoggableItem item in columns)
            {
                UnitConversion unit = GetUnit(item, units);
                string header = unit == null || string.IsNullOrEmpty(unit.Symbol) ? item.GetName() : string.Format(CultureInfo.InvariantCulture, "{0} ({1})", item.GetName(), unit.Symbol);
                line.Append(',').Append(Quote(header));
            }
            writer.WriteLine(line.ToString());
        }

        private void WriteRecord(DateTime time)
        {
            LogSnapshot snapshot;
            lock (syncRoot)
            {
                if (writer == null)
                {
                    return;
                }
                ConfigDocument units = AppCore.Preferences.LoggingPreferences.Document;
                string numberFormat = "F" + ((int)configuration.GetNumberOfDecimals()).ToString(CultureInfo.InvariantCulture);
                var line = new StringBuilder(FormatTime(time));
                var values = new List<KeyValuePair<LoggableItem, double>>();
                foreach (LoggableItem item in currentColumns)
                {
                    line.Append(',');
                    double value;
                    if (item is KeyedItem keyed && keyed.GetKey() != null && latestValues.TryGetValue(keyed.GetKey(), out value))
                    {
                        UnitConversion unit = GetUnit(item, units);
                        double shown = unit == null || unit.Convert == null ? value : unit.Convert(value);
                        // a position keeps the decimals that place it within a metre or so
                        line.Append(shown.ToString(keyed.GetKey() is LocationItem ? PositionFormat : numberFormat, CultureInfo.InvariantCulture));
                        values.Add(new KeyValuePair<LoggableItem, double>(item, shown));
                    }
                }
                writer.WriteLine(line.ToString());
                writer.Flush();

                if (++rowsSinceTripSave >= TripSaveInterval)
                {
                    SaveTrip(time);
                }
                snapshot = new LogSnapshot(values);
            }
            Raise(loggableItemChanged, new LoggableItemChangedEventArgs(snapshot));
        }

        private string FormatTime(DateTime time)
        {
            switch (configuration.GetTimeFormat())
            {
                case LogConfiguration.TimeFormat.TimeOfDay:
                    return time.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture);
                case LogConfiguration.TimeFormat.DateAndTime:
                    return time.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
                default:
                    return (time - startTime).TotalSeconds.ToString("F3", CultureInfo.InvariantCulture);
            }
        }

        private static UnitConversion GetUnit(LoggableItem item, ConfigDocument units)
        {
            KeyedItem keyed = item as KeyedItem;
            if (keyed == null || keyed.GetKey() == null || units == null)
            {
                return null;
            }
            return units.GetUnit(keyed.GetKey().UnitId());
        }

        private static string Quote(string text)
        {
            if (text.IndexOfAny(new[] { ',', '"', '\n' }) < 0)
            {
                return text;
            }
            return "\"" + text.Replace("\"", "\"\"") + "\"";
        }

        #endregion

        #region Handlers

        internal void AddDisplayChangedHandler(EventHandler handler)
        {
            lock (syncRoot)
            {
                displayChanged += handler;
            }
        }

        internal void RemoveDisplayChangedHandler(EventHandler handler)
        {
            lock (syncRoot)
            {
                displayChanged -= handler;
            }
        }

        internal void AddLoggableItemChangedHandler(EventHandler<LoggableItemChangedEventArgs> handler)
        {
            lock (syncRoot)
            {
                loggableItemChanged += handler;
            }
        }

        internal void RemoveLoggableItemChangedHandler(EventHandler<LoggableItemChangedEventArgs> handler)
        {
            lock (syncRoot)
            {
                loggableItemChanged -= handler;
            }
        }

        /// <summary>
        /// Raised when the user stopped logging, with the file that was closed
        /// </summary>
        internal void AddLoggingStoppedHandler(EventHandler<LogFileEventArgs> handler)
        {
            lock (syncRoot)
            {
                loggingStopped += handler;
            }
        }

        /// <summary>
        /// Raised when a log file ended by itself (disconnection, new setup, application closing), with the file
        /// </summary>
        internal void AddLogFileClosedHandler(EventHandler<LogFileEventArgs> handler)
        {
            lock (syncRoot)
            {
                logFileClosed += handler;
            }
        }

        private void Raise<T>(EventHandler<T> handler, T args) where T : EventArgs
        {
            try
            {
                handler?.Invoke(this, args);
            }
            catch (Exception ex)
            {
                errorReporter.LogException(ex);
            }
        }

        private void Raise(EventHandler handler, EventArgs args)
        {
            try
            {
                handler?.Invoke(this, args);
            }
            catch (Exception ex)
            {
                errorReporter.LogException(ex);
            }
        }

        #endregion
    }
}
