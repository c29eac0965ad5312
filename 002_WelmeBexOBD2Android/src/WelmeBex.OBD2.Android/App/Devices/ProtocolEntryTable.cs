/*
 * Builds, once, a static table that groups StringEntry records under protocol key strings.
 * Twenty-five key fields are read from StringTable by field initializers. C# runs those
 * initializers before the static constructor body, which creates one StringEntry per key, adds it
 * with that key to a local EntryGroups, and only then publishes the result to entryGroups.
 * EntryGroups keeps a dictionary from key to a list of entries and exposes it through non-generic
 * enumeration. DataReceivedEventArgs, an event-argument type carrying a byte buffer, shares the
 * file.
 */
using System;
using System.Collections.Generic;

namespace App.Devices
{
	static partial class ProtocolEntryTable
	{
		internal partial class StringEntry
		{
			/// <summary>
			/// Every entry built in the static constructor sets the Name, Command, ReportedName,
			/// ExpectedName, Pattern and Replacement properties. None of them sets
			/// CompletesCommand.
			/// </summary>
			private string name;
			private string command;
			/// <summary>
			/// No initializer below touches this flag, so every entry keeps the value it had at
			/// construction.
			/// </summary>
			private bool completesCommand;
			/// <summary>
			/// In every entry below, ReportedName and ExpectedName are filled from the same
			/// StringTable method.
			/// </summary>
			private string reportedName;
			private string expectedName;
			/// <summary>
			/// Pattern and Replacement come in fixed pairs tied to the ReportedName source: ysk
			/// goes with ysl for both, ysn with yso and ysp, ysz with yta and ytb, and yte with ytf
			/// and ytg.
			/// </summary>
			private string pattern;
			private string replacement;
		};

		private partial class EntryGroups : System.Collections.IEnumerable
		{
			/// <summary>
			/// Maps each key string to a list, so the structure can hold more than one entry per
			/// key. Keys use the default ordinal, case-sensitive string comparer, and the readonly
			/// field keeps the same dictionary for the instance's lifetime.
			/// </summary>
			private readonly Dictionary<string, List<StringEntry>> groups = new Dictionary<string, List<StringEntry>>();

			/// <summary>
			/// Enumeration yields the dictionary's KeyValuePair&lt;string,
			/// List&lt;StringEntry&gt;&gt; items boxed as object, so callers must cast. Dictionary
			/// promises no order, so the Add order below is not an enumeration order. Changing the
			/// dictionary mid-enumeration makes the enumerator throw InvalidOperationException.
			/// </summary>
			public System.Collections.IEnumerator GetEnumerator()
			{
				return groups.GetEnumerator();
			}
		}

		/// <summary>
		/// Key strings for the groups. C# runs each initializer before the static constructor body,
		/// so all keys are set when used below.
		/// </summary>
		static readonly string Protocol01 = App.Strings.StringTable.yrl();
		static readonly string Protocol02 = App.Strings.StringTable.yrm();
		static readonly string Protocol03 = App.Strings.StringTable.yrn();
		static readonly string Protocol04 = App.Strings.StringTable.yro();
		static readonly string Protocol05 = App.Strings.StringTable.yrp();
		static readonly string Protocol06 = App.Strings.StringTable.yrq();
		/// <summary>
		/// Protocol07 is read from the same StringTable method as Protocol01, so if that method
		/// returns equal text, both Add calls below use the same key.
		/// </summary>
		static readonly string Protocol07 = App.Strings.StringTable.yrl();
		static readonly string Protocol08 = App.Strings.StringTable.yrr();
		static readonly string Protocol09 = App.Strings.StringTable.yrs();
		static readonly string Protocol10 = App.Strings.StringTable.yrt();
		static readonly string Protocol11 = App.Strings.StringTable.yru();
		static readonly string Protocol12 = App.Strings.StringTable.yrv();
		static readonly string Protocol13 = App.Strings.StringTable.yrw();
		static readonly string Protocol14 = App.Strings.StringTable.yrx();
		static readonly string Protocol15 = App.Strings.StringTable.yry();
		static readonly string Protocol16 = App.Strings.StringTable.yrz();
		static readonly string Protocol17 = App.Strings.StringTable.ysa();
		static readonly string Protocol18 = App.Strings.StringTable.ysb();
		static readonly string Protocol19 = App.Strings.StringTable.ysc();
		static readonly string Protocol20 = App.Strings.StringTable.ysd();
		static readonly string Protocol21 = App.Strings.StringTable.yse();
		static readonly string Protocol22 = App.Strings.StringTable.ysf();
		static readonly string Protocol23 = App.Strings.StringTable.ysg();
		static readonly string Protocol24 = App.Strings.StringTable.ysh();
		static readonly string Protocol25 = App.Strings.StringTable.ysi();
		/// <summary>
		/// Stays null until the last step of the static constructor. As a static readonly field it
		/// can be assigned only during type initialization.
		/// </summary>
		private static readonly ProtocolEntryTable.EntryGroups entryGroups;

