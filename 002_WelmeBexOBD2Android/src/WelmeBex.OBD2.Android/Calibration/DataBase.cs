/*
 * Defines a second set of SQLite mappings whose table names come from ColumnNames, a registry of
 * 81 readonly strings filled once from StringTable ColumnName accessors. NamedTableAttribute and
 * NamedColumnAttribute take a ColumnNames.ColumnId, resolve it through ColumnNames.GetName, and
 * pass the text to sqlite-net's TableAttribute or ColumnAttribute. The row classes below therefore
 * name their tables only by id. PageList and PageKey define value equality: PageList by reference
 * or through its Matches call, and PageKey by parent, position, offset and normalized name.
 * Several row classes build their display text from StringTable format strings.
 */
using System;
using System.Collections.Generic;


namespace Calibration
{
    partial class ColumnNames
    {
        /// <summary>
        /// Each field is readonly and is set only by the static constructor. Field columnNN is read
        /// from accessor ColumnNameNN, so field numbers and accessor numbers line up one for one.
        /// </summary>
        private static readonly string column00;

        private static readonly string column01;

        private static readonly string column02;

        private static readonly string column03;

        private static readonly string column04;

        private static readonly string column05;

        private static readonly string column06;

        private static readonly string column07;

        private static readonly string column08;

        private static readonly string column09;

        private static readonly string column10;

        private static readonly string column11;

        private static readonly string column12;

        private static readonly string column13;

        private static readonly string column14;

        private static readonly string column15;

        private static readonly string column16;

        private static readonly string column17;

        private static readonly string column18;

        private static readonly string column19;

        private static readonly string column20;

        private static readonly string column21;

        private static readonly string column22;

        private static readonly string column23;

        private static readonly string column24;

        private static readonly string column25;

        private static readonly string column26;

        private static readonly string column27;

        private static readonly string column28;

        private static readonly string column29;

        private static readonly string column30;

        private static readonly string column31;

        private static readonly string column32;

        private static readonly string column33;

        private static readonly string column34;

        private static readonly string column35;

        private static readonly string column36;

        private static readonly string column37;

        private static readonly string column38;

        private static readonly string column39;

        private static readonly string column40;

        private static readonly string column41;

        private static readonly string column42;

        private static readonly string column43;

        private static readonly string column44;

        private static readonly string column45;

        private static readonly string column46;

        private static readonly string column47;

        private static readonly string column48;

        private static readonly string column49;

        private static readonly string column50;

        private static readonly string column51;

        private static readonly string column52;

        private static readonly string column53;

        private static readonly string column54;

        private static readonly string column55;

        private static readonly string column56;

        private static readonly string column57;

        private static readonly string column58;

        private static readonly string column59;

        private static readonly string column60;

        private static readonly string column61;

        private static readonly string column62;

        private static readonly string column63;

        private static readonly string column64;

        private static readonly string column65;

        private static readonly string column66;

        private static readonly string column67;

        private static readonly string column68;

        private static readonly string column69;

        private static readonly string column70;

        private static readonly string column71;

        private static readonly string column72;

        private static readonly string column73;

        private static readonly string column74;

        private static readonly string column75;

        private static readonly string column76;

        private static readonly string column77;

        private static readonly string column78;

        private static readonly string column79;

        private static readonly string column80;

