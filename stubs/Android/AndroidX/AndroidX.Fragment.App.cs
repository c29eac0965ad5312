// Stand-in for Xamarin.AndroidX.Fragment (AndroidX.Fragment.App): Fragment, ListFragment,
// DialogFragment, FragmentActivity, FragmentManager, FragmentTransaction and FragmentFactory.
//
// An activity's fragments live on the phone's one UI thread, as on Android: Commit queues the
// transaction on the UI thread (ExecutePendingTransactions runs it at once, and the activity runs
// what is pending when it starts and resumes); each added fragment is then taken to its
// activity's state: OnCreate, OnCreateView (its view is added to the container view of the id it
// was added with), OnViewCreated, OnActivityCreated, OnStart, OnResume, and back down (OnPause,
// OnStop, OnDestroyView, which takes its view out again, OnDestroy, OnDetach) when the activity
// goes or the fragment is removed or replaced. A transaction put on the back stack is undone by
// the back key (its removed fragments only lose their views meanwhile). A fragment with
// HasOptionsMenu adds to its activity's options menu (OnCreateOptionsMenu/OnPrepareOptionsMenu)
// and hears the items the activity does not handle. A "<fragment android:name=...>" element
// in a layout makes its fragment in place. A DialogFragment shows the dialog of OnCreateDialog
// while it is started and is removed when that dialog closes. ListFragment shows its ListAdapter
// in android:id/list of its view (by default a list over an android:id/empty text) and hears
// row clicks in OnListItemClick. Fragments are not kept across Activity.Recreate (their saved
// state is not asked for): the new activity adds its own again.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using AndroidX.Activity.Result;

namespace AndroidX.Fragment.App
{
    /// <summary>How far a fragment has come; it follows its activity's (FragmentManager.HostState).</summary>
    internal enum FragmentState
    {
        None,
        Created,
        ViewCreated,
        Started,
        Resumed,
    }

    public partial class Fragment : Java.Lang.Object
    {
        private bool hasOptionsMenu;

        public Fragment() { }

        protected Fragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        // ---- what the fragment manager keeps ----

        internal FragmentState State { get; set; }
        internal FragmentManager Manager { get; set; }
        internal int ContainerId { get; set; }
        internal bool InLayout { get; set; }

        // ---- the fragment's place ----

        public FragmentActivity Activity => Manager?.Host;
        public Context Context => Activity;
        public Resources Resources => (Context ?? Android.App.Application.Context).Resources;
        public LayoutInflater LayoutInflater => LayoutInflater.From(Context ?? Android.App.Application.Context);
        public Bundle Arguments { get; set; }
        public View View { get; private set; }
        public string Tag { get; internal set; }
        public int Id => ContainerId;
        public bool IsAdded => Manager != null && Manager.Added.Contains(this);
        /// <summary>As on Android, true only after a detach transaction (the app makes none): a removed or destroyed fragment is not "detached".</summary>
        public bool IsDetached => false;
        internal bool IsRemoving { get; set; }
        public bool IsVisible => IsAdded && View != null && View.IsAttachedToWindow && View.Visibility == ViewStates.Visible;
        public Fragment TargetFragment { get; private set; }

        public FragmentManager ParentFragmentManager => Manager ?? throw new Java.Lang.IllegalStateException("Fragment " + this + " not associated with a fragment manager.");

        public bool HasOptionsMenu
        {
            get => hasOptionsMenu;
            set
            {
                if (hasOptionsMenu != value)
                {
                    hasOptionsMenu = value;
                    if (IsAdded)
                        Activity?.InvalidateOptionsMenu();
                }
            }
        }

        public void SetTargetFragment(Fragment fragment, int requestCode) => TargetFragment = fragment;

        public FragmentActivity RequireActivity() => Activity ?? throw new Java.Lang.IllegalStateException("Fragment " + this + " not attached to an activity.");

        public Context RequireContext() => RequireActivity();

        // ---- other activities ----

        public void StartActivity(Intent intent) => RequireActivity().StartActivity(intent);

        public virtual void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data) { }

        /// <summary>A launcher whose result reaches <paramref name="callback"/>; it starts the activity through the fragment's activity once attached.</summary>
        public ActivityResultLauncher RegisterForActivityResult(AndroidX.Activity.Result.Contract.ActivityResultContract contract, IActivityResultCallback callback) =>
            new ActivityResultLauncher.Registered(() => RequireActivity(), contract, callback);

