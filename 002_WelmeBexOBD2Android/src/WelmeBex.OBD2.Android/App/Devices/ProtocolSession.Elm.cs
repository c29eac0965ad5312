using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using ab;
using ad;
using o;
using Obd.Documents;

namespace App.Devices
{
	//////////////////////////////////////////////////////////////////////////////
	//
	//	The ELM327 (and STN) session: commands are ASCII lines ended by a carriage
	//	return; the adapter answers with lines and ends with its prompt '>'.
	//
	internal partial class ProtocolSession
	{
		private readonly List<Message2> received = new List<Message2>();
		private readonly List<DeviceAddress> modules = new List<DeviceAddress>();
		private readonly AdapterConfig adapter = new AdapterConfig();
		private DeviceStatus? protocol;
		private string header;
		private bool headersOn = true;
		private bool keepAlive;
		private bool vehicleAnswering;
		private int readTimeoutMs = CommandTimeoutMs;
		private int writeTimeoutMs = DefaultTimeoutMs;

		internal override int PortNumber
		{
			get
			{
				if (transport2 is FtdiTransport)
					return ((FtdiTransport)transport2).PortIndex;
				NetworkEndpoint endpoint = transport.Settings.Endpoint;
				return transportType == TransportType.Wifi && endpoint != null ? endpoint.Port : 0;
			}
		}

		internal override int ReadTimeoutMs => readTimeoutMs;

		internal override int WriteTimeoutMs => writeTimeoutMs;

		internal override string DeviceName => adapter.Firmware ?? adapter.Identity ?? string.Empty;

		internal override IList<DeviceAddress> Modules
		{
			get { lock (modules) return modules.ToArray(); }
		}

		internal override AdapterConfig Adapter => adapter;

		/// <summary>True when the poller should keep the vehicle link alive between requests.</summary>
		internal bool KeepAlive => keepAlive;

		private bool IsCan => protocol.HasValue && protocol.Value >= DeviceStatus.ISO15765_4CAN_11_500;

		private MessageFormat Format
		{
			get
			{
				if (!headersOn || !protocol.HasValue)
					return MessageFormat.Raw;
				switch (protocol.Value)
				{
					case DeviceStatus.ISO15765_4CAN_11_500:
					case DeviceStatus.ISO15765_4CAN_11_250:
					case DeviceStatus.UserCAN1_11_125:
					case DeviceStatus.UserCAN2_11_50:
						return MessageFormat.Can11Bit;
					case DeviceStatus.ISO15765_4CAN_29_500:
					case DeviceStatus.ISO15765_4CAN_29_250:
					case DeviceStatus.SAEJ1939CAN_29_250:
						return MessageFormat.Can29Bit;
					default:
						return MessageFormat.ThreeByteHeader;
				}
			}
		}

		/// <summary>Who answers when headers are off: the usual engine module of the protocol.</summary>
		private DeviceAddress DefaultAddress => new DeviceAddress((ushort)(IsCan ? 0x7E8 : 0x10));

		internal override DeviceStatus? GetLastStatus()
		{
			return protocol;
		}

		internal override void Initialize(TransportType transportType, Message message, SessionOptions sessionOptions)
		{
			lock (syncRoot)
			{
				this.transportType = transportType;
				this.message = message;
				transport.TransportType = transportType;
				if (message != null)
					transport.Device = message;
				Options = sessionOptions ?? new SessionOptions();
				headersOn = Options.UseHeaders;
				if (Options.IsEnabled && Options.TimeoutMs > 0)
					readTimeoutMs = Options.TimeoutMs;
			}
		}

		internal override void Connect()
		{
			lock (syncRoot)
			{
				if (isConnected)
					return;
				transport.ResetCancel();
				TakeCancel();
				Step(ProgressStage.Stage1);
				transport2?.Dispose();
				transport2 = transport.CreateTransport(transportType);
				transport2.SetTimeouts(readTimeoutMs, writeTimeoutMs);
				try
				{
					transport2.Open();
					inputStream = transport2.GetInputStream();
					outputStream = transport2.GetOutputStream();
					writer = new StreamWriter(outputStream, Encoding.ASCII) { AutoFlush = true, NewLine = ShortText };
					isConnected = true;
					SetOpen(true);
					InitializeAdapter();
				}
				catch
				{
					Shutdown(true, false);
					throw;
				}
			}
		}

