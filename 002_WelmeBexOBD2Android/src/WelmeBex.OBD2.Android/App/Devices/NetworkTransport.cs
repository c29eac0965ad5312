using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
using ac;

namespace App.Devices
{
	//////////////////////////////////////////////////////////////////////////////
	//
	//	A Wi-Fi adapter: a TCP connection to the host and port of the connection
	//	settings' endpoint.
	//
	internal class NetworkTransport : Transport
	{
		private TcpClient client;
		private CommandChannel channel;
		private DeviceStream stream;
		private int readTimeout = DeviceSession.DefaultTimeoutMs;
		private int writeTimeout = DeviceSession.DefaultTimeoutMs;

		internal NetworkTransport(DeviceBridge bridge) : base(bridge)
		{
		}

		internal override bool IsOpen => channel != null && channel.State == ConnectorStatus.Connected;

		internal override int ReadQueueSize => stream == null ? 0 : stream.Available;

		internal override int WriteQueueSize => 0;

		internal override void Open()
		{
			if (IsOpen)
				return;
			NetworkEndpoint endpoint = connection.Settings.Endpoint;
			if (endpoint == null || endpoint.Address == null || endpoint.Port <= 0)
				throw new ConfigurationException(s.ErrorMessages.NoEndpoint);
			connection.Report(string.Format(DeviceTexts.Text29, endpoint));
			TcpClient tcp = new TcpClient { NoDelay = true };
			try
			{
				int timeout = connection.Settings.UseTimeout && connection.Settings.Timeout > 0 ? (int)connection.Settings.Timeout : 10000;
				if (!tcp.ConnectAsync(endpoint.Address, endpoint.Port).Wait(timeout))
					throw new TimeoutException();
			}
			catch (Exception e)
			{
				tcp.Dispose();
				connection.Report(string.Format(DeviceTexts.Text31, endpoint));
				throw new DetailedDeviceException(string.Format(DeviceTexts.Text31, endpoint), (e.InnerException ?? e).Message, e);
			}
			client = tcp;
			NetworkStream network = tcp.GetStream();
			AttachStream(network);
			connection.Report(string.Format(DeviceTexts.Text30, endpoint));
		}

		internal override void Send(Message message)
		{
			if (!IsOpen)
				throw new NotConnectedException();
			channel.Send(Encoding.ASCII.GetBytes(message.Serialize()));
		}

		internal override Stream GetInputStream()
		{
			return stream;
		}

		internal override Stream GetOutputStream()
		{
			return stream;
		}

		internal override void Purge()
		{
			stream?.Discard();
		}

		/// <summary>Talks to the adapter over <paramref name="link"/> (any two-way stream) instead of a new connection.</summary>
		internal override bool AttachStream(Stream link)
		{
			if (link == null || !link.CanRead || !link.CanWrite)
				return false;
			channel?.Dispose();
			NetworkEndpoint endpoint = connection.Settings.Endpoint;
			channel = new CommandChannel(endpoint == null ? string.Empty : endpoint.ToString(), endpoint == null ? string.Empty : endpoint.ToString(), link, link);
			channel.Connect();
			stream = new DeviceStream(channel) { ReadTimeout = readTimeout, WriteTimeout = writeTimeout };
			return true;
		}

		internal override void SetTimeouts(int readTimeout, int writeTimeout)
		{
			this.readTimeout = readTimeout;
			this.writeTimeout = writeTimeout;
			if (stream != null)
			{
				stream.ReadTimeout = readTimeout;
				stream.WriteTimeout = writeTimeout;
			}
		}

		internal override void Close()
		{
			channel?.Dispose();
			channel = null;
			client?.Dispose();
			client = null;
			stream = null;
		}

		public override void Dispose()
		{
			Close();
			isDisposed = true;
		}
	}
}
