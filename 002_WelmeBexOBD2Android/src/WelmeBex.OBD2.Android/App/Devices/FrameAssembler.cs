using System;
using System.Collections.Generic;
using System.Globalization;

namespace App.Devices
{
	//////////////////////////////////////////////////////////////////////////////
	//
	//	Turns the hex lines of an ELM327 answer into whole messages, one per
	//	module: reads the header (CAN 11/29-bit or 3-byte), drops the check byte,
	//	and joins multi-frame ISO 15765-2 messages; with headers off, joins the
	//	CAN multi-frame lines after their length line ("014", "0:...", "1:...").
	//
	internal class FrameAssembler
	{
		private readonly MessageFormat format;
		private readonly bool isCan;
		private readonly DeviceAddress defaultAddress;
		private readonly Dictionary<DeviceAddress, Pending> pending = new Dictionary<DeviceAddress, Pending>();
		private readonly List<DeviceAddress> order = new List<DeviceAddress>();
		private uint sequence;

		internal FrameAssembler(MessageFormat format, bool isCan, DeviceAddress defaultAddress)
		{
			this.format = format;
			this.isCan = isCan;
			this.defaultAddress = defaultAddress;
		}

		/// <summary>Takes one line (hex digits, no spaces); returns the messages it completes.</summary>
		internal List<Message2> Add(string line)
		{
			List<Message2> done = new List<Message2>();
			switch (format)
			{
				case MessageFormat.Can11Bit:
				case MessageFormat.Can29Bit:
					// A line without a header (an adapter that ignores ATH1) is read as headers-off data.
					if (line.IndexOf(':') >= 0 || line.Length == 3 || (format == MessageFormat.Can11Bit && line.Length % 2 == 0))
						AddRawLine(line, done);
					else
						AddCanFrame(line, format == MessageFormat.Can11Bit ? 3 : 8, done);
					break;
				case MessageFormat.ThreeByteHeader:
					byte[] frame = ToBytes(line);
					if (frame.Length < 5)
						throw new InvalidResponseException();
					byte[] data = new byte[frame.Length - 4];
					Array.Copy(frame, 3, data, 0, data.Length);
					done.Add(Finish(new DeviceAddress(frame[2]), data, true, 0));
					break;
				default:
					AddRawLine(line, done);
					break;
			}
			return done;
		}

		/// <summary>The messages still missing frames at the end of the answer (marked not complete).</summary>
		internal List<Message2> Flush()
		{
			List<Message2> rest = new List<Message2>();
			foreach (DeviceAddress address in order)
			{
				Pending p;
				if (pending.TryGetValue(address, out p))
					rest.Add(Finish(address, p.Data.ToArray(), false, p.Next));
			}
			pending.Clear();
			order.Clear();
			return rest;
		}

		private void AddCanFrame(string line, int headerDigits, List<Message2> done)
		{
			if (line.Length < headerDigits + 2 || (line.Length - headerDigits) % 2 != 0)
				throw new InvalidResponseException();
			uint id = uint.Parse(line.Substring(0, headerDigits), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			DeviceAddress address = headerDigits == 3 ? new DeviceAddress((ushort)id)
				: new DeviceAddress((ushort)(id & 0xFFFF)) { Mode = (byte)(id >> 24), Extension = (byte)(id >> 16) };
			byte[] frame = ToBytes(line.Substring(headerDigits));
			int pci = frame[0] >> 4;
			switch (pci)
			{
				case 0: // single frame
					int length = Math.Min(frame[0] & 0x0F, frame.Length - 1);
					byte[] single = new byte[length];
					Array.Copy(frame, 1, single, 0, length);
					done.Add(Finish(address, single, true, 0));
					break;
				case 1: // first frame
					if (frame.Length < 2)
						throw new InvalidResponseException();
					Pending first = new Pending(((frame[0] & 0x0F) << 8) | frame[1]);
					for (int i = 2; i < frame.Length && first.Data.Count < first.Total; i++)
						first.Data.Add(frame[i]);
					Start(address, first);
					break;
				case 2: // consecutive frame
					Pending p;
					if (!pending.TryGetValue(address, out p) || (frame[0] & 0x0F) != p.Next)
						throw new CodedException(ErrorOrigin.Secondary, ErrorCode.DataError);
					p.Next = (byte)((p.Next + 1) & 0x0F);
					for (int i = 1; i < frame.Length && p.Data.Count < p.Total; i++)
						p.Data.Add(frame[i]);
					if (p.Data.Count >= p.Total)
					{
						pending.Remove(address);
						order.Remove(address);
						done.Add(Finish(address, p.Data.ToArray(), true, (byte)((p.Next + 15) & 0x0F)));
					}
					break;
				default: // flow control: the adapter's business
					break;
			}
		}

		private void AddRawLine(string line, List<Message2> done)
		{
			int colon = line.IndexOf(':');
			if (colon >= 0)
				line = line.Substring(colon + 1);
			Pending p;
			pending.TryGetValue(defaultAddress, out p);
			if (isCan && line.Length == 3)
			{
				Start(defaultAddress, new Pending(int.Parse(line, NumberStyles.HexNumber, CultureInfo.InvariantCulture)));
				return;
			}
			byte[] bytes = ToBytes(line);
			if (p == null)
			{
				done.Add(Finish(defaultAddress, bytes, true, 0));
				return;
			}
			for (int i = 0; i < bytes.Length && p.Data.Count < p.Total; i++)
				p.Data.Add(bytes[i]);
			p.Next = (byte)((p.Next + 1) & 0x0F);
			if (p.Data.Count >= p.Total)
			{
				pending.Remove(defaultAddress);
				order.Remove(defaultAddress);
				done.Add(Finish(defaultAddress, p.Data.ToArray(), true, p.Next));
			}
		}

		private void Start(DeviceAddress address, Pending message)
		{
			pending[address] = message;
			if (!order.Contains(address))
				order.Add(address);
		}

		private Message2 Finish(DeviceAddress address, byte[] data, bool complete, byte current)
		{
			return new Message2(format, data) { Address = address, Complete = complete, Current = current, Sequence = ++sequence };
		}

		internal static byte[] ToBytes(string hex)
		{
			if (hex.Length % 2 != 0)
				throw new InvalidResponseException();
			byte[] bytes = new byte[hex.Length / 2];
			for (int i = 0; i < bytes.Length; i++)
			{
				int high = HexValue(hex[i * 2]), low = HexValue(hex[i * 2 + 1]);
				if (high < 0 || low < 0)
					throw new InvalidResponseException();
				bytes[i] = (byte)(high << 4 | low);
			}
			return bytes;
		}

		private static int HexValue(char c)
		{
			if (c >= '0' && c <= '9') return c - '0';
			if (c >= 'A' && c <= 'F') return c - 'A' + 10;
			if (c >= 'a' && c <= 'f') return c - 'a' + 10;
			return -1;
		}

		private class Pending
		{
			internal Pending(int total)
			{
				Total = total;
				Next = 1;
			}

			internal int Total { get; }

			internal List<byte> Data { get; } = new List<byte>();

			internal byte Next { get; set; }
		}
	}
}