		/// <summary>Resets and configures the adapter and reads who it is (stages 2 to 5).</summary>
		private void InitializeAdapter()
		{
			Step(ProgressStage.Stage2);
			// A harmless command wakes the adapter (a bare carriage return would repeat its last command) and
			// stops whatever it was doing; it answers with its prompt. Nothing at all: no adapter there.
			Transact(CommandNames.CommandName06, PromptTimeoutMs);
			if (Options.SendSetup)
			{
				Step(ProgressStage.Stage3);
				Transact(CommandNames.CommandName01, CommandTimeoutMs + ExtraDataTimeoutMs);
				Configure(CommandNames.CommandName02, true);
				Configure(CommandNames.CommandName03, true);
				Configure(CommandNames.CommandName04, false);
				Configure(headersOn ? CommandNames.CommandName05 : HeadersOffCommand, true);
			}
			Step(ProgressStage.Stage4);
			string identity = Text(CommandNames.CommandName06);
			if ((identity.Length == 0 || identity == "?") && !Options.IgnoreVersion)
				throw new DeviceException(s.ErrorMessages.NotAnAdapter);
			adapter.Identity = identity;
			adapterVersion = ParseVersion(identity);
			string firmware = Text(CommandNames.CommandName07);
			adapter.Firmware = firmware.Length == 0 || firmware.StartsWith("?", StringComparison.Ordinal) ? null : firmware;
			Reader = adapter.Reader;
			Step(ProgressStage.Stage5);
			adapter.Voltage = ParseVoltage(Text(CommandNames.CommandName08));
			foreach (string command in Options.StartCommands)
				Text(command);
			initialized = true;
			IsReady = true;
		}

		/// <summary>Sends a setting; the adapter must say OK unless <paramref name="required"/> is false (older chips lack some).</summary>
		private void Configure(string command, bool required)
		{
			string answer = Text(command);
			if (required && answer.IndexOf("OK", StringComparison.OrdinalIgnoreCase) < 0)
				throw new CodedException(s.ErrorMessages.CommandNotUnderstood, command + ": " + answer, ErrorOrigin.Primary, ErrorCode.CommandNotUnderstood);
		}

		internal override void Start()
		{
			lock (syncRoot)
			{
				EnsureConnected();
				Step(ProgressStage.Stage6);
				DeviceStatus wanted = Options.Protocol ?? DeviceStatus.Automatic;
				bool idsUpdated, requestIdUpdated;
				bool found = TryGetState(wanted, out idsUpdated, out requestIdUpdated);
				if (!found && wanted != DeviceStatus.Automatic && Options.DetectProtocol)
				{
					Step(ProgressStage.Stage6);
					found = TryGetState(DeviceStatus.Automatic, out idsUpdated, out requestIdUpdated);
				}
				if (!found)
					throw new CodedException(ErrorOrigin.Secondary, ErrorCode.UnableToConnect);
				Step(ProgressStage.Stage7);
				IsRunning = true;
				IsPaused = false;
			}
		}

		/// <summary>
		/// Selects <paramref name="status"/> (Automatic: the adapter searches) and asks for the supported PIDs;
		/// true when a module answers. Reads back the protocol the adapter settled on and the modules that answered.
		/// </summary>
		internal override bool TryGetState(DeviceStatus status, out bool idsUpdated, out bool requestIdUpdated)
		{
			lock (syncRoot)
			{
				EnsureConnected();
				requestIdUpdated = header != null;
				// The adapter keeps its last header: an empty one makes the next request send the protocol's own.
				header = requestIdUpdated ? string.Empty : null;
				IList<DeviceAddress> before = Modules;
				Configure(ProtocolEntryTable.SelectCommand(status), true);
				protocol = null;
				adapter.Protocol = null;
				Request probe = CreateRequest(new RequestInfo(1, 0), null);
				List<ResponseData> answers;
				try
				{
					List<string> lines = Exchange(probe, Math.Max(ScanTimeoutMs, readTimeoutMs));
					string number = Text(CommandNames.CommandName09);
					adapter.IsAutomatic = status == DeviceStatus.Automatic || number.StartsWith("A", StringComparison.OrdinalIgnoreCase);
					protocol = ParseProtocol(number) ?? (status == DeviceStatus.Automatic ? (DeviceStatus?)null : status);
					adapter.Protocol = protocol;
					answers = Parse(probe, lines);
				}
				catch (NoDataException)
				{
					answers = new List<ResponseData>();
				}
				catch (CodedException e) when (e.Code == ErrorCode.UnableToConnect || e.Code == ErrorCode.BusInitError || e.Code == ErrorCode.CanError
					|| e.Code == ErrorCode.BusError || e.Code == ErrorCode.Stopped || e.Code == ErrorCode.NegativeResponse)
				{
					answers = new List<ResponseData>();
				}
				SortedSet<DeviceAddress> found = new SortedSet<DeviceAddress>();
				foreach (ResponseData answer in answers)
					found.Add(answer.Address);
				lock (modules)
				{
					modules.Clear();
					modules.AddRange(found);
				}
				idsUpdated = !SameModules(before, Modules);
				vehicleAnswering = found.Count > 0;
				if (!vehicleAnswering)
				{
					protocol = null;
					adapter.Protocol = null;
				}
				return vehicleAnswering;
			}
		}

