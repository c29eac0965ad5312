// Stand-in for Xamarin.AndroidX.ViewPager (AndroidX.ViewPager.Widget: ViewPager, PagerAdapter),
// Xamarin.AndroidX.ViewPager2 (AndroidX.ViewPager2.Widget: ViewPager2 and its page callback) and
// the RecyclerView adapter ViewPager2 takes (AndroidX.RecyclerView.Widget: RecyclerView.Adapter
// and ViewHolder; RecyclerView itself is not a working list here).
//
// ViewPager keeps the pages within OffscreenPageLimit of the current one instantiated, as
// Android does (InstantiateItem/DestroyItem), lays each out a pager's width apart with the
// current one in view, and tells its listeners OnPageSelected/OnPageScrolled when the current
// page changes (SetCurrentItem, or a horizontal swipe of more than a quarter of its width).
// ViewPager2 shows its current page, made and bound by its adapter, and tells its callbacks the
// same (the first page after the current work, as Android's first layout does).
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace AndroidX.ViewPager.Widget
{
    public abstract class PagerAdapter : Java.Lang.Object
    {
        private readonly List<Action> observers = new List<Action>();

        protected PagerAdapter() { }

        protected PagerAdapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public abstract int Count { get; }

        public abstract bool IsViewFromObject(View view, Java.Lang.Object @object);

        public virtual Java.Lang.Object InstantiateItem(ViewGroup container, int position) => throw new Java.Lang.RuntimeException("Required method instantiateItem was not overridden");

        public virtual void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object) => throw new Java.Lang.RuntimeException("Required method destroyItem was not overridden");

        internal void Observe(Action observer) => observers.Add(observer);

        internal void Forget(Action observer) => observers.Remove(observer);
    }

    public partial class ViewPager : ViewGroup
    {
        private readonly List<(Java.Lang.Object item, int position)> items = new List<(Java.Lang.Object, int)>();
        private readonly List<IOnPageChangeListener> listeners = new List<IOnPageChangeListener>();
        private PagerAdapter adapter;
        private int current, offscreenPageLimit = 1;
        private float downX;

        public ViewPager(Context context) : base(context) { }

        public ViewPager(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ViewPager(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public PagerAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null)
                {
                    adapter.Forget(DataSetChanged);
                    foreach (var (item, position) in items.ToList())
                        adapter.DestroyItem(this, position, item);
                    items.Clear();
                    RemoveAllViews();
                }
                adapter = value;
                current = 0;
                if (adapter == null)
                    return;
                adapter.Observe(DataSetChanged);
                Populate();
            }
        }

        public int CurrentItem
        {
            get => current;
            set => SetCurrentItem(value, true);
        }

        /// <summary>How many pages either side of the current one are kept made (at least 1, as Android's).</summary>
        public int OffscreenPageLimit
        {
            get => offscreenPageLimit;
            set
            {
                offscreenPageLimit = Math.Max(1, value);
                Populate();
            }
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.Count == 0)
                return;
            item = Math.Max(0, Math.Min(item, adapter.Count - 1));
            bool changed = item != current;
            current = item;
            Populate();
            RequestLayout();
            if (!changed)
                return;
            foreach (IOnPageChangeListener listener in listeners.ToList())
            {
                listener.OnPageSelected(item);
                listener.OnPageScrolled(item, 0, 0);
            }
        }

        public void AddOnPageChangeListener(IOnPageChangeListener listener) => listeners.Add(listener);

        /// <summary>Makes the pages in reach of the current one and destroys those out of reach, as Android's populate().</summary>
        private void Populate()
        {
            if (adapter == null)
                return;
            int count = adapter.Count;
            int first = Math.Max(0, current - offscreenPageLimit), last = Math.Min(count - 1, current + offscreenPageLimit);
            foreach (var (item, position) in items.Where(i => i.position < first || i.position > last).ToList())
            {
                items.Remove((item, position));
                adapter.DestroyItem(this, position, item);
            }
            for (int position = first; position <= last; position++)
                if (!items.Any(i => i.position == position))
                    items.Add((adapter.InstantiateItem(this, position), position));
        }

        /// <summary>After a data change the items keep their places (as Android's default getItemPosition says); pages come or go with the count.</summary>
        private void DataSetChanged()
        {
            current = Math.Max(0, Math.Min(current, adapter.Count - 1));
            Populate();
            RequestLayout();
        }

        private int PositionOf(View child)
        {
            foreach (var (item, position) in items)
                if (adapter.IsViewFromObject(child, item))
                    return position;
            return -1;
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(GetDefaultSize(0, widthMeasureSpec), GetDefaultSize(0, heightMeasureSpec));
            int width = View.MeasureSpec.MakeMeasureSpec(MeasuredWidth - PaddingLeft - PaddingRight, MeasureSpecMode.Exactly);
            int height = View.MeasureSpec.MakeMeasureSpec(MeasuredHeight - PaddingTop - PaddingBottom, MeasureSpecMode.Exactly);
            for (int i = 0; i < ChildCount; i++)
                GetChildAt(i).Measure(width, height);
        }

        /// <summary>Each page a pager's width from the next, the current one in view.</summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            int width = r - l;
            for (int i = 0; i < ChildCount; i++)
            {
                View child = GetChildAt(i);
                int x = PaddingLeft + (PositionOf(child) - current) * width;
                child.Layout(x, PaddingTop, x + child.MeasuredWidth, PaddingTop + child.MeasuredHeight);
            }
        }

        public override bool OnInterceptTouchEvent(MotionEvent ev)
        {
            if (ev.Action == MotionEventActions.Down)
                downX = ev.GetX();
            return ev.Action == MotionEventActions.Move && Math.Abs(ev.GetX() - downX) > Width / 4f;
        }

        /// <summary>A swipe of more than a quarter of the pager's width turns the page.</summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            if (e.Action == MotionEventActions.Down)
                downX = e.GetX();
            else if (e.Action == MotionEventActions.Up && Math.Abs(e.GetX() - downX) > Width / 4f)
                SetCurrentItem(current + (e.GetX() < downX ? 1 : -1), true);
            return true;
        }

        public interface IOnPageChangeListener : IJavaObject
        {
            void OnPageScrollStateChanged(int state);

            void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels);

            void OnPageSelected(int position);
        }
    }
}

