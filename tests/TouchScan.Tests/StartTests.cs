using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace TouchScan.Tests
{
    /// <summary>Starts the app as a user does: the stand-in phone's program, fed commands, printing the screen.</summary>
    public class StartTests
    {
        private static string Run(string dataDirectory, params string[] commands)
        {
            string configuration = Path.GetFileName(Path.GetDirectoryName(AppContext.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar)));
            string host = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/AndroidHost/bin", configuration, "net10.0/AndroidHost.dll"));
            var start = new ProcessStartInfo("dotnet") { RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true };
            foreach (string argument in new[] { host, "--data", dataDirectory })
                start.ArgumentList.Add(argument);
            using (Process phone = Process.Start(start))
            {
                var errors = phone.StandardError.ReadToEndAsync();
                foreach (string command in commands)
                    phone.StandardInput.WriteLine(command);
                phone.StandardInput.WriteLine("quit");
                string screen = phone.StandardOutput.ReadToEnd();
                Assert.True(phone.WaitForExit(60000), "the phone did not quit");
                errors.Wait();
                return screen;
            }
        }

        private static string NewPhone() => Path.Combine(Path.GetTempPath(), "touchscan-phone-" + Guid.NewGuid().ToString("N"));

        /// <summary>The screen printed last (each screen begins with its activity's line).</summary>
        private static string LastScreen(string output) => output.Substring(output.LastIndexOf("\nActivity ", StringComparison.Ordinal) + 1);

        [Fact]
        public void AcceptedEulaLeadsToTheMainScreenAndIsNotAskedAgain()
        {
            string phone = NewPhone();
            string first = Run(phone, "dialog Accept");
            Assert.Contains("END USER LICENSE AGREEMENT", first);
            Assert.Contains("#Main_ConnectDisconnectButton \"Connect\"", LastScreen(first));
            Assert.DoesNotContain("END USER LICENSE AGREEMENT", LastScreen(first));

            // The next start shows the update notes once, and no agreement.
            string second = Run(phone);
            Assert.Contains("Important Updates", second);
            Assert.DoesNotContain("END USER LICENSE AGREEMENT", second);
        }

        [Fact]
        public void DecliningTheEulaShutsTheAppDown()
        {
            string output = Run(NewPhone(), "dialog Do Not Accept", "wait 2000");

            Assert.Contains("(the app has exited)", output);
        }

        [Fact]
        public void ConnectWithoutALicenceShowsTheNotLicensedDialog()
        {
            string output = Run(NewPhone(), "dialog Accept", "back", "tap Main_ConnectDisconnectButton");
            string screen = LastScreen(output);

            Assert.Contains("Dialog \"Application Not Licensed\"", screen);
            Assert.Contains("\"Buy App\"", screen);
            Assert.Contains("\"Exit\"", screen);
            Assert.Contains("\"Not Connected\"", screen);
        }

        [Fact]
        public void LauncherButtonOpensItsModule()
        {
            string output = Run(NewPhone(), "dialog Accept", "back", "tap Main_Button2");

            Assert.StartsWith("Activity MonitorsActivity", LastScreen(output));
        }
    }
}
