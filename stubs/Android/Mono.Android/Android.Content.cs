// Stand-in for Mono.Android's Android.Content namespace: Context (the phone's services, files
// and resources; see Android.Host.Phone), ContextWrapper, Intent (a real value with extras),
// ComponentName, IntentFilter, BroadcastReceiver, shared preferences (persisted as Android's XML
// files under the phone's data folder), the dialog interfaces and their event arguments.
// Context's members are virtual with the phone's own behaviour, so that a bare subclass (a test's
// context) works as well as the Application and the activities.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Android.Content.PM;
using Android.Content.Res;
using Android.Host;
using Android.OS;

namespace Android.Content
{
    public abstract partial class Context : Java.Lang.Object
    {
        public const string InputMethodService = "input_method";
        public const string LayoutInflaterService = "layout_inflater";
        public const string LocationService = "location";
        public const string NotificationService = "notification";
        public const string PowerService = "power";
        public const string SensorService = "sensor";
        public const string UsbService = "usb";
        public const string WifiService = "wifi";
        public const string WindowService = "window";

        protected Context() { }

        protected Context(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Context ApplicationContext => Android.App.Application.Context;
        public virtual Resources Resources => Resources.Phone;
        public virtual AssetManager Assets => AssetManager.Phone;
        public virtual string PackageName => Phone.PackageName;
        public virtual PackageManager PackageManager => PackageManager.Phone;
        public virtual ContentResolver ContentResolver => ContentResolver.Phone;
        public virtual PM.ApplicationInfo ApplicationInfo => new PM.ApplicationInfo { PackageName = PackageName };
        public virtual Java.Lang.ClassLoader ClassLoader => Java.Lang.ClassLoader.App;

        /// <summary>&lt;data&gt;/external/files[/type] of the phone's storage.</summary>
        public virtual Java.IO.File GetExternalFilesDir(string type)
        {
            string path = Path.Combine(Phone.DataDirectory, "external", "files", type ?? "");
            Directory.CreateDirectory(path);
            return new Java.IO.File(path);
        }

        public virtual ISharedPreferences GetSharedPreferences(string name, FileCreationMode mode) => SharedPreferencesImpl.Open(name);

        /// <summary>The phone's service of that name (null when the phone has none), as Java.Lang.Object like Mono.Android's.</summary>
        public virtual Java.Lang.Object GetSystemService(string name) => Phone.GetSystemService(this, name);

        public virtual void StartActivity(Intent intent) => Phone.StartActivity(intent, null, -1);

        public virtual bool BindService(Intent service, IServiceConnection conn, Bind flags) => Phone.BindService(service, conn, flags);

        public virtual void UnbindService(IServiceConnection conn) => Phone.UnbindService(conn);

        public virtual Intent RegisterReceiver(BroadcastReceiver receiver, IntentFilter filter) => Phone.RegisterReceiver(this, receiver, filter);

        public virtual Permission CheckSelfPermission(string permission) => Phone.CheckPermission(permission);

        public virtual Context CreateConfigurationContext(Configuration overrideConfiguration) => this;
    }

    /// <summary>A context that passes on to a base context; here every context reaches the same phone.</summary>
    public partial class ContextWrapper : Context
    {
        private Context baseContext;

        public ContextWrapper(Context @base) => baseContext = @base;

        protected ContextWrapper(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual Context BaseContext => baseContext;

        protected virtual void AttachBaseContext(Context @base) => baseContext = baseContext == null ? @base : throw new InvalidOperationException("Base context already set");

        internal void Attach(Context @base) => AttachBaseContext(@base);
    }

    /// <summary>The phone's own base context (what Android calls ContextImpl).</summary>
    internal sealed class PhoneContext : Context
    {
        internal static readonly PhoneContext Instance = new PhoneContext();
    }

    [Flags]
    public enum FileCreationMode
    {
        Private = 0,
        Append = 32768,
    }

    [Flags]
    public enum Bind
    {
        None = 0,
        AutoCreate = 1,
    }

    [Flags]
    public enum ActivityFlags
    {
        GrantReadUriPermission = 1,
        GrantWriteUriPermission = 2,
        FromBackground = 4,
        ClearTask = 32768,
        NoAnimation = 65536,
        ReorderToFront = 131072,
        ClearTop = 67108864,
        NewTask = 268435456,
        SingleTop = 536870912,
        NoHistory = 1073741824,
    }

    public sealed class ComponentName : Java.Lang.Object
    {
        public ComponentName(string pkg, string cls)
        {
            PackageName = pkg;
            ClassName = cls;
        }

        public ComponentName(Context pkg, Type cls) : this(Phone.PackageName, cls.FullName) => Type = cls;

        public string PackageName { get; }
        public string ClassName { get; }