		/// <summary>
		/// Runs once, after the Protocol field initializers and before any static member of the
		/// type is used. If any StringTable call or Add throws, the type fails to initialize and
		/// every later access throws TypeInitializationException.
		/// </summary>
		static ProtocolEntryTable()
		{
			// The table is built in a local and assigned to entryGroups only after every Add, so
			// the static field never refers to a half-filled table.
			EntryGroups groups = new EntryGroups();
			// Entries are added in a fixed order that does not follow the field numbering (01, 07,
			// 02, 03, 08, 10, 22, 04, and so on). Each of the 25 key fields is used exactly once.
			groups.Add(Protocol01, new StringEntry() {
				Name = App.Strings.StringTable.ysj(),
				Command = App.Strings.StringTable.yrl(),
				ReportedName = App.Strings.StringTable.ysk(),
				ExpectedName = App.Strings.StringTable.ysk(),
				Pattern = App.Strings.StringTable.ysl(),
				Replacement = App.Strings.StringTable.ysl()
			});
			// As in the Protocol01 entry, Command comes from yrl, the same method that supplies
			// both Protocol01 and Protocol07.
			groups.Add(Protocol07, new StringEntry() {
				Name = App.Strings.StringTable.ysm(),
				Command = App.Strings.StringTable.yrl(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			// Command shares its source method with the key Protocol02, while Name has its own.
			// The Protocol01, Protocol07 and Protocol22 entries follow the same shape.
			groups.Add(Protocol02, new StringEntry() {
				Name = App.Strings.StringTable.ysq(),
				Command = App.Strings.StringTable.yrm(),
				ReportedName = App.Strings.StringTable.ysk(),
				ExpectedName = App.Strings.StringTable.ysk(),
				Pattern = App.Strings.StringTable.ysl(),
				Replacement = App.Strings.StringTable.ysl()
			});
			// The key, Name and Command all come from one StringTable method, yrn. The same holds
			// for 04, 11, 12, 14, 15, 16, 18, 19, 20 and 24.
			groups.Add(Protocol03, new StringEntry() {
				Name = App.Strings.StringTable.yrn(),
				Command = App.Strings.StringTable.yrn(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			// Neither Name nor Command shares the key's source method. The same is true for 10, 05
			// and 06, and for 09, 13 and 23, where Name and Command share one method with each
			// other.
			groups.Add(Protocol08, new StringEntry() {
				Name = App.Strings.StringTable.ysr(),
				Command = App.Strings.StringTable.yss(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			groups.Add(Protocol10, new StringEntry() {
				Name = App.Strings.StringTable.yst(),
				Command = App.Strings.StringTable.ypk(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			groups.Add(Protocol22, new StringEntry() {
				Name = App.Strings.StringTable.ysu(),
				Command = App.Strings.StringTable.ysf(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			groups.Add(Protocol04, new StringEntry() {
				Name = App.Strings.StringTable.yro(),
				Command = App.Strings.StringTable.yro(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			groups.Add(Protocol09, new StringEntry() {
				Name = App.Strings.StringTable.ysv(),
				Command = App.Strings.StringTable.ysv(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			groups.Add(Protocol11, new StringEntry() {
				Name = App.Strings.StringTable.yru(),
				Command = App.Strings.StringTable.yru(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			groups.Add(Protocol12, new StringEntry() {
				Name = App.Strings.StringTable.yrv(),
				Command = App.Strings.StringTable.yrv(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			groups.Add(Protocol13, new StringEntry() {
				Name = App.Strings.StringTable.ysw(),
				Command = App.Strings.StringTable.ysw(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			groups.Add(Protocol14, new StringEntry() {
				Name = App.Strings.StringTable.yrx(),
				Command = App.Strings.StringTable.yrx(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			groups.Add(Protocol15, new StringEntry() {
				Name = App.Strings.StringTable.yry(),
				Command = App.Strings.StringTable.yry(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			// Protocol05 is the only entry using the ysz, yta and ytb sources. Protocol06 and
			// Protocol21 share the yte, ytf and ytg sources.
			groups.Add(Protocol05, new StringEntry() {
				Name = App.Strings.StringTable.ysx(),
				Command = App.Strings.StringTable.ysy(),
				ReportedName = App.Strings.StringTable.ysz(),
				ExpectedName = App.Strings.StringTable.ysz(),
				Pattern = App.Strings.StringTable.yta(),
				Replacement = App.Strings.StringTable.ytb()
			});
			groups.Add(Protocol06, new StringEntry() {
				Name = App.Strings.StringTable.ytc(),
				Command = App.Strings.StringTable.ytd(),
				ReportedName = App.Strings.StringTable.yte(),
				ExpectedName = App.Strings.StringTable.yte(),
				Pattern = App.Strings.StringTable.ytf(),
				Replacement = App.Strings.StringTable.ytg()
			});
			groups.Add(Protocol16, new StringEntry() {
				Name = App.Strings.StringTable.yrz(),
				Command = App.Strings.StringTable.yrz(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			// Name shares the key's source method, but Command comes from a separate one.
			// Protocol21 and Protocol25 follow the same shape.
			groups.Add(Protocol17, new StringEntry() {
				Name = App.Strings.StringTable.ysa(),
				Command = App.Strings.StringTable.yth(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			// With Protocol01 and Protocol02, this is one of three entries in the ysk and ysl
			// family. Every entry other than these and 05, 06 and 21, nineteen in all, uses ysn,
			// yso and ysp.
			groups.Add(Protocol18, new StringEntry() {
				Name = App.Strings.StringTable.ysb(),
				Command = App.Strings.StringTable.ysb(),
				ReportedName = App.Strings.StringTable.ysk(),
				ExpectedName = App.Strings.StringTable.ysk(),
				Pattern = App.Strings.StringTable.ysl(),
				Replacement = App.Strings.StringTable.ysl()
			});
			groups.Add(Protocol19, new StringEntry() {
				Name = App.Strings.StringTable.ysc(),
				Command = App.Strings.StringTable.ysc(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			groups.Add(Protocol20, new StringEntry() {
				Name = App.Strings.StringTable.ysd(),
				Command = App.Strings.StringTable.ysd(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			groups.Add(Protocol21, new StringEntry() {
				Name = App.Strings.StringTable.yse(),
				Command = App.Strings.StringTable.yti(),
				ReportedName = App.Strings.StringTable.yte(),
				ExpectedName = App.Strings.StringTable.yte(),
				Pattern = App.Strings.StringTable.ytf(),
				Replacement = App.Strings.StringTable.ytg()
			});
			groups.Add(Protocol23, new StringEntry() {
				Name = App.Strings.StringTable.ytj(),
				Command = App.Strings.StringTable.ytj(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			groups.Add(Protocol24, new StringEntry() {
				Name = App.Strings.StringTable.ysh(),
				Command = App.Strings.StringTable.ysh(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			groups.Add(Protocol25, new StringEntry() {
				Name = App.Strings.StringTable.ysi(),
				Command = App.Strings.StringTable.ymi(),
				ReportedName = App.Strings.StringTable.ysn(),
				ExpectedName = App.Strings.StringTable.ysn(),
				Pattern = App.Strings.StringTable.yso(),
				Replacement = App.Strings.StringTable.ysp()
			});
			// Readonly fixes which EntryGroups instance this field refers to after initialization,
			// not the contents of its dictionary.
			entryGroups = groups;
		}
	}

	public partial class DataReceivedEventArgs : EventArgs
	{
		/// <summary>
		/// Holds the received bytes; the constructor sets them through the Data property rather
		/// than this field directly.
		/// </summary>
		byte[] data;
		/// <summary>
		/// The buffer is handed to Data as is, with no null or length check in this constructor.
		/// </summary>
		public DataReceivedEventArgs(byte[] dataBuffer) { Data = dataBuffer; }
	}
}
