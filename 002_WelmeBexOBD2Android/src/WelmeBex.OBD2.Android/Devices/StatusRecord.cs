/*
 * Maps a SQLite table of status rows with an ID, refresh interval and status. Table and column
 * attributes take a ProtocolKind and pass ProtocolNames.GetName of it to the SQLite base
 * attribute, so names are looked up rather than written as literals.
 */
using App.Strings ;

using SQLite ;

namespace Devices
{
    [ProtocolTable(ProtocolNames.ProtocolKind.Kind0)]
    public class StatusRecord 
    {
        public int ID { get; set; }

        public int RefreshInterval { get; set; }

        public int Status { get; set; }
    }

    internal partial class ProtocolNames
    {
        /// <summary>
        /// Each name is read from StringTable once, when ProtocolNames is first used.
        /// </summary>
        private static readonly string Kind0Name = StringTable.DecodeEntry13();
        private static readonly string Kind1Name = StringTable.ColumnText02();
        private static readonly string Kind2Name = StringTable.DecodeEntry14();
        private static readonly string Kind3Name = StringTable.DecodeEntry15();

        internal enum ProtocolKind : int
        {
            Kind0 = 0,
            Kind1 = 1,
            Kind2 = 2,
            Kind3 = 3
        }
    }

    internal class ProtocolTableAttribute : TableAttribute
    {
        internal ProtocolTableAttribute(ProtocolNames.ProtocolKind id) : base(ProtocolNames.GetName(id))
        {
        }
    }

    internal class ProtocolColumnAttribute : ColumnAttribute
    {
        internal ProtocolColumnAttribute(ProtocolNames.ProtocolKind id) : base(ProtocolNames.GetName(id))
        {
        }
    }
}