        /// <summary>
        /// This runs once, before any ColumnNames static member is used, so GetName never sees an
        /// unset field. Each assignment pulls the StringTable entry with the same number. For
        /// example, column67 comes from ColumnName67, the id that PageKey's table attribute uses.
        /// </summary>
        static ColumnNames()
        {
            column00 = (string)App.Strings.StringTable.ColumnName00();
            column01 = (string)App.Strings.StringTable.ColumnName01();
            column02 = (string)App.Strings.StringTable.ColumnName02();
            column03 = (string)App.Strings.StringTable.ColumnName03();
            column04 = (string)App.Strings.StringTable.ColumnName04();
            column05 = (string)App.Strings.StringTable.ColumnName05();
            column06 = (string)App.Strings.StringTable.ColumnName06();
            column07 = (string)App.Strings.StringTable.ColumnName07();
            column08 = (string)App.Strings.StringTable.ColumnName08();
            column09 = (string)App.Strings.StringTable.ColumnName09();
            column10 = (string)App.Strings.StringTable.ColumnName10();
            column11 = (string)App.Strings.StringTable.ColumnName11();
            column12 = (string)App.Strings.StringTable.ColumnName12();
            column13 = (string)App.Strings.StringTable.ColumnName13();
            column14 = (string)App.Strings.StringTable.ColumnName14();
            column15 = (string)App.Strings.StringTable.ColumnName15();
            column16 = (string)App.Strings.StringTable.ColumnName16();
            column17 = (string)App.Strings.StringTable.ColumnName17();
            column18 = (string)App.Strings.StringTable.ColumnName18();
            column19 = (string)App.Strings.StringTable.ColumnName19();
            column20 = (string)App.Strings.StringTable.ColumnName20();
            column21 = (string)App.Strings.StringTable.ColumnName21();
            column22 = (string)App.Strings.StringTable.ColumnName22();
            column23 = (string)App.Strings.StringTable.ColumnName23();
            column24 = (string)App.Strings.StringTable.ColumnName24();
            column25 = (string)App.Strings.StringTable.ColumnName25();
            column26 = (string)App.Strings.StringTable.ColumnName26();
            column27 = (string)App.Strings.StringTable.ColumnName27();
            column28 = (string)App.Strings.StringTable.ColumnName28();
            column29 = (string)App.Strings.StringTable.ColumnName29();
            column30 = (string)App.Strings.StringTable.ColumnName30();
            column31 = (string)App.Strings.StringTable.ColumnName31();
            column32 = (string)App.Strings.StringTable.ColumnName32();
            column33 = (string)App.Strings.StringTable.ColumnName33();
            column34 = (string)App.Strings.StringTable.ColumnName34();
            column35 = (string)App.Strings.StringTable.ColumnName35();
            column36 = (string)App.Strings.StringTable.ColumnName36();
            column37 = (string)App.Strings.StringTable.ColumnName37();
            column38 = (string)App.Strings.StringTable.ColumnName38();
            column39 = (string)App.Strings.StringTable.ColumnName39();
            column40 = (string)App.Strings.StringTable.ColumnName40();
            column41 = (string)App.Strings.StringTable.ColumnName41();
            column42 = (string)App.Strings.StringTable.ColumnName42();
            column43 = (string)App.Strings.StringTable.ColumnName43();
            column44 = (string)App.Strings.StringTable.ColumnName44();
            column45 = (string)App.Strings.StringTable.ColumnName45();
            column46 = (string)App.Strings.StringTable.ColumnName46();
            column47 = (string)App.Strings.StringTable.ColumnName47();
            column48 = (string)App.Strings.StringTable.ColumnName48();
            column49 = (string)App.Strings.StringTable.ColumnName49();
            column50 = (string)App.Strings.StringTable.ColumnName50();
            column51 = (string)App.Strings.StringTable.ColumnName51();
            column52 = (string)App.Strings.StringTable.ColumnName52();
            column53 = (string)App.Strings.StringTable.ColumnName53();
            column54 = (string)App.Strings.StringTable.ColumnName54();
            column55 = (string)App.Strings.StringTable.ColumnName55();
            column56 = (string)App.Strings.StringTable.ColumnName56();
            column57 = (string)App.Strings.StringTable.ColumnName57();
            column58 = (string)App.Strings.StringTable.ColumnName58();
            column59 = (string)App.Strings.StringTable.ColumnName59();
            column60 = (string)App.Strings.StringTable.ColumnName60();
            column61 = (string)App.Strings.StringTable.ColumnName61();
            column62 = (string)App.Strings.StringTable.ColumnName62();
            column63 = (string)App.Strings.StringTable.ColumnName63();
            column64 = (string)App.Strings.StringTable.ColumnName64();
            column65 = (string)App.Strings.StringTable.ColumnName65();
            column66 = (string)App.Strings.StringTable.ColumnName66();
            column67 = (string)App.Strings.StringTable.ColumnName67();
            column68 = (string)App.Strings.StringTable.ColumnName68();
            column69 = (string)App.Strings.StringTable.ColumnName69();
            column70 = (string)App.Strings.StringTable.ColumnName70();
            column71 = (string)App.Strings.StringTable.ColumnName71();
            column72 = (string)App.Strings.StringTable.ColumnName72();
            column73 = (string)App.Strings.StringTable.ColumnName73();
            column74 = (string)App.Strings.StringTable.ColumnName74();
            column75 = (string)App.Strings.StringTable.ColumnName75();
            column76 = (string)App.Strings.StringTable.ColumnName76();
            column77 = (string)App.Strings.StringTable.ColumnName77();
            column78 = (string)App.Strings.StringTable.ColumnName78();
            column79 = (string)App.Strings.StringTable.ColumnName79();
            column80 = (string)App.Strings.StringTable.ColumnName80();
        }

