// Stand-in for Mono.Android's Android.Widget adapter views and adapters: AdapterView, ListView
// (rows pulled from its adapter at layout, filling its height from FirstVisiblePosition, with
// convertView recycling like Android's), Spinner (shows the selected row; a changed selection
// raises ItemSelected on the UI thread after the current work, as Android's layout pass does,
// including position 0 when an adapter is first set), and BaseAdapter/ArrayAdapter with Android's
// default rows (a TextView showing each item's ToString()).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Database;
using Android.OS;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public interface IAdapter : Android.Runtime.IJavaObject
    {
        int Count { get; }

        bool HasStableIds { get; }

        bool IsEmpty { get; }

        int ViewTypeCount { get; }

        Java.Lang.Object GetItem(int position);

        long GetItemId(int position);

        int GetItemViewType(int position);

        View GetView(int position, View convertView, ViewGroup parent);

        void RegisterDataSetObserver(DataSetObserver observer);

        void UnregisterDataSetObserver(DataSetObserver observer);
    }

    public interface IListAdapter : IAdapter
    {
        bool AreAllItemsEnabled();

        bool IsEnabled(int position);
    }

    public interface ISpinnerAdapter : IAdapter
    {
        View GetDropDownView(int position, View convertView, ViewGroup parent);
    }

    public abstract class BaseAdapter : Java.Lang.Object, IListAdapter, ISpinnerAdapter
    {
        private readonly List<DataSetObserver> observers = new List<DataSetObserver>();

        protected BaseAdapter() { }

        protected BaseAdapter(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }
        public virtual bool HasStableIds => false;
        public virtual bool IsEmpty => Count == 0;
        public virtual int ViewTypeCount => 1;

        public abstract Java.Lang.Object GetItem(int position);

        public abstract long GetItemId(int position);

        public virtual int GetItemViewType(int position) => 0;

        public abstract View GetView(int position, View convertView, ViewGroup parent);

        public virtual View GetDropDownView(int position, View convertView, ViewGroup parent) => GetView(position, convertView, parent);

        public virtual bool AreAllItemsEnabled() => true;

        public virtual bool IsEnabled(int position) => true;

        public virtual void RegisterDataSetObserver(DataSetObserver observer) => observers.Add(observer);

        public virtual void UnregisterDataSetObserver(DataSetObserver observer) => observers.Remove(observer);

        public virtual void NotifyDataSetChanged() => observers.ToList().ForEach(o => o.OnChanged());
    }

    /// <summary>Rows from a list of items: by default a TextView (the resource, or its textViewResourceId child) showing item.ToString().</summary>
    public class ArrayAdapter : BaseAdapter
    {
        private readonly int resource, fieldId;
        private int dropDownResource;
        internal readonly List<object> Objects;

        public ArrayAdapter(Context context, int textViewResourceId) : this(context, textViewResourceId, 0, new List<object>()) { }

        internal ArrayAdapter(Context context, int resource, int textViewResourceId, List<object> objects) =>
            (Context, this.resource, dropDownResource, fieldId, Objects) = (context, resource, resource, textViewResourceId, objects);

        protected ArrayAdapter(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) => Objects = new List<object>();

        public virtual Context Context { get; }
        public override int Count => Objects.Count;

        public override Java.Lang.Object GetItem(int position) => Java.Lang.Object.Wrap(Objects[position]);

        public override long GetItemId(int position) => position;

        public override View GetView(int position, View convertView, ViewGroup parent) => MakeRow(position, convertView, parent, resource);

        public override View GetDropDownView(int position, View convertView, ViewGroup parent) => MakeRow(position, convertView, parent, dropDownResource);

        public virtual void SetDropDownViewResource(int resource) => dropDownResource = resource;

        private View MakeRow(int position, View convertView, ViewGroup parent, int layout)
        {
            View view = convertView ?? LayoutInflater.Inflate(Context, layout, parent, false);
            TextView text = fieldId == 0 ? view as TextView ?? view.FindViewById<TextView>(Android.Resource.Id.Text1) : view.FindViewById<TextView>(fieldId);
            (text ?? throw new InvalidOperationException("ArrayAdapter requires the resource ID to be a TextView")).Text = GetItem(position)?.ToString() ?? "";
            return view;
        }
    }

    public class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Context context, int textViewResourceId) : base(context, textViewResourceId) { }

        public ArrayAdapter(Context context, int textViewResourceId, T[] objects) : base(context, textViewResourceId, 0, objects.Cast<object>().ToList()) { }

        public ArrayAdapter(Context context, int textViewResourceId, IList<T> objects) : base(context, textViewResourceId, 0, objects.Cast<object>().ToList()) { }

        public ArrayAdapter(Context context, int resource, int textViewResourceId, IList<T> objects) : base(context, resource, textViewResourceId, objects.Cast<object>().ToList()) { }

        protected ArrayAdapter(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public new T GetItem(int position) => (T)Objects[position];

        public void Add(T @object)
        {
            Objects.Add(@object);
            NotifyDataSetChanged();
        }

        public void Remove(T @object)
        {
            Objects.Remove(@object);
            NotifyDataSetChanged();
        }
    }

    public enum ChoiceMode
    {
        None = 0,
        Single = 1,
        Multiple = 2,
    }

    public abstract class AdapterView : ViewGroup
    {
        private View emptyView;

        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected AdapterView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        internal abstract IAdapter RawAdapter { get; }

        public int Count => RawAdapter?.Count ?? 0;
        public virtual int SelectedItemPosition { get; protected set; } = -1;
        public virtual Java.Lang.Object SelectedItem => SelectedItemPosition >= 0 && SelectedItemPosition < Count ? RawAdapter.GetItem(SelectedItemPosition) : null;
        public int FirstVisiblePosition { get; protected set; }
        public int LastVisiblePosition => FirstVisiblePosition + ChildCount - 1;

        public abstract void SetSelection(int position);

        internal int PositionOf(View row) => row.Parent == this ? FirstVisiblePosition + IndexOfChild(row) : -1;

        public long GetItemIdAtPosition(int position) => position >= 0 && position < Count ? RawAdapter.GetItemId(position) : long.MinValue;

        /// <summary>Shown instead of the list while the adapter is empty.</summary>
        public View EmptyView
        {
            get => emptyView;
            set
            {
                emptyView = value;
                UpdateEmptyStatus();
            }
        }

        internal void UpdateEmptyStatus()
        {
            if (emptyView == null)
                return;
            bool empty = RawAdapter == null || RawAdapter.IsEmpty;
            emptyView.Visibility = empty ? ViewStates.Visible : ViewStates.Gone;
            Visibility = empty ? ViewStates.Gone : ViewStates.Visible;
        }

        public IOnItemSelectedListener OnItemSelectedListener { get; set; }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        /// <summary>A tap on a row: runs the item-click handlers; true when there was one.</summary>
        public virtual bool PerformItemClick(View view, int position, long id)
        {
            ItemClick?.Invoke(this, new ItemClickEventArgs(this, view, position, id));
            return ItemClick != null;
        }

        internal void FireSelected(int position)
        {
            if (position < 0 || position >= Count)
            {
                OnItemSelectedListener?.OnNothingSelected(this);
                return;
            }
            View view = GetChildAt(position - FirstVisiblePosition);
            OnItemSelectedListener?.OnItemSelected(this, view, position, GetItemIdAtPosition(position));
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, view, position, GetItemIdAtPosition(position)));
        }

        public interface IOnItemSelectedListener : Android.Runtime.IJavaObject
        {
            void OnItemSelected(AdapterView parent, View view, int position, long id);

            void OnNothingSelected(AdapterView parent);
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id) => (Parent, View, Position, Id) = (parent, view, position, id);

            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }

        public class ItemSelectedEventArgs : ItemClickEventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, View view, int position, long id) : base(parent, view, position, id) { }
        }
    }

    public abstract class AdapterView<T> : AdapterView where T : class, IAdapter
    {
        protected AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected AdapterView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract T Adapter { get; set; }

        internal override IAdapter RawAdapter => Adapter;
    }

    /// <summary>Brings an adapter view up to date when its adapter's data change.</summary>
    internal sealed class AdapterObserver : DataSetObserver
    {
        private readonly AdapterView owner;

        internal AdapterObserver(AdapterView owner) => this.owner = owner;

        public override void OnChanged()
        {
            (owner as AbsListView)?.MarkDataChanged();
            owner.UpdateEmptyStatus();
            (owner as AbsSpinner)?.Refresh();
        }
    }

    public abstract class AbsListView : AdapterView<IListAdapter>
    {
        private const int DividerHeight = 1;
        private IListAdapter adapter;
        private AdapterObserver observer;
        private readonly Dictionary<int, List<View>> scrap = new Dictionary<int, List<View>>();
        private readonly Dictionary<int, View> shown = new Dictionary<int, View>();
        private readonly Dictionary<View, int> rowTypes = new Dictionary<View, int>();
        private bool dataChanged = true;
        private readonly HashSet<int> checkedPositions = new HashSet<int>();

        protected AbsListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected AbsListView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override IListAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter?.UnregisterDataSetObserver(observer);
                adapter = value;
                FirstVisiblePosition = 0;
                checkedPositions.Clear();
                scrap.Clear();
                shown.Clear();
                rowTypes.Clear();
                dataChanged = true;
                RemoveAllViews();
                adapter?.RegisterDataSetObserver(observer ??= new AdapterObserver(this));
                UpdateEmptyStatus();
            }
        }

        internal ChoiceMode ChoiceMode { get; set; }

        internal bool IsItemChecked(int position) => checkedPositions.Contains(position);

        internal void SetItemChecked(int position, bool value)
        {
            if (ChoiceMode == ChoiceMode.Single && value)
                checkedPositions.Clear();
            if (value)
                checkedPositions.Add(position);
            else
                checkedPositions.Remove(position);
        }

        public override void SetSelection(int position)
        {
            dataChanged = true;
            FirstVisiblePosition = adapter == null ? 0 : Math.Max(0, Math.Min(position, adapter.Count - 1));
            SelectedItemPosition = position;
        }

        public void SmoothScrollToPosition(int position) => SetSelection(position);

        public override bool PerformItemClick(View view, int position, long id)
        {
            if (ChoiceMode != ChoiceMode.None)
                SetItemChecked(position, ChoiceMode == ChoiceMode.Single || !IsItemChecked(position));
            return base.PerformItemClick(view, position, id);
        }

        /// <summary>A row view for any position: the shown one, else one the adapter makes.</summary>
        internal View RowAt(int position) => GetChildAt(position - FirstVisiblePosition) ?? adapter?.GetView(position, null, this);

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
            SetMeasuredDimension(GetDefaultSize(0, widthMeasureSpec), View.MeasureSpec.GetMode(heightMeasureSpec) == MeasureSpecMode.Unspecified ? (int)(48 * Host.Phone.Density * Math.Min(Count, 10)) : View.MeasureSpec.GetSize(heightMeasureSpec));

        /// <summary>
        /// Fills the list's height with rows from FirstVisiblePosition. As Android's recycler does, a row shown at the same
        /// position is kept as it is while the data did not change; otherwise the adapter makes it, handed the view that
        /// showed that position (or another old row of its type) as convertView.
        /// </summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            var previous = new Dictionary<int, View>(shown);
            shown.Clear();
            RemoveAllViews();
            int widthSpec = View.MeasureSpec.MakeMeasureSpec(Math.Max(0, r - l - PaddingLeft - PaddingRight), MeasureSpecMode.Exactly);
            for (int position = FirstVisiblePosition, y = PaddingTop; adapter != null && position < adapter.Count && (y < b - t || position == FirstVisiblePosition); position++)
            {
                int type = adapter.GetItemViewType(position);
                previous.Remove(position, out View row);
                if (dataChanged || row == null)
                {
                    View convert = row != null && rowTypes.TryGetValue(row, out int rowType) && rowType == type ? row
                        : scrap.TryGetValue(type, out var list) && list.Count > 0 ? list[list.Count - 1] : null;
                    if (convert != row && row != null)
                        Recycle(row);
                    if (scrap.TryGetValue(type, out list))
                        list.Remove(convert);
                    row = adapter.GetView(position, convert, this);
                    rowTypes[row] = type;
                }
                if (row is ICheckable checkable && ChoiceMode != ChoiceMode.None)
                    checkable.Checked = IsItemChecked(position);
                row.Parent?.RemoveView(row);
                AddView(row, row.LayoutParameters ?? new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
                shown[position] = row;
                int rowHeight = row.LayoutParameters.Height;
                row.Measure(widthSpec, View.MeasureSpec.MakeMeasureSpec(Math.Max(0, rowHeight), rowHeight > 0 ? MeasureSpecMode.Exactly : MeasureSpecMode.Unspecified));
                row.Layout(PaddingLeft, y, PaddingLeft + row.MeasuredWidth, y + row.MeasuredHeight);
                y += row.MeasuredHeight + DividerHeight;
            }
            foreach (View row in previous.Values)
                Recycle(row);
            dataChanged = false;
        }

        private void Recycle(View row)
        {
            int type = rowTypes.TryGetValue(row, out int rowType) ? rowType : 0;
            (scrap.TryGetValue(type, out var list) ? list : scrap[type] = new List<View>()).Add(row);
        }

        /// <summary>The adapter's data changed (or the list scrolled): the rows are made again at the next layout.</summary>
        internal void MarkDataChanged() => dataChanged = true;
    }

    public class ListView : AbsListView
    {
        public ListView(Context context) : base(context, null) { }

        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ListView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public abstract class AbsSpinner : AdapterView<ISpinnerAdapter>
    {
        private ISpinnerAdapter adapter;
        private AdapterObserver observer;
        private int reported = -2;
        private bool checkPosted;

        protected AbsSpinner(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected AbsSpinner(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public override ISpinnerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter?.UnregisterDataSetObserver(observer);
                adapter = value;
                adapter?.RegisterDataSetObserver(observer ??= new AdapterObserver(this));
                reported = -2;
                SetSelection(adapter != null && adapter.Count > 0 ? 0 : -1);
            }
        }

        public override void SetSelection(int position)
        {
            SelectedItemPosition = adapter == null || position < 0 || position >= adapter.Count ? -1 : position;
            Refresh();
        }

        /// <summary>Shows the selected row and raises ItemSelected (after the current work, like Android's layout pass) when the selection differs from the one last reported.</summary>
        internal void Refresh()
        {
            if (adapter != null && SelectedItemPosition >= adapter.Count)
                SelectedItemPosition = adapter.Count - 1;
            RemoveAllViews();
            if (SelectedItemPosition >= 0)
            {
                View row = adapter.GetView(SelectedItemPosition, null, this);
                row.Parent?.RemoveView(row);
                AddView(row, new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
            }
            if (checkPosted)
                return;
            checkPosted = true;
            Looper.MainLooper.Post(() =>
            {
                checkPosted = false;
                if (SelectedItemPosition != reported)
                    FireSelected(reported = SelectedItemPosition);
            }, 0, this);
        }

        /// <summary>Stand-in only: the rows the open drop-down would list.</summary>
        internal IEnumerable<View> DropDownRows() => Enumerable.Range(0, Count).Select(i => adapter.GetDropDownView(i, null, this));

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Exactly the width it is given; else as wide as its selected row (at most the width it may take).
            View row = GetChildAt(0);
            bool exact = View.MeasureSpec.GetMode(widthMeasureSpec) == MeasureSpecMode.Exactly;
            row?.Measure(ViewGroup.GetChildMeasureSpec(widthMeasureSpec, PaddingLeft + PaddingRight, exact ? ViewGroup.LayoutParams.MatchParent : ViewGroup.LayoutParams.WrapContent), View.MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified));
            int width = exact ? View.MeasureSpec.GetSize(widthMeasureSpec) : ResolveSize((row?.MeasuredWidth ?? 0) + PaddingLeft + PaddingRight, widthMeasureSpec);
            SetMeasuredDimension(width, ResolveSize(Math.Max((int)(48 * Host.Phone.Density), (row?.MeasuredHeight ?? 0) + PaddingTop + PaddingBottom), heightMeasureSpec));
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b) => GetChildAt(0)?.Layout(PaddingLeft, PaddingTop, r - l - PaddingRight, PaddingTop + GetChildAt(0).MeasuredHeight);
    }

    public class Spinner : AbsSpinner
    {
        public Spinner(Context context) : base(context, null) { }

        public Spinner(Context context, IAttributeSet attrs) : base(context, attrs) => Prompt = attrs is XmlAttributeSet xml ? Content.Res.AppResources.Resolve(xml["prompt"]) : null;

        protected Spinner(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public string Prompt { get; set; }
    }
}
