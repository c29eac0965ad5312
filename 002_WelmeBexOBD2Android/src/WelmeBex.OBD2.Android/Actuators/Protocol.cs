/*
 * Declares the row classes for a set of SQLite-mapped tables and the name registry they are bound
 * through. Each row class carries a NamedTableName attribute that holds a TableNames.TableId. When
 * the attribute is built, its constructor asks TableNames.GetName for the name and hands it to
 * SQLite.TableAttribute, so the table name comes from StringTable accessors rather than from a
 * literal. TableNames fills its 54 readonly fields in its static constructor, which the runtime
 * runs before any GetName call can read them. A few classes override Equals, GetHashCode or
 * ToString to give case-insensitive identity or a display text built from StringTable format
 * strings.
 */
namespace Actuators
{
	using System;

	[NamedTableName(TableNames.TableId.Table00)]

	public partial class QualifiedName
	{
		/// <summary>
		/// id plays no part in Equals or GetHashCode, so two objects with different ids but the
		/// same Name and Scope compare equal.
		/// </summary>
		private int id;

		private string name;

		private string scope;
		
		/// <summary>
		/// Only Name is shown, so two objects that differ only in Scope print the same text.
		/// </summary>
		public override string ToString()
		{
			return Name;
		}

		/// <summary>
		/// The as-cast turns null or any non-QualifiedName obj into null, which gives false. Name
		/// and Scope are then compared ordinally and case-insensitively, so "Abc" and "ABC" in the
		/// same scope match. The static String.Equals treats two nulls as equal, so null on both
		/// sides still counts as a match.
		/// </summary>
		public override bool Equals(object obj)
		{
			QualifiedName other = obj as QualifiedName;

			return (other != null) &&
				   (String.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase) &&
					String.Equals(Scope, other.Scope, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>
		/// The hash is built from Name lowercased with invariant rules, a StringTable separator,
		/// and Scope lowercased the same way, so names that differ only in case feed the same text.
		/// Unlike Equals, this needs Name and Scope to be non-null, because ToLowerInvariant is
		/// called on each of them directly.
		/// </summary>
		public override int GetHashCode()
		{
			return (Name.ToLowerInvariant() + (string)App.Strings.StringTable.QualifiedNameSeparator() + Scope.ToLowerInvariant()).GetHashCode();
		}
	}

	[NamedTableName(TableNames.TableId.Table04)]

	public partial class PageData
	{
		private int id;

		private int ownerId;

		private string name;

		/// <summary>
		/// content is a raw byte array, and size is a separate field stored beside it, so the two
		/// are kept independently.
		/// </summary>
		private byte[] content;

		private int size;

		private string contentType;
	}

	[NamedTableName(TableNames.TableId.Table09)]

	public partial class PageMeta
	{
		private int id;

		private string text;
	}

	[NamedTableName(TableNames.TableId.Table11)]

	public partial class PageAlias : Devices.IDeviceInfo
	{
		private int id;

		private string name;

		private string value;
	}

	[NamedTableName(TableNames.TableId.Table12)]

	public partial class PageDocument
	{
		private int id;

		private int ownerId;

		private int index;

		private byte flags;

		private ushort code;

		private int start;

		private int length;

		private bool enabled;

		private int order;

		private byte[] data;

		private bool visible;

		private bool readOnly;

		private double minimum;

		private double maximum;

		private ActuatorFault fault;

		private ActuatorState state;

		private string name;

		private string title;

		private string unit;

		/// <summary>
		/// Holds PageRevision objects, and each PageRevision carries its own documentId field.
		/// </summary>
		private PageRevision[] revisions;

		/// <summary>
		/// Title is preferred for display. A null or empty Title falls back to Name, so Title ""
		/// with Name "X" gives "X". If Title is empty, Name is returned as it is, and it may be
		/// null.
		/// </summary>
		public override string ToString()
		{
			if (!string.IsNullOrEmpty(Title))
				return Title;
			return Name;
		}
	}

	[NamedTableName(TableNames.TableId.Table28)]

	public partial class PageRedirect : Devices.IDeviceInfo
	{
		private int id;

		private string name;

		private string value;
	}

	[NamedTableName(TableNames.TableId.Table29)]

	public partial class PageRevision
	{
		private int id;

		private int documentId;

		private long key;

		private ActuatorResult result;

		private int order;

		private string text;

		/// <summary>
		/// Key is passed as argument 0 and Text as argument 1 to a format string read from
		/// StringTable.
		/// </summary>
		public override string ToString()
		{
			return String.Format((string)App.Strings.StringTable.PageRevisionFormat(), Key, Text);
		}
	}

	[NamedTableName(TableNames.TableId.Table34)]

	public partial class PageCategory
	{
		private int id;
		private string name;
	}

	internal partial class TableNames
	{
		/// <summary>
		/// Each field is readonly and is assigned only in the static constructor below.
		/// </summary>
		private static readonly string table00;

		private static readonly string table01;

		private static readonly string table02;

		private static readonly string table03;

		private static readonly string table04;

		private static readonly string table05;

		private static readonly string table06;

		private static readonly string table07;

		private static readonly string table08;

		private static readonly string table09;

		private static readonly string table10;

		private static readonly string table11;

		private static readonly string table12;

		private static readonly string table13;

		private static readonly string table14;

		private static readonly string table15;

		private static readonly string table16;

		private static readonly string table17;

		private static readonly string table18;

		private static readonly string table19;

		private static readonly string table20;

		private static readonly string table21;

		private static readonly string table22;

		private static readonly string table23;

		private static readonly string table24;

		private static readonly string table25;

		private static readonly string table26;

		private static readonly string table27;

		private static readonly string table28;

		private static readonly string table29;

		private static readonly string table30;

		private static readonly string table31;

		private static readonly string table32;

		private static readonly string table33;

		private static readonly string table34;

		private static readonly string table35;

		private static readonly string table36;

		private static readonly string table37;

		private static readonly string table38;

		private static readonly string table39;

		private static readonly string table40;

		private static readonly string table41;

		private static readonly string table42;

		private static readonly string table43;

		private static readonly string table44;

		private static readonly string table45;

		private static readonly string table46;

		private static readonly string table47;

		private static readonly string table48;

		private static readonly string table49;

		private static readonly string table50;

		private static readonly string table51;

		private static readonly string table52;

		private static readonly string table53;

		/// <summary>
		/// This runs once, before the first use of any TableNames static member, so GetName never
		/// reads an unset field. The fields are filled from a mix of TableName and ColumnName
		/// accessors. The accessor chosen on each line decides that field's string, so editing a
		/// line changes the name bound to that id.
		/// </summary>
		static TableNames()
		{
			table00 = (string)App.Strings.StringTable.TableName00();
			table01 = (string)App.Strings.StringTable.ColumnName01();
			table02 = (string)App.Strings.StringTable.ColumnName02();
			table03 = (string)App.Strings.StringTable.TableName03();
			table04 = (string)App.Strings.StringTable.ColumnName20();
			table05 = (string)App.Strings.StringTable.TableName05();
			table06 = (string)App.Strings.StringTable.ColumnName21();
			table07 = (string)App.Strings.StringTable.TableName07();
			table08 = (string)App.Strings.StringTable.ColumnName23();
			table09 = (string)App.Strings.StringTable.ColumnName25();
			table10 = (string)App.Strings.StringTable.ColumnName26();
			table11 = (string)App.Strings.StringTable.ColumnName53();
			table12 = (string)App.Strings.StringTable.ColumnName54();
			table13 = (string)App.Strings.StringTable.ColumnName62();
			table14 = (string)App.Strings.StringTable.ColumnName55();
			table15 = (string)App.Strings.StringTable.ColumnName56();
			table16 = (string)App.Strings.StringTable.ColumnName57();
			table17 = (string)App.Strings.StringTable.ColumnName58();
			table18 = (string)App.Strings.StringTable.TableName18();
			table19 = (string)App.Strings.StringTable.ColumnName59();
			table20 = (string)App.Strings.StringTable.ColumnName60();
			table21 = (string)App.Strings.StringTable.ColumnName40();
			table22 = (string)App.Strings.StringTable.TableName22();
			table23 = (string)App.Strings.StringTable.ColumnName38();
			table24 = (string)App.Strings.StringTable.ColumnName39();
			table25 = (string)App.Strings.StringTable.ColumnName41();
			table26 = (string)App.Strings.StringTable.TableName26();
			table27 = (string)App.Strings.StringTable.ColumnName61();
			table28 = (string)App.Strings.StringTable.ColumnName66();
			table29 = (string)App.Strings.StringTable.TableName29();
			table30 = (string)App.Strings.StringTable.ColumnName19();
			table31 = (string)App.Strings.StringTable.TableName31();
			table32 = (string)App.Strings.StringTable.TableName32();
			table33 = (string)App.Strings.StringTable.TableName33();
			table34 = (string)App.Strings.StringTable.TableName34();
			table35 = (string)App.Strings.StringTable.TableName35();
			table36 = (string)App.Strings.StringTable.ColumnName73();
			table37 = (string)App.Strings.StringTable.ColumnName48();
			table38 = (string)App.Strings.StringTable.ColumnName74();
			table39 = (string)App.Strings.StringTable.ColumnName75();
			table40 = (string)App.Strings.StringTable.ColumnName76();
			table41 = (string)App.Strings.StringTable.ColumnName78();
			table42 = (string)App.Strings.StringTable.ColumnName79();
			table43 = (string)App.Strings.StringTable.ColumnName47();
			table44 = (string)App.Strings.StringTable.ColumnName14();
			table45 = (string)App.Strings.StringTable.ColumnName15();
			table46 = (string)App.Strings.StringTable.TableName46();
			table47 = (string)App.Strings.StringTable.ColumnName52();
			table48 = (string)App.Strings.StringTable.TableName48();
			table49 = (string)App.Strings.StringTable.TableName49();
			table50 = (string)App.Strings.StringTable.TableName50();
			table51 = (string)App.Strings.StringTable.TableName51();
			table52 = (string)App.Strings.StringTable.TableName52();
			table53 = (string)App.Strings.StringTable.ColumnName80();
		}

		/// <summary>
		/// Members take the values 0 (Table00) through 53 (Table53) in declaration order. Inserting
		/// a member in the middle of the list shifts the number of every member after it.
		/// </summary>
		internal enum TableId
		{
			Table00,
			Table01,
			Table02,
			Table03,
			Table04,
			Table05,
			Table06,
			Table07,
			Table08,
			Table09,
			Table10,
			Table11,
			Table12,
			Table13,
			Table14,
			Table15,
			Table16,
			Table17,
			Table18,
			Table19,
			Table20,
			Table21,
			Table22,
			Table23,
			Table24,
			Table25,
			Table26,
			Table27,
			Table28,
			Table29,
			Table30,
			Table31,
			Table32,
			Table33,
			Table34,
			Table35,
			Table36,
			Table37,
			Table38,
			Table39,
			Table40,
			Table41,
			Table42,
			Table43,
			Table44,
			Table45,
			Table46,
			Table47,
			Table48,
			Table49,
			Table50,
			Table51,
			Table52,
			Table53,
		}
	}

	/// <summary>
	/// This class derives from SQLite.TableAttribute, so code that looks up TableAttribute on a row
	/// class gets this instance with its resolved name. The base-constructor call resolves the id
	/// when reflection creates the attribute object, and that may be the first use of TableNames.
	/// </summary>
	class NamedTableNameAttribute : SQLite.TableAttribute
	{
		internal NamedTableNameAttribute(TableNames.TableId id)
            : base(TableNames.GetName(id))
        {
        }
	}

	/// <summary>
	/// Column counterpart of NamedTableNameAttribute: it resolves the id through the same
	/// TableNames registry and hands the name to SQLite.ColumnAttribute.
	/// </summary>
	class NamedColumnNameAttribute : SQLite.ColumnAttribute
	{
		internal NamedColumnNameAttribute(TableNames.TableId id)
            :base(TableNames.GetName(id))
        {
        }
	}

	[NamedTableName(TableNames.TableId.Table36)]

	public partial class PageCounters
	{
		private int id;

		private int ownerId;

		private int count;

		private int minimum;

		private int maximum;
	}

	[NamedTableName(TableNames.TableId.Table41)]

	public partial class PageTemplate
	{
		private int id;

		private string text;
	}

	[NamedTableName(TableNames.TableId.Table42)]

	public partial class PageFormat
	{
		private int id;

		private string text;
	}

	[NamedTableName(TableNames.TableId.Table43)]

	public partial class PageHistory
	{
		private int id;

		private ushort code;

		private ushort subCode;

		private ActuatorLevel level;

		private int order;

		private string name;

		private string description;

		/// <summary>
		/// Holds PageSection objects, and each PageSection carries its own historyId field.
		/// </summary>
		private PageSection[] sections;

		/// <summary>
		/// Code is passed as argument 0 and SubCode as argument 1 to a format string read from
		/// StringTable.
		/// </summary>
		public override string ToString()
		{
			return String.Format((string)App.Strings.StringTable.PageHistoryFormat(), Code, SubCode);
		}
	}

	[NamedTableName(TableNames.TableId.Table48)]

	public partial class PageSection
	{
		private int id;

		private int historyId;

		private int offset;

		private int length;

		private ActuatorMode mode;
		private byte[] data;
	}

	[NamedTableName(TableNames.TableId.Table53)]

	public partial class PageVersion
	{
		private int id;

		private string text;
	}
}