namespace AndroidX.RecyclerView.Widget
{
    /// <summary>Only the adapter and view holder (what ViewPager2 takes); the stand-in has no working RecyclerView.</summary>
    public abstract partial class RecyclerView : ViewGroup
    {
        private protected RecyclerView(Context context) : base(context) { }

        public abstract class Adapter : Java.Lang.Object
        {
            private readonly List<Action> observers = new List<Action>();

            protected Adapter() { }

            protected Adapter(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

            public abstract int ItemCount { get; }

            public virtual int GetItemViewType(int position) => 0;

            public abstract ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType);

            public abstract void OnBindViewHolder(ViewHolder holder, int position);

            internal void Observe(Action observer) => observers.Add(observer);

            internal void Forget(Action observer) => observers.Remove(observer);
        }

        public abstract class ViewHolder : Java.Lang.Object
        {
            protected ViewHolder(View itemView) => ItemView = itemView ?? throw new Java.Lang.IllegalArgumentException("itemView may not be null");

            public View ItemView { get; }
        }
    }
}

namespace AndroidX.ViewPager2.Widget
{
    public sealed partial class ViewPager2 : ViewGroup
    {
        private readonly List<OnPageChangeCallback> callbacks = new List<OnPageChangeCallback>();
        private AndroidX.RecyclerView.Widget.RecyclerView.Adapter adapter;
        private int current;

        public ViewPager2(Context context) : base(context) { }

        public ViewPager2(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public AndroidX.RecyclerView.Widget.RecyclerView.Adapter Adapter
        {
            get => adapter;
            set
            {
                adapter?.Forget(Show);
                adapter = value;
                current = 0;
                adapter?.Observe(Show);
                Show();
                Looper.MainLooper.Post(() => Report(current), 0, this);
            }
        }

        public int OffscreenPageLimit { get; set; } = -1;

        public int CurrentItem
        {
            get => current;
            set => SetCurrentItem(value, true);
        }

        public void SetCurrentItem(int item, bool smoothScroll)
        {
            if (adapter == null || adapter.ItemCount == 0)
                return;
            item = Math.Max(0, Math.Min(item, adapter.ItemCount - 1));
            if (item == current)
                return;
            current = item;
            Show();
            Report(item);
        }

        public void RegisterOnPageChangeCallback(OnPageChangeCallback callback) => callbacks.Add(callback);

        private void Report(int item)
        {
            foreach (OnPageChangeCallback callback in callbacks.ToList())
            {
                callback.OnPageSelected(item);
                callback.OnPageScrolled(item, 0, 0);
            }
        }

        /// <summary>The current page: a view holder the adapter makes and binds.</summary>
        private void Show()
        {
            RemoveAllViews();
            if (adapter == null || adapter.ItemCount == 0)
                return;
            current = Math.Min(current, adapter.ItemCount - 1);
            var holder = adapter.OnCreateViewHolder(this, adapter.GetItemViewType(current));
            adapter.OnBindViewHolder(holder, current);
            holder.ItemView.Parent?.RemoveView(holder.ItemView);
            AddView(holder.ItemView, new LayoutParams(LayoutParams.MatchParent, LayoutParams.MatchParent));
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(GetDefaultSize(0, widthMeasureSpec), GetDefaultSize(0, heightMeasureSpec));
            for (int i = 0; i < ChildCount; i++)
                GetChildAt(i).Measure(View.MeasureSpec.MakeMeasureSpec(MeasuredWidth, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(MeasuredHeight, MeasureSpecMode.Exactly));
        }

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
                GetChildAt(i).Layout(0, 0, r - l, b - t);
        }

        public abstract class OnPageChangeCallback : Java.Lang.Object
        {
            protected OnPageChangeCallback() { }

            public virtual void OnPageScrolled(int position, float positionOffset, int positionOffsetPixels) { }

            public virtual void OnPageSelected(int position) { }
        }
    }
}
