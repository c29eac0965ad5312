using System;
using System.Collections.Generic;
using ab;
using ac;
using ad;
using o;

namespace App.Devices
{
	internal abstract partial class DeviceSession
	{
		/// <summary>True while the link to the adapter is open.</summary>
		internal bool IsOpen => isOpen;

		/// <summary>True once the vehicle's protocol is known and requests can go out.</summary>
		internal bool IsRunning { get => isRunning; set => isRunning = value; }

		internal SessionOptions Options { get => options ?? (options = new SessionOptions()); set => options = value; }

		/// <summary>How long the poller rests between rounds, in ms.</summary>
		internal int PollIntervalMs { get => pollIntervalMs; set => pollIntervalMs = Math.Max(0, value); }

		/// <summary>True once the adapter is initialized.</summary>
		internal bool IsReady { get => isReady; set => isReady = value; }

		internal bool IsPaused { get => isPaused; set => isPaused = value; }

		/// <summary>True while a command is out and its answer not in.</summary>
		internal bool IsBusy { get => isBusy; set => isBusy = value; }

		/// <summary>Which kind of interpreter reads the vehicle's frames.</summary>
		internal FrameReader Reader { get => frameReader; set => frameReader = value; }

		/// <summary>When the last message came in.</summary>
		internal DateTime LastReceived { get => lastReceived; set => lastReceived = value; }

		/// <summary>The index, in the receive buffer, where the answer being read begins.</summary>
		protected int MessageStart { get => messageStart; set => messageStart = value; }

		internal DeviceBridge Bridge => transport;

		/// <summary>The last message received.</summary>
		internal Message2 LastMessage { get; set; }

		/// <summary>Raised when the link opens (State true) or closes.</summary>
		internal event EventHandler<StateChangedEventArgs> StateChanged
		{
			add { stateChanged += value; }
			remove { stateChanged -= value; }
		}

		/// <summary>The modules that answered when the protocol was detected, in address order.</summary>
		internal abstract IList<DeviceAddress> Modules { get; }

		/// <summary>What the adapter told about itself.</summary>
		internal abstract AdapterConfig Adapter { get; }

		/// <summary>
		/// Sends <paramref name="request"/> and returns one answer per module (and message). Throws
		/// <see cref="NoDataException"/> when nothing answers, <see cref="CodedException"/> for the adapter's errors
		/// and timeouts, <see cref="NotConnectedException"/> when the link is down.
		/// </summary>
		internal abstract List<ResponseData> Execute(Request request);

		/// <summary>Asks the request being sent to stop (it ends with <see cref="ConnectCanceledException"/>).</summary>
		internal void CancelSend()
		{
			cancelSend = true;
		}

		/// <summary>True once after <see cref="CancelSend"/>.</summary>
		protected bool TakeCancel()
		{
			bool canceled = cancelSend;
			cancelSend = false;
			return canceled;
		}

		protected void SetOpen(bool open, bool forced = false)
		{
			bool previous = isOpen;
			isOpen = open;
			if (previous != open)
				stateChanged?.Invoke(this, new StateChangedEventArgs(open, previous, forced));
		}

		protected void OnValueReceived(string name, string value)
		{
			valueReceived?.Invoke(this, new NameValueEventArgs(name, value));
		}

		/// <summary>
		/// The answers to <paramref name="request"/> among <paramref name="messages"/>: the complete positive responses
		/// to its service (and PID), from its target module if it has one. Throws <see cref="NoDataException"/> when
		/// there are none, or a <see cref="CodedException"/> when the modules refused it.
		/// </summary>
		protected static List<ResponseData> Collect(Request request, IEnumerable<Message2> messages, DateTime timestamp)
		{
			List<ResponseData> answers = new List<ResponseData>();
			byte refusal = 0;
			RequestInfo info = request.Info;
			bool checkPid = info.Data.Length > 0 && (info.Mode == 1 || info.Mode == 2 || info.Mode == 5 || info.Mode == 6 || info.Mode == 8 || info.Mode == 9);
			foreach (Message2 message in messages)
			{
				byte[] data = message.Data;
				if (!message.Complete || data == null || data.Length == 0)
					continue;
				if (request.Target != null && !request.Target.Equals(message.Address))
					continue;
				if (data[0] == 0x7F)
				{
					if (data.Length >= 3 && data[1] == info.Mode && data[2] != 0x78)
						refusal = data[2];
					continue;
				}
				if (data[0] != (byte)(info.Mode + 0x40) || (checkPid && (data.Length < 2 || !Asks(info, data[1]))))
					continue;
				byte[] rest = new byte[data.Length - 1];
				Array.Copy(data, 1, rest, 0, rest.Length);
				message.Acknowledged = true;
				answers.Add(new ResponseData(message.Address, info.Mode, rest, timestamp));
			}
			if (answers.Count == 0)
			{
				if (refusal != 0)
					throw new CodedException(s.ErrorMessages.NegativeResponse, string.Format(s.ErrorMessages.NegativeResponseDetails, refusal, info.Mode),
						ErrorOrigin.Secondary, ErrorCode.NegativeResponse);
				throw new NoDataException(request);
			}
			return answers;
		}

		// Whether the request asks for PID (or MID, TID, info type) pid: a module answers only the PIDs it supports of
		// a mode $01 or $02 request of several (mode $02 as PID and frame pairs); the other modes ask for one.
		private static bool Asks(RequestInfo info, byte pid)
		{
			int step = info.Mode == 1 ? 1 : info.Mode == 2 ? 2 : info.Data.Length;
			for (int i = 0; i < info.Data.Length; i += step)
				if (info.Data[i] == pid)
					return true;
			return false;
		}
	}
}
