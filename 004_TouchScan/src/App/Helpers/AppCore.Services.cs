using AddOnDownloads;
using Dashboards;

namespace App.Helpers
{
    internal static partial class AppCore
    {
        internal static ApplicationModel.AppInfo Clock;
        internal static Dashboards.ErrorReporter ErrorReporter;
        internal static ItemModels.ItemContext ApplicationContext;
        internal static Monitoring.Sensors SensorMonitor;
        internal static AddOnStore PurchaseService;
        internal static Networking.DiagnosticClient DiagnosticService;
        internal static ConfigurationModel.SessionLogger EventSource;
        internal static VehicleDataCache ConnectionService;
        internal static DashboardManager ItemBinder;
        internal static LocationService LocationTracker;
        internal static ItemModels.ValueRecorder Recorder;
    }
}
