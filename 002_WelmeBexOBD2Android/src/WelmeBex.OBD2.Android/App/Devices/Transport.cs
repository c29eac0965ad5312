/*
 * Abstract base for a disposable transport bound to a DeviceBridge. Subclasses open and close it,
 * send messages, expose input and output streams, purge unread input, report queue sizes and set
 * timeouts.
 */
using ac;
using System;
using System.IO;

namespace App.Devices
{
	internal abstract class Transport : IDisposable
	{
		protected DeviceBridge connection;
		/// <summary>
		/// Protected so subclasses can record and check disposal themselves.
		/// </summary>
		protected bool isDisposed;

		internal Transport(DeviceBridge bridge) { connection = bridge; }

		abstract internal bool IsOpen { get; }
		abstract internal int ReadQueueSize { get; }
		abstract internal int WriteQueueSize { get; }

		abstract internal void Open();
		abstract internal void Send(Message message);
		abstract internal Stream GetInputStream();
		abstract internal Stream GetOutputStream();
		/// <summary>Discards what was received and not read yet.</summary>
		abstract internal void Purge();
		/// <summary>
		/// The bool result lets a subclass report whether the stream was attached.
		/// </summary>
		abstract internal bool AttachStream(Stream stream);
		abstract internal void SetTimeouts(int readTimeout, int writeTimeout);
		abstract internal void Close();
		abstract public void Dispose();
	}
}
