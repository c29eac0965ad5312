namespace App.Gauges
{
    /// <summary>
    /// This class represents a named settings profile, either a built-in preset
    /// or one that was loaded from a file.
    /// </summary>
    internal class ProfileEntry
    {
        /// <summary>
        /// The Name of the profile
        /// </summary>
        internal string Name { get; set; }
        /// <summary>
        /// The settings that make up the profile
        /// </summary>
        internal SettingsBase Value { get; set; }
    }
}
