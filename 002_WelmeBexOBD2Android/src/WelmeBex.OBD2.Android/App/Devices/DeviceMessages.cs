using System.Collections.Generic;
using System.Text.Json.Nodes;

namespace App.Devices
{
	public partial class CommandMessage
	{
		public CommandMessage(string command) : this()
		{
			text = command;
		}

		/// <summary>The command as typed ("ATZ", "010C").</summary>
		public string Text { get => text; set => text = value; }

		/// <summary>The command as the adapter takes it: ended by a carriage return.</summary>
		internal override string Serialize()
		{
			return (text ?? string.Empty) + "\r";
		}

		public override string ToString()
		{
			return text ?? string.Empty;
		}
	}

	public partial class DataMessage
	{
		/// <summary>The name the device is shown with.</summary>
		public string Name => name;

		/// <summary>The device's name and address (a USB adapter's serial number).</summary>
		public DeviceKey Key => deviceKey;

		/// <summary>The discovery that found the device, if any.</summary>
		public DeviceDiscovery Discovery { get => discovery; internal set => discovery = value; }

		/// <summary>The device as a JSON object (deviceName, deviceAddress), to keep in the settings.</summary>
		internal override string Serialize()
		{
			JsonObject json = new JsonObject
			{
				[DeviceTexts.Text20] = name,
				[DeviceTexts.Text21] = deviceKey == null ? null : deviceKey.Address
			};
			return json.ToJsonString();
		}

		public override string ToString()
		{
			return name ?? (deviceKey == null ? string.Empty : deviceKey.ToString());
		}
	}

	public partial class DeviceKey
	{
		/// <summary>The name Bluetooth OBD adapters usually carry ("OBDII").</summary>
		public static string DefaultName => defaultName;

		public string Name { get => name; private set => name = value; }

		public string Address { get => address; private set => address = value; }

		/// <summary>True when the key has no address, so it is shown by its name alone.</summary>
		public bool IsNameOnly => string.IsNullOrEmpty(address);
	}

	internal partial class UniqueNameSet
	{
		/// <summary><paramref name="name"/>, or, when it is taken, the name with the first free number after it ("Engine 2").</summary>
		internal string Add(string name)
		{
			string candidate = name ?? string.Empty;
			for (int n = 2; names.Contains(candidate); n++)
				candidate = name + " " + n;
			names.Add(candidate);
			return candidate;
		}

		internal void Clear()
		{
			names.Clear();
		}

		internal int Count => names.Count;
	}

	internal partial class DeviceStream2
	{
		/// <summary>The number of received bytes not read yet.</summary>
		internal int Available => unreadBuffer.Count + ftdi.QueueStatus;

		/// <summary>Drops the received bytes not read yet.</summary>
		internal void Discard()
		{
			unreadBuffer.Clear();
			ftdi.Purge(Com.Ftdi.J2xx.D2xxManager.FtPurgeRx);
		}
	}
}
