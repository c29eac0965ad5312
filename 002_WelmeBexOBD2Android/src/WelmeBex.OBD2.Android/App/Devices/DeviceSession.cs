/*
 * Abstract base for a device session built on a DeviceBridge. Subclasses supply the port,
 * timeouts, connecting, frame handling, command sending, status handling and disposal. The base
 * keeps the shared transport, a lock object, session flags and the two event handlers.
 */
#region Using Directives
using ab;
using ac;
using App.Devices;
using o;
using Obd.Documents;
using System;
#endregion

namespace App.Devices
{
	internal abstract partial class DeviceSession : IDisposable
	{
		protected DeviceBridge transport;
		/// <summary>
		/// Protected so subclasses can lock on the same object when they need to serialize work on
		/// one session.
		/// </summary>
		protected object syncRoot = new object();
		private bool isOpen;
		private bool isRunning;
		private SessionOptions options;
		/// <summary>
		/// Static fields are initialized before any instance exists, so this always starts at
		/// DefaultTimeoutMs, 2000.
		/// </summary>
		private int pollIntervalMs = DefaultTimeoutMs;
		protected bool isReady;
		private bool isPaused;
		private bool isBusy;
		private bool cancelSend;
		private FrameReader frameReader;
		private DateTime lastReceived;
		private int messageStart;

		private EventHandler<StateChangedEventArgs> stateChanged;
		private EventHandler<NameValueEventArgs> valueReceived;

		/// <summary>
		/// This 2000 ms default also seeds SessionOptions.timeoutMs, so changing it moves both
		/// defaults.
		/// </summary>
		internal static readonly int DefaultTimeoutMs = 2000;

		internal DeviceSession(DeviceBridge bridge)
		{
			transport = bridge;
		}

		abstract internal int PortNumber { get; }
		abstract internal int ReadTimeoutMs { get; }
		abstract internal int WriteTimeoutMs { get; }

		abstract internal DeviceStatus? GetLastStatus();
		abstract internal void SetStatus(DeviceStatus iProtocol);
		abstract internal Request CreateRequest(RequestInfo request, DeviceAddress newMonitorData);
		abstract internal void Connect();
		abstract internal void HandleFrame(Message2 frame);
		abstract internal bool CheckHealth();
		abstract internal VehicleReport CreateReader();

		abstract internal string DeviceName { get; }

		abstract internal void Disconnect();

		abstract internal void Initialize(TransportType transportType, Message message, SessionOptions sessionOptions);

		abstract internal void Start();
		/// <summary>
		/// Returns success and reports separately whether the ids and the request id were updated.
		/// </summary>
		abstract internal bool TryGetState(DeviceStatus status, out bool idsUpdated, out bool requestIdUpdated);
		abstract internal bool TryReadFlag(out bool connectionUpdated);
		/// <summary>
		/// Callers that omit the argument get keepRunning false.
		/// </summary>
		abstract internal void SetActive(bool keepRunning = false);
		abstract internal bool Submit(ProgressStage stage);


		abstract internal string SendCommand(string name);
		abstract internal void SetTimeouts(int readTimeout, int writeTimeout);
		/// <summary>
		/// Declared abstract public so each subclass must provide the IDisposable cleanup itself.
		/// </summary>
		abstract public void Dispose();


	}
}
