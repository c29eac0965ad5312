using System.Collections.Generic;

namespace App.Devices
{
	public partial class SessionOptions
	{
		private DeviceStatus? protocol;
		private bool useHeaders = true;

		/// <summary>True when the options below replace the session's defaults.</summary>
		public bool IsEnabled { get => isEnabled; set => isEnabled = value; }

		/// <summary>Commands sent to the adapter after it is initialized (one per entry, e.g. "ATAT2").</summary>
		public List<string> StartCommands => startCommands;

		/// <summary>Commands sent to the adapter before the session closes.</summary>
		public List<string> StopCommands => stopCommands;

		/// <summary>True to reset and configure the adapter on connect (echo, line feeds, spaces, headers).</summary>
		public bool SendSetup { get => sendSetup; set => sendSetup = value; }

		/// <summary>True to go on with an adapter whose identity is not an ELM327's.</summary>
		public bool IgnoreVersion { get => ignoreVersion; set => ignoreVersion = value; }

		/// <summary>True to fall back to the adapter's automatic search when <see cref="Protocol"/> does not answer.</summary>
		public bool DetectProtocol { get => detectProtocol; set => detectProtocol = value; }

		/// <summary>How long a request waits for the adapter's prompt, in ms.</summary>
		public int TimeoutMs { get => timeoutMs; set => timeoutMs = value; }

		/// <summary>The protocol to use; null (or Automatic) lets the adapter search.</summary>
		public DeviceStatus? Protocol { get => protocol; set => protocol = value; }

		/// <summary>True to have the adapter show headers (ATH1), which tells the modules apart; false for data only (ATH0).</summary>
		public bool UseHeaders { get => useHeaders; set => useHeaders = value; }
	}
}
