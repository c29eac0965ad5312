namespace ConfigurationModel
{
    /// <summary>
    /// A setting of the application, as written in a report
    /// </summary>
    internal class DeviceInfoEntry
    {
        internal string Name { get; set; }

        internal string Value { get; set; }

        internal string Details { get; set; }
    }

    /// <summary>
    /// A vehicle of the vehicle database, as written in a report
    /// </summary>
    internal class SensorEntry
    {
        internal string Id { get; set; }

        internal string Name { get; set; }

        internal string Make { get; set; }

        internal string Model { get; set; }

        internal string Year { get; set; }

        internal string Protocol { get; set; }
    }

    /// <summary>
    /// An add-on feature and its state, as written in a report
    /// </summary>
    internal class ReportEntry
    {
        internal string Name { get; set; }

        internal bool IsInstalled { get; set; }

        internal bool IsEnabled { get; set; }

        internal string Tag { get; set; }
    }
}
