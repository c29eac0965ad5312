/*
 * Declares SQLite-mapped record classes whose table names come from ColumnNames keys rather than
 * literals. ColumnNames holds 48 names read from StringTable and a 48-value ColumnKey enum; the
 * EntityTable and EntityColumn attributes turn a key into a name through ColumnNames.GetName and
 * hand it to the SQLite base attribute. StoredRecord, ProfileRecord and ReportRow are plain rows,
 * and ReportRow also formats itself as one text line.
 */
using System ;
using System.Linq ;

using App.Strings ;
using Devices ;

using SQLite;

namespace Entities
{
    [EntityTable(ColumnNames.ColumnKey.Key37)]
    public partial class StoredRecord : IDeviceInfo
    {
        /// <summary>
        /// Row id. The two date properties are plain strings, so any parsing or ordering of them is
        /// left to the code that reads them.
        /// </summary>
        public int ID { get; set; }

        public string LastUsageDate { get; set; }

        public string InstalledAt { get; set; }
    }
}

namespace Entities
{
    internal partial class ColumnNames
    {
        /// <summary>
        /// Static fields initialize in textual order the first time ColumnNames is touched, each
        /// with one StringTable call; if any call throws, the type fails to initialize and every
        /// later use of ColumnNames throws TypeInitializationException.
        /// </summary>
        private static readonly string NameKey00 = StringTable.ColumnText01();
        private static readonly string NameKey01 = StringTable.ColumnText02();
        private static readonly string NameKey02 = StringTable.ColumnText03();
        private static readonly string TableDtcColNotationConfirmed = StringTable.DecodeEntry37();
        private static readonly string TableDtcColUnits = StringTable.ColumnText04();
        private static readonly string TableDtcColCarBrand = StringTable.ColumnText05();
        private static readonly string TableDtcColSystem = StringTable.ColumnText06();
        private static readonly string TableFreezeFrameColNotationConfirmed = StringTable.DecodeEntry38();
        private static readonly string TableFreezeFrameColRangeStart = StringTable.DecodeEntry39();
        private static readonly string TableFreezeFrameColRangeEnd = StringTable.DecodeEntry40();
        private static readonly string TableFreezeFrameColRangeEtalon = StringTable.DecodeEntry41();
        private static readonly string TableFreezeFrameColRangeStop = StringTable.DecodeEntry42();
        private static readonly string TableFreezeFrameColDescriptionNumber = StringTable.DecodeEntry43();
        private static readonly string TableFreezeFrameColUnits = StringTable.DecodeEntry44();
        private static readonly string TableFreezeFrameColSystem = StringTable.DecodeEntry45();
        private static readonly string TableMonitorColDescAcronym = StringTable.ColumnText07();
        private static readonly string TableMonitorColSupportedNotation = StringTable.ColumnText08();
        private static readonly string TableMonitorColToRateMoreOrEquals = StringTable.DecodeEntry46();
        private static readonly string TableMonitorColSystem = StringTable.ColumnText09();
        private static readonly string TableMonitorColNotCompleteNotation = StringTable.DecodeEntry47();
        private static readonly string TableMonitorColOk = StringTable.ColumnText10();
        private static readonly string TableMonitorColToRateLessThan = StringTable.DecodeEntry48();
        private static readonly string TableMonitorColResultNotation = StringTable.DecodeEntry49();
        private static readonly string TableMonitorColNoToleranceNotation = StringTable.DecodeEntry50();
        private static readonly string TableColDescription = StringTable.ReadText23160Len16();
        private static readonly string TableColIndex = StringTable.ColumnText11();
        private static readonly string TableColNotation = StringTable.ColumnText12();
        private static readonly string TableColNotation_inm = StringTable.ColumnText13();
        private static readonly string TableColShrtNotation = StringTable.ColumnText14();
        private static readonly string TableColNotSupportedMessage = StringTable.ColumnText15();
        private static readonly string TableColNotAvailableMessage = StringTable.ColumnText16();
        private static readonly string TableColFailureNotation = StringTable.ColumnText17();
        private static readonly string TableColPassNotation = StringTable.ColumnText18();
        private static readonly string TableColRange = StringTable.ColumnText19();
        private static readonly string TableColValueNotation = StringTable.DecodeEntry51();
        private static readonly string TableColFailuresCount = StringTable.ColumnText20();
        private static readonly string TableColPassCount = StringTable.ColumnText21();
        private static readonly string TableColRangeHex = StringTable.ColumnText22();
        private static readonly string TableColSupportedNotation = StringTable.DecodeEntry52();
        private static readonly string TableDecodedDataColIdentifier = StringTable.ColumnText23();
        private static readonly string TableDecodedDataColMeasureNotation = StringTable.DecodeEntry53();
        private static readonly string TableDecodedDataColMinMeasures = StringTable.DecodeEntry54();
        private static readonly string TableDecodedDataColMaxMeasures = StringTable.DecodeEntry55();
        private static readonly string TableDecodedDataColDefaultMeasures = StringTable.DecodeEntry56();
        private static readonly string TableDecodedDataColMinMeasures_inm = StringTable.DecodeEntry57();
        private static readonly string TableDecodedDataColMaxMeasures_inm = StringTable.DecodeEntry58();
        private static readonly string TableColUnitsType = StringTable.DecodeEntry59();
        private static readonly string TableDtcColStatus = StringTable.DecodeEntry60();