		internal override void SetStatus(DeviceStatus iProtocol)
		{
			lock (syncRoot)
			{
				EnsureConnected();
				Configure(ProtocolEntryTable.SelectCommand(iProtocol), true);
				protocol = iProtocol == DeviceStatus.Automatic ? (DeviceStatus?)null : iProtocol;
				adapter.Protocol = protocol;
				adapter.IsAutomatic = iProtocol == DeviceStatus.Automatic;
				lock (modules) modules.Clear();
			}
		}

		internal override Request CreateRequest(RequestInfo request, DeviceAddress newMonitorData)
		{
			return new KindedRequest(request, newMonitorData, KindedRequest.KindOf(request));
		}

		internal override List<ResponseData> Execute(Request request)
		{
			lock (syncRoot)
			{
				EnsureConnected();
				if (!protocol.HasValue)
				{
					bool idsUpdated, requestIdUpdated;
					if (!TryGetState(Options.Protocol ?? DeviceStatus.Automatic, out idsUpdated, out requestIdUpdated))
						throw new CodedException(ErrorOrigin.Secondary, ErrorCode.UnableToConnect);
				}
				SetHeader(request.Info.Header);
				int timeout = request.TimeoutMs > 0 ? request.TimeoutMs : readTimeoutMs;
				state.NoData = false;
				try
				{
					return Parse(request, Exchange(request, timeout));
				}
				catch (NoDataException)
				{
					state.NoData = true;
					throw;
				}
			}
		}

		internal override void HandleFrame(Message2 frame)
		{
			received.Add(frame);
			LastMessage = frame;
			LastReceived = DateTime.Now;
			OnValueReceived(frame.Address == null ? string.Empty : frame.Address.ToString(), CodeLookup.ToHexString(frame.Data));
		}

		internal override bool CheckHealth()
		{
			lock (syncRoot)
			{
				if (!isConnected || transport2 == null || !transport2.IsOpen)
					return false;
				try
				{
					adapter.Voltage = ParseVoltage(Lines(Transact(CommandNames.CommandName08, PromptTimeoutMs), CommandNames.CommandName08).Join());
					return true;
				}
				catch (DeviceException)
				{
					return false;
				}
			}
		}

		internal override bool TryReadFlag(out bool connectionUpdated)
		{
			lock (syncRoot)
			{
				bool before = vehicleAnswering;
				try
				{
					Execute(CreateRequest(new RequestInfo(1, 0), null));
					vehicleAnswering = true;
				}
				catch (NoDataException)
				{
					vehicleAnswering = false;
				}
				catch (CodedException e) when (e.Code != ErrorCode.Timeout && e.Code != ErrorCode.ConnectionLost)
				{
					vehicleAnswering = false;
				}
				connectionUpdated = before != vehicleAnswering;
				return vehicleAnswering;
			}
		}

		/// <summary>The adapter's report: description (AT@1), device and serial (STN), firmware.</summary>
		internal override VehicleReport CreateReader()
		{
			lock (syncRoot)
			{
				EnsureConnected();
				string description = Optional(DescriptionCommand);
				string device = adapter.IsStn ? Optional(DeviceIdCommand) : null;
				string serial = adapter.IsStn ? Optional(SerialCommand) : null;
				return new VehicleReport(description, device ?? adapter.Identity, serial, adapter.Firmware ?? adapter.Identity,
					null, null, null, !string.IsNullOrEmpty(adapter.Identity), Reader);
			}
		}

		internal override void Disconnect()
		{
			CancelSend();
			lock (syncRoot)
			{
				Shutdown(true, true);
			}
		}