        /// <summary>
        /// Members take the values 0 through 80 in declaration order, one for each column field.
        /// Inserting a member in the middle of the list renumbers every member after it.
        /// </summary>
        internal enum ColumnId
        {
            Column00,
            Column01,
            Column02,
            Column03,
            Column04,
            Column05,
            Column06,
            Column07,
            Column08,
            Column09,
            Column10,
            Column11,
            Column12,
            Column13,
            Column14,
            Column15,
            Column16,
            Column17,
            Column18,
            Column19,
            Column20,
            Column21,
            Column22,
            Column23,
            Column24,
            Column25,
            Column26,
            Column27,
            Column28,
            Column29,
            Column30,
            Column31,
            Column32,
            Column33,
            Column34,
            Column35,
            Column36,
            Column37,
            Column38,
            Column39,
            Column40,
            Column41,
            Column42,
            Column43,
            Column44,
            Column45,
            Column46,
            Column47,
            Column48,
            Column49,
            Column50,
            Column51,
            Column52,
            Column53,
            Column54,
            Column55,
            Column56,
            Column57,
            Column58,
            Column59,
            Column60,
            Column61,
            Column62,
            Column63,
            Column64,
            Column65,
            Column66,
            Column67,
            Column68,
            Column69,
            Column70,
            Column71,
            Column72,
            Column73,
            Column74,
            Column75,
            Column76,
            Column77,
            Column78,
            Column79,
            Column80,
        }
    }

    /// <summary>
    /// This is a table attribute keyed by ColumnId. The name that GetName returns for the id goes
    /// to SQLite.TableAttribute, so sqlite-net sees it as an ordinary table attribute. Reflection
    /// creates the attribute object when it is read, and that can be the first use of ColumnNames,
    /// which runs its static constructor.
    /// </summary>
    class NamedTableAttribute : SQLite.TableAttribute
    {
        internal NamedTableAttribute(ColumnNames.ColumnId id)
            : base(ColumnNames.GetName(id)) { }
    }

    /// <summary>
    /// Column form of the same lookup: the resolved name is handed to SQLite.ColumnAttribute.
    /// </summary>
    class NamedColumnAttribute : SQLite.ColumnAttribute
    {
        internal NamedColumnAttribute(ColumnNames.ColumnId id)
            : base(ColumnNames.GetName(id)) { }
    }

    public partial class PageList : IdentityBase
    {
        private int id;

        /// <summary>
        /// Holds PageKey objects in list order. PageKey equality is based on values, so two
        /// distinct PageKey instances in this list can compare equal.
        /// </summary>
        private List<PageKey> keys;

        /// <summary>
        /// A reference check comes first. Otherwise any PageList is compared through Matches, and
        /// null or any other type gives false. For example, with obj null, this == obj is false,
        /// the as-cast gives null, and the result is false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            PageList other = obj as PageList;
            return other != null && Matches(other);
        }

