/*
 * Marks a SensorHub busy for the life of the scope and saves the session's read and write
 * timeouts. Dispose restores them only if changed is set. EndBusy runs in a finally block, so it
 * still runs when restoring throws.
 */
using System;

namespace App.Devices
{
	internal partial class TimeoutScope : IDisposable
	{
		private readonly int readTimeout;
		private readonly int writeTimeout;
		private bool changed;
		private SensorHub hub;

		internal TimeoutScope(SensorHub sensorHub)
		{
			hub = sensorHub;
			hub.BeginBusy();
			readTimeout = hub.Session.ReadTimeoutMs;
			writeTimeout = hub.Session.WriteTimeoutMs;
		}

		public void Dispose()
		{
			try
			{
				if (changed)
				{
					hub.Session.SetTimeouts(readTimeout, writeTimeout);
				}
			}
			finally
			{
				hub.EndBusy();
			}
		}
	}
}