		/// <summary>Ends the session: sends the stop commands, closes the transport when asked, raises StateChanged when asked.</summary>
		private void Shutdown(bool closeTransport, bool notify)
		{
			bool wasConnected = isConnected;
			if (wasConnected && transport2 != null && transport2.IsOpen)
			{
				foreach (string command in Options.StopCommands)
				{
					try { Transact(command, PromptTimeoutMs); }
					catch (DeviceException) { break; }
				}
			}
			isConnected = false;
			initialized = false;
			IsRunning = false;
			IsReady = false;
			protocol = null;
			header = null;
			vehicleAnswering = false;
			lock (modules) modules.Clear();
			if (closeTransport && transport2 != null)
				transport2.Close();
			SetOpen(false, !notify);
		}

		internal override void SetActive(bool keepRunning = false)
		{
			IsPaused = false;
			IsRunning = isConnected && protocol.HasValue;
			keepAlive = keepRunning;
		}

		/// <summary>Reports the connect stage; false when the user canceled.</summary>
		internal override bool Submit(ProgressStage stage)
		{
			transport.Report(s.ErrorMessages.Stages[(int)stage], true);
			return !transport.Canceled;
		}

		/// <summary>Sends a command as typed (AT, ST or hex) and returns the answer's lines, joined by '\n'.</summary>
		internal override string SendCommand(string name)
		{
			lock (syncRoot)
			{
				EnsureConnected();
				return Lines(Transact(name, readTimeoutMs), name).Join();
			}
		}

		internal override void SetTimeouts(int readTimeout, int writeTimeout)
		{
			readTimeoutMs = readTimeout;
			writeTimeoutMs = writeTimeout;
			transport2?.SetTimeouts(readTimeout, writeTimeout);
		}

		private void Step(ProgressStage stage)
		{
			if (!Submit(stage))
				throw new ConnectCanceledException();
		}

		private void EnsureConnected()
		{
			if (!isConnected || transport2 == null)
				throw new NotConnectedException();
			if (!transport2.IsOpen)
			{
				Shutdown(true, true);
				throw new CodedException(ErrorOrigin.Primary, ErrorCode.ConnectionLost);
			}
		}

		/// <summary>Sends the request's header when it differs from the one set (null: the protocol's own).</summary>
		private void SetHeader(string wanted)
		{
			if (wanted == header)
				return;
			string value = wanted ?? FunctionalHeader();
			if (value != null)
				Configure(HeaderCommand + value, true);
			header = wanted;
		}

		private string FunctionalHeader()
		{
			switch (Format == MessageFormat.Raw ? (IsCan ? MessageFormat.Can11Bit : MessageFormat.ThreeByteHeader) : Format)
			{
				case MessageFormat.Can11Bit: return "7DF";
				case MessageFormat.Can29Bit: return "18DB33F1";
				default:
					switch (protocol)
					{
						case DeviceStatus.SAEJ1850PWM: return "616AF1";
						case DeviceStatus.ISO14230_4KWP_5BAUD:
						case DeviceStatus.ISO14230_4KWP_FAST: return "C133F1";
						case null: return null;
						default: return "686AF1";
					}
			}
		}

		/// <summary>Sends an OBD request and returns the lines of its answer; the adapter's error lines become exceptions.</summary>
		private List<string> Exchange(Request request, int timeoutMs)
		{
			List<string> lines = Lines(Transact(request.Command, timeoutMs), request.Command);
			CheckErrors(lines, request);
			return lines;
		}

		/// <summary>Turns the answer's lines into messages (through <see cref="HandleFrame"/>) and the messages into answers.</summary>
		private List<ResponseData> Parse(Request request, List<string> lines)
		{
			received.Clear();
			DateTime timestamp = DateTime.Now;
			FrameAssembler assembler = new FrameAssembler(Format, IsCan, DefaultAddress);
			foreach (string line in lines)
			{
				string clean = Clean(line);
				if (clean.Length == 0)
					continue;
				foreach (Message2 frame in assembler.Add(clean))
					HandleFrame(frame);
			}
			foreach (Message2 frame in assembler.Flush())
				HandleFrame(frame);
			return Collect(request, received, timestamp);
		}

		/// <summary>A data line as hex digits only: the protocol's rewrites applied, progress lines dropped.</summary>
		private string Clean(string line)
		{
			if (line.StartsWith("SEARCHING", StringComparison.OrdinalIgnoreCase))
				return string.Empty;
			if (protocol.HasValue)
				line = ProtocolEntryTable.Clean(protocol.Value, line);
			if (line.StartsWith("BUS INIT", StringComparison.OrdinalIgnoreCase))
				return string.Empty;
			return line.Replace(" ", string.Empty);
		}