        // ---- lifecycle ----

        public virtual void OnCreate(Bundle savedInstanceState) { }

        public virtual View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState) => null;

        public virtual void OnViewCreated(View view, Bundle savedInstanceState) { }

        public virtual void OnActivityCreated(Bundle savedInstanceState) { }

        public virtual void OnStart() { }

        public virtual void OnResume() { }

        public virtual void OnPause() { }

        public virtual void OnStop() { }

        public virtual void OnDestroyView() { }

        public virtual void OnDestroy() { }

        public virtual void OnDetach() { }

        public virtual void OnSaveInstanceState(Bundle outState) { }

        public virtual void OnCreateOptionsMenu(IMenu menu, MenuInflater inflater) { }

        public virtual void OnPrepareOptionsMenu(IMenu menu) { }

        public virtual bool OnOptionsItemSelected(IMenuItem item) => false;

        /// <summary>Takes the fragment from its state to <paramref name="target"/>, one step at a time, as Android's FragmentStateManager does.</summary>
        internal void MoveTo(FragmentState target)
        {
            while (State < target)
            {
                switch (State)
                {
                    case FragmentState.None:
                        OnCreate(null);
                        State = FragmentState.Created;
                        break;
                    case FragmentState.Created:
                        CreateView();
                        OnActivityCreated(null);
                        State = FragmentState.ViewCreated;
                        break;
                    case FragmentState.ViewCreated:
                        OnStart();
                        State = FragmentState.Started;
                        break;
                    case FragmentState.Started:
                        OnResume();
                        State = FragmentState.Resumed;
                        break;
                }
            }
            while (State > target)
            {
                switch (State)
                {
                    case FragmentState.Resumed:
                        OnPause();
                        State = FragmentState.Started;
                        break;
                    case FragmentState.Started:
                        OnStop();
                        State = FragmentState.ViewCreated;
                        break;
                    case FragmentState.ViewCreated:
                        OnDestroyView();
                        View?.Parent?.RemoveView(View);
                        View = null;
                        State = FragmentState.Created;
                        break;
                    case FragmentState.Created:
                        OnDestroy();
                        OnDetach();
                        State = FragmentState.None;
                        break;
                }
            }
        }

        /// <summary>OnCreateView, then its view goes into the container of the fragment's id (in a layout's &lt;fragment&gt;, the inflater places it;
        /// in a layout the app does not ship yet, the container is made as a FrameLayout, as FindViewById makes views there).</summary>
        private protected virtual void CreateView()
        {
            ViewGroup container = ContainerId != 0 && !InLayout ? Activity.FindViewById(ContainerId) as ViewGroup : null;
            if (container == null && ContainerId != 0 && !InLayout && ViewGroup.PlaceholderAbove(Activity.Window.DecorView) != null)
                container = Activity.FindViewById<FrameLayout>(ContainerId);
            if (ContainerId != 0 && !InLayout && container == null)
                throw new Java.Lang.IllegalArgumentException("No view found for id 0x" + ContainerId.ToString("x") + " (" + AppResources.Describe(ContainerId) + ") for fragment " + GetType().Name);
            View = OnCreateView(LayoutInflater.From(Activity), container, null);
            if (View == null)
                return;
            if (container != null)
            {
                View.Parent?.RemoveView(View);
                container.AddView(View);
            }
            OnViewCreated(View, null);
        }

        public override string ToString() => GetType().Name + "{" + (Tag != null ? " tag=" + Tag : "") + (ContainerId != 0 ? " id=" + AppResources.Describe(ContainerId) : "") + "}";
    }

    /// <summary>A fragment showing a list: android.R.id.list of its view, or (by default) a list with an empty-text view (android.R.id.empty).</summary>
    public partial class ListFragment : Fragment
    {
        private IListAdapter adapter;
        private ListView list;

        public ListFragment() { }

        protected ListFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public ListView ListView
        {
            get
            {
                EnsureList();
                return list;
            }
        }

        public IListAdapter ListAdapter
        {
            get => adapter;
            set
            {
                adapter = value;
                if (list != null)
                    list.Adapter = value;
            }
        }

        public int SelectedItemPosition
        {
            get
            {
                EnsureList();
                return list.SelectedItemPosition;
            }
        }

        public virtual void OnListItemClick(ListView l, View v, int position, long id) { }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var root = new FrameLayout(inflater.Context);
            var empty = new TextView(inflater.Context) { Id = Android.Resource.Id.Empty, Gravity = GravityFlags.Center };
            root.AddView(empty, new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            root.AddView(new ListView(inflater.Context) { Id = Android.Resource.Id.List }, new FrameLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            return root;
        }

        public override void OnViewCreated(View view, Bundle savedInstanceState) => EnsureList();

        public override void OnDestroyView() => list = null;

        private void EnsureList()
        {
            if (list != null)
                return;
            View root = View ?? throw new Java.Lang.IllegalStateException("Content view not yet created");
            list = root as ListView ?? root.FindViewById(Android.Resource.Id.List) as ListView
                ?? throw new Java.Lang.RuntimeException("Your content must have a ListView whose id attribute is 'android.R.id.list'");
            if (root.FindViewById(Android.Resource.Id.Empty) is View empty)
                list.EmptyView = empty;
            list.ItemClick += (sender, e) => OnListItemClick((ListView)e.Parent, e.View, e.Position, e.Id);
            if (adapter != null)
                list.Adapter = adapter;
        }
    }

    /// <summary>A fragment that shows a dialog (OnCreateDialog) while it is started; closing the dialog removes the fragment.</summary>
    public partial class DialogFragment : Fragment
    {
        private bool dismissed;

        public DialogFragment() { }

        protected DialogFragment(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Dialog Dialog { get; private set; }

        public virtual Dialog OnCreateDialog(Bundle savedInstanceState) => new Dialog(RequireContext());

        public virtual void OnDismiss(IDialogInterface dialog)
        {
            if (!dismissed)
                Dismiss();
        }

        public virtual void Show(FragmentManager manager, string tag)
        {
            dismissed = false;
            manager.BeginTransaction().Add(this, tag).Commit();
        }

        public virtual void Dismiss()
        {
            if (dismissed)
                return;
            dismissed = true;
            Dialog?.Dismiss();
            if (IsAdded)
                ParentFragmentManager.BeginTransaction().Remove(this).Commit();
        }

        private protected override void CreateView()
        {
            Dialog = OnCreateDialog(null);
            Dialog dialog = Dialog;
            dialog.DismissEvent += (sender, e) =>
            {
                if (Dialog == dialog)
                    OnDismiss(dialog);
            };
            base.CreateView();
            if (View != null)
                Dialog.SetContentView(View);
        }

        public override void OnStart() => Dialog?.Show();

        public override void OnDestroyView()
        {
            Dialog dialog = Dialog;
            Dialog = null;
            dismissed = true;
            dialog?.Dismiss();
        }
    }

    /// <summary>Makes fragments by class name: a .NET full name, a [Register] Java name, or the Java form of a .NET name (any case).</summary>
    public class FragmentFactory : Java.Lang.Object
    {
        public virtual Fragment Instantiate(Java.Lang.ClassLoader classLoader, string className)
        {
            Type type = FindType(className) ?? throw new Java.Lang.RuntimeException("Unable to instantiate fragment " + className + ": make sure class name exists");
            ConstructorInfo ctor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, Type.EmptyTypes, null)
                ?? throw new Java.Lang.RuntimeException("Unable to instantiate fragment " + className + ": could not find Fragment constructor");
            try
            {
                return (Fragment)ctor.Invoke(null);
            }
            catch (TargetInvocationException e)
            {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(e.InnerException);
                throw;
            }
        }

        internal static Type FindType(string className)
        {
            if (string.IsNullOrEmpty(className))
                return null;
            IEnumerable<Type> fragments = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(TypesOf).Where(t => typeof(Fragment).IsAssignableFrom(t) && !t.IsAbstract);
            return fragments.FirstOrDefault(t => t.GetCustomAttribute<RegisterAttribute>()?.Name.Replace('/', '.') == className)
                ?? fragments.FirstOrDefault(t => string.Equals(t.FullName, className, StringComparison.OrdinalIgnoreCase));
        }

        private static IEnumerable<Type> TypesOf(Assembly assembly)
        {
            try
            {
                return assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                return e.Types.Where(t => t != null);
            }
        }
    }

    public abstract partial class FragmentTransaction : Java.Lang.Object
    {
        public abstract FragmentTransaction Add(int containerViewId, Fragment fragment);

        public abstract FragmentTransaction Add(int containerViewId, Fragment fragment, string tag);

        public abstract FragmentTransaction Add(Fragment fragment, string tag);

        public abstract FragmentTransaction Replace(int containerViewId, Fragment fragment);

        public abstract FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag);

        public abstract FragmentTransaction Remove(Fragment fragment);

        public abstract FragmentTransaction AddToBackStack(string name);

        public abstract int Commit();
    }

    /// <summary>A transaction of one activity's fragment manager: its steps run in order when it is executed.</summary>
    internal sealed class BackStackRecord : FragmentTransaction
    {
        private readonly FragmentManager manager;
        private readonly List<(bool add, int container, Fragment fragment)> steps = new List<(bool, int, Fragment)>();
        private readonly List<(bool add, Fragment fragment)> done = new List<(bool, Fragment)>();
        private bool committed;

        internal BackStackRecord(FragmentManager manager) => this.manager = manager;

        internal bool OnBackStack { get; private set; }

        private FragmentTransaction Step(bool add, int container, Fragment fragment, string tag)
        {
            if (fragment == null)
                throw new Java.Lang.IllegalArgumentException("Fragment must not be null");
            if (add && tag != null)
                fragment.Tag = tag;
            steps.Add((add, container, fragment));
            return this;
        }

        public override FragmentTransaction Add(int containerViewId, Fragment fragment) => Step(true, containerViewId, fragment, null);
        public override FragmentTransaction Add(int containerViewId, Fragment fragment, string tag) => Step(true, containerViewId, fragment, tag);
        public override FragmentTransaction Add(Fragment fragment, string tag) => Step(true, 0, fragment, tag);
        public override FragmentTransaction Remove(Fragment fragment) => Step(false, 0, fragment, null);

        public override FragmentTransaction Replace(int containerViewId, Fragment fragment) => Replace(containerViewId, fragment, null);

        /// <summary>A replace is a removal of every fragment in that container, then an add.</summary>
        public override FragmentTransaction Replace(int containerViewId, Fragment fragment, string tag)
        {
            steps.Add((false, containerViewId, null));
            return Step(true, containerViewId, fragment, tag);
        }

        public override FragmentTransaction AddToBackStack(string name)
        {
            OnBackStack = true;
            return this;
        }

        public override int Commit()
        {
            if (committed)
                throw new Java.Lang.IllegalStateException("commit already called");
            committed = true;
            manager.Enqueue(this);
            return 0;
        }

        internal void Execute()
        {
            foreach (var (add, container, fragment) in steps)
            {
                if (add)
                {
                    fragment.ContainerId = container;
                    if (manager.Attach(fragment))
                        done.Add((true, fragment));
                }
                else
                {
                    foreach (Fragment gone in fragment != null ? new[] { fragment } : manager.Added.Where(f => f.ContainerId == container).ToArray())
                        if (manager.Detach(gone, OnBackStack))
                            done.Add((false, gone));
                }
            }
        }

        /// <summary>Undoes the transaction (popping it from the back stack): what it added goes, what it removed comes back.</summary>
        internal void Undo()
        {
            for (int i = done.Count - 1; i >= 0; i--)
            {
                if (done[i].add)
                    manager.Detach(done[i].fragment, false);
                else
                    manager.Attach(done[i].fragment);
            }
        }
    }

    /// <summary>An activity's fragments (see the top of this file).</summary>
    public partial class FragmentManager : Java.Lang.Object
    {
        private readonly List<BackStackRecord> pending = new List<BackStackRecord>();
        private readonly List<BackStackRecord> backStack = new List<BackStackRecord>();
        private bool executing, executionPosted;

        internal FragmentManager(FragmentActivity host) => Host = host;

        internal FragmentActivity Host { get; }
        internal List<Fragment> Added { get; } = new List<Fragment>();
        internal FragmentState HostState { get; private set; }

        public FragmentFactory FragmentFactory { get; set; } = new FragmentFactory();
        public IList<Fragment> Fragments => Added.ToList();

        public FragmentTransaction BeginTransaction() => new BackStackRecord(this);

        public Fragment FindFragmentById(int id) => Added.LastOrDefault(f => f.ContainerId == id && id != 0);

        public Fragment FindFragmentByTag(string tag) => tag == null ? null : Added.LastOrDefault(f => f.Tag == tag);

        /// <summary>Runs the transactions committed so far; true when there were any.</summary>
        public bool ExecutePendingTransactions()
        {
            if (executing)
                return false;
            bool any = false;
            while (pending.Count > 0)
            {
                BackStackRecord next = pending[0];
                pending.RemoveAt(0);
                Run(next);
                any = true;
            }
            return any;
        }

        public bool PopBackStackImmediate()
        {
            ExecutePendingTransactions();
            if (backStack.Count == 0)
                return false;
            BackStackRecord last = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            last.Undo();
            MoveAll();
            return true;
        }

        internal void Enqueue(BackStackRecord record)
        {
            pending.Add(record);
            if (executionPosted)
                return;
            executionPosted = true;
            Looper.MainLooper.Post(() =>
            {
                executionPosted = false;
                ExecutePendingTransactions();
            }, 0, this);
        }

        internal void Run(BackStackRecord record)
        {
            executing = true;
            try
            {
                record.Execute();
                if (record.OnBackStack)
                    backStack.Add(record);
                MoveAll();
            }
            finally
            {
                executing = false;
            }
        }

        /// <summary>Adds a fragment (it follows the activity's state from now); false when it is there already.</summary>
        internal bool Attach(Fragment fragment)
        {
            if (Added.Contains(fragment))
                return false;
            if (fragment.Manager != null && fragment.Manager != this)
                throw new Java.Lang.IllegalStateException("Fragment " + fragment + " is already added to another FragmentManager");
            fragment.Manager = this;
            fragment.IsRemoving = false;
            Added.Add(fragment);
            if (fragment.HasOptionsMenu)
                Host.InvalidateOptionsMenu();
            return true;
        }

        /// <summary>Takes a fragment out: its view goes; it is destroyed unless its transaction is on the back stack (then it may come back).</summary>
        internal bool Detach(Fragment fragment, bool keep)
        {
            if (!Added.Remove(fragment))
                return false;
            fragment.IsRemoving = true;
            fragment.MoveTo(keep ? FragmentState.Created : FragmentState.None);
            if (!keep)
                fragment.Manager = null;
            if (fragment.HasOptionsMenu)
                Host.InvalidateOptionsMenu();
            return true;
        }

        private void MoveAll()
        {
            foreach (Fragment fragment in Added.ToList())
                if (Added.Contains(fragment))
                    fragment.MoveTo(HostState);
        }

        /// <summary>The activity reached this state: every fragment follows (going down, the newest first).</summary>
        internal void Dispatch(FragmentState state)
        {
            HostState = state;
            var order = Added.ToList();
            if (state < FragmentState.Resumed)
                order.Reverse();
            foreach (Fragment fragment in order)
                if (Added.Contains(fragment))
                    fragment.MoveTo(state);
        }

        /// <summary>A "&lt;fragment&gt;" element of a layout: the fragment is made, added with the element's id and tag and given its view at once.</summary>
        internal View InflateFragment(XmlAttributeSet attrs, ViewGroup parent)
        {
            string name = attrs["name"] ?? attrs["class"];
            int id = attrs["id"] == null ? 0 : AppResources.Reference(attrs["id"]);
            Fragment fragment = (id != 0 ? FindFragmentById(id) : null) ?? FindFragmentByTag(attrs["tag"]);
            if (fragment == null)
            {
                fragment = FragmentFactory.Instantiate(Host.ClassLoader, name);
                fragment.Tag = attrs["tag"];
                fragment.ContainerId = id;
                fragment.InLayout = true;
                Attach(fragment);
            }
            fragment.MoveTo(HostState > FragmentState.Created ? HostState : FragmentState.ViewCreated);
            View view = fragment.View ?? throw new Java.Lang.IllegalStateException("Fragment " + name + " did not create a view.");
            if (id != 0 && view.Id <= 0)
                view.Id = id;
            return view;
        }

        /// <summary>The options-menu part of the added fragments that have one.</summary>
        internal IEnumerable<Fragment> MenuFragments => Added.Where(f => f.HasOptionsMenu && f.State >= FragmentState.Created).ToList();
    }

    /// <summary>An activity with fragments (see the top of this file) and activity-result launchers.</summary>
    public partial class FragmentActivity : Android.App.Activity
    {
        private FragmentManager fragments;
        private readonly List<Fragment> requestFragments = new List<Fragment>();
        private readonly Dictionary<int, (AndroidX.Activity.Result.Contract.ActivityResultContract contract, IActivityResultCallback callback)> launches
            = new Dictionary<int, (AndroidX.Activity.Result.Contract.ActivityResultContract, IActivityResultCallback)>();
        private int nextLaunchCode = 0x7f000000;

        static FragmentActivity() => LayoutInflater.TagMakers["fragment"] = (context, attrs, parent) =>
            (context as FragmentActivity ?? throw new InflateException("A <fragment> needs a FragmentActivity")).SupportFragmentManager.InflateFragment((XmlAttributeSet)attrs, parent);

        public FragmentActivity() { }

        protected FragmentActivity(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public FragmentManager SupportFragmentManager => fragments ??= new FragmentManager(this);

        public ActivityResultLauncher RegisterForActivityResult(AndroidX.Activity.Result.Contract.ActivityResultContract contract, IActivityResultCallback callback) =>
            new ActivityResultLauncher.Registered(() => this, contract, callback);

        /// <summary>Starts an activity for a launcher: its result goes to the launcher's callback.</summary>
        internal void Launch(AndroidX.Activity.Result.Contract.ActivityResultContract contract, IActivityResultCallback callback, Java.Lang.Object input)
        {
            int code = nextLaunchCode++;
            launches[code] = (contract, callback);
            StartActivityForResult(contract.CreateIntent(this, input), code);
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            if (launches.Remove(requestCode, out var launch))
            {
                launch.callback?.OnActivityResult(launch.contract.ParseResult((int)resultCode, data));
                return;
            }
            int index = (requestCode >> 16) - 1;
            if (index >= 0 && index < requestFragments.Count && requestFragments[index] is Fragment fragment)
            {
                requestFragments[index] = null;
                fragment.OnActivityResult(requestCode & 0xffff, resultCode, data);
                return;
            }
            base.OnActivityResult(requestCode, resultCode, data);
        }

        // ---- the fragments follow the activity ----

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SupportFragmentManager.Dispatch(FragmentState.Created);
        }

        protected override void OnStart()
        {
            base.OnStart();
            SupportFragmentManager.Dispatch(FragmentState.ViewCreated);
            SupportFragmentManager.ExecutePendingTransactions();
            SupportFragmentManager.Dispatch(FragmentState.Started);
        }

        protected override void OnResume()
        {
            base.OnResume();
            SupportFragmentManager.ExecutePendingTransactions();
            SupportFragmentManager.Dispatch(FragmentState.Resumed);
        }

        protected override void OnPause()
        {
            SupportFragmentManager.Dispatch(FragmentState.Started);
            base.OnPause();
        }

        protected override void OnStop()
        {
            SupportFragmentManager.Dispatch(FragmentState.ViewCreated);
            base.OnStop();
        }

        protected override void OnDestroy()
        {
            SupportFragmentManager.Dispatch(FragmentState.None);
            base.OnDestroy();
        }

        /// <summary>The back key first undoes the last fragment transaction put on the back stack.</summary>
        public override void OnBackPressed()
        {
            if (!SupportFragmentManager.PopBackStackImmediate())
                base.OnBackPressed();
        }

        // ---- the fragments' options menus ----

        public override bool OnCreatePanelMenu(int featureId, IMenu menu)
        {
            bool show = base.OnCreatePanelMenu(featureId, menu);
            foreach (Fragment fragment in SupportFragmentManager.MenuFragments)
            {
                fragment.OnCreateOptionsMenu(menu, MenuInflater);
                show = true;
            }
            return show;
        }

        public override bool OnPreparePanel(int featureId, View view, IMenu menu)
        {
            bool show = base.OnPreparePanel(featureId, view, menu);
            foreach (Fragment fragment in SupportFragmentManager.MenuFragments)
                fragment.OnPrepareOptionsMenu(menu);
            return show;
        }

        public override bool OnMenuItemSelected(int featureId, IMenuItem item) =>
            base.OnMenuItemSelected(featureId, item) || SupportFragmentManager.MenuFragments.Any(f => f.OnOptionsItemSelected(item));
    }
}
