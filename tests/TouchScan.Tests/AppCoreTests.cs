using System;
using System.IO;
using System.Linq;
using Android.App;
using AndroidX.Preference;
using App.Helpers;
using ApplicationModel;
using Dashboards;
using Xunit;

namespace TouchScan.Tests
{
    public class AppCoreTests
    {
        [Fact]
        public void ErrorReporterGivesBackAnExceptionAfterTheAppRestarts()
        {
            TestApp.Start();
            AppCore.ErrorReporter.LogException(new InvalidOperationException("The adapter stopped answering", new TimeoutException("No answer in 2000 ms")));

            // The reporter of the next start reads the same folder.
            var restarted = new ErrorReporter(AppCore.DataRootPath);
            var texts = restarted.GetMessages().Select(m => m.GetText()).ToList();

            Assert.Contains("The adapter stopped answering", texts);
            Assert.Contains("No answer in 2000 ms", texts);
        }

        [Fact]
        public void PreferencesSavedToAFileAreReadBackByAFreshAppSettings()
        {
            TestApp.Start();
            string file = Path.Combine(TestApp.DataDirectory, "settings-backup.xml");
            AppCore.Preferences.GeneralPreferences.Mode = ConnectionMode.Bluetooth;
            AppCore.Preferences.ConnectionPreferences.ShowOperationWarning = false;
            AppCore.Preferences.SaveSettings(file);

            // A phone whose settings were wiped, then restored from the file.
            PreferenceManager.GetDefaultSharedPreferences(Application.Context).Edit().Clear().Commit();
            var fresh = new AppSettings2(Application.Context);
            Assert.NotEqual(ConnectionMode.Bluetooth, fresh.GeneralPreferences.Mode);
            fresh.LoadSettings(file);

            Assert.Equal(ConnectionMode.Bluetooth, fresh.GeneralPreferences.Mode);
            Assert.False(fresh.ConnectionPreferences.ShowOperationWarning);
        }
    }
}
