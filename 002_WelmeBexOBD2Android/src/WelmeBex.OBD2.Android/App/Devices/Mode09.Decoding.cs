using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using WelmeBex.Resources;

namespace App.Devices
{
	public partial class FlagReading
	{
		private byte flags;

		/// <summary>The flag byte.</summary>
		public byte Flags => flags;

		// The byte's bits as shown, highest first, in two groups of four: "0000 0101".
		private void ApplyFlags(byte value)
		{
			flags = value;
			string bits = Convert.ToString(value, 2).PadLeft(8, '0');
			DisplayText = bits.Substring(0, 4) + " " + bits.Substring(4);
		}
	}

	/// <summary>One in-use performance tracking counter of SAE J1979 service $09 (InfoType $08 spark, $0B compression ignition).</summary>
	public class PerformanceCounter
	{
		internal PerformanceCounter(int index, bool compressionIgnition, int value)
		{
			Index = index;
			IsCompressionIgnition = compressionIgnition;
			Value = value;
		}

		/// <summary>The counter's place in its InfoType's answer.</summary>
		public int Index { get; }

		/// <summary>True for the counters of a compression ignition (diesel) engine (InfoType $0B).</summary>
		public bool IsCompressionIgnition { get; }

		public int Value { get; }

		/// <summary>The spark ignition counter this is, when it is one.</summary>
		public PerformanceTrackerCount? SparkCounter => IsCompressionIgnition ? (PerformanceTrackerCount?)null : (PerformanceTrackerCount)Index;

		/// <summary>The compression ignition counter this is, when it is one.</summary>
		public CompressionPerformanceCount? CompressionCounter => IsCompressionIgnition ? (CompressionPerformanceCount)Index : (CompressionPerformanceCount?)null;

		/// <summary>What the counter counts.</summary>
		public string Name => IsCompressionIgnition
			? (Enum.IsDefined(typeof(CompressionPerformanceCount), Index) ? ResourceUtilities.GetDescription((CompressionPerformanceCount)Index) : Index.ToString(CultureInfo.CurrentCulture))
			: (Enum.IsDefined(typeof(PerformanceTrackerCount), Index) ? ResourceUtilities.GetDescription((PerformanceTrackerCount)Index) : Index.ToString(CultureInfo.CurrentCulture));

		public override string ToString()
		{
			return Name + App.Strings.StringTable.LabelSeparator() + Value.ToString(CultureInfo.CurrentCulture);
		}
	}

	/// <summary>
	/// What one module tells of the vehicle by SAE J1979 service $09: VIN (InfoType $02), calibration ids ($04),
	/// calibration verification numbers ($06), in-use performance counters ($08, $0B) and ECU name ($0A).
	/// On CAN an answer is InfoType, number of data items, data; on the older protocols each message is InfoType,
	/// message number and four data bytes, the messages of an InfoType making up its data.
	/// </summary>
	public class VehicleInformation
	{
		private readonly List<int> supported = new List<int>();
		private readonly List<string> calibrationIds = new List<string>();
		private readonly List<string> verificationNumbers = new List<string>();
		private readonly List<PerformanceCounter> counters = new List<PerformanceCounter>();

		internal VehicleInformation(DeviceAddress address)
		{
			Address = address;
		}

		/// <summary>The module that answered.</summary>
		public DeviceAddress Address { get; }

		/// <summary>The InfoTypes the module supports (InfoType $00 answer), the range ids left out.</summary>
		public IList<int> SupportedInfoTypes => supported;

		/// <summary>The vehicle identification number (17 characters), or null.</summary>
		public string Vin { get; private set; }

		/// <summary>The module's calibration ids (up to 16 characters each).</summary>
		public IList<string> CalibrationIds => calibrationIds;

		/// <summary>The calibration verification numbers, as 8 hex digits each ("1791BC82").</summary>
		public IList<string> VerificationNumbers => verificationNumbers;

		/// <summary>The in-use performance tracking counters, in the order of the answer.</summary>
		public IList<PerformanceCounter> Counters => counters;

		/// <summary>True when the counters are those of a compression ignition engine (InfoType $0B).</summary>
		public bool IsCompressionIgnition { get; private set; }

		/// <summary>The ECU name ("ECM-EngineControl"), or null.</summary>
		public string EcuName { get; private set; }

		/// <summary>The request of InfoType <paramref name="infoType"/>.</summary>
		public static ab.RequestInfo Request(int infoType)
		{
			return new ab.RequestInfo(0x09, (byte)infoType);
		}

		/// <summary>The first VIN any module reports, or null.</summary>
		public static string DecodeVin(IEnumerable<ResponseData> answers, DeviceStatus protocol = DeviceStatus.Automatic)
		{
			return Decode(answers, protocol).Select(info => info.Vin).FirstOrDefault(vin => !string.IsNullOrEmpty(vin));
		}