		/// <summary>Throws for the adapter's error answers (NO DATA, UNABLE TO CONNECT, BUS INIT: ...ERROR, CAN ERROR, ?...).</summary>
		private static void CheckErrors(List<string> lines, Request request)
		{
			foreach (string line in lines)
			{
				string text = line.ToUpperInvariant();
				ErrorCode code;
				if (text.Replace(" ", string.Empty) == "NODATA")
					throw request == null ? new NoDataException() : new NoDataException(request);
				else if (text.Contains("UNABLE TO CONNECT"))
					code = ErrorCode.UnableToConnect;
				else if (text.StartsWith("BUS INIT", StringComparison.Ordinal) && text.Contains("ERROR"))
					code = ErrorCode.BusInitError;
				else if (text.Contains("BUS BUSY"))
					code = ErrorCode.BusBusy;
				else if (text.Contains("BUS ERROR"))
					code = ErrorCode.BusError;
				else if (text.Contains("CAN ERROR"))
					code = ErrorCode.CanError;
				else if (text.Contains("DATA ERROR"))
					code = ErrorCode.DataError;
				else if (text.Contains("RX ERROR"))
					code = ErrorCode.ReceiveError;
				else if (text.Contains("BUFFER FULL"))
					code = ErrorCode.BufferFull;
				else if (text.Contains("FB ERROR"))
					code = ErrorCode.FeedbackError;
				else if (text.Contains("STOPPED"))
					code = ErrorCode.Stopped;
				else if (text.Contains("LV RESET"))
					code = ErrorCode.LowVoltageReset;
				else if (text.StartsWith("ERR", StringComparison.Ordinal) && text.Length == 5 && char.IsDigit(text[3]) && char.IsDigit(text[4]))
					code = ErrorCode.InternalError;
				else if (text == "?")
					code = ErrorCode.CommandNotUnderstood;
				else
					continue;
				throw new CodedException(CodedException.MessageFor(code), string.Format(s.ErrorMessages.UnknownDetails, line),
					code == ErrorCode.UnableToConnect || code == ErrorCode.BusInitError ? ErrorOrigin.Secondary : ErrorOrigin.Primary, code);
			}
		}

		/// <summary>The answer to an AT/ST command as one text ("ELM327 v1.5"), without echo and blank lines.</summary>
		private string Text(string command)
		{
			return Lines(Transact(command, readTimeoutMs), command).Join();
		}

		/// <summary>The answer to a command the adapter may not know; null when it does not.</summary>
		private string Optional(string command)
		{
			try
			{
				string answer = Text(command);
				return answer.Length == 0 || answer.StartsWith("?", StringComparison.Ordinal) ? null : answer;
			}
			catch (CodedException e) when (e.Code == ErrorCode.Timeout)
			{
				return null;
			}
		}

		/// <summary>
		/// Sends <paramref name="command"/> and reads up to the prompt; returns what came before it. A search
		/// (SEARCHING...) may take up to <see cref="ScanTimeoutMs"/>; without a prompt in time the command is
		/// interrupted and a timeout <see cref="CodedException"/> thrown.
		/// </summary>
		private string Transact(string command, int timeoutMs)
		{
			if (transport2 == null || !transport2.IsOpen)
			{
				if (isConnected)
					Shutdown(true, true);
				throw new CodedException(ErrorOrigin.Primary, ErrorCode.ConnectionLost);
			}
			transport2.Purge();
			TakeCancel();
			transport.Trace.Sent(command);
			isWaiting = true;
			IsBusy = true;
			Stopwatch watch = Stopwatch.StartNew();
			try
			{
				writer.Write(command + ShortText);
				StringBuilder answer = new StringBuilder();
				MessageStart = 0;
				int limit = timeoutMs;
				byte[] buffer = new byte[1024];
				while (true)
				{
					int count = inputStream.Read(buffer, 0, buffer.Length);
					if (count > 0)
					{
						answer.Append(Encoding.ASCII.GetString(buffer, 0, count));
						int prompt = answer.ToString().IndexOf((char)promptByte);
						if (prompt >= 0)
						{
							answer.Length = prompt;
							break;
						}
						if (limit < ScanTimeoutMs && answer.ToString().IndexOf("SEARCHING", StringComparison.OrdinalIgnoreCase) >= 0)
							limit = ScanTimeoutMs;
						continue;
					}
					if (!transport2.IsOpen)
					{
						Shutdown(true, true);
						throw new CodedException(ErrorOrigin.Primary, ErrorCode.ConnectionLost);
					}
					if (TakeCancel())
					{
						Interrupt();
						throw new ConnectCanceledException();
					}
					if (watch.ElapsedMilliseconds > limit)
					{
						transport.Trace.Received(answer.ToString());
						Interrupt();
						throw new CodedException(s.ErrorMessages.Timeout, string.Format(s.ErrorMessages.TimeoutDetails, limit, command), ErrorOrigin.Primary, ErrorCode.Timeout);
					}
					Thread.Sleep(2);
				}
				lastResponse = answer.ToString();
				elapsed = watch.Elapsed.TotalMilliseconds;
				LastReceived = DateTime.Now;
				transport.Trace.Received(lastResponse);
				return lastResponse;
			}
			catch (IOException e)
			{
				Shutdown(true, true);
				throw new CodedException(e, ErrorOrigin.Primary, ErrorCode.ConnectionLost);
			}
			finally
			{
				isWaiting = false;
				IsBusy = false;
			}
		}

