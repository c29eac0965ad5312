using System ;

using SQLite ;

namespace Obd.Logging
{
    /// <summary>
    /// The scan database: the tables of the Entities name table (profiles, report rows, stored records, codes,
    /// monitors, values, sensors and their conversion rows) and the adapter status records.
    /// </summary>
    internal partial class ObdDatabase
    {
        /// <summary>The connection key the label parts spell (their data was scrubbed to placeholders).</summary>
        private static string Key => string.Concat(labelA, labelB, labelC, resourcesLocation);

        internal override SQLiteConnection OpenConnection(bool writable = true) => this.Open(writable, Key);

        /// <summary>The schema version the file carries (SQLite's user_version).</summary>
        internal override Version GetVersion() => new Version(this.Reader.ExecuteScalar<int>("pragma user_version"), 0);
    }
}
