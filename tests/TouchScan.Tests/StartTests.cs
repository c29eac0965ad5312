using System;
using System.IO;
using Xunit;

namespace TouchScan.Tests
{
    /// <summary>Starts the app as a user does: the stand-in phone's program, fed commands, printing the screen.</summary>
    public class StartTests
    {
        private static string NewPhone() => Path.Combine(Path.GetTempPath(), "touchscan-phone-" + Guid.NewGuid().ToString("N"));

        [Fact]
        public void AcceptedEulaLeadsToTheMainScreenAndIsNotAskedAgain()
        {
            string phone = NewPhone();
            string first = TestApp.RunPhone(phone, "dialog Accept");
            Assert.Contains("END USER LICENSE AGREEMENT", first);
            Assert.Contains("#Main_ConnectDisconnectButton \"Connect\"", TestApp.LastScreen(first));
            Assert.DoesNotContain("END USER LICENSE AGREEMENT", TestApp.LastScreen(first));

            // The next start shows the update notes once (the app's version is the one they name), and no agreement.
            string second = TestApp.RunPhone(phone);
            Assert.Contains("Important Updates", second);
            Assert.DoesNotContain("END USER LICENSE AGREEMENT", second);

            string third = TestApp.RunPhone(phone);
            Assert.StartsWith("Activity MainActivity", TestApp.LastScreen(third));
            Assert.DoesNotContain("Important Updates", third);
        }

        [Fact]
        public void DecliningTheEulaShutsTheAppDown()
        {
            string output = TestApp.RunPhone(NewPhone(), "dialog Do Not Accept", "wait 2000");

            Assert.Contains("(the app has exited)", output);
        }

        [Fact]
        public void RemoteShutdownBroadcastEndsTheApp()
        {
            string output = TestApp.RunPhone(NewPhone(), "dialog Accept", "broadcast welmebex.mobile.applications.touchscan.SHUTDOWN", "wait 7000");

            Assert.StartsWith("Activity MainActivity", TestApp.LastScreen(output)); // running when the broadcast came
            Assert.EndsWith("(the app has exited)", output.TrimEnd());
        }

        [Fact]
        public void ConnectWithoutALicenceShowsTheNotLicensedDialog()
        {
            string output = TestApp.RunPhone(NewPhone(), "dialog Accept", "back", "tap Main_ConnectDisconnectButton");
            string screen = TestApp.LastScreen(output);

            Assert.Contains("Dialog \"Application Not Licensed\"", screen);
            Assert.Contains("\"Buy App\"", screen);
            Assert.Contains("\"Exit\"", screen);
            Assert.Contains("\"Not Connected\"", screen);
        }

        [Fact]
        public void LauncherButtonOpensItsModule()
        {
            string output = TestApp.RunPhone(NewPhone(), "dialog Accept", "back", "tap Main_Button2");

            Assert.StartsWith("Activity MonitorsActivity", TestApp.LastScreen(output));
        }
    }
}