        /// <summary>The .NET type named (when the app gave one).</summary>
        internal Type Type { get; }

        public string FlattenToString() => PackageName + "/" + ClassName;
        public override string ToString() => "ComponentInfo{" + FlattenToString() + "}";
    }

    public partial class Intent : Java.Lang.Object
    {
        public const string ActionMain = "android.intent.action.MAIN";
        public const string ActionView = "android.intent.action.VIEW";
        public const string ActionChooser = "android.intent.action.CHOOSER";
        public const string CategoryDefault = "android.intent.category.DEFAULT";
        public const string CategoryBrowsable = "android.intent.category.BROWSABLE";
        public const string CategoryLauncher = "android.intent.category.LAUNCHER";
        public const string ExtraIntent = "android.intent.extra.INTENT";
        public const string ExtraTitle = "android.intent.extra.TITLE";

        private readonly List<string> categories = new List<string>();
        private Bundle extras;

        public Intent() { }

        public Intent(string action) => Action = action;

        public Intent(string action, Android.Net.Uri uri) : this(action) => Data = uri;

        public Intent(Context packageContext, System.Type type) => Component = new ComponentName(packageContext, type);

        public Intent(Intent o)
        {
            (Action, Data, Type, Flags, Component, Package) = (o.Action, o.Data, o.Type, o.Flags, o.Component, o.Package);
            categories.AddRange(o.categories);
            extras = o.extras == null ? null : new Bundle(o.extras);
        }

        public string Action { get; private set; }
        public Android.Net.Uri Data { get; private set; }
        public string Type { get; private set; }
        public ActivityFlags Flags { get; private set; }
        public ComponentName Component { get; private set; }
        public string Package { get; private set; }
        public ICollection<string> Categories => categories.Count == 0 ? null : categories;

        /// <summary>A copy of the extras (null when there are none), as Android gives.</summary>
        public Bundle Extras => extras == null ? null : new Bundle(extras);

        public Intent SetData(Android.Net.Uri data)
        {
            (Data, Type) = (data, null);
            return this;
        }

        public Intent SetType(string type)
        {
            (Data, Type) = (null, type);
            return this;
        }

        public Intent SetDataAndType(Android.Net.Uri data, string type)
        {
            (Data, Type) = (data, type);
            return this;
        }

        public Intent SetFlags(ActivityFlags flags)
        {
            Flags = flags;
            return this;
        }

        public Intent AddCategory(string category)
        {
            if (!categories.Contains(category))
                categories.Add(category);
            return this;
        }

        public Intent SetComponent(ComponentName component)
        {
            Component = component;
            return this;
        }

        public static Intent CreateChooser(Intent target, string title) => new Intent(ActionChooser).PutExtra(ExtraIntent, target).PutExtra(ExtraTitle, title);

        private Intent Put(string name, object value)
        {
            (extras ??= new Bundle()).PutValue(name, value);
            return this;
        }

        private T Get<T>(string name, T defaultValue) => extras?.GetValue(name) is T value ? value : defaultValue;

        public Intent PutExtra(string name, string value) => Put(name, value);
        public Intent PutExtra(string name, int value) => Put(name, value);
        public Intent PutExtra(string name, bool value) => Put(name, value);
        public Intent PutExtra(string name, string[] value) => Put(name, value);
        public Intent PutExtra(string name, Bundle value) => Put(name, value);
        public Intent PutExtra(string name, Intent value) => Put(name, value);
        public Intent PutExtra(string name, Android.Net.Uri value) => Put(name, value);
        public string GetStringExtra(string name) => Get<string>(name, null);
        public int GetIntExtra(string name, int defaultValue) => Get(name, defaultValue);
        public bool GetBooleanExtra(string name, bool defaultValue) => Get(name, defaultValue);
        public Bundle GetBundleExtra(string name) => Get<Bundle>(name, null);

        public override string ToString() =>
            "Intent { " + string.Join(" ", new[] { Action == null ? null : "act=" + Action, categories.Count == 0 ? null : "cat=[" + string.Join(",", categories) + "]",
                Data == null ? null : "dat=" + Data, Type == null ? null : "typ=" + Type, Component == null ? null : "cmp=" + Component.FlattenToString(),
                extras == null ? null : "(has extras)" }.Where(p => p != null)) + " }";
    }

    public class IntentFilter : Java.Lang.Object
    {
        private readonly List<string> actions = new List<string>();

        public IntentFilter() { }

        public IntentFilter(string action) => AddAction(action);

        public void AddAction(string action) => actions.Add(action);

        public bool HasAction(string action) => actions.Contains(action);
    }

    public abstract class BroadcastReceiver : Java.Lang.Object
    {
        protected BroadcastReceiver() { }

        protected BroadcastReceiver(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract void OnReceive(Context context, Intent intent);
    }

