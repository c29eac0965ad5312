using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace App.Devices
{
	//////////////////////////////////////////////////////////////////////////////
	//
	//	A device connection over a pair of blocking streams (a socket's): a reader
	//	thread turns what arrives into DataReceived events, and each answer that
	//	ends with the adapter's prompt into a ResponseReceived event.
	//
	internal partial class CommandChannel : IDeviceConnection
	{
		private const byte Prompt = 62;
		private readonly Stream input;
		private readonly Stream output;
		private readonly CommandQueue queue;
		private readonly List<byte> answer = new List<byte>();
		private readonly object sendLock = new object();
		private Thread reader;
		private ConnectorStatus state = ConnectorStatus.Disconnected;

		/// <param name="chunkSize">Above 0, writes go out in pieces of at most this many bytes, in order, from a queue.</param>
		internal CommandChannel(string deviceName, string deviceAddress, Stream inputStream, Stream outputStream, int chunkSize = 0)
		{
			DeviceName = deviceName;
			DeviceAddress = deviceAddress;
			input = inputStream;
			output = outputStream;
			if (chunkSize > 0)
			{
				queue = new CommandQueue(outputStream, chunkSize);
				queue.Failed += (sender, e) => Lose();
			}
		}

		public ConnectorStatus State => state;

		public string DeviceName { get; }

		public string DeviceAddress { get; }

		internal CommandQueue Queue => queue;

		public event EventHandler StatusChanged;

		public event EventHandler ConnectionLost;

		public event EventHandler<DataReceivedEventArgs> DataReceived;

		/// <summary>Raised with each whole answer, up to and including the prompt.</summary>
		public event EventHandler<DataReceivedEventArgs> ResponseReceived;

		public bool Initialize()
		{
			return input != null && output != null && input.CanRead && output.CanWrite;
		}

		public void Connect()
		{
			if (state == ConnectorStatus.Connected)
				return;
			if (!Initialize())
				throw new NotConnectedException();
			SetState(ConnectorStatus.Connecting);
			reader = new Thread(ReadLoop) { IsBackground = true, Name = "Adapter reader" };
			SetState(ConnectorStatus.Connected);
			reader.Start();
		}

		public void Disconnect()
		{
			if (state == ConnectorStatus.Disconnected)
				return;
			SetState(ConnectorStatus.Disconnecting);
			CloseStreams();
			SetState(ConnectorStatus.Disconnected);
		}

		public void Send(byte[] data)
		{
			if (state != ConnectorStatus.Connected)
				throw new NotConnectedException();
			if (queue != null)
			{
				queue.Enqueue(data);
				return;
			}
			try
			{
				lock (sendLock)
				{
					output.Write(data, 0, data.Length);
					output.Flush();
				}
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException)
			{
				Lose();
				throw new NotConnectedException();
			}
		}

		public void Dispose()
		{
			Disconnect();
		}

		private void ReadLoop()
		{
			byte[] buffer = new byte[1024];
			try
			{
				int count;
				while (state == ConnectorStatus.Connected && (count = input.Read(buffer, 0, buffer.Length)) > 0)
				{
					byte[] chunk = new byte[count];
					Array.Copy(buffer, chunk, count);
					DataReceived?.Invoke(this, new DataReceivedEventArgs(chunk));
					CollectAnswer(chunk);
				}
			}
			catch (Exception e) when (e is IOException || e is ObjectDisposedException)
			{
			}
			Lose();
		}

		private void CollectAnswer(byte[] chunk)
		{
			foreach (byte b in chunk)
			{
				answer.Add(b);
				if (b == Prompt)
				{
					byte[] whole = answer.ToArray();
					answer.Clear();
					ResponseReceived?.Invoke(this, new DataReceivedEventArgs(whole));
				}
			}
		}

		private void Lose()
		{
			if (state != ConnectorStatus.Connected)
				return;
			SetState(ConnectorStatus.Disconnected);
			CloseStreams();
			ConnectionLost?.Invoke(this, EventArgs.Empty);
		}

		private void CloseStreams()
		{
			queue?.Dispose();
			try { input.Dispose(); } catch (IOException) { }
			try { output.Dispose(); } catch (IOException) { }
		}

		private void SetState(ConnectorStatus value)
		{
			state = value;
			StatusChanged?.Invoke(this, EventArgs.Empty);
		}
	}

	//////////////////////////////////////////////////////////////////////////////
	//
	//	Writes queued data to a stream from its own thread, in pieces of a fixed
	//	largest size (a Bluetooth LE characteristic takes 20 bytes at a time).
	//
	internal class CommandQueue : IDisposable
	{
		private readonly Stream output;
		private readonly int chunkSize;
		private readonly Queue<byte[]> pending = new Queue<byte[]>();
		private readonly Thread writer;
		private bool disposed;

		internal CommandQueue(Stream outputStream, int chunkSize)
		{
			output = outputStream;
			this.chunkSize = chunkSize;
			writer = new Thread(WriteLoop) { IsBackground = true, Name = "Adapter writer" };
			writer.Start();
		}

		/// <summary>Raised when everything queued has been written.</summary>
		internal event EventHandler Emptied;

		/// <summary>Raised when a write fails; the queue stops.</summary>
		internal event EventHandler Failed;

		/// <summary>The number of pieces waiting to be written.</summary>
		internal int Count
		{
			get { lock (pending) return pending.Count; }
		}

		internal void Enqueue(byte[] data)
		{
			lock (pending)
			{
				if (disposed)
					throw new NotConnectedException();
				for (int offset = 0; offset < data.Length; offset += chunkSize)
				{
					byte[] piece = new byte[Math.Min(chunkSize, data.Length - offset)];
					Array.Copy(data, offset, piece, 0, piece.Length);
					pending.Enqueue(piece);
				}
				Monitor.PulseAll(pending);
			}
		}

		public void Dispose()
		{
			lock (pending)
			{
				disposed = true;
				pending.Clear();
				Monitor.PulseAll(pending);
			}
		}

		private void WriteLoop()
		{
			while (true)
			{
				byte[] piece;
				lock (pending)
				{
					while (pending.Count == 0 && !disposed)
						Monitor.Wait(pending);
					if (disposed)
						return;
					piece = pending.Peek();
				}
				try
				{
					output.Write(piece, 0, piece.Length);
					output.Flush();
				}
				catch (Exception e) when (e is IOException || e is ObjectDisposedException)
				{
					Dispose();
					Failed?.Invoke(this, EventArgs.Empty);
					return;
				}
				bool empty;
				lock (pending)
				{
					if (pending.Count > 0 && ReferenceEquals(pending.Peek(), piece))
						pending.Dequeue();
					empty = pending.Count == 0;
					Monitor.PulseAll(pending);
				}
				if (empty)
					Emptied?.Invoke(this, EventArgs.Empty);
			}
		}
	}
}
