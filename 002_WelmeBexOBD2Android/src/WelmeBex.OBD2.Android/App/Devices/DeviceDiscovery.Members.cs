using System;
using System.Collections.Generic;
using System.Text;
using Android.Bluetooth;
using Android.Content;
using Com.Ftdi.J2xx;

namespace App.Devices
{
	public partial class DeviceDiscovery
	{
		/// <summary>The Android context the discovery runs in.</summary>
		public Context Context { get => context; private set => context = value; }

		/// <summary>True when the phone has Bluetooth.</summary>
		public bool IsSupported => BluetoothAdapter.DefaultAdapter != null;

		/// <summary>True when Bluetooth is turned on.</summary>
		public bool IsEnabled => IsSupported && BluetoothAdapter.DefaultAdapter.IsEnabled;

		/// <summary>The Bluetooth devices paired with the phone, adapters named like one (<see cref="DefaultName"/>) first.</summary>
		public IList<BluetoothDeviceInfo> GetPairedDevices()
		{
			if (!IsSupported)
				throw new DeviceException(DeviceTexts.Text24);
			if (!IsEnabled)
				throw new DeviceException(DeviceTexts.Text25);
			List<BluetoothDeviceInfo> found = new List<BluetoothDeviceInfo>();
			foreach (BluetoothDevice device in BluetoothAdapter.DefaultAdapter.BondedDevices)
				found.Add(new BluetoothDeviceInfo(device));
			found.Sort((a, b) => IsAdapterName(b.Name).CompareTo(IsAdapterName(a.Name)));
			return found;
		}

		/// <summary>The FTDI USB adapters plugged into the phone.</summary>
		public IList<BluetoothDeviceInfo> GetUsbDevices()
		{
			D2xxManager manager = D2xxManager.GetInstance(context);
			int count = manager.CreateDeviceInfoList(context);
			List<BluetoothDeviceInfo> found = new List<BluetoothDeviceInfo>(count);
			for (int i = 0; i < count; i++)
			{
				D2xxManager.FtDeviceInfoListNode node = manager.GetDeviceInfoListDetail(i);
				if (node != null)
					found.Add(BluetoothDeviceInfo.ForUsb(string.IsNullOrEmpty(node.Description) ? DeviceTexts.Text23 : node.Description, node.SerialNumber));
			}
			return found;
		}

		/// <summary>
		/// Connects to a paired Bluetooth device and asks it who it is (ATI); returns the answer ("ELM327 v1.5"),
		/// or null when the device cannot be reached or does not answer as an adapter.
		/// </summary>
		public string Probe(BluetoothDeviceInfo device, int timeoutMs = 5000)
		{
			BluetoothDevice remote = device == null ? null : device.Find();
			if (remote == null)
				return null;
			BluetoothSocket socket = remote.CreateRfcommSocketToServiceRecord(Java.Util.UUID.FromString(DeviceTexts.Text17));
			try
			{
				socket.Connect();
				using (ConnectionSession session = new ConnectionSession(new CommandChannel(device.Name, device.Address, socket.InputStream, socket.OutputStream)))
				{
					string answer = session.Execute(App.Strings.StringTable.son(), timeoutMs);
					return answer.Length == 0 || answer == "?" ? null : answer;
				}
			}
			catch (Exception e) when (e is System.IO.IOException || e is Java.IO.IOException || e is DeviceException)
			{
				return null;
			}
			finally
			{
				socket.Close();
			}
		}

		private static bool IsAdapterName(string name)
		{
			return name != null && (name.IndexOf(DefaultName, StringComparison.OrdinalIgnoreCase) >= 0
				|| name.IndexOf("OBD", StringComparison.OrdinalIgnoreCase) >= 0 || name.IndexOf("ELM", StringComparison.OrdinalIgnoreCase) >= 0);
		}
	}
}
