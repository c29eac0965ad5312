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
			zrn = sensorHub;
			zrn.ghy();
			readTimeout = zrn.aagx.ReadTimeoutMs;
			writeTimeout = zrn.aagx.WriteTimeoutMs;
		}

		public void Dispose()
		{
			try
			{
				if (changed)
				{
					zrn.aagx.SetTimeouts(readTimeout, writeTimeout);
				}
			}
			finally
			{
				zrn.ghz();
			}
		}
	}
}
