using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Host;
using Android.OS;
using Android.Views;
using App.Devices;
using App.Helpers;
using ApplicationModel;
using Elm327Stub;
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

        /// <summary>
        /// Connects as the main screen does once licensed: the vehicle connector, over Wi-Fi to a "Custom" adapter at the
        /// stand-in's address (or in demo mode when <paramref name="adapter"/> is null); waits until connected.
        /// </summary>
        internal static void Connect(Elm327Server adapter)
        {
            AppCore.Preferences.GeneralPreferences.Mode = adapter == null ? ConnectionMode.Demo : ConnectionMode.Wifi;
            AppCore.Preferences.GeneralPreferences.Choice = AdapterType.Custom;
            AppCore.Preferences.GeneralPreferences.Endpoint = new NetworkEndpoint(IPAddress.Loopback, adapter?.Port ?? 0);
            AppCore.Vehicles.OnActivityStarted(Phone.CurrentActivity, new SensorState(null));
            Assert.True(PumpUntil(() => AppCore.Clock.GetConnection().IsConnected()), "not connected");
        }

        /// <summary>Closes the screens other tests left open: the main screen connects and shows the choices connecting asks for.</summary>
        internal static void ShowMainScreen()
        {
            while (!(Phone.CurrentActivity is MainActivity))
            {
                Phone.CurrentActivity.Finish();
                Phone.PumpFor(50);
            }
        }

        internal static void Disconnect()
        {
            AppCore.Vehicles.PauseConnectionAsync().Wait(10000);
            PumpUntil(() => !AppCore.Clock.GetConnection().IsConnected());
        }

        /// <summary>Opens a screen as `am start` does and returns it once shown.</summary>
        internal static T Show<T>(Intent intent = null) where T : Activity
        {
            intent ??= new Intent();
            Phone.StartActivity(intent.SetComponent(new ComponentName(Application.Context, typeof(T))));
            Assert.True(PumpUntil(() => Phone.CurrentActivity is T), typeof(T).Name + " is not shown");
            return (T)Phone.CurrentActivity;
        }

        /// <summary>Chooses the item of the current screen's options menu with this id.</summary>
        internal static void ChooseMenuItem(int id)
        {
            IMenu menu = Phone.OpenOptionsMenu();
            Phone.ChooseMenuItem(Enumerable.Range(0, menu.Size()).Select(menu.GetItem).Single(item => item.ItemId == id));
            Phone.PumpFor(100);
        }

        /// <summary>Starts the app as a user does, in the stand-in phone's program on this storage, fed these commands; returns what it printed.</summary>
        internal static string RunPhone(string dataDirectory, params string[] commands)
        {
            string configuration = Path.GetFileName(Path.GetDirectoryName(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)));
            string host = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/AndroidHost/bin", configuration, "net10.0/AndroidHost.dll"));
            var start = new System.Diagnostics.ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (string argument in new[] { host, "--data", dataDirectory })
                start.ArgumentList.Add(argument);
            using (System.Diagnostics.Process phone = System.Diagnostics.Process.Start(start))
            {
                var errors = phone.StandardError.ReadToEndAsync();
                foreach (string command in commands.Append("quit"))
                    phone.StandardInput.WriteLine(command);
                string output = phone.StandardOutput.ReadToEnd();
                Assert.True(phone.WaitForExit(60000), "the phone did not quit");
                errors.Wait();
                return output;
            }
        }

        /// <summary>The screen printed last (each screen begins with its activity's line).</summary>
        internal static string LastScreen(string output) => output.Substring(output.LastIndexOf("\nActivity ", StringComparison.Ordinal) + 1);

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