        /// <summary>
        /// Returns the IdentityBase hash rather than a hash built from the fields that Matches
        /// compares.
        /// </summary>
        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    [NamedTable(ColumnNames.ColumnId.Column67)]

    public partial class PageKey
    {
        /// <summary>
        /// id plays no part in Equals or GetHashCode, so two rows with different ids but the same
        /// parent, position, offset and name are equal.
        /// </summary>
        private int id;

        private int parentId;

        private string name;

        private int position;

        /// <summary>
        /// Only offset takes part in equality. Size and timestamp can change without making a
        /// PageKey unequal to its earlier state.
        /// </summary>
        private long offset;

        private long size;

        private long timestamp;

        /// <summary>
        /// Only Name is shown, so keys that differ only in ParentId, Position or Offset print the
        /// same text.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// The integer fields are compared first and the name last, with &amp;&amp; stopping at the
        /// first mismatch. Both names pass through Normalize and are then compared ordinally,
        /// ignoring case. For example, keys with ParentId 3, Position 1, Offset 512 and names "Abc"
        /// and "ABC" are equal, but changing one Offset to 513 makes them unequal. Size and
        /// Timestamp are ignored.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (this == obj)
                return true;
            PageKey other = obj as PageKey;
            return other != null && ParentId == other.ParentId && Position == other.Position && Offset == other.Offset && String.Equals(Normalize(Name), Normalize(other.Name), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Hashes a string formatted from ParentId, Position, Offset and the normalized name. The
        /// name is uppercased with invariant rules before Normalize, so case-only differences,
        /// which Equals ignores, do not change the text fed to Normalize. Name must be non-null,
        /// because ToUpperInvariant is called on it directly.
        /// </summary>
        public override int GetHashCode()
        {
            return string.Format((string)App.Strings.StringTable.PageKeyHashFormat(), ParentId, Position, Offset, (Normalize(Name.ToUpperInvariant()))).GetHashCode();
        }
    }

    [NamedTable(ColumnNames.ColumnId.Column72)]

    public partial class PageTag
    {
        private int id;

        private string text;
    }

    [NamedTable(ColumnNames.ColumnId.Column73)]

    public partial class PageStats
    {
        private int id;

        private int ownerId;

        /// <summary>
        /// count, minimum and maximum are stored as given; nothing in this class relates count to
        /// the other two.
        /// </summary>
        private int count;

        private int minimum;

        private int maximum;

        private string description;
    }

    [NamedTable(ColumnNames.ColumnId.Column77)]

    public partial class PageSummary
    {
        private int id;

        private int ownerId;

        private string title;

        private string description;

        private int order;

        /// <summary>
        /// level is a SignalLevel enum value. ToString passes it to String.Format unchanged, where
        /// the default "G" formatting gives the member name for a defined value.
        /// </summary>
        private SignalLevel level;

        /// <summary>
        /// OwnerId, Title, Description and Level are passed as arguments 0 to 3 of a StringTable
        /// format string. String.Format writes a null Title or Description as empty text.
        /// </summary>
        public override string ToString()
        {
            return String.Format((string)App.Strings.StringTable.PageSummaryFormat(), OwnerId, Title, Description, Level);
        }
    }

    [NamedTable(ColumnNames.ColumnId.Column78)]

    public partial class PageLabel
    {
        private int id;

        private string text;

        /// <summary>
        /// The display text is Text itself, so a null Text makes ToString return null.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }

    [NamedTable(ColumnNames.ColumnId.Column79)]

    public partial class PageNote
    {
        private int id;

        private string text;

        /// <summary>
        /// Works like PageLabel: Text is returned unchanged, null included.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }

    [NamedTable(ColumnNames.ColumnId.Column80)]

    public partial class PageLink
    {
        private int id;

        private string text;

        /// <summary>
        /// Also returns Text unchanged, so a null Text gives a null result.
        /// </summary>
        public override string ToString()
        {
            return Text;
        }
    }
}