    [AttributeUsage(AttributeTargets.Class)]
    public sealed class BroadcastReceiverAttribute : Attribute
    {
        public bool Enabled { get; set; }
        public bool Exported { get; set; }
        public string Label { get; set; }
        public string Name { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class IntentFilterAttribute : Attribute
    {
        public IntentFilterAttribute(string[] actions) => Actions = actions;

        public string[] Actions { get; }
        public string[] Categories { get; set; }
        public string DataScheme { get; set; }
        public string DataHost { get; set; }
    }

    public interface IServiceConnection : Android.Runtime.IJavaObject
    {
        void OnServiceConnected(ComponentName name, IBinder service);

        void OnServiceDisconnected(ComponentName name);
    }

    public class ActivityNotFoundException : Android.Util.AndroidRuntimeException
    {
        public ActivityNotFoundException(string message) : base(message) { }
    }

    /// <summary>Opens what a file: Uri (or a Uri of the app's FileProvider) names, as a host file.</summary>
    public class ContentResolver : Java.Lang.Object
    {
        internal static readonly ContentResolver Phone = new ContentResolver();

        internal ContentResolver() { }

        public Stream OpenInputStream(Android.Net.Uri uri) => new FileStream(PathOf(uri), FileMode.Open, FileAccess.Read);

        public Stream OpenOutputStream(Android.Net.Uri uri) => new FileStream(PathOf(uri), FileMode.Create, FileAccess.Write);

        private static string PathOf(Android.Net.Uri uri) => uri.LocalPath ?? throw new FileNotFoundException("No content provider: " + uri);
    }

    // ---- dialogs ----

    public interface IDialogInterface : Android.Runtime.IJavaObject
    {
        void Cancel();

        void Dismiss();
    }

    public interface IDialogInterfaceOnClickListener : Android.Runtime.IJavaObject
    {
        void OnClick(IDialogInterface dialog, int which);
    }

    public interface IDialogInterfaceOnShowListener : Android.Runtime.IJavaObject
    {
        void OnShow(IDialogInterface dialog);
    }

    public enum DialogButtonType
    {
        Positive = -1,
        Negative = -2,
        Neutral = -3,
    }

    public class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) => Which = which;

        public int Which { get; }
    }

    public class DialogMultiChoiceClickEventArgs : EventArgs
    {
        public DialogMultiChoiceClickEventArgs(int which, bool isChecked) => (Which, IsChecked) = (which, isChecked);

        public int Which { get; }
        public bool IsChecked { get; }
    }

    // ---- shared preferences ----

    public interface ISharedPreferences : Android.Runtime.IJavaObject
    {
        IDictionary<string, object> All { get; }

        bool Contains(string key);

        ISharedPreferencesEditor Edit();

        bool GetBoolean(string key, bool defValue);

        int GetInt(string key, int defValue);

        string GetString(string key, string defValue);

        void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener);

        void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener);
    }

    public interface ISharedPreferencesEditor : Android.Runtime.IJavaObject
    {
        void Apply();

        ISharedPreferencesEditor Clear();

        bool Commit();

        ISharedPreferencesEditor PutBoolean(string key, bool value);

        ISharedPreferencesEditor PutInt(string key, int value);

        ISharedPreferencesEditor PutString(string key, string value);

        ISharedPreferencesEditor Remove(string key);
    }

    public interface ISharedPreferencesOnSharedPreferenceChangeListener : Android.Runtime.IJavaObject
    {
        void OnSharedPreferenceChanged(ISharedPreferences sharedPreferences, string key);
    }

    /// <summary>
    /// One named preferences file, kept in memory and written on Commit/Apply to
    /// &lt;data&gt;/shared_prefs/&lt;name&gt;.xml in Android's own format (string, int, long, float,
    /// boolean, set). Listeners hear each changed key on the UI thread.
    /// </summary>
    internal sealed class SharedPreferencesImpl : Java.Lang.Object, ISharedPreferences
    {
        private static readonly Dictionary<string, SharedPreferencesImpl> opened = new Dictionary<string, SharedPreferencesImpl>();
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();
        private readonly List<ISharedPreferencesOnSharedPreferenceChangeListener> listeners = new List<ISharedPreferencesOnSharedPreferenceChangeListener>();
        private readonly string file;

        private SharedPreferencesImpl(string file)
        {
            this.file = file;
            if (!System.IO.File.Exists(file))
                return;
            var invariant = System.Globalization.CultureInfo.InvariantCulture;
            foreach (XElement element in XDocument.Load(file).Root.Elements())
            {
                string key = (string)element.Attribute("name"), value = (string)element.Attribute("value");
                values[key] = element.Name.LocalName switch
                {
                    "int" => int.Parse(value, invariant),
                    "long" => long.Parse(value, invariant),
                    "float" => float.Parse(value, invariant),
                    "boolean" => value == "true",
                    "set" => element.Elements("string").Select(e => e.Value).ToList(),
                    _ => element.Value,
                };
            }
        }

