/*
 * Android application class that runs one-time startup of the shared AppCore services, tracks
 * whether the app is in the foreground, and shuts the process down. OnCreate first registers an
 * activity-lifecycle tracker. Then, only while AppCore.Clock is still null, it sets version info,
 * loads preferences and the UI culture, initializes AppCore with the external storage path, and
 * starts background services. The tracker's pause and resume callbacks feed IsInForeground, and
 * its false-to-true transitions resume vehicle auto-connect. ShowShutdownDialog runs Shutdown on a
 * separate thread and then ends the process.
 */
using System;
using System.IO;
using System.Threading;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Widget;
using AddOnDownloads;
using App.Helpers;
using App.Localization;
using Dashboards;
using ItemModels;
using WelmeBex.Mobile.Applications.Components;

namespace WelmeBex.Mobile.Applications
{
    [Application(AllowBackup = false, ResizeableActivity = true, Debuggable = false)]
    public class StaticApplication : global::Android.App.Application
    {
        /// <summary>
        /// Constructor that Xamarin.Android uses to create the managed peer for the Java-side
        /// application object.
        /// </summary>
        public StaticApplication(IntPtr handle, Android.Runtime.JniHandleOwnership jniHandle) : base(handle, jniHandle)
        {
            
        }

        public override void OnCreate()
        {
            base.OnCreate();
            try
            {
                lifecycleCallbacks = new ActivityLifecycleTracker();
                RegisterActivityLifecycleCallbacks(lifecycleCallbacks);
                
                // The startup block runs only while AppCore.Clock is null; once it is set, a later
                // OnCreate skips the block.
                if (AppCore.Clock == null)
                {
                    AppCore.VersionName = PackageManager.GetPackageInfo(PackageName, 0).VersionName;
                    try
                    {
                        var version = AssemblyInfo.GetVersion(System.Reflection.Assembly.GetExecutingAssembly());
                        AppCore.BuildNumber = version.Build.ToString();
                        if (string.IsNullOrEmpty(AppCore.VersionName))
                        {
                            AppCore.VersionName = string.Format(StringTable.DecodeText0852(),
                                version.Major, version.Minor, version.Revision);
                        }
                    }
                    catch
                    {

                    }
                    // Stays null when the external files directory is unavailable, and null is
                    // then passed on to InitializeApp.
                    string externalStoragePath = null;
                    var root = GetExternalFilesDir(null);
                    if (root != null)
                    {
                        externalStoragePath = root.AbsolutePath;
                    }
                    var settings = new AppSettings2(this);
                    // The culture is chosen from the saved preferences before AppCore is
                    // initialized with the same settings object.
                    PreferencesSetup(settings);
                    AppCore.InitializeApp(externalStoragePath, settings);
                    ProductCatalog.PopulateCatalog(AppCore.PurchaseService);
                    // Event-source setup runs off the UI thread, and the sensor listener receives
                    // the reader only after Initialize returns.
                    ThreadHelper.RunInBackground(() =>
                    {
                        AppCore.EventSource.Initialize();
                        SensorListener.Instance.AddSensorReader(AppCore.EventSource);
                    });

                    packageName = PackageName;

                    ThemeColors.ThemeColorInitializer.ApplyDefaults();
                    ThreadHelper.RunInBackground(DropboxProvider.Tag.RestoreSession);
                    TroubleCodeReporter.InitializeService(Android.App.Application.Context);

                    RegisterReceiver(new WifiChangedBroadcastReceiver(), new IntentFilter(StringTable.DecodeText119()));
                }
            }
            catch (Exception e)
            {
                // Logging is guarded on its own because ErrorReporter may be null if startup
                // failed early; no exception escapes OnCreate.
                try
                {
                    AppCore.ErrorReporter?.LogException(e);
                }
                catch { }
            }

            // Set even when startup failed, so CurrentApp is non-null once OnCreate returns.
            CurrentApp = this;
        }

        public override void OnTerminate()
        {
            Shutdown();
            base.OnTerminate();
        }

        /// <summary>
        /// Shows a spinner, then a separate thread runs Shutdown, waits one second and dismisses
        /// the dialog on the UI thread. In finally, the thread always ends the process, even if
        /// Shutdown or the dismissal throws.
        /// </summary>
        internal static void ShowShutdownDialog(Activity context)
        {
            global::App.Helpers.ProgressDialog p = DialogHelper.ShowProgressDialog(context, string.Format(WelmeBex.Resources.General.Strings.ShuttingDownFormatString, AppCore.ProductName), "", global::App.Helpers.ProgressDialog.ProgressStyle.Spinner);
            new Thread(() =>
            {
                try
                {
                    Shutdown();
                    Thread.Sleep(1000);
                    ThreadHelper.RunOnUiThreadGuarded(context, () => { p.Dismiss(); p.Dispose(); });
                }
                catch
                {

                }
                finally
                {
                    ExitProcess();
                }
            })
            { IsBackground = false }.Start();
        }

