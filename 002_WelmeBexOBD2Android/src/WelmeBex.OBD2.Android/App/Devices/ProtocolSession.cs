/*
 * Concrete DeviceSession holding the transport, writer, reader and streams for a protocol
 * connection, together with a retry limit, timeout constants and named commands. Dispose first
 * calls Shutdown while everything is still in place. It then releases transport2, the writer and
 * the reader in turn. Each step has its own try, so one failure does not stop the rest. Finally it
 * drops the stream references.
 */
using App.Devices;
using Android.App;
using Android.Content;
using Android.Util;
using Android.Bluetooth;
using System.IO;
using ac;



namespace App.Devices
{
	internal partial class ProtocolSession : DeviceSession
	{
		private bool initialized;
		private byte endByte = 0;
		/// <summary>
		/// Static and writable, so any change applies to every session in the process.
		/// </summary>
		internal static int MaxRetries = 3;
		protected Transport transport2;
		private StreamWriter writer;
		private StreamReader reader;
		private Stream inputStream;
		private Stream outputStream;
		private bool isFirst = true;
		private string lastResponse = string.Empty;
		private TransportType transportType;
		private Message message;
		private bool isBusy;
		private bool isWaiting;
		private double elapsed;
		private bool isConnected = false;
		private int adapterVersion = 0;
		/// <summary>
		/// Each session gets its own SessionState instance.
		/// </summary>
		private SessionState state = new SessionState();
		/// <summary>
		/// These limits are shared by every session and cannot be changed at run time.
		/// </summary>
		private static readonly int CommandTimeoutMs = 5000;
		private static readonly int ExtraDataTimeoutMs = 1000;
		private static readonly int ScanTimeoutMs = 8000;
		private static readonly int InterruptTimeoutMs = 2000;
		private static readonly int PromptTimeoutMs = 2000;
		private static readonly string ShortText = App.Strings.StringTable.ReadText69370Len2();
		private static byte promptByte = 62;

		internal ProtocolSession(DeviceBridge bridge) : base(bridge)
		{
		}

		public override void Dispose()
		{
			try
			{
				// Runs before the resources below are released, and any exception it throws is
				// swallowed so disposal continues.
				Shutdown(true, false);
			}
			catch { }

			try
			{
				if (transport2 != null)
				{
					transport2.Dispose();
					// Setting each field to null after disposing it makes a repeated Dispose call
					// skip that resource.
					transport2 = null;
				}
			}
			catch { }

			try
			{
				if (writer != null)
				{
					writer.Dispose();
					writer = null;
				}
			}
			catch { }

			try
			{
				if (reader != null)
				{
					reader.Dispose();
					reader = null;
				}
			}
			catch { }

			// The streams are only dereferenced here; they are not disposed directly.
			inputStream = null;
			outputStream = null;
		}

		private partial class SessionState
		{
			private bool noData;
		}

		/// <summary>
		/// Command strings are read from the string table once, when this class is first used, and
		/// are then shared by all sessions.
		/// </summary>
		private static class CommandNames
		{
			internal static readonly string CommandName01 = App.Strings.StringTable.soi();
			internal static readonly string CommandName02 = App.Strings.StringTable.soj();
			internal static readonly string CommandName03 = App.Strings.StringTable.sok();
			internal static readonly string CommandName04 = App.Strings.StringTable.sol();
			internal static readonly string CommandName05 = App.Strings.StringTable.som();
			internal static readonly string CommandName06 = App.Strings.StringTable.son();
			internal static readonly string CommandName07 = App.Strings.StringTable.soo();
			internal static readonly string CommandName08 = App.Strings.StringTable.sop();
			internal static readonly string CommandName09 = App.Strings.StringTable.soq();
		}
	}
}
