using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace App.Devices
{
	static partial class ProtocolEntryTable
	{
		internal partial class StringEntry
		{
			/// <summary>The entry's own name (the command an STN adapter knows the protocol by).</summary>
			internal string Name { get => name; set => name = value; }

			/// <summary>The command that selects the protocol.</summary>
			internal string Command { get => command; set => command = value; }

			/// <summary>True when <see cref="Command"/> is whole, with nothing to add after it.</summary>
			internal bool CompletesCommand { get => completesCommand; set => completesCommand = value; }

			/// <summary>How the adapter names the protocol family when it reports it (ATDP).</summary>
			internal string ReportedName { get => reportedName; set => reportedName = value; }

			/// <summary>The family name the session expects to see reported.</summary>
			internal string ExpectedName { get => expectedName; set => expectedName = value; }

			/// <summary>A regular expression for a line of the protocol's answers that needs rewriting; empty for none.</summary>
			internal string Pattern { get => pattern; set => pattern = value; }

			/// <summary>What a line matching <see cref="Pattern"/> becomes ($1 = the first group).</summary>
			internal string Replacement { get => replacement; set => replacement = value; }
		}

		private partial class EntryGroups
		{
			internal void Add(string key, StringEntry entry)
			{
				List<StringEntry> list;
				if (!groups.TryGetValue(key, out list))
				{
					list = new List<StringEntry>();
					groups.Add(key, list);
				}
				list.Add(entry);
			}

			internal IList<StringEntry> Find(string key)
			{
				List<StringEntry> list;
				return key != null && groups.TryGetValue(key, out list) ? list : new List<StringEntry>(0);
			}
		}

		/// <summary>The command that selects <paramref name="protocol"/> (ATSP0 .. ATSPC).</summary>
		internal static string SelectCommand(DeviceStatus protocol)
		{
			switch (protocol)
			{
				case DeviceStatus.SAEJ1850PWM: return Protocol02;
				case DeviceStatus.SAEJ1850VPW: return Protocol18;
				case DeviceStatus.ISO9141_2: return Protocol05;
				case DeviceStatus.ISO14230_4KWP_5BAUD: return Protocol21;
				case DeviceStatus.ISO14230_4KWP_FAST: return Protocol06;
				case DeviceStatus.ISO15765_4CAN_11_500: return Protocol22;
				case DeviceStatus.ISO15765_4CAN_29_500: return Protocol09;
				case DeviceStatus.ISO15765_4CAN_11_250: return Protocol08;
				case DeviceStatus.ISO15765_4CAN_29_250: return Protocol10;
				case DeviceStatus.SAEJ1939CAN_29_250: return Protocol13;
				case DeviceStatus.UserCAN1_11_125: return Protocol17;
				case DeviceStatus.UserCAN2_11_50: return Protocol25;
				default: return Protocol01;
			}
		}

		/// <summary>The entries of the protocol <paramref name="protocol"/> (its select command's group).</summary>
		internal static IList<StringEntry> Lookup(DeviceStatus protocol)
		{
			return entryGroups.Find(SelectCommand(protocol));
		}

		/// <summary>A line of an answer on <paramref name="protocol"/>, rewritten by the protocol's patterns.</summary>
		internal static string Clean(DeviceStatus protocol, string line)
		{
			foreach (StringEntry entry in Lookup(protocol))
				if (!string.IsNullOrEmpty(entry.Pattern))
					line = Regex.Replace(line, entry.Pattern, entry.Replacement ?? string.Empty);
			return line;
		}
	}
}