        /// <summary>
        /// Closes the application context first, then unbinds location and shuts down AppCore. An
        /// exception from Close propagates to the caller. Each of the later two steps swallows its
        /// own failures, so the last step still runs if the unbind fails.
        /// </summary>
        internal static void Shutdown()
        {
            if (AppCore.ApplicationContext != null)
            {
                AppCore.ApplicationContext.Close();
            }

            try
            {
                if (AppCore.LocationTracker != null)
                {
                    AppCore.LocationTracker.UnbindLocationService();
                }
            }
            catch { }

            try
            {
                AppCore.Shutdown();
            }
            catch { }
        }

        /// <summary>
        /// Runs pending Java finalizers, then exits the whole process with status -1; nothing after
        /// this call runs.
        /// </summary>
        internal static void ExitProcess()
        {
            Java.Lang.JavaSystem.RunFinalization();
            Java.Lang.JavaSystem.Exit(-1);
        }

        /// <summary>
        /// Refreshes the error reporter and forces a managed collection. base.OnLowMemory runs in
        /// finally, so Android's own handling happens even if either step throws.
        /// </summary>
        public override void OnLowMemory()
        {
            try
            {
                AppCore.ErrorReporter.Refresh();
                System.GC.Collect();
            }
            catch
            {

            }
            finally
            {
                base.OnLowMemory();
            }
        }

        /// <summary>
        /// Runs a command taken from the string table and copies its standard output line by line
        /// into LogFilePath, overwriting any earlier file. A missing path or any exception is shown
        /// as a short toast instead of being thrown. LogSaved is set only after the copy finishes.
        /// </summary>
        private static void WriteLogFile()
        {
            try
            {
                string path = LogFilePath;
                if (!string.IsNullOrEmpty(path))
                {
                    var p = Java.Lang.Runtime.GetRuntime().Exec(StringTable.DecodeText0832());
                    using (var writer = new StreamWriter(new FileStream(path, FileMode.Create, FileAccess.Write)))
                    {
                        using (var reader = new StreamReader(p.InputStream))
                        {
                            string line;
                            while ((line = reader.ReadLine()) != null)
                            {
                                writer.WriteLine(line);
                            }
                        }
                    }
                    LogSaved = true;
                }
                else
                {
                    Toast.MakeText(Android.App.Application.Context, StringTable.DecodeText0842(), ToastLength.Short).Show();
                }
            }
            catch (Exception e)
            {
                Toast.MakeText(Android.App.Application.Context, e.Message, ToastLength.Short).Show();
            }

        }

        internal static bool LogSaved
        {
            get
            {
                return _hasSavedCurrentLog;
            }
            private set
            {
                _hasSavedCurrentLog = value;
            }
        }

        /// <summary>
        /// Null when the error reporter has no directory; otherwise a file in that directory whose
        /// name is formatted with the product name.
        /// </summary>
        static internal string LogFilePath
        {
            get
            {
                var dir = AppCore.ErrorReporter.FilePath;
                if (!string.IsNullOrEmpty(dir))
                {
                    return System.IO.Path.Combine(dir, string.Format(StringTable.DecodeText0822(), AppCore.ProductName));
                }
                return null;
            }
        }

        #region Property CurrentApp

        internal static StaticApplication CurrentApp
        {
            get;
            private set;
        }

        #endregion Property CurrentApp

