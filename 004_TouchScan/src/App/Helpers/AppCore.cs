/*
 * Holds the application-wide static state and builds it up at startup. InitializeApp registers
 * item descriptors, stores the data root and preferences, then creates the shared services in
 * dependency order: each later service takes earlier ones, such as Clock, ApplicationContext,
 * SensorMonitor and ErrorReporter, as constructor arguments. The slower configuration is finished
 * on a background thread. Logs, exports, reports and the settings file all sit under
 * DocumentsDirectory, which is resolved once and cached. GetActiveSession decides whether the
 * diagnostic report may be handed out, and Shutdown closes the context, drops any connection,
 * closes the session logger and submits error reports.
 */
using System;
using System.IO;
using AddOnDownloads;
using App.Localization;
using Dashboards;
using VehicleSync;


#nullable enable

namespace App.Helpers
{
    internal static partial class AppCore
    {
        /// <summary>
        /// Used as the fallback folder name in DocumentsDirectory and formatted into the subject
        /// lines built by FeedbackMailer.
        /// </summary>
        internal static readonly string ProductName = StringTable.DecodeText222();
        internal static readonly string ProductCode = StringTable.DecodeText223();
        internal static VehicleConnector Vehicles;
        internal static AppSettings2 Preferences;
        internal static TipsManager SettingsService;
        internal static SettingsStore LocalStore;
        internal static string VersionName;
        internal static string BuildNumber;
        /// <summary>
        /// Backing value for DataRootPath; it is set only by InitializeApp and stays null until
        /// then.
        /// </summary>
        private static string currentRoot;
        /// <summary>
        /// Cache for DocumentsDirectory; null means the folder has not been resolved yet in this
        /// process.
        /// </summary>
        private static string? documentsFolder = null;

        /// <summary>
        /// Gets the version name, followed by the build number when one is set.
        /// </summary>
        internal static string FullVersion
        {
            get
            {
                // A null or empty BuildNumber yields VersionName alone; for example VersionName
                // "3.1" with no build gives "3.1", while a build number is appended after a
                // separator read from the string table.
                if (string.IsNullOrEmpty(BuildNumber))
                    return VersionName;

                return VersionName + StringTable.DecodeText233() + BuildNumber;
            }
        }

        /// <summary>
        /// IntPtr is 8 bytes in a 64-bit process and 4 bytes in a 32-bit one.
        /// </summary>
        internal static bool Is64Bit => IntPtr.Size == 8;

        internal static string DataRootPath
        {
            get { return currentRoot; }
            private set { currentRoot = value; }
        }

        /// <summary>
        /// Gets the application documents folder, creating it when missing.
        /// </summary>
        internal static string DocumentsDirectory
        {
            get
            {
                // Resolved only on the first read; later reads return the cached path without
                // checking that the folder still exists.
                if (documentsFolder == null)
                {
                    documentsFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    var primaryPath = Path.Combine(documentsFolder, StringTable.DecodeText232());
                    // An existing folder under ApplicationData is preferred; otherwise the path
                    // falls back to a folder named after ProductName, which may not exist yet.
                    if (Directory.Exists(primaryPath))
                    {
                        documentsFolder = primaryPath;
                    }
                    else
                    {
                        documentsFolder = Path.Combine(documentsFolder, ProductName);
                    }

                    // The folder is created only during this first resolution, so every later
                    // caller receives a path that existed at that moment.
                    if (!Directory.Exists(documentsFolder))
                        Directory.CreateDirectory(documentsFolder);
                }

                return documentsFolder;
            }
        }

        internal static string LogsDirectory
        {
            get
            {
                // Unlike DocumentsDirectory, this checks and creates the folder on every read, so
                // a deleted logs folder is recreated the next time it is asked for.
                var folder = Path.Combine(DocumentsDirectory, StringTable.DecodeText231());
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);

                return folder;
            }
        }

        /// <summary>
        /// Only builds the path; nothing is created, and InitializeApp reads the file through
        /// LoggingPreferences.Load.
        /// </summary>
        internal static string SettingsFile => Path.Combine(DocumentsDirectory, StringTable.DecodeText230());

