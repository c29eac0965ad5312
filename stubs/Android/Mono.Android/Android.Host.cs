// Stand-in for the Android system behind Mono.Android (the activity and window managers, the
// main looper's thread, system services, permissions), and the host's handle on the stand-in phone.
//
// Host API (Android.Host.Phone; a console "phone" such as stubs/AndroidHost drives the app with it):
//   Start(appAssembly, dataDirectory, resourceDirectory)  boots the phone on the calling thread,
//       which is the UI thread from then on: registers the app's resources (the ids of
//       WelmeBex.Mobile.Applications.Resource, the files under resourceDirectory), creates the app's
//       [Application] class (OnCreate) and starts the activity marked MainLauncher.
//   Pump() / PumpFor(ms)   run the UI thread's queued work (what is due / for a while, waiting for
//       background threads' posts); an exception escaping app code is kept in Errors, not thrown.
//   Describe()             the screen as text: activity, views in layout order (id names, texts,
//       states, list rows, spinner choices, what custom views draw), dialogs, open menu, new toasts
//       and errors; Layout() measures and lays out the screen (Describe does it first).
//   CurrentActivity, Activities, Dialogs, OpenMenu, Toasts/TakeToasts(), TakeErrors(), SentIntents,
//       ForegroundNotification, Exited   the phone's state.
//   FindView(idOrText), Tap(view), LongPress(view), TypeText(view, text), Pick(view, row), Back(),
//       OpenOptionsMenu(), ChooseMenuItem(item), CloseMenu(), StartActivity(intent),
//       SendBroadcast(intent), ChooseDocument(path)   what a user (or `am start`/`am broadcast`) does.
//   SetLocation(lat, lon, speed), WifiSsid,
//       DeniedPermissions, ScreenWidth/ScreenHeight/Density, LogToConsole   what the phone's
//       hardware reports (Bluetooth: BluetoothAdapter.AddBondedDevice).
//   ResourceName(id), DrawnText(view)   helpers for reading the screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Graphics;
using Android.Hardware;
using Android.Hardware.Usb;
using Android.Locations;
using Android.OS;
using Android.Views;
using Android.Widget;

namespace Android.Host
{
    public static class Phone
    {
        private static readonly List<Activity> stack = new List<Activity>();
        private static readonly List<Dialog> dialogs = new List<Dialog>();
        private static readonly List<string> toasts = new List<string>(), newToasts = new List<string>();
        private static readonly List<Intent> sentIntents = new List<Intent>();
        private static readonly List<Exception> errors = new List<Exception>();
        private static readonly List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> receivers = new List<(BroadcastReceiver, IntentFilter, Context)>();
        private static readonly Dictionary<System.Type, Service> services = new Dictionary<System.Type, Service>();
        private static readonly Dictionary<IServiceConnection, Service> bindings = new Dictionary<IServiceConnection, Service>();
        private static readonly Dictionary<string, Java.Lang.Object> systemServices = new Dictionary<string, Java.Lang.Object>();
        private static MenuBuilder openMenu;
        private static Func<IMenuItem, bool> chooseItem;
        private static string dataDirectory, packageName;

        // ---- configuration ----

        /// <summary>The phone's storage (shared_prefs, external/files ...); a temporary folder until Start sets one.</summary>
        public static string DataDirectory
        {
            get
            {
                if (dataDirectory == null)
                    Directory.CreateDirectory(dataDirectory = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "android-standin-" + Environment.ProcessId.ToString(CultureInfo.InvariantCulture)));
                return dataDirectory;
            }
        }

        public static string PackageName => packageName ?? "welmebex.mobile.applications";
        public static Assembly AppAssembly { get; private set; }
        public static int ScreenWidth { get; set; } = 720;
        public static int ScreenHeight { get; set; } = 1280;
        public static float Density { get; set; } = 2f;

        /// <summary>Android.Util.Log lines and the app's crashes go to standard error when set.</summary>
        public static bool LogToConsole { get; set; }

        /// <summary>The Wi-Fi network the phone is joined to (null: none).</summary>
        public static string WifiSsid { get; set; } = "StandIn";

        /// <summary>Permissions the user refuses when the app asks (all others are granted).</summary>
        public static ISet<string> DeniedPermissions { get; } = new HashSet<string>();

        // ---- state ----

        public static Application Application { get; private set; }
        public static IReadOnlyList<Activity> Activities => stack.ToList();
        public static Activity CurrentActivity => stack.LastOrDefault();

