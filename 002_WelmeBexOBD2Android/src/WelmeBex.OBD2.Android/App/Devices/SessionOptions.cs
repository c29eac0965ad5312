/*
 * Holds session setup options: start and stop command lists, several flags, and a timeout that
 * defaults to DeviceSession.DefaultTimeoutMs.
 */
using System.Collections.Generic;

namespace App.Devices
{
	//////////////////////////////////////////////////////////////////////////////
	//
	//	Options passed to session initialization.
	//
	public partial class SessionOptions
	{
		private bool isEnabled;
		private List<string> startCommands = new List<string>();
		private List<string> stopCommands = new List<string>();
		/// <summary>
		/// Sending setup is on by default, while the other flags start false.
		/// </summary>
		private bool sendSetup = true;
		private bool ignoreVersion;
		private bool detectProtocol;
		private int timeoutMs = DeviceSession.DefaultTimeoutMs;

		public SessionOptions() { }
	}
}