        /// <summary>
        /// Applies the UI culture at startup. If the saved choice is English, it switches the .NET
        /// culture, the app context's culture, the Java default locale and the Android resource
        /// locale. Otherwise, when the device language starts with a given prefix, only the .NET
        /// and app-context cultures change. Any other device language keeps the defaults, and any
        /// exception is ignored so startup continues.
        /// </summary>
        private void PreferencesSetup(AppSettings2 settings)
        {
            try
            {
                if (settings.ConnectionPreferences.GaugeStyle == LanguageSelection.English)
                {
                    var locale = new System.Globalization.CultureInfo(StringTable.DecodeText0792());
                    WelmeBex.Resources.Localization.SetCulture(locale);
                    AppCore.ApplicationContext?.SetCulture(WelmeBex.Resources.Localization.Culture);
                    Java.Util.Locale.Default = Java.Util.Locale.Us;
                    // API 24 is Android 7.0. From there the locale is set through
                    // Configuration.SetLocale; older versions update the resources configuration
                    // directly.
                    if ((int)Android.OS.Build.VERSION.SdkInt >= 24)
                    {
                        UpdateEnglishLanguageForNewerAndroid();
                    }
                    else
                    {
                        UpdateEnglishLanguageForOlderAndroid();
                    }
                }
                else if (Java.Util.Locale.Default.Language.StartsWith(StringTable.DecodeText0802(), StringComparison.OrdinalIgnoreCase))
                {
                    var locale = new System.Globalization.CultureInfo(StringTable.DecodeText0812());
                    WelmeBex.Resources.Localization.SetCulture(locale);
                    AppCore.ApplicationContext?.SetCulture(WelmeBex.Resources.Localization.Culture);
                }
            }
            catch
            {

            }
        }

        private void UpdateEnglishLanguageForNewerAndroid()
        {
            // Android 7.0 or higher
            var locale = Java.Util.Locale.Us;
            var context = this.BaseContext;
            var config = context.Resources.Configuration;
            config.SetLocale(locale);
            config.SetLayoutDirection(locale);
            context = context.CreateConfigurationContext(config);
        }

        private void UpdateEnglishLanguageForOlderAndroid()
        {
            // Android 6 and earlier
            var configuration = new Android.Content.Res.Configuration();

            var resources = this.BaseContext.Resources;
            // Locale.Default was set to US just before this call in PreferencesSetup, so this
            // applies US English.
            configuration.Locale = Java.Util.Locale.Default;
            resources.UpdateConfiguration(configuration, resources.DisplayMetrics);
            // Configuration layout direction is available only from API 17.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 17)
            {
                Application.Context.Resources.Configuration.SetLayoutDirection(Java.Util.Locale.Us);
            }
        }

        /// <summary>
        /// True while focus is held, or for five seconds after it was last lost. A pause followed
        /// quickly by a resume, as when moving between activities, therefore does not count as
        /// leaving the foreground.
        /// </summary>
        internal static bool IsInForeground
        {
            get
            {
                return GetHadFocus(focusLost);
            }
            // Example: a pause at t=0 records focusLost. A resume at t=3 finds the prior value
            // still true and does nothing, while a resume at t=10 finds it false and calls
            // ResumeAutoConnect. On a pause, focusLost is set first, so the five-second window
            // starts at once and the getter stays true.
            set
            {
                if (!value)
                {
                    focusLost = DateTime.Now;
                }
                var priorHadFocus = IsInForeground;
                globalHadFocus = value;
                if (!priorHadFocus && IsInForeground)
                {
                    AppCore.Vehicles.ResumeAutoConnect();
                }
            }
        }

        private static bool GetHadFocus(DateTime checkTime)
        {
            return globalHadFocus || ((DateTime.Now - checkTime).TotalSeconds < 5);
        }

        internal static Activity CurrentActivity
        {
            get
            {
                return Xamarin.Essentials.Platform.CurrentActivity;
            }
        }

        /// <summary>
        /// Starts at the minimum date, so before any pause the five-second window has long expired
        /// and only globalHadFocus decides.
        /// </summary>
        private static DateTime focusLost = new DateTime(0);

        /// <summary>
        /// Only the pause and resume callbacks act. Their exceptions are swallowed so a failure
        /// never propagates into Android's lifecycle dispatch.
        /// </summary>
        private class ActivityLifecycleTracker : Java.Lang.Object, global::Android.App.Application.IActivityLifecycleCallbacks
        {
            public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
            {
            }

            public void OnActivityDestroyed(Activity activity)
            {
            }

            public void OnActivityPaused(Activity activity)
            {
                try
                {
                    IsInForeground = false;
                }
                catch
                {

                }
            }

            public void OnActivityResumed(Activity activity)
            {
                try
                {
                    IsInForeground = true;
                }
                catch
                {

                }
            }

            public void OnActivityStarted(Activity activity)
            {
            }

            public void OnActivityStopped(Activity activity)
            {
            }

            public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
            {
            }
        }

        private static bool _hasSavedCurrentLog = false;

        private string packageName;

        #region Variable globalHadFocus
        private static bool globalHadFocus = false;
        #endregion Variable globalHadFocus
        #region Variable lifecycleCallbacks
        private static ActivityLifecycleTracker lifecycleCallbacks = null;
        #endregion Variable lifecycleCallbacks

    }
}