        internal static string ExportsDirectory
        {
            get
            {
                var folder = Path.Combine(DocumentsDirectory, StringTable.DecodeText229());
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);

                return folder;
            }
        }

        internal static string ReportsDirectory
        {
            get
            {
                var folder = Path.Combine(DocumentsDirectory, StringTable.DecodeText228());
                if (!Directory.Exists(folder))
                    Directory.CreateDirectory(folder);

                return folder;
            }
        }

        /// <summary>
        /// Gets the temporary folder path.
        /// </summary>
        /// <value>The temporary folder path.</value>
        internal static string TempPath => global::System.IO.Path.GetTempPath();

        /// <summary>
        /// Exposes PurchaseService through the IOwnershipProvider interface, so it is null until
        /// InitializeApp creates the store, which is why DiagnosticClient is built only after that.
        /// </summary>
        internal static Networking.IOwnershipProvider BackgroundQueue => PurchaseService;

        /// <summary>
        /// Must run before any member that reads the services it assigns; each step relies on
        /// objects created by the steps before it.
        /// </summary>
        internal static void InitializeApp(string path, AppSettings2 preferences)
        {
            ItemModels.LoggableItem.Register(ItemModels.KeyedItem.GetDescriptor());
            ItemModels.LoggableItem.Register(ItemModels.DiagnosticItem.GetDescriptor());
            ItemModels.LoggableItem.Register(LoggableItemModel.WrappedItem.GetDescriptor());
            ApplicationModel.ModelRegistry.Initialize();
            LoggableItemModel.Manager.Initialize();
            VehicleModel.WrappedItem.Initialize();
            Trips.ConfigurationModel.Initialize();
            DataRootPath = path;
            // Reading these properties creates the documents and logs folders as a side effect, so
            // the services below are given paths that already exist.
            string documentsDirectory = DocumentsDirectory;
            string databaseDirectory = LogsDirectory;
            Preferences = preferences;
            // Clock is created first because the context, sensors, session logger, data cache and
            // trip manager all take it.
            Clock = new ApplicationModel.AppInfo();
            Clock.SetPlatform(ApplicationModel.PlatformType.Android);
            ErrorReporter = new Dashboards.ErrorReporter(path);
            ApplicationContext = new ItemModels.ItemContext(Clock, ErrorReporter.Service, Preferences.LoggingPreferences.Document);
            ApplicationContext.SetCulture(WelmeBex.Resources.Localization.Culture);
            // Errors raised by the context are forwarded to ErrorReporter; the sensors and the
            // trip manager are wired the same way.
            ApplicationContext.AddErrorHandler((sender, e) => ErrorReporter.LogException(e.GetException()));
            SensorMonitor = new Monitoring.Sensors(ApplicationContext, Clock);
            SensorMonitor.AddFaultHandler((sender, e) => ErrorReporter.LogException(e.GetException()));
            Vehicles = new VehicleConnector();
            // The add-on store lives under the Personal folder at a path built from string-table
            // segments, separate from DocumentsDirectory.
            string storePath = Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), StringTable.DecodeText224(), StringTable.DecodeText225(), StringTable.DecodeText226()), StringTable.DecodeText227());
            PurchaseService = new AddOnStore(ErrorReporter, storePath, ExportsDirectory, ReportsDirectory);
            PurchaseService.Refresh();
            // HandleConnectionRequest is passed in so the client can ask the user before accepting
            // a connection.
            DiagnosticService = new Networking.DiagnosticClient(ExportsDirectory, BackgroundQueue, HandleConnectionRequest);
            EventSource = new ConfigurationModel.SessionLogger(documentsDirectory, Clock, ApplicationContext, SensorMonitor, ErrorReporter, new SettingsReader());
            ConnectionService = new VehicleDataCache(Clock, ApplicationContext, SensorMonitor, ErrorReporter, EventSource, DiagnosticService, path);
            // The handler is attached before ConnectionService.Start runs on the background
            // thread, so the first start also notifies the session logger.
            ConnectionService.AddStartedHandler((sender, e) => EventSource.NotifyConnected());
            DiagnosticService?.Attach(ConnectionService);
            ItemBinder = new DashboardManager(documentsDirectory, databaseDirectory, ConnectionService, ErrorReporter);
            SettingsService = new TipsManager(Preferences);
            LocationTracker = new LocationService();
            LocalStore = new SettingsStore(documentsDirectory);
            // The context above was built with the current Document; values loaded from the file
            // reach it when ApplySettings calls SetUnits on the background thread.
            Preferences.LoggingPreferences.Load(SettingsFile);
            // The cache folder is created before ResourceCache.Configure receives its path.
            string cacheDirectory = Path.Combine(documentsDirectory, StringTable.DecodeText178());
            if (!Directory.Exists(cacheDirectory))
                Directory.CreateDirectory(cacheDirectory);
            ApplicationModel.ResourceCache.Configure(cacheDirectory);
            LocalStore.EnsureLoaded();
            // InitializeApp returns before this block finishes, so Recorder, the trip manager and
            // the databases may not be ready right after the call.
            ThreadHelper.RunInBackground(() =>
            {
                ApplySettings();
                Sensors.VehicleDatabase.GetInstance().Configure(DocumentsDirectory);
                Trips.Manager.Configure(Clock, ApplicationContext, SensorMonitor, LocationTracker, ConnectionService);
                Trips.Manager.SetContinuationTime(Preferences.ConnectionPreferences.TripContinuationTime);
                Trips.Manager.AddFaultHandler((sender, e) => ErrorReporter.LogException(e.GetException()));
                Sensors.DashboardRepository.Configure(databaseDirectory);
                Trips.Manager.SetDatabasePath(databaseDirectory);
                // Dashboards are reset before the data cache starts delivering data.
                ItemBinder.Reset();
                ConnectionService.Start();
                Trips.SessionLogger.OpenDatabase(databaseDirectory);
                Recorder = new ItemModels.ValueRecorder(Clock, ApplicationContext);
                VehicleSyncService.Initialize();
                ItemModels.ItemHistory.OpenDatabase(databaseDirectory);
            });
        }

        /// <summary>
        /// Turns the yes and no buttons of the dialog into SetAccepted(true) and SetAccepted(false)
        /// on the request.
        /// </summary>
        private static void HandleConnectionRequest(Networking.ConnectionRequest request)
        {
            Dialogs.ShowYesNo(request.GetTitle(), request.GetText(), () => request.SetAccepted(true), () => request.SetAccepted(false));
        }

        /// <summary>
        /// Returns null when there is no client or no report. Otherwise the report is returned if
        /// there is no connection, no active vehicle, or a vehicle with an enhanced protocol. When
        /// connected, sharing must also be allowed. For example, connected with an
        /// enhanced-protocol vehicle and sharing off gives null, while disconnected gives the
        /// report whatever the sharing option.
        /// </summary>
        internal static Networking.DiagnosticReport? GetActiveSession()
        {
            if (DiagnosticService != null)
            {
                var report = DiagnosticService.GetDiagnosticReport();
                if (report != null)
                {
                    bool connected = Clock.GetConnection().IsConnected();
                    if (!connected || ConnectionService.GetActiveVehicle() == null || ConnectionService.GetActiveVehicle().GetEnhancedProtocol() != null)
                    {
                        if (connected && !Clock.GetOptions().IsSharingAllowed())
                            return null;

                        return report;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Runs on the background thread from InitializeApp after the logging preferences are
        /// loaded, pushing precision, units, theme and connection options into the context and
        /// Clock.
        /// </summary>
        private static void ApplySettings()
        {
            ItemModels.ItemContext.SetDefaultPrecision(Preferences.ConnectionPreferences.Precision);
            ApplicationContext.SetUnits(Preferences.LoggingPreferences.Document);
            Clock.GetCurrent().SetTheme(Preferences.DisplayPreferences.Theme);
            Clock.GetOptions().SetAutoReconnect(Preferences.GeneralPreferences.AutoReconnect);
            Clock.GetOptions().SetTimeout(Preferences.GeneralPreferences.Timeout);
            Clock.GetOptions().SetLanguage(Preferences.ConnectionPreferences.GaugeStyle);
        }

        /// <summary>
        /// Each service is null-checked, so this can run even if InitializeApp never ran or only
        /// part of it did.
        /// </summary>
        internal static void Shutdown()
        {
            if (ApplicationContext != null)
                ApplicationContext.Close();

            // Disconnect errors are swallowed so that the session logger is still closed and error
            // reports are still submitted.
            try
            {
                if (Clock != null && Clock.GetConnection().IsConnected())
                    Clock.GetConnection().Disconnect();
            }
            catch
            {
            }

            if (EventSource != null)
                EventSource.Close();

            if (ErrorReporter != null)
                ErrorReporter.Submit();
        }
    }
}
