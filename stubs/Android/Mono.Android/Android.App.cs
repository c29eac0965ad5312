// Stand-in for Mono.Android's Android.App namespace: Activity (its lifecycle run by the phone,
// Android.Host.Phone: StartActivity creates the target from the Intent's type and runs
// OnCreate/OnStart/OnResume on the UI thread; Finish runs OnPause/OnStop/OnDestroy and brings the
// previous activity back, handing it SetResult's result in OnActivityResult), ListActivity,
// Application, Service, Dialog, AlertDialog with its Builder (its views: Android.App.AlertController.cs),
// Notification, the manifest attributes and Result. The phone grants the permissions the app asks
// for, unless the host denies them (Phone.DeniedPermissions).
using System;
using System.Collections.Generic;
using System.Threading;
using Android.Content;
using Android.Content.PM;
using Android.Content.Res;
using Android.Host;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public enum Result
    {
        Canceled = 0,
        Ok = -1,
    }

    internal enum ActivityState
    {
        New,
        Created,
        Started,
        Resumed,
        Paused,
        Stopped,
        Destroyed,
    }

    public partial class Activity : ContextWrapper
    {
        private Window window;
        private string title;
        private MenuBuilder optionsMenu;

        public Activity() : base(null) { }

        protected Activity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Intent Intent { get; set; }
        public Application Application => Phone.Application;
        public virtual Window Window => window ??= new PhoneWindow(this);
        public virtual IWindowManager WindowManager => (IWindowManager)GetSystemService(WindowService);
        public virtual LayoutInflater LayoutInflater => LayoutInflater.From(this);
        public virtual MenuInflater MenuInflater => new MenuInflater(this);
        public bool IsFinishing { get; private set; }

        public string Title
        {
            get => title ?? Phone.ActivityLabel(GetType());
            set => title = value;
        }

        public void SetTitle(int titleId) => Title = Resources.GetString(titleId);

        // ---- what the phone keeps of a running activity ----

        internal ActivityState State { get; set; }
        internal Activity Caller { get; set; }
        internal int RequestCode { get; set; } = -1;
        internal Result ResultCode { get; private set; } = Result.Canceled;
        internal Intent ResultData { get; private set; }

        // ---- lifecycle ----

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnStart() { }

        protected virtual void OnRestart() { }

        protected virtual void OnResume() { }

        protected virtual void OnPause() { }

        protected virtual void OnStop() { }

        protected virtual void OnDestroy() { }

        protected virtual void OnNewIntent(Intent intent) { }

        protected virtual void OnSaveInstanceState(Bundle outState) { }

        protected virtual void OnRestoreInstanceState(Bundle savedInstanceState) { }

        protected virtual void OnActivityResult(int requestCode, Result resultCode, Intent data) { }

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, [GeneratedEnum] Permission[] grantResults) { }

        public virtual void OnBackPressed() => Finish();

        internal void PerformCreate(Bundle savedInstanceState)
        {
            OnCreate(savedInstanceState);
            State = ActivityState.Created;
            Phone.Application?.Dispatch(c => c.OnActivityCreated(this, savedInstanceState));
            if (savedInstanceState != null)
                OnRestoreInstanceState(savedInstanceState);
        }

        internal void PerformStart(bool restart)
        {
            if (restart)
                OnRestart();
            OnStart();
            State = ActivityState.Started;
            Phone.Application?.Dispatch(c => c.OnActivityStarted(this));
        }

        internal void PerformResume()
        {
            OnResume();
            State = ActivityState.Resumed;
            Phone.Application?.Dispatch(c => c.OnActivityResumed(this));
            Window.DecorView.DispatchAttached(true);
        }

        internal void PerformPause()
        {
            OnPause();
            State = ActivityState.Paused;
            Phone.Application?.Dispatch(c => c.OnActivityPaused(this));
        }

        internal Bundle PerformStop()
        {
            var saved = new Bundle();
            if (!IsFinishing)
            {
                OnSaveInstanceState(saved);
                Phone.Application?.Dispatch(c => c.OnActivitySaveInstanceState(this, saved));
            }
            OnStop();
            State = ActivityState.Stopped;
            Phone.Application?.Dispatch(c => c.OnActivityStopped(this));
            return saved;
        }

        internal void PerformDestroy()
        {
            OnDestroy();
            State = ActivityState.Destroyed;
            Window.DecorView.DispatchAttached(false);
            Phone.Application?.Dispatch(c => c.OnActivityDestroyed(this));
        }

        internal void PerformNewIntent(Intent intent) => OnNewIntent(intent);

        internal void PerformActivityResult(int requestCode, Result resultCode, Intent data) => OnActivityResult(requestCode, resultCode, data);

        // ---- content ----

        public virtual void SetContentView(int layoutResID) => Window.SetContentView(layoutResID);

        public virtual void SetContentView(View view) => Window.SetContentView(view);

        public virtual void SetContentView(View view, ViewGroup.LayoutParams @params) => Window.SetContentView(view, @params);

        public View FindViewById(int id) => Window.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => Window.FindViewById<T>(id);

        public bool RequestWindowFeature(WindowFeatures featureId) => Window.RequestFeature(featureId);

        /// <summary>Runs the action now when on the UI thread, else queues it there (as Android does).</summary>
        public void RunOnUiThread(Action action)
        {
            if (Looper.MainLooper.IsCurrentThread)
                action();
            else
                Looper.MainLooper.Post(action, 0, null);
        }

        // ---- other activities ----

        public override void StartActivity(Intent intent) => Phone.StartActivity(intent, this, -1);

        public virtual void StartActivityForResult(Intent intent, int requestCode) => Phone.StartActivity(intent, this, requestCode);

        public void SetResult(Result resultCode) => SetResult(resultCode, null);

        public void SetResult(Result resultCode, Intent data) => (ResultCode, ResultData) = (resultCode, data);

        /// <summary>Closes the activity (after the current work): OnPause/OnStop/OnDestroy, and the previous one comes back.</summary>
        public virtual void Finish()
        {
            if (!IsFinishing)
            {
                IsFinishing = true;
                Phone.FinishActivity(this);
            }
        }

        public virtual void Recreate() => Phone.RecreateActivity(this);

        public void RequestPermissions(string[] permissions, int requestCode) => Phone.RequestPermissions(this, permissions, requestCode);

        public virtual bool ShouldShowRequestPermissionRationale(string permission) => Phone.WasRefused(permission);

        // ---- menus ----

        public virtual bool OnCreateOptionsMenu(IMenu menu) => true;

        public virtual bool OnPrepareOptionsMenu(IMenu menu) => true;

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        public virtual bool OnCreatePanelMenu(int featureId, IMenu menu) => OnCreateOptionsMenu(menu);

        public virtual bool OnPreparePanel(int featureId, View view, IMenu menu) => OnPrepareOptionsMenu(menu);

        public virtual bool OnMenuItemSelected(int featureId, IMenuItem item) => OnOptionsItemSelected(item);

        public virtual void InvalidateOptionsMenu() => optionsMenu = null;

        /// <summary>Stand-in only: builds (once, until InvalidateOptionsMenu) and prepares the options menu; null when there is none to show.</summary>
        internal IMenu PrepareOptionsMenu()
        {
            if (optionsMenu == null)
            {
                var menu = new MenuBuilder(this);
                if (!OnCreatePanelMenu(0, menu))
                    return null;
                optionsMenu = menu;
            }
            return OnPreparePanel(0, null, optionsMenu) && optionsMenu.HasVisibleItems ? optionsMenu : null;
        }

        public virtual void OnCreateContextMenu(IContextMenu menu, View v, IContextMenuContextMenuInfo menuInfo) { }

        public virtual bool OnContextItemSelected(IMenuItem item) => false;
    }

    public partial class ListActivity : Activity
    {
        private ListView list;

        public ListActivity() { }

        protected ListActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The activity's list: android.R.id.list of its content, or a plain ListView when it set no content.</summary>
        public ListView ListView
        {
            get
            {
                if (list == null)
                    SetContentView(new ListView(this) { Id = Android.Resource.Id.List });
                return list;
            }
        }

        public IListAdapter ListAdapter
        {
            get => ListView.Adapter;
            set => ListView.Adapter = value;
        }

        public int SelectedItemPosition => ListView.SelectedItemPosition;

        protected virtual void OnListItemClick(ListView l, View v, int position, long id) { }

        public override void SetContentView(int layoutResID)
        {
            base.SetContentView(layoutResID);
            FindList();
        }

        public override void SetContentView(View view)
        {
            base.SetContentView(view);
            FindList();
        }

        public override void SetContentView(View view, ViewGroup.LayoutParams @params)
        {
            base.SetContentView(view, @params);
            FindList();
        }

        private void FindList()
        {
            list = FindViewById<ListView>(Android.Resource.Id.List) ?? throw new InvalidOperationException("Your content must have a ListView whose id attribute is 'android.R.id.list'");
            list.EmptyView = FindViewById(Android.Resource.Id.Empty);
            list.ItemClick += (sender, e) => OnListItemClick(list, e.View, e.Position, e.Id);
        }
    }

    public partial class Application : ContextWrapper
    {
        private readonly List<IActivityLifecycleCallbacks> callbacks = new List<IActivityLifecycleCallbacks>();

        public Application() : base(null) { }

        protected Application(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The application context: the app's Application once the phone has started it.</summary>
        public static Context Context => (Context)Phone.Application ?? PhoneContext.Instance;

        /// <summary>Posts to the UI thread.</summary>
        public static SynchronizationContext SynchronizationContext { get; } = new UiSynchronizationContext();

        public virtual void OnCreate() { }

        public virtual void OnTerminate() { }

        public virtual void OnLowMemory() { }

        public void RegisterActivityLifecycleCallbacks(IActivityLifecycleCallbacks callback) => callbacks.Add(callback);

        internal void Dispatch(Action<IActivityLifecycleCallbacks> action) => Array.ForEach(callbacks.ToArray(), a => action(a));

        public interface IActivityLifecycleCallbacks : IJavaObject
        {
            void OnActivityCreated(Activity activity, Bundle savedInstanceState);

            void OnActivityDestroyed(Activity activity);

            void OnActivityPaused(Activity activity);

            void OnActivityResumed(Activity activity);

            void OnActivitySaveInstanceState(Activity activity, Bundle outState);

            void OnActivityStarted(Activity activity);

            void OnActivityStopped(Activity activity);
        }

        private sealed class UiSynchronizationContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => Looper.MainLooper.Post(() => d(state), 0, null);

            public override void Send(SendOrPostCallback d, object state)
            {
                if (Looper.MainLooper.IsCurrentThread)
                {
                    d(state);
                    return;
                }
                using (var done = new ManualResetEventSlim())
                {
                    Looper.MainLooper.Post(() =>
                    {
                        try
                        {
                            d(state);
                        }
                        finally
                        {
                            done.Set();
                        }
                    }, 0, null);
                    done.Wait();
                }
            }

            public override SynchronizationContext CreateCopy() => this;
        }
    }

    public abstract partial class Service : ContextWrapper
    {
        protected Service() : base(null) { }

        protected Service(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Application Application => Phone.Application;

        public virtual void OnCreate() { }

        public abstract IBinder OnBind(Intent intent);

        public virtual void OnDestroy() { }

        public void StartForeground(int id, Notification notification) => Phone.ForegroundNotification = notification;

        public void StopForeground(bool removeNotification)
        {
            if (removeNotification)
                Phone.ForegroundNotification = null;
        }

        public void StopSelf() => Phone.StopService(this);
    }

    /// <summary>A notification the app shows; the phone keeps its foreground service's one (Phone.ForegroundNotification).</summary>
    public class Notification : Java.Lang.Object
    {
        /// <summary>Stand-in only: what the notification shows.</summary>
        internal string Title, Text;
        internal PendingIntent ContentIntent;

        public class Builder : Java.Lang.Object
        {
            private readonly Notification notification = new Notification();

            public Builder(Context context) { }
            public Builder(Context context, string channelId) { }

            public Builder SetContentTitle(string title) { notification.Title = title; return this; }
            public Builder SetContentText(string text) { notification.Text = text; return this; }
            public Builder SetSmallIcon(int icon) => this;
            public Builder SetOngoing(bool ongoing) => this;
            public Builder SetContentIntent(PendingIntent intent) { notification.ContentIntent = intent; return this; }
            public Notification Build() => notification;
        }

        public override string ToString() => Title + (string.IsNullOrEmpty(Text) ? "" : ": " + Text);
    }

    public enum NotificationImportance
    {
        Low = 2,
        Default = 3,
    }

    public class NotificationChannel : Java.Lang.Object
    {
        public NotificationChannel(string id, string name, NotificationImportance importance) => (Id, Name, Importance) = (id, name, importance);

        public string Id { get; }
        public string Name { get; }
        public NotificationImportance Importance { get; }
    }

    /// <summary>The notification service: keeps the channels the app creates.</summary>
    public class NotificationManager : Java.Lang.Object
    {
        private readonly Dictionary<string, NotificationChannel> channels = new Dictionary<string, NotificationChannel>();

        public void CreateNotificationChannel(NotificationChannel channel)
        {
            lock (channels)
                channels[channel.Id] = channel;
        }
    }

    [Flags]
    public enum PendingIntentFlags
    {
        UpdateCurrent = 0x08000000,
        Immutable = 0x04000000,
    }

    /// <summary>An intent the system starts for the app later (when the user taps a notification).</summary>
    public sealed class PendingIntent : Java.Lang.Object
    {
        private PendingIntent(Intent intent) => Intent = intent;

        internal Intent Intent { get; }

        public static PendingIntent GetActivity(Context context, int requestCode, Intent intent, PendingIntentFlags flags) => new PendingIntent(intent);
    }

    // ---- dialogs ----

    public partial class Dialog : Java.Lang.Object, IDialogInterface
    {
        private Window window;
        private bool created;
        private IDialogInterfaceOnShowListener showListener;

        public Dialog(Context context) => Context = context;

        protected Dialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) => Context = Application.Context;

        public Context Context { get; }
        public Window Window => window ??= new PhoneWindow(Context);
        public bool IsShowing { get; private set; }
        internal bool Cancelable { get; private set; } = true;

        /// <summary>Stand-in only: the title shown (for the host).</summary>
        internal virtual string ShownTitle => null;

        public event EventHandler DismissEvent;

        protected virtual void OnCreate(Bundle savedInstanceState) { }

        protected virtual void OnStart() { }

        protected virtual void OnStop() { }

        public virtual void OnBackPressed()
        {
            if (Cancelable)
                Cancel();
        }

        public void Create()
        {
            if (!created)
            {
                created = true;
                OnCreate(null);
            }
        }

        /// <summary>Shows the dialog over the current screen; the show listener hears of it after the current work.</summary>
        public virtual void Show()
        {
            if (IsShowing)
                return;
            Create();
            OnStart();
            IsShowing = true;
            Phone.ShowDialog(this);
            Window.DecorView.DispatchAttached(true);
            Looper.MainLooper.Post(() => showListener?.OnShow(this), 0, null);
        }

        /// <summary>Closes the dialog; DismissEvent is raised after the current work, as Android's dismiss message is.</summary>
        public virtual void Dismiss()
        {
            if (!IsShowing)
                return;
            IsShowing = false;
            Phone.HideDialog(this);
            Window.DecorView.DispatchAttached(false);
            OnStop();
            Looper.MainLooper.Post(() => DismissEvent?.Invoke(this, EventArgs.Empty), 0, null);
        }

        public virtual void Cancel() => Dismiss();

        public virtual void SetCancelable(bool flag) => Cancelable = flag;

        public virtual void SetCanceledOnTouchOutside(bool cancel) { }

        public virtual void SetContentView(View view) => Window.SetContentView(view);

        public void SetOnShowListener(IDialogInterfaceOnShowListener listener) => showListener = listener;
    }

    public partial class AlertDialog : Dialog
    {
        protected AlertDialog(Context context) : base(context) => Alert = new AlertController(this, context);

        protected AlertDialog(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) => Alert = new AlertController(this, Context);

        internal AlertController Alert { get; }

        internal override string ShownTitle => Alert.Title;

        protected override void OnCreate(Bundle savedInstanceState) => Alert.Install();

        public Button GetButton(int whichButton) => Alert.GetButton(whichButton);

        public ListView ListView => Alert.List;

        public void SetTitle(string title) => Alert.SetTitle(title);

        public void SetMessage(string message) => Alert.SetMessage(message);

        public void SetView(View view) => Alert.SetView(view);

        public void SetButton(int whichButton, string text, EventHandler<DialogClickEventArgs> handler) => Alert.SetButton(whichButton, text, handler, null);

        /// <summary>The old form: the positive button.</summary>
        public void SetButton(string text, EventHandler<DialogClickEventArgs> handler) => SetButton((int)DialogButtonType.Positive, text, handler);

        public class Builder : Java.Lang.Object
        {
            private readonly AlertParams p;

            public Builder(Context context) => p = new AlertParams(context);

            public Builder(Context context, int themeResId) : this(context) { }

            public Context Context => p.Context;

            private Builder Set(Action change)
            {
                change();
                return this;
            }

            public Builder SetTitle(string title) => Set(() => p.Title = title);
            public Builder SetMessage(string message) => Set(() => p.Message = message);
            public Builder SetView(View view) => Set(() => p.View = view);
            public Builder SetCancelable(bool cancelable) => Set(() => p.Cancelable = cancelable);
            public Builder SetPositiveButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Positive, text, handler, null);
            public Builder SetPositiveButton(string text, IDialogInterfaceOnClickListener listener) => Button(DialogButtonType.Positive, text, null, listener);
            public Builder SetNegativeButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Negative, text, handler, null);
            public Builder SetNegativeButton(string text, IDialogInterfaceOnClickListener listener) => Button(DialogButtonType.Negative, text, null, listener);
            public Builder SetNeutralButton(string text, EventHandler<DialogClickEventArgs> handler) => Button(DialogButtonType.Neutral, text, handler, null);
            public Builder SetItems(string[] items, EventHandler<DialogClickEventArgs> handler) => Items(AlertChoice.Plain, items, null, -1, handler);
            public Builder SetAdapter(IListAdapter adapter, EventHandler<DialogClickEventArgs> handler) => Items(AlertChoice.Plain, null, adapter, -1, handler);
            public Builder SetAdapter(IListAdapter adapter, IDialogInterfaceOnClickListener listener) => Items(AlertChoice.Plain, null, adapter, -1, (s, e) => listener?.OnClick((IDialogInterface)s, e.Which));
            public Builder SetSingleChoiceItems(string[] items, int checkedItem, EventHandler<DialogClickEventArgs> handler) => Items(AlertChoice.Single, items, null, checkedItem, handler);

            public Builder SetMultiChoiceItems(string[] items, bool[] checkedItems, EventHandler<DialogMultiChoiceClickEventArgs> handler) =>
                Items(AlertChoice.Multiple, items, null, -1, null).Set(() => (p.CheckedItems, p.MultiHandler) = (checkedItems ?? new bool[items.Length], handler));

            private Builder Button(DialogButtonType which, string text, EventHandler<DialogClickEventArgs> handler, IDialogInterfaceOnClickListener listener) =>
                Set(() => p.Buttons[(int)which] = new AlertButton(text, handler, listener));

            private Builder Items(AlertChoice choice, string[] items, IListAdapter adapter, int checkedItem, EventHandler<DialogClickEventArgs> handler) =>
                Set(() => (p.Choice, p.Items, p.Adapter, p.CheckedItem, p.ItemHandler) = (choice, items, adapter, checkedItem, handler));

            public AlertDialog Create()
            {
                var dialog = new AlertDialog(p.Context);
                p.Apply(dialog, dialog.Alert);
                return dialog;
            }

            public AlertDialog Show()
            {
                AlertDialog dialog = Create();
                dialog.Show();
                return dialog;
            }
        }
    }

    // ---- manifest attributes ----

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ActivityAttribute : Attribute
    {
        public ConfigChanges ConfigurationChanges { get; set; }
        public string Icon { get; set; }
        public string Label { get; set; }
        public LaunchMode LaunchMode { get; set; }
        public bool MainLauncher { get; set; }
        public string Name { get; set; }
        public string Theme { get; set; }
        public SoftInput WindowSoftInputMode { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class)]
    public sealed class ApplicationAttribute : Attribute
    {
        public bool AllowBackup { get; set; }
        public bool Debuggable { get; set; }
        public bool ResizeableActivity { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class ServiceAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public ForegroundService ForegroundServiceType { get; set; }
        public string Label { get; set; }
    }

    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class, AllowMultiple = true)]
    public sealed class MetaDataAttribute : Attribute
    {
        public MetaDataAttribute(string name) => Name = name;

        public string Name { get; }
        public string Resource { get; set; }
    }
}
