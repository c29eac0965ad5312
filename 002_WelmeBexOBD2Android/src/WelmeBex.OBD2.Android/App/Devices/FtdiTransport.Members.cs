using System;
using System.IO;
using System.Text;
using Com.Ftdi.J2xx;

namespace App.Devices
{
	//////////////////////////////////////////////////////////////////////////////
	//
	//	A USB adapter with an FTDI serial chip, opened through the D2xx driver.
	//
	internal partial class FtdiTransport
	{
		/// <summary>The ELM327's serial speed out of reset.</summary>
		internal const int BaudRate = 38400;
		private int readTimeout = DeviceSession.DefaultTimeoutMs;

		internal override bool IsOpen => device != null && device.IsOpen;

		internal override int ReadQueueSize => stream == null ? 0 : stream.Available;

		internal override int WriteQueueSize => 0;

		/// <summary>The index of the opened device on the USB bus.</summary>
		internal int PortIndex => portIndex;

		internal override void Open()
		{
			if (IsOpen)
				return;
			message = connection.Device as DataMessage;
			BluetoothDeviceInfo info = connection.Device as BluetoothDeviceInfo;
			if (message == null && info != null && info.IsFtdi)
				message = new DataMessage(new DeviceKey(info.Name, info.Address), info.Name);
			D2xxManager manager = D2xxManager.GetInstance(connection.Context);
			int count = manager.CreateDeviceInfoList(connection.Context);
			portIndex = -1;
			for (int i = 0; i < count && portIndex < 0; i++)
			{
				D2xxManager.FtDeviceInfoListNode node = manager.GetDeviceInfoListDetail(i);
				if (message == null || message.Key == null || string.IsNullOrEmpty(message.Key.Address)
					|| (node != null && string.Equals(node.SerialNumber, message.Key.Address, StringComparison.OrdinalIgnoreCase)))
					portIndex = i;
			}
			if (portIndex < 0)
				throw new DeviceException(DeviceTexts.Text35);
			string name = message == null ? DeviceTexts.Text23 : message.Name;
			connection.Report(string.Format(DeviceTexts.Text29, name));
			device = manager.OpenByIndex(connection.Context, portIndex);
			if (device == null)
			{
				connection.Report(DeviceTexts.Text37);
				throw new DeviceException(DeviceTexts.Text37);
			}
			device.SetBaudRate(BaudRate);
			device.SetDataCharacteristics(D2xxManager.FtDataBits8, D2xxManager.FtStopBits1, D2xxManager.FtParityNone);
			device.Purge(D2xxManager.FtPurgeRx | D2xxManager.FtPurgeTx);
			stream = new DeviceStream2(device) { ReadTimeout = readTimeout };
			connection.Report(string.Format(DeviceTexts.Text30, name));
		}

		internal override void Send(Message message)
		{
			if (!IsOpen)
				throw new NotConnectedException();
			byte[] bytes = Encoding.ASCII.GetBytes(message.Serialize());
			if (device.Write(bytes, bytes.Length, true) != bytes.Length)
				throw new NotConnectedException();
		}

		internal override Stream GetInputStream() => stream;

		internal override Stream GetOutputStream() => stream;

		internal override void Purge()
		{
			stream?.Discard();
		}

		/// <summary>The FTDI driver gives the only stream of a USB adapter; no other can be attached.</summary>
		internal override bool AttachStream(Stream link)
		{
			return false;
		}

		internal override void SetTimeouts(int readTimeout, int writeTimeout)
		{
			this.readTimeout = readTimeout;
			if (stream != null)
				stream.ReadTimeout = readTimeout;
		}

		internal override void Close()
		{
			if (device != null)
			{
				device.Close();
				device = null;
			}
			stream = null;
		}
	}
}
