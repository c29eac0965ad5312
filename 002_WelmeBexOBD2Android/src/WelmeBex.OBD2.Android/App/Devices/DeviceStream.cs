/*
 * Adapts an IDeviceConnection to a forward-only Stream that can read and write but not seek. The
 * constructor subscribes to the connection's DataReceived event. Read takes bytes from the
 * received list without waiting. Write copies the requested slice of the caller's buffer and sends
 * it through the connection. Length, Position, Seek and SetLength throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace App.Devices
{
	//////////////////////////////////////////////////////////////////////////////
	//
	//	Translates Stream reads and writes to a device connection.
	//
	internal partial class DeviceStream : Stream
	{
		private IDeviceConnection connection;
		/// <summary>
		/// Stored only for the Stream timeout properties; the Read and Write shown here do not
		/// consult them.
		/// </summary>
		private int readTimeout = 0;
		private int writeTimeout = 0;

		/// <summary>
		/// Bytes waiting to be read; Read holds a lock on this list while it copies and removes
		/// them.
		/// </summary>
		private List<byte> received = new List<byte>();

		internal DeviceStream(IDeviceConnection deviceConnection)
		{
			connection = deviceConnection;
			connection.DataReceived += OnDataReceived;
		}

		public override int ReadTimeout
		{
			get
			{
				return readTimeout;
			}
			set
			{
				readTimeout = value;
			}
		}

		public override int WriteTimeout
		{
			get
			{
				return writeTimeout;
			}
			set
			{
				writeTimeout = value;
			}
		}

		public override bool CanRead
		{
			get { return true; }
		}

		public override bool CanSeek
		{
			get { return false; }
		}

		public override bool CanWrite
		{
			get { return true; }
		}

		/// <summary>
		/// Has nothing to do, because Write hands each buffer to the connection immediately.
		/// </summary>
		public override void Flush()
		{
		}

		public override long Length
		{
			get { throw new NotSupportedException(); }
		}

		public override long Position
		{
			get
			{
				throw new NotSupportedException();
			}
			set
			{
				throw new NotSupportedException();
			}
		}

		/// <summary>
		/// Returns at once with at most count bytes, or 0 when nothing is buffered, without
		/// blocking for more data.
		/// </summary>
		public override int Read(byte[] buffer, int offset, int count)
		{
			int answer = 0;
			lock (received)
			{
				if (received.Count > 0)
				{
					// Enough is buffered: with 10 bytes held and count 4, the first 4 are copied
					// and removed and 6 remain.
					if (received.Count >= count)
					{
						received.CopyTo(0, buffer, offset, count);
						received.RemoveRange(0, count);
						answer = count;
					}
					else
					{
						// Too few are buffered: with 3 bytes held and count 8, all 3 are copied, 3
						// is returned and the list is emptied.
						received.CopyTo(0, buffer, offset, received.Count);
						answer = received.Count;
						received.Clear();
					}
				}
			}
			return answer;
		}

		public override long Seek(long offset, SeekOrigin origin)
		{
			throw new NotSupportedException();
		}

		public override void SetLength(long value)
		{
			throw new NotSupportedException();
		}

		public override void Write(byte[] buffer, int offset, int count)
		{
			// Copying the slice means the connection gets exactly count bytes; with offset 2 and
			// count 3 it sends buffer[2], buffer[3] and buffer[4].
			byte[] tempBuffer = new byte[count];
			Array.Copy(buffer, offset, tempBuffer, 0, tempBuffer.Length);
			connection.Send(tempBuffer);
		}
	}
}
