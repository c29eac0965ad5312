using System;
using System.IO;
using System.Threading;
using Android.Host;
using Android.OS;
using WelmeBex.Mobile.Applications;
using Xunit;

// The app's tests share one app (AppCore is static) and 002's session state: no test runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TouchScan.Tests
{
    /// <summary>
    /// Starts the app once on the stand-in phone, as Android does: its Application class (which runs
    /// AppCore.InitializeApp), then its launcher activity, whose licence check refuses. Tests go on behind it.
    /// </summary>
    internal static class TestApp
    {
        private static readonly object gate = new object();
        private static string dataDirectory;

        internal static string DataDirectory => dataDirectory;

        internal static void Start()
        {
            lock (gate)
            {
                if (dataDirectory == null)
                {
                    dataDirectory = Path.Combine(Path.GetTempPath(), "touchscan-tests-" + Guid.NewGuid().ToString("N"));
                    Phone.Start(typeof(StaticApplication).Assembly, dataDirectory, Path.Combine(AppContext.BaseDirectory, "Resources"));
                }
                // The calling test's thread is the phone's UI thread from now on.
                Looper.MainLooper.Thread = Thread.CurrentThread;
                Phone.PumpFor(200);
            }
        }

        /// <summary>Runs the UI thread until the condition holds (or the time is up); returns the condition.</summary>
        internal static bool PumpUntil(Func<bool> condition, int milliseconds = 15000)
        {
            DateTime until = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!condition() && DateTime.UtcNow < until)
                Phone.PumpFor(50);
            return condition();
        }
    }
}