		/// <summary>
		/// The vehicle information of each module, from its answers to $09 requests (any InfoTypes, in any order), in the
		/// order the modules answered. <paramref name="protocol"/> Automatic tells the older protocols' messages by their size.
		/// </summary>
		public static List<VehicleInformation> Decode(IEnumerable<ResponseData> answers, DeviceStatus protocol = DeviceStatus.Automatic)
		{
			List<VehicleInformation> modules = new List<VehicleInformation>();
			if (answers == null)
				return modules;
			Dictionary<DeviceAddress, VehicleInformation> byModule = new Dictionary<DeviceAddress, VehicleInformation>();
			Dictionary<Tuple<DeviceAddress, int>, SortedDictionary<int, byte[]>> messages = new Dictionary<Tuple<DeviceAddress, int>, SortedDictionary<int, byte[]>>();
			foreach (ResponseData answer in answers)
			{
				byte[] data = answer.Data;
				if (data == null || data.Length < 2)
					continue;
				VehicleInformation info;
				if (!byModule.TryGetValue(answer.Address, out info))
				{
					byModule.Add(answer.Address, info = new VehicleInformation(answer.Address));
					modules.Add(info);
				}
				int infoType = data[0];
				if (infoType % 0x20 == 0)
				{
					info.AddSupported(infoType, data.Skip(data.Length - 4).ToArray());
					continue;
				}
				if (IsLegacy(data, protocol))
				{
					Tuple<DeviceAddress, int> key = Tuple.Create(answer.Address, infoType);
					SortedDictionary<int, byte[]> parts;
					if (!messages.TryGetValue(key, out parts))
						messages.Add(key, parts = new SortedDictionary<int, byte[]>());
					parts[data[1]] = data.Skip(2).ToArray();
					continue;
				}
				info.Apply(infoType, data[1], data.Skip(2).ToArray());
			}
			foreach (KeyValuePair<Tuple<DeviceAddress, int>, SortedDictionary<int, byte[]>> entry in messages)
			{
				byte[] payload = entry.Value.Values.SelectMany(part => part).ToArray();
				byModule[entry.Key.Item1].Apply(entry.Key.Item2, -1, payload);
			}
			return modules;
		}

		// A message of the older protocols: InfoType, message number, four data bytes (the message counts $01, $03...
		// are a single byte and carry nothing to decode).
		private static bool IsLegacy(byte[] data, DeviceStatus protocol)
		{
			if (protocol != DeviceStatus.Automatic && CodeLookup.IsCan(protocol))
				return false;
			return data.Length == 6 && data[1] >= 1;
		}

		private void AddSupported(int range, byte[] bitmap)
		{
			if (bitmap.Length < 4)
				return;
			for (int bit = 0; bit < 32; bit++)
				if ((bitmap[bit / 8] & 0x80 >> bit % 8) != 0 && (range + bit + 1) % 0x20 != 0 && !supported.Contains(range + bit + 1))
					supported.Add(range + bit + 1);
		}

		// The data of one InfoType; count is the CAN number of data items, -1 for the older protocols' joined messages.
		private void Apply(int infoType, int count, byte[] payload)
		{
			switch (infoType)
			{
				case 0x02:
					Vin = Text(payload);
					break;
				case 0x04:
					foreach (byte[] item in Items(payload, 16, count))
					{
						string id = Text(item);
						if (id.Length > 0)
							calibrationIds.Add(id);
					}
					break;
				case 0x06:
					foreach (byte[] item in Items(payload, 4, count))
						verificationNumbers.Add(CodeLookup.ToHexString(item).Replace(" ", string.Empty));
					break;
				case 0x08:
				case 0x0B:
					counters.Clear();
					IsCompressionIgnition = infoType == 0x0B;
					int index = 0;
					foreach (byte[] item in Items(payload, 2, count))
						counters.Add(new PerformanceCounter(index++, IsCompressionIgnition, item[0] << 8 | item[1]));
					break;
				case 0x0A:
					EcuName = Text(payload);
					break;
			}
		}

		// count items of size bytes (all whole ones when count is -1).
		private static IEnumerable<byte[]> Items(byte[] payload, int size, int count)
		{
			int items = payload.Length / size;
			if (count >= 0)
				items = Math.Min(items, count);
			for (int i = 0; i < items; i++)
				yield return payload.Skip(i * size).Take(size).ToArray();
		}

		// The printable ASCII characters of the bytes (the padding bytes $00 left out).
		private static string Text(byte[] bytes)
		{
			StringBuilder text = new StringBuilder(bytes.Length);
			foreach (byte b in bytes)
				if (b >= 0x20 && b < 0x7F)
					text.Append((char)b);
			return text.ToString().Trim();
		}
	}
}