		/// <summary>Stops what the adapter is doing (any character does) and waits for its prompt.</summary>
		private void Interrupt()
		{
			try
			{
				writer.Write(ShortText);
				Stopwatch watch = Stopwatch.StartNew();
				byte[] buffer = new byte[256];
				while (watch.ElapsedMilliseconds < InterruptTimeoutMs && transport2.IsOpen)
				{
					int count = inputStream.Read(buffer, 0, buffer.Length);
					if (count > 0 && Array.IndexOf(buffer, promptByte, 0, count) >= 0)
						break;
					if (count == 0)
						Thread.Sleep(2);
				}
			}
			catch (IOException)
			{
			}
			transport2.Purge();
		}

		/// <summary>The lines of an answer: trimmed, blank ones and the echo of <paramref name="command"/> dropped.</summary>
		private static List<string> Lines(string answer, string command)
		{
			List<string> lines = new List<string>();
			string echo = command.Replace(" ", string.Empty);
			foreach (string part in answer.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string line = part.Trim();
				if (line.Length == 0)
					continue;
				if (lines.Count == 0 && echo.Length > 0 && string.Equals(line.Replace(" ", string.Empty), echo, StringComparison.OrdinalIgnoreCase))
					continue;
				lines.Add(line);
			}
			return lines;
		}

		/// <summary>The protocol in an ATDPN answer ("A6", "6").</summary>
		private static DeviceStatus? ParseProtocol(string answer)
		{
			string text = answer.Trim();
			if (text.Length == 0)
				return null;
			int number;
			if (!int.TryParse(text.Substring(text.Length - 1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out number)
				|| number == 0 || number > (int)DeviceStatus.UserCAN2_11_50)
				return null;
			return (DeviceStatus)number;
		}

		/// <summary>The version in an identity ("ELM327 v1.5" gives 15), or 0.</summary>
		private static int ParseVersion(string identity)
		{
			int v = identity.LastIndexOf('v');
			if (v < 0)
				v = identity.LastIndexOf('V');
			if (v < 0)
				return 0;
			int version = 0;
			for (int i = v + 1; i < identity.Length; i++)
			{
				if (char.IsDigit(identity[i]))
					version = version * 10 + (identity[i] - '0');
				else if (identity[i] != '.')
					break;
			}
			return version;
		}

		/// <summary>The volts in an ATRV answer ("12.6V"), or null.</summary>
		private static double? ParseVoltage(string answer)
		{
			string text = answer.Trim().TrimEnd('V', 'v');
			double volts;
			return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out volts) ? volts : (double?)null;
		}

		private static bool SameModules(IList<DeviceAddress> a, IList<DeviceAddress> b)
		{
			if (a.Count != b.Count)
				return false;
			for (int i = 0; i < a.Count; i++)
				if (!a[i].Equals(b[i]))
					return false;
			return true;
		}

		/// <summary>Commands beyond the pool's set (ELM327 and STN datasheets).</summary>
		private const string HeadersOffCommand = "ATH0";
		private const string HeaderCommand = "ATSH";
		private const string DescriptionCommand = "AT@1";
		private const string DeviceIdCommand = "STDI";
		private const string SerialCommand = "STSN";
	}

	internal partial class ProtocolSession
	{
		private partial class SessionState
		{
			/// <summary>True when the last request got no answer.</summary>
			internal bool NoData { get => noData; set => noData = value; }
		}
	}

	internal static class LineListExtensions
	{
		/// <summary>The lines joined by '\n'.</summary>
		internal static string Join(this List<string> lines)
		{
			return string.Join("\n", lines);
		}
	}
}