        /// <summary>The dialogs showing over the current activity (a dialog is in its activity's window), the top one last.</summary>
        public static IReadOnlyList<Dialog> Dialogs => dialogs.Where(d => !(d.Context is Activity owner) || owner == CurrentActivity).ToList();

        /// <summary>The menu showing (options or popup), or null.</summary>
        public static IMenu OpenMenu => openMenu;

        public static Notification ForegroundNotification { get; internal set; }

        /// <summary>The app has ended its process (JavaSystem.Exit).</summary>
        public static bool Exited { get; private set; }

        public static IReadOnlyList<string> Toasts
        {
            get { lock (toasts) return toasts.ToList(); }
        }

        /// <summary>The toasts shown since the last call.</summary>
        public static IReadOnlyList<string> TakeToasts()
        {
            lock (toasts)
            {
                var taken = newToasts.ToList();
                newToasts.Clear();
                return taken;
            }
        }

        /// <summary>Intents the app sent to other apps (browser, share, e-mail ...).</summary>
        public static IReadOnlyList<Intent> SentIntents
        {
            get { lock (sentIntents) return sentIntents.ToList(); }
        }

        /// <summary>Exceptions that escaped the app's code on the UI thread since the last call (the app would have crashed).</summary>
        public static IReadOnlyList<Exception> TakeErrors()
        {
            lock (errors)
            {
                var taken = errors.ToList();
                errors.Clear();
                return taken;
            }
        }

        // ---- starting and running ----

        /// <summary>Boots the phone on this thread (the UI thread from now on), creates the app's Application and starts its launcher activity.</summary>
        public static void Start(Assembly app, string dataDirectory, string resourceDirectory)
        {
            Looper.MainLooper.Thread = Thread.CurrentThread;
            SynchronizationContext.SetSynchronizationContext(Android.App.Application.SynchronizationContext);
            Directory.CreateDirectory(Phone.dataDirectory = System.IO.Path.GetFullPath(dataDirectory));
            // As on Android, the app's personal and application-data folders are in its private storage (and exist).
            string files = System.IO.Path.Combine(Phone.dataDirectory, "files");
            foreach (string folder in new[] { "Documents", ".config", System.IO.Path.Combine(".local", "share") })
                Directory.CreateDirectory(System.IO.Path.Combine(files, folder));
            Environment.SetEnvironmentVariable("HOME", files);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", System.IO.Path.Combine(files, ".config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", System.IO.Path.Combine(files, ".local", "share"));
            SharedPreferencesImpl.ForgetAll();
            AppAssembly = app;
            AppResources.Register(app, resourceDirectory);
            System.Type launcher = Types().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
            string name = launcher?.GetCustomAttribute<ActivityAttribute>()?.Name;
            packageName = name != null && name.Contains('.') ? name.Substring(0, name.LastIndexOf('.')) : app.GetName().Name.ToLowerInvariant();
            System.Type applicationType = Types().Where(t => typeof(Application).IsAssignableFrom(t) && !t.IsAbstract).OrderBy(t => t.GetCustomAttribute<ApplicationAttribute>() == null).FirstOrDefault();
            Application = applicationType != null ? (Application)Create(applicationType) : new Application();
            Application.Attach(PhoneContext.Instance);
            Guard(Application.OnCreate);
            if (launcher != null)
                StartActivity(new Intent(Intent.ActionMain).AddCategory(Intent.CategoryLauncher).SetComponent(new ComponentName(Application, launcher)));
            Pump();
        }

        /// <summary>Runs the UI thread's work that is due; returns how many messages ran.</summary>
        public static int Pump()
        {
            int count = 0;
            for (Action action; (action = Looper.MainLooper.TakeDue()) != null; count++)
                Guard(action);
            return count;
        }

        /// <summary>Runs the UI thread for <paramref name="milliseconds"/>, handling work as it falls due (also work background threads post).</summary>
        public static void PumpFor(int milliseconds)
        {
            long until = SystemClock.UptimeMillis() + milliseconds;
            for (long left; Pump() >= 0 && (left = until - SystemClock.UptimeMillis()) > 0;)
                Looper.MainLooper.WaitForWork(left);
            Pump();
        }