        internal static SharedPreferencesImpl Open(string name)
        {
            string file = Path.Combine(Phone.DataDirectory, "shared_prefs", name + ".xml");
            lock (opened)
            {
                if (!opened.TryGetValue(file, out SharedPreferencesImpl preferences))
                    opened[file] = preferences = new SharedPreferencesImpl(file);
                return preferences;
            }
        }

        internal static void ForgetAll()
        {
            lock (opened) opened.Clear();
        }

        public IDictionary<string, object> All
        {
            get { lock (values) return new Dictionary<string, object>(values); }
        }

        public bool Contains(string key)
        {
            lock (values) return values.ContainsKey(key);
        }

        public ISharedPreferencesEditor Edit() => new Editor(this);

        private T Get<T>(string key, T defValue)
        {
            lock (values)
                return !values.TryGetValue(key, out object value) ? defValue : value is T typed ? typed : throw new InvalidCastException("Preference " + key + " is not a " + typeof(T).Name);
        }

        public bool GetBoolean(string key, bool defValue) => Get(key, defValue);
        public int GetInt(string key, int defValue) => Get(key, defValue);
        public string GetString(string key, string defValue) => Get(key, defValue);

        public void RegisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener)
        {
            lock (listeners)
                if (!listeners.Contains(listener))
                    listeners.Add(listener);
        }

        public void UnregisterOnSharedPreferenceChangeListener(ISharedPreferencesOnSharedPreferenceChangeListener listener)
        {
            lock (listeners) listeners.Remove(listener);
        }

        private void Apply(bool clear, Dictionary<string, object> changes)
        {
            var changed = new List<string>();
            lock (values)
            {
                if (clear)
                {
                    changed.AddRange(values.Keys);
                    values.Clear();
                }
                foreach (var pair in changes)
                {
                    if (pair.Value == null)
                        values.Remove(pair.Key);
                    else
                        values[pair.Key] = pair.Value;
                    if (!changed.Contains(pair.Key))
                        changed.Add(pair.Key);
                }
                Save();
            }
            ISharedPreferencesOnSharedPreferenceChangeListener[] current;
            lock (listeners) current = listeners.ToArray();
            if (current.Length == 0 || changed.Count == 0)
                return;
            void Notify()
            {
                foreach (string key in changed)
                    foreach (var listener in current)
                        listener.OnSharedPreferenceChanged(this, key);
            }
            if (Looper.MainLooper.IsCurrentThread)
                Notify();
            else
                Looper.MainLooper.Post(Notify, 0, null);
        }

        private void Save()
        {
            var invariant = System.Globalization.CultureInfo.InvariantCulture;
            var map = new XElement("map");
            foreach (var pair in values)
            {
                var name = new XAttribute("name", pair.Key);
                map.Add(pair.Value switch
                {
                    string s => new XElement("string", name, s),
                    bool b => new XElement("boolean", name, new XAttribute("value", b ? "true" : "false")),
                    ICollection<string> set => new XElement("set", name, set.Select(v => new XElement("string", v))),
                    IFormattable number => new XElement(number is int ? "int" : number is long ? "long" : "float", name, new XAttribute("value", number.ToString(null, invariant))),
                    _ => null,
                });
            }
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            new XDocument(new XDeclaration("1.0", "utf-8", "yes"), map).Save(file);
        }

        private sealed class Editor : Java.Lang.Object, ISharedPreferencesEditor
        {
            private readonly SharedPreferencesImpl owner;
            private readonly Dictionary<string, object> changes = new Dictionary<string, object>();
            private bool clear;

            internal Editor(SharedPreferencesImpl owner) => this.owner = owner;

            private ISharedPreferencesEditor Put(string key, object value)
            {
                lock (changes) changes[key] = value;
                return this;
            }

            public ISharedPreferencesEditor PutBoolean(string key, bool value) => Put(key, value);
            public ISharedPreferencesEditor PutInt(string key, int value) => Put(key, value);
            public ISharedPreferencesEditor PutString(string key, string value) => Put(key, value);
            public ISharedPreferencesEditor Remove(string key) => Put(key, null);

            public ISharedPreferencesEditor Clear()
            {
                clear = true;
                return this;
            }

            public bool Commit()
            {
                Dictionary<string, object> copy;
                lock (changes)
                {
                    copy = new Dictionary<string, object>(changes);
                    changes.Clear();
                }
                owner.Apply(clear, copy);
                clear = false;
                return true;
            }

            public void Apply() => Commit();
        }
    }
}
