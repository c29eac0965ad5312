namespace CommunicationsPreferences
{
    /// <summary>
    /// The keys of the advanced communication settings (the user's <see cref="ApplicationModel.UserSettings"/>)
    /// </summary>
    internal static class Application
    {
        internal const string DatalogCommunicationEnabledKey = "datalog_communication_enabled";
        internal const string DatalogCommunicationMaxSizeKey = "datalog_communication_max_size";
        internal const string SmartPidMonitoringEnabledPreferenceKey = "smart_pid_monitoring_enabled";
        internal const string ModifyUnsupportedCommandsListKey = "modify_unsupported_commands_list";
        internal const string ModifyInitializationCommandsListKey = "modify_initialization_commands_list";
    }
}