        private static void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                lock (errors) errors.Add(e);
                if (LogToConsole)
                    Console.Error.WriteLine("E/AndroidRuntime: " + e);
            }
        }

        private static void Post(Action action) => Looper.MainLooper.Post(action, 0, null);

        private static IEnumerable<System.Type> Types()
        {
            try
            {
                return AppAssembly?.GetTypes() ?? System.Type.EmptyTypes;
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }

        /// <summary>Makes an app component through its default constructor, else its (IntPtr, JniHandleOwnership) one.</summary>
        private static object Create(System.Type type)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            try
            {
                if (type.GetConstructor(flags, null, System.Type.EmptyTypes, null) is ConstructorInfo plain)
                    return plain.Invoke(null);
                if (type.GetConstructor(flags, null, new[] { typeof(IntPtr), typeof(Android.Runtime.JniHandleOwnership) }, null) is ConstructorInfo peer)
                    return peer.Invoke(new object[] { IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer });
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(e.InnerException);
            }
            throw new InvalidOperationException("Unable to instantiate " + type.FullName + ": no default constructor");
        }

        internal static string ActivityLabel(System.Type type) => type.GetCustomAttribute<ActivityAttribute>()?.Label ?? type.Name;

        // ---- activities ----

        /// <summary>Starts an activity as `am start` does.</summary>
        public static void StartActivity(Intent intent) => StartActivity(intent, null, -1);

        private static System.Type Resolve(Intent intent)
        {
            ComponentName component = intent.Component;
            if (component != null)
                return component.Type ?? Types().FirstOrDefault(t => t.FullName == component.ClassName || t.Name == component.ClassName
                    || string.Equals(t.GetCustomAttribute<ActivityAttribute>()?.Name, component.ClassName, StringComparison.OrdinalIgnoreCase));
            return intent.Package != null && intent.Package != PackageName ? null : Types().FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t)
                && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action) && f.DataScheme == intent.Data?.Scheme));
        }

        /// <summary>An intent for one of the app's activities starts it after the current work; one for another app is recorded (SentIntents), a caller waiting for a result gets Canceled.</summary>
        internal static void StartActivity(Intent intent, Activity caller, int requestCode)
        {
            System.Type type = Resolve(intent);
            if (type == null && intent.Component == null)
            {
                lock (sentIntents) sentIntents.Add(intent);
                if (caller != null && requestCode >= 0)
                {
                    Intent picked = PickDocument(intent);
                    Post(() => caller.PerformActivityResult(requestCode, picked == null ? Result.Canceled : Result.Ok, picked));
                }
                return;
            }
            if (type == null || !typeof(Activity).IsAssignableFrom(type) || type.IsAbstract)
                throw new ActivityNotFoundException("Unable to find explicit activity class " + intent.Component.FlattenToString() + "; have you declared this activity in your AndroidManifest.xml?");
            lock (starts)
            {
                starts.Add((type, intent, caller, requestCode));
                if (starts.Count == 1)
                    Post(LaunchStarted);
            }
        }

        private static readonly Queue<string> chosenDocuments = new Queue<string>();

        /// <summary>
        /// The file the user picks in the next document picker the app opens (open, create or get content): a file, or for a
        /// new document a folder to create it in under the name the app proposes. Nothing chosen: the user backs out of it.
        /// </summary>
        public static void ChooseDocument(string path)
        {
            lock (chosenDocuments) chosenDocuments.Enqueue(System.IO.Path.GetFullPath(path));
        }

        private static Intent PickDocument(Intent intent)
        {
            if (intent.Action != "android.intent.action.OPEN_DOCUMENT" && intent.Action != "android.intent.action.CREATE_DOCUMENT" && intent.Action != "android.intent.action.GET_CONTENT")
                return null;
            string path;
            lock (chosenDocuments)
                if (!chosenDocuments.TryDequeue(out path))
                    return null;
            if (intent.Action == "android.intent.action.CREATE_DOCUMENT" && Directory.Exists(path))
                path = System.IO.Path.Combine(path, intent.GetStringExtra("android.intent.extra.TITLE") ?? "document");
            return new Intent().SetData(Android.Net.Uri.FromFile(new Java.IO.File(path)));
        }

        private static readonly List<(System.Type type, Intent intent, Activity caller, int requestCode)> starts = new List<(System.Type, Intent, Activity, int)>();

        /// <summary>
        /// Activities started in one turn of the UI thread all go on the stack; as Android does (Context.startActivities),
        /// only the top one is launched now, each one under it when it comes to the top.
        /// </summary>
        private static void LaunchStarted()
        {
            List<(System.Type type, Intent intent, Activity caller, int requestCode)> started;
            lock (starts)
            {
                started = starts.ToList();
                starts.Clear();
            }
            Activity running = CurrentActivity;
            foreach (var (type, intent, caller, requestCode) in started.Take(started.Count - 1))
            {
                var waiting = (Activity)Create(type);
                waiting.Attach(PhoneContext.Instance);
                (waiting.Intent, waiting.Caller, waiting.RequestCode) = (intent, caller, requestCode);
                stack.Add(waiting);
            }
            var last = started.Last();
            Launch(last.type, last.intent, last.caller, last.requestCode, running);
        }

        /// <summary>The previous activity pauses, the new one is created, started and resumed, then the previous one stops (SingleTop/SingleTask/ClearTop as Android).</summary>
        private static void Launch(System.Type type, Intent intent, Activity caller, int requestCode, Activity running)
        {
            LaunchMode mode = type.GetCustomAttribute<ActivityAttribute>()?.LaunchMode ?? LaunchMode.Multiple;
            bool singleTop = (intent.Flags & ActivityFlags.SingleTop) != 0 || mode == LaunchMode.SingleTop || mode == LaunchMode.SingleTask;
            Activity existing = stack.LastOrDefault(a => a.GetType() == type);
            if (existing != null && ((intent.Flags & ActivityFlags.ClearTop) != 0 || mode == LaunchMode.SingleTask))
            {
                foreach (Activity above in stack.Skip(stack.IndexOf(existing) + 1).Reverse().ToList())
                    Close(above, false);
                if (!singleTop)
                    Close(existing, false);
            }
            if (CurrentActivity is Activity top && top.GetType() == type && singleTop)
            {
                if (top.State == ActivityState.Stopped)
                    top.PerformStart(true);
                if (top.State == ActivityState.Resumed)
                    top.PerformPause();
                top.PerformNewIntent(intent);
                top.PerformResume();
                return;
            }
            if ((intent.Flags & (ActivityFlags.ClearTask | ActivityFlags.NewTask)) == (ActivityFlags.ClearTask | ActivityFlags.NewTask))
                foreach (Activity old in stack.AsEnumerable().Reverse().ToList())
                    Close(old, false);
            Activity previous = running != null && stack.Contains(running) ? running : CurrentActivity;
            if (previous?.State == ActivityState.Resumed)
                previous.PerformPause();
            var activity = (Activity)Create(type);
            activity.Attach(PhoneContext.Instance);
            (activity.Intent, activity.Caller, activity.RequestCode) = (intent, caller, requestCode);
            stack.Add(activity);
            activity.PerformCreate(null);
            activity.PerformStart(false);
            activity.PerformResume();
            if (previous != null && previous.State == ActivityState.Paused)
            {
                previous.PerformStop();
                if ((previous.Intent?.Flags & ActivityFlags.NoHistory) != 0)
                    Close(previous, false);
            }
        }

        internal static void FinishActivity(Activity activity) => Post(() => Close(activity, true));

        /// <summary>Takes an activity off the stack: it pauses; the one below starts again, gets the result, resumes; then it stops and is destroyed.</summary>
        private static void Close(Activity activity, bool bringBack)
        {
            if (!stack.Contains(activity))
                return;
            if (activity.State == ActivityState.New)
            {
                stack.Remove(activity);
                return;
            }
            Activity next = bringBack && activity == CurrentActivity ? stack.ElementAtOrDefault(stack.Count - 2) : null;
            if (activity.State == ActivityState.Resumed)
                activity.PerformPause();
            stack.Remove(activity);
            dialogs.RemoveAll(d => d.Context == activity);
            if (next?.State == ActivityState.Stopped)
                next.PerformStart(true);
            else if (next?.State == ActivityState.New)
            {
                next.PerformCreate(null);
                next.PerformStart(false);
            }
            if (activity.Caller != null && activity.RequestCode >= 0 && stack.Contains(activity.Caller))
                activity.Caller.PerformActivityResult(activity.RequestCode, activity.ResultCode, activity.ResultData);
            if (next != null && next.State != ActivityState.Resumed)
                next.PerformResume();
            if (activity.State != ActivityState.Stopped)
                activity.PerformStop();
            activity.PerformDestroy();
        }

        /// <summary>The activity is destroyed and made again with its saved state, as on a configuration change.</summary>
        internal static void RecreateActivity(Activity activity) => Post(() =>
        {
            int index = stack.IndexOf(activity);
            if (index < 0)
                return;
            bool resumed = activity.State == ActivityState.Resumed;
            if (resumed)
                activity.PerformPause();
            Bundle saved = activity.State == ActivityState.Stopped ? new Bundle() : activity.PerformStop();
            activity.PerformDestroy();
            var fresh = (Activity)Create(activity.GetType());
            fresh.Attach(PhoneContext.Instance);
            (fresh.Intent, fresh.Caller, fresh.RequestCode) = (activity.Intent, activity.Caller, activity.RequestCode);
            stack[index] = fresh;
            fresh.PerformCreate(saved);
            fresh.PerformStart(false);
            if (resumed)
                fresh.PerformResume();
        });

        /// <summary>The app ends: dialogs close and every activity closes, newest first.</summary>
        internal static void ExitApp(int status) => Post(() =>
        {
            dialogs.Clear();
            openMenu = null;
            foreach (Activity activity in stack.AsEnumerable().Reverse().ToList())
                Close(activity, false);
            Exited = true;
        });

        internal static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            lock (requestedPermissions)
                requestedPermissions.UnionWith(permissions);
            Post(() => activity.OnRequestPermissionsResult(requestCode, permissions, permissions.Select(CheckPermission).ToArray()));
        }

        /// <summary>The user refused a permission the app asked for before (the app should explain why it needs it).</summary>
        internal static bool WasRefused(string permission)
        {
            lock (requestedPermissions)
                return requestedPermissions.Contains(permission) && DeniedPermissions.Contains(permission);
        }

        private static readonly HashSet<string> requestedPermissions = new HashSet<string>();

        internal static Permission CheckPermission(string permission) => DeniedPermissions.Contains(permission) ? Permission.Denied : Permission.Granted;

        // ---- dialogs, menus, toasts ----

        internal static void ShowDialog(Dialog dialog)
        {
            if (!dialogs.Contains(dialog))
                dialogs.Add(dialog);
        }

        internal static void HideDialog(Dialog dialog) => dialogs.Remove(dialog);

        internal static void ShowToast(string text)
        {
            lock (toasts)
            {
                toasts.Add(text);
                newToasts.Add(text);
            }
        }

        internal static void ShowMenu(MenuBuilder menu, Func<IMenuItem, bool> choose, Action close) => (openMenu, chooseItem) = (menu, choose);

        /// <summary>Opens the current activity's options menu (null when it has none to show).</summary>
        public static IMenu OpenOptionsMenu()
        {
            Activity activity = CurrentActivity;
            if (activity?.PrepareOptionsMenu() is MenuBuilder menu)
                ShowMenu(menu, item => activity.OnMenuItemSelected(0, item), null);
            return openMenu;
        }

        /// <summary>Chooses a (visible) item of the open menu, which closes; the menu's owner handles it.</summary>
        public static bool ChooseMenuItem(IMenuItem item)
        {
            Func<IMenuItem, bool> choose = chooseItem;
            if (openMenu == null || !item.IsVisible)
                return false;
            CloseMenu();
            return choose(item);
        }

        public static void CloseMenu() => (openMenu, chooseItem) = (null, null);

        // ---- user actions ----

        /// <summary>The back key: closes the open menu, else the top dialog (when cancelable), else goes to the activity.</summary>
        public static void Back()
        {
            if (openMenu != null)
                CloseMenu();
            else if (Dialogs.Count > 0)
                Dialogs[Dialogs.Count - 1].OnBackPressed();
            else
                CurrentActivity?.OnBackPressed();
        }

        /// <summary>
        /// A shown view by id name ("connectButton", "android:id/button1"), else by its text, else by a text it draws (a
        /// gauge), else by its class name ("EditText": the first one); the top dialog first.
        /// </summary>
        public static View FindView(string idOrText)
        {
            Layout();
            foreach (View root in Roots().Reverse())
            {
                var shown = Walk(root).ToList();
                View found = shown.FirstOrDefault(v => v.Id > 0 && (string.Equals(ResourceName(v.Id), idOrText, StringComparison.OrdinalIgnoreCase) || ResourceName(v.Id).EndsWith("/" + idOrText, StringComparison.OrdinalIgnoreCase)))
                    ?? shown.FirstOrDefault(v => string.Equals((v as TextView)?.Text.Trim(), idOrText, StringComparison.OrdinalIgnoreCase))
                    ?? shown.FirstOrDefault(v => (v as TextView)?.Text.IndexOf(idOrText, StringComparison.OrdinalIgnoreCase) >= 0)
                    ?? shown.FirstOrDefault(v => v.GetType().Assembly != typeof(View).Assembly && DrawnText(v).Any(t => t.IndexOf(idOrText, StringComparison.OrdinalIgnoreCase) >= 0))
                    ?? shown.FirstOrDefault(v => string.Equals(v.GetType().Name, idOrText, StringComparison.OrdinalIgnoreCase));
                if (found != null)
                    return found;
            }
            return null;
        }

        private static IEnumerable<View> Roots() => (CurrentActivity == null ? Enumerable.Empty<View>() : new[] { CurrentActivity.Window.DecorView }).Concat(Dialogs.Select(d => d.Window.DecorView)).ToList();

        private static IEnumerable<View> Walk(View view) =>
            view.Visibility != ViewStates.Visible ? Enumerable.Empty<View>() : new[] { view }.Concat((view as ViewGroup)?.Children.ToList().SelectMany(Walk) ?? Enumerable.Empty<View>());

        /// <summary>A tap: a list row is an item click; else the view, or the nearest parent that takes taps, is clicked (a custom view gets the touch).</summary>
        public static bool Tap(View view)
        {
            for (View v = view; v != null; v = v.Parent)
            {
                if (!v.Enabled)
                    return false;
                // A view that takes clicks gets the tap, a list row of its own included; else the list's item click.
                if (v.HasClickHandler || v is CompoundButton || (v.Clickable && !TakesTouches(v)))
                    return v.PerformClick();
                if (v.Parent is AdapterView list && !(list is AbsSpinner))
                    return list.PerformItemClick(v, list.PositionOf(v), list.GetItemIdAtPosition(list.PositionOf(v)));
                if (TakesTouches(v))
                {
                    long now = SystemClock.UptimeMillis();
                    bool handled = v.DispatchTouchEvent(MotionEvent.Obtain(now, now, MotionEventActions.Down, v.Width / 2f, v.Height / 2f, MetaKeyStates.None));
                    return v.DispatchTouchEvent(MotionEvent.Obtain(now, now + 50, MotionEventActions.Up, v.Width / 2f, v.Height / 2f, MetaKeyStates.None)) || handled;
                }
            }
            return false;
        }

        private static bool TakesTouches(View view) => view.GetType().GetMethod(nameof(View.OnTouchEvent), new[] { typeof(MotionEvent) }).DeclaringType.Assembly != typeof(View).Assembly;

        /// <summary>A long press runs the view's long-click listener.</summary>
        public static bool LongPress(View view) => view.PerformLongClick();

        /// <summary>Typing into a text field (its whole text becomes <paramref name="text"/>); on a seek bar, dragging it to that number.</summary>
        public static void TypeText(View view, string text)
        {
            if (view is SeekBar seekBar)
                seekBar.SetProgress(int.Parse(text, CultureInfo.InvariantCulture), true);
            else if (view is TextView textView)
            {
                textView.RequestFocus();
                textView.Text = text;
            }
            else
                throw new ArgumentException(view + " takes no text");
        }

        /// <summary>Choosing row <paramref name="position"/> of a list (an item click) or of a spinner (a new selection).</summary>
        public static void Pick(View view, int position)
        {
            if (view is AbsSpinner spinner)
                spinner.SetSelection(position);
            else if (view is AbsListView list)
            {
                if (position < list.FirstVisiblePosition || position > list.LastVisiblePosition)
                    list.SetSelection(position);
                list.PerformItemClick(list.RowAt(position), position, list.GetItemIdAtPosition(position));
            }
            else
                throw new ArgumentException(view + " has no rows");
        }

        // ---- reading the screen ----

        /// <summary>Measures and lays out the current activity (full screen) and its dialogs (nine tenths wide).</summary>
        public static void Layout()
        {
            int Exactly(int size) => View.MeasureSpec.MakeMeasureSpec(size, MeasureSpecMode.Exactly);
            if (CurrentActivity?.Window.DecorView is View decor)
            {
                decor.Measure(Exactly(ScreenWidth), Exactly(ScreenHeight));
                decor.Layout(0, 0, ScreenWidth, ScreenHeight);
            }
            foreach (View dialog in Dialogs.Select(d => d.Window.DecorView).ToList())
            {
                dialog.Measure(Exactly(ScreenWidth * 9 / 10), View.MeasureSpec.MakeMeasureSpec(ScreenHeight * 9 / 10, MeasureSpecMode.AtMost));
                dialog.Layout(0, 0, dialog.MeasuredWidth, dialog.MeasuredHeight);
            }
        }

        /// <summary>"layout/main", "id/connectButton", "android:id/Button1" ... for an id.</summary>
        public static string ResourceName(int id) => AppResources.Describe(id);

        /// <summary>The texts a view draws itself (without its children), in drawing order.</summary>
        public static IReadOnlyList<string> DrawnText(View view)
        {
            Canvas canvas = Canvas.Recording(view.Width, view.Height);
            view.DrawSelf(canvas);
            return canvas.Operations.Where(o => o.Kind == "text" && !string.IsNullOrWhiteSpace(o.Text)).Select(o => o.Text).ToList();
        }

        /// <summary>The screen as text (laid out first): activity, views, dialogs, open menu, new toasts and errors.</summary>
        public static string Describe()
        {
            Layout();
            var text = new StringBuilder();
            if (CurrentActivity is Activity activity)
            {
                text.Append("Activity ").Append(activity.GetType().Name).Append(" \"").Append(activity.Title).AppendLine("\"");
                foreach (View child in activity.Window.ContentFrame.Children)
                    DescribeView(text, child, 1);
            }
            else
                text.AppendLine(Exited ? "(the app has exited)" : "(no activity)");
            foreach (Dialog dialog in Dialogs)
            {
                text.AppendLine(string.IsNullOrEmpty(dialog.ShownTitle) ? "Dialog" : "Dialog \"" + dialog.ShownTitle + "\"");
                foreach (View child in dialog.Window.ContentFrame.Children)
                    DescribeView(text, child, 1);
            }
            if (openMenu != null)
                text.AppendLine("Menu: " + string.Join(" | ", openMenu.Items.Where(i => i.IsVisible).Select(i => i.TitleFormatted)));
            if (ForegroundNotification != null)
                text.Append("Notification: ").AppendLine(ForegroundNotification.ToString());
            foreach (string toast in TakeToasts())
                text.Append("Toast: ").AppendLine(toast);
            foreach (Exception error in TakeErrors())
                text.Append("Error: ").Append(error.GetType().Name).Append(": ").AppendLine(error.Message);
            return text.ToString();
        }

        private static void DescribeView(StringBuilder text, View view, int depth)
        {
            if (view.Visibility != ViewStates.Visible)
                return;
            string line = DescribeLine(view);
            if (line != null)
                text.Append(' ', depth * 2).AppendLine(line);
            if (view is ViewGroup group && !(view is AbsSpinner))
                foreach (View child in group.Children.ToList())
                    DescribeView(text, child, line != null ? depth + 1 : depth);
        }

        /// <summary>One view's line; null for a plain stock layout without id (its children are shown a level up).</summary>
        private static string DescribeLine(View view)
        {
            bool stock = view.GetType().Assembly == typeof(View).Assembly;
            if (stock && view is ViewGroup && !(view is AdapterView) && !(view is Android.Webkit.WebView) && view.Id <= 0)
                return null;
            var line = new StringBuilder(view.GetType().Name);
            if (view.Id > 0)
                line.Append(" #").Append(ResourceName(view.Id).Split('/').Last());
            if (view is ICheckable checkable && (view is CompoundButton || (view.Parent as AbsListView)?.ChoiceMode > ChoiceMode.None))
                line.Append(checkable.Checked ? " [x]" : " [ ]");
            switch (view)
            {
                case TextView textView when textView.Text.Length > 0:
                    line.Append(" \"").Append(textView.Text.Replace("\n", "\\n")).Append('"');
                    break;
                case TextView textView when !string.IsNullOrEmpty(textView.Hint):
                    line.Append(" (hint \"").Append(textView.Hint).Append("\")");
                    break;
                case ImageView image when image.Drawable?.ResourceName != null:
                    line.Append(" image ").Append(image.Drawable.ResourceName.Split('/').Last());
                    break;
                case ProgressBar bar:
                    line.Append(bar.Indeterminate ? " (busy)" : " " + bar.Progress + "/" + bar.Max);
                    break;
                case AbsSpinner spinner:
                    line.Append(" = \"").Append(spinner.GetChildAt(0) is View selected ? RowText(selected) : "").Append("\" of [")
                        .Append(string.Join(" | ", spinner.DropDownRows().Select(RowText))).Append(']');
                    break;
                case AbsListView list:
                    line.Append(" (").Append(list.Count).Append(list.Count == 1 ? " row)" : " rows)");
                    break;
                case Android.Webkit.WebView web:
                    line.Append(" \"").Append(web.ShownText.Length > 300 ? web.ShownText.Substring(0, 300) + "..." : web.ShownText).Append('"');
                    break;
            }
            if (!view.Enabled)
                line.Append(" (disabled)");
            // What the app's own views draw, and the plots (OxyPlot's view draws the app's plot model).
            if ((view is OxyPlot.Xamarin.Android.PlotView || !stock && view.GetType().GetMethod("OnDraw", BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(Canvas) }, null)?.DeclaringType.Assembly != typeof(View).Assembly)
                && DrawnText(view) is var drawn && drawn.Count > 0)
                line.Append(" draws \"").Append(string.Join("\" \"", drawn)).Append('"');
            return line.ToString();
        }

        private static string RowText(View row) => string.Join(" ", Walk(row).OfType<TextView>().Select(t => t.Text).Where(t => t.Length > 0));

        // ---- services, receivers, system services ----

        internal static Java.Lang.Object GetSystemService(Context context, string name)
        {
            switch (name)
            {
                case Context.LayoutInflaterService: return LayoutInflater.From(context);
                case Context.UsbService: return UsbManager.Phone;
                case Context.WifiService: return Android.Net.Wifi.WifiManager.Phone;
                case Context.SensorService: return SensorManager.Phone;
                case Context.LocationService: return LocationManager.Phone;
            }
            Func<Java.Lang.Object> make = name switch
            {
                Context.WindowService => () => new WindowManagerImpl(),
                Context.PowerService => () => new PowerManager(),
                Context.NotificationService => () => new NotificationManager(),
                Context.InputMethodService => () => new Android.Views.InputMethods.InputMethodManager(),
                _ => null,
            };
            lock (systemServices)
                return make == null ? null : systemServices.TryGetValue(name, out Java.Lang.Object service) ? service : systemServices[name] = make();
        }

        /// <summary>Binding makes the service (OnCreate) when asked to, then hands its OnBind binder to the connection, after the current work.</summary>
        internal static bool BindService(Intent intent, IServiceConnection connection, Bind flags)
        {
            System.Type type = intent.Component?.Type ?? Types().FirstOrDefault(t => t.FullName == intent.Component?.ClassName);
            if (type == null || !typeof(Service).IsAssignableFrom(type))
                return false;
            Post(() =>
            {
                if (!services.TryGetValue(type, out Service service))
                {
                    if ((flags & Bind.AutoCreate) == 0)
                        return;
                    services[type] = service = (Service)Create(type);
                    service.Attach(PhoneContext.Instance);
                    service.OnCreate();
                }
                bindings[connection] = service;
                if (service.OnBind(intent) is IBinder binder)
                    connection.OnServiceConnected(intent.Component, binder);
            });
            return true;
        }

        /// <summary>The last connection going away destroys the service.</summary>
        internal static void UnbindService(IServiceConnection connection) => Post(() =>
        {
            if (bindings.Remove(connection, out Service service) && !bindings.ContainsValue(service))
                StopService(service);
        });

        internal static void StopService(Service service) => Post(() =>
        {
            if (!bindings.ContainsValue(service) && services.Remove(service.GetType()))
                service.OnDestroy();
        });

        internal static Intent RegisterReceiver(Context context, BroadcastReceiver receiver, IntentFilter filter)
        {
            lock (receivers) receivers.Add((receiver, filter, context));
            return null;
        }

        /// <summary>Delivers a broadcast (after the current work) to the receivers registered for its action and to the app's manifest receivers for it.</summary>
        public static void SendBroadcast(Intent intent)
        {
            List<(BroadcastReceiver receiver, IntentFilter filter, Context context)> targets;
            lock (receivers) targets = receivers.Where(r => r.filter.HasAction(intent.Action)).ToList();
            targets.AddRange(Types().Where(t => typeof(BroadcastReceiver).IsAssignableFrom(t) && !t.IsAbstract && t.GetCustomAttributes<IntentFilterAttribute>().Any(f => f.Actions.Contains(intent.Action)))
                .Select(t => ((BroadcastReceiver)Create(t), (IntentFilter)null, (Context)Application)));
            Post(() => targets.ForEach(t => t.receiver.OnReceive(t.context, intent)));
        }

        // ---- hardware ----

        /// <summary>The phone is at this position now: location listeners hear of it.</summary>
        public static void SetLocation(double latitude, double longitude, float speed = 0, double altitude = 0, float bearing = 0) =>
            LocationManager.Phone.Report(new Location("gps") { Latitude = latitude, Longitude = longitude, Speed = speed, Altitude = altitude, Bearing = bearing, Accuracy = 5 });
    }
}