        /// <summary>
        /// Key00 through Key47 match the 48 name fields in count; in this file Key37 names the
        /// StoredRecord table, Key38 ProfileRecord and Key44 ReportRow. Changing a key's number
        /// changes what GetName receives for every attribute that uses it.
        /// </summary>
        internal enum ColumnKey : int
        {
            Key00 = 0,
            Key01 = 1,
            Key02 = 2,
            Key03 = 3,
            Key04 = 4,
            Key05 = 5,
            Key06 = 6,
            Key07 = 7,
            Key08 = 8,
            Key09 = 9,
            Key10 = 10,
            Key11 = 11,
            Key12 = 12,
            Key13 = 13,
            Key14 = 14,
            Key15 = 15,
            Key16 = 16,
            Key17 = 17,
            Key18 = 18,
            Key19 = 19,
            Key20 = 20,
            Key21 = 21,
            Key22 = 22,
            Key23 = 23,
            Key24 = 24,
            Key25 = 25,
            Key26 = 26,
            Key27 = 27,
            Key28 = 28,
            Key29 = 29,
            Key30 = 30,
            Key31 = 31,
            Key32 = 32,
            Key33 = 33,
            Key34 = 34,
            Key35 = 35,
            Key36 = 36,
            Key37 = 37,
            Key38 = 38,
            Key39 = 39,
            Key40 = 40,
            Key41 = 41,
            Key42 = 42,
            Key43 = 43,
            Key44 = 44,
            Key45 = 45,
            Key46 = 46,
            Key47 = 47
        }
    }
    /// <summary>
    /// The key becomes a table name only when the attribute object is created, which happens when
    /// SQLite reads the class's attributes by reflection, not at compile time.
    /// </summary>
    internal class EntityTableAttribute : TableAttribute
    {
        internal EntityTableAttribute(ColumnNames.ColumnKey id) : base(ColumnNames.GetName(id))
        {
        }
    }
    /// <summary>
    /// Column counterpart, resolving its key through the same GetName call.
    /// </summary>
    internal class EntityColumnAttribute : ColumnAttribute
    {
        internal EntityColumnAttribute(ColumnNames.ColumnKey id) : base(ColumnNames.GetName(id))
        {
        }
    }
}

namespace Entities
{
    /// <summary>
    /// Profile row: a numbered entry with long and short notation text and a car brand, stored in
    /// the table named by Key38.
    /// </summary>
    [EntityTable(ColumnNames.ColumnKey.Key38)]
    public class ProfileRecord 
    {
        public int ID { get; set; }

        public int Index { get; set; }

        public string Description { get; set; }

        public string Notation { get; set; }

        public string ShrtNotation { get; set; }

        public string CarBrand { get; set; }
    }
}

namespace Entities
{
    /// <summary>
    /// Report row for the table named by Key44; unlike the other records it formats itself for
    /// display.
    /// </summary>
    [EntityTable(ColumnNames.ColumnKey.Key44)]
    public class ReportRow
    {
        public int ID { get; set; }

        public int Index { get; set; }

        public string Description { get; set; }

        public string ShrtNotation { get; set; }

        public string NotSupportedMessage { get; set; }

        /// <summary>
        /// Feeds Index, Description, ShrtNotation and NotSupportedMessage to RowFormat as arguments
        /// 0 to 3, with null properties formatted as empty text. A placeholder above {3} makes
        /// string.Format throw FormatException, and LogEntry's four-value branch shares this
        /// format, so both depend on that limit.
        /// </summary>
        public override string ToString() =>
            string.Format(StringTable.RowFormat(),
                this.Index, this.Description, this.ShrtNotation, this.NotSupportedMessage);
    }
}
