// Stand-in for Mono.Android's Android.Views namespace: View and ViewGroup (real state, events,
// measure/layout/draw passes, view tree search), LayoutInflater, MenuInflater and menus, Window,
// Display, MotionEvent and the enums the app uses.
//
// Layout inflation reads the app's layout XML (layout/<name>.xml under its resource folder, name
// from the Resource.Layout designer): each element becomes its view, built through the view's
// (Context, IAttributeSet) constructor like Android does (custom views by their .NET full name, in
// any case; plain names from Android.Widget/Android.Views/Android.Webkit), android:id gives the id,
// the parent's GenerateLayoutParams reads the layout_ attributes, <include> and <merge> work.
// A layout the app does not ship yet inflates to an empty vertical LinearLayout marked as a
// placeholder: FindViewById<T> on it (or on an activity or window showing it) makes the T asked
// for, with that id, adds it and returns that same view later, so screens that only look their
// views up run. Menus inflate the same way from menu/<name>.xml; a missing menu file gives a
// placeholder menu whose FindItem makes the item asked for.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Util;

namespace Android.Views
{
    public enum ViewStates
    {
        Visible = 0,
        Invisible = 4,
        Gone = 8,
    }

    public enum MeasureSpecMode
    {
        Unspecified = 0,
        Exactly = 1073741824,
        AtMost = -2147483648,
    }

    [Flags]
    public enum GravityFlags
    {
        NoGravity = 0,
        CenterHorizontal = 1,
        Left = 3,
        Right = 5,
        CenterVertical = 16,
        Center = 17,
        Top = 48,
        Bottom = 80,
        Start = 8388611,
        End = 8388613,
        HorizontalGravityMask = 7,
        VerticalGravityMask = 112,
    }

    public enum LayoutDirection
    {
        Ltr = 0,
        Rtl = 1,
    }

    public enum SurfaceOrientation
    {
        Rotation0 = 0,
        Rotation90 = 1,
        Rotation180 = 2,
        Rotation270 = 3,
    }

    public enum MotionEventActions
    {
        Down = 0,
        Up = 1,
        Move = 2,
        Cancel = 3,
        Mask = 255,
    }

    [Flags]
    public enum MetaKeyStates
    {
        None = 0,
    }

    [Flags]
    public enum WindowManagerFlags
    {
        KeepScreenOn = 128,
        Fullscreen = 1024,
    }

    public enum WindowFeatures
    {
        NoTitle = 1,
    }

    [Flags]
    public enum SoftInput
    {
        StateUnspecified = 0,
        StateUnchanged = 1,
        StateHidden = 2,
        AdjustResize = 16,
        AdjustPan = 32,
    }

    public partial class View : Java.Lang.Object
    {
        private ViewStates visibility = ViewStates.Visible;
        private IOnClickListener clickListener;
        private IOnLongClickListener longClickListener;
        private EventHandler click;
        private int left, top, right, bottom;
        private bool attached;

        public View(Context context) => Context = context;

        public View(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public View(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs, defStyleAttr, 0) { }

        public View(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : this(context)
        {
            if (attrs is XmlAttributeSet xml)
                ReadAttributes(xml);
        }

        protected View(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) => Context = Android.App.Application.Context;

        public Context Context { get; }
        public Resources Resources => Context?.Resources ?? Resources.Phone;
        public virtual int Id { get; set; } = -1;
        public virtual Java.Lang.Object Tag { get; set; }
        public virtual bool Enabled { get; set; } = true;
        public bool Clickable { get; set; }
        public bool LongClickable { get; set; }
        public virtual bool Selected { get; set; }
        public virtual ViewGroup.LayoutParams LayoutParameters { get; set; }
        public ViewGroup Parent { get; private set; }
        public bool IsAttachedToWindow => attached;
        public bool IsInEditMode => false;
        public Handler Handler => attached ? new Handler() : null;

        public virtual ViewStates Visibility
        {
            get => visibility;
            set
            {
                if (visibility != value)
                {
                    visibility = value;
                    RequestLayout();
                }
            }
        }

        // ---- geometry ----

        public int Left => left;
        public int Top => top;
        public int Right => right;
        public int Bottom => bottom;
        public int Width => right - left;
        public int Height => bottom - top;
        public int MeasuredWidth { get; private set; }
        public int MeasuredHeight { get; private set; }
        public int PaddingLeft { get; private set; }
        public int PaddingTop { get; private set; }
        public int PaddingRight { get; private set; }
        public int PaddingBottom { get; private set; }
        public int MinimumWidth { get; internal set; }
        public int MinimumHeight { get; internal set; }
        public virtual float Alpha { get; set; } = 1f;
        public float ScaleX { get; set; } = 1f;
        public float ScaleY { get; set; } = 1f;
        public float TranslationX { get; set; }
        public float TranslationY { get; set; }
        public float Rotation { get; set; }
        public float X => left + TranslationX;
        public float Y => top + TranslationY;
        public int ScrollX { get; private set; }
        public int ScrollY { get; private set; }

        public void GetDrawingRect(Android.Graphics.Rect outRect) => (outRect.Left, outRect.Top, outRect.Right, outRect.Bottom) = (ScrollX, ScrollY, ScrollX + Width, ScrollY + Height);

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            (PaddingLeft, PaddingTop, PaddingRight, PaddingBottom) = (left, top, right, bottom);
            RequestLayout();
        }

        // ---- background ----

        public virtual Drawable Background { get; set; }

        public virtual void SetBackgroundColor(Color color) => Background = new ColorDrawable(color);

        public virtual void SetBackgroundResource(int resid) => Background = resid == 0 ? null : Resources.GetDrawable(resid, null);

        // ---- events ----

        public event EventHandler Click
        {
            add
            {
                click += value;
                Clickable = true;
            }
            remove => click -= value;
        }

        public event EventHandler<FocusChangeEventArgs> FocusChange;

        /// <summary>A view has one click listener, as on Android: the one set replaces the handlers the Click event added.</summary>
        public virtual void SetOnClickListener(IOnClickListener l)
        {
            (clickListener, click) = (l, null);
            Clickable |= l != null;
        }

        public virtual void SetOnLongClickListener(IOnLongClickListener l)
        {
            longClickListener = l;
            LongClickable |= l != null;
        }

        internal bool HasClickHandler => click != null || clickListener != null;

        /// <summary>Runs the click listeners (a tap); true when there was one.</summary>
        public virtual bool PerformClick()
        {
            if (!HasClickHandler)
                return false;
            clickListener?.OnClick(this);
            click?.Invoke(this, EventArgs.Empty);
            return true;
        }

        public virtual bool PerformLongClick() => longClickListener?.OnLongClick(this) ?? false;

        public virtual bool DispatchTouchEvent(MotionEvent e) => Enabled ? OnTouchEvent(e) : Clickable;

        /// <summary>A clickable view is clicked when the touch ends on it.</summary>
        public virtual bool OnTouchEvent(MotionEvent e)
        {
            if (!Enabled || !(Clickable || LongClickable))
                return false;
            if (e.Action == MotionEventActions.Up)
                PerformClick();
            return true;
        }

        /// <summary>Takes the focus of its window (the one that had it hears FocusChange false).</summary>
        public virtual bool RequestFocus()
        {
            Window window = (Context as Android.App.Activity)?.Window;
            View old = window?.CurrentFocus;
            if (window == null || old == this)
                return window != null;
            window.CurrentFocus = this;
            old?.FocusChange?.Invoke(old, new FocusChangeEventArgs(false));
            FocusChange?.Invoke(this, new FocusChangeEventArgs(true));
            return true;
        }

        // ---- posting to the UI thread ----

        public bool Post(Action action) => PostDelayed(action, 0);

        public bool PostDelayed(Action action, long delayMillis)
        {
            Looper.MainLooper.Post(action, delayMillis, this);
            return true;
        }

        // ---- measure, layout, draw ----

        /// <summary>The stand-in redraws when the host reads the screen; nothing to schedule.</summary>
        public virtual void Invalidate() { }

        public virtual void RequestLayout() { }

        public virtual void ForceLayout() { }

        public void Measure(int widthMeasureSpec, int heightMeasureSpec) => OnMeasure(widthMeasureSpec, heightMeasureSpec);

        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) =>
            SetMeasuredDimension(GetDefaultSize(SuggestedMinimumWidth, widthMeasureSpec), GetDefaultSize(SuggestedMinimumHeight, heightMeasureSpec));

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight) => (MeasuredWidth, MeasuredHeight) = (measuredWidth, measuredHeight);

        protected virtual int SuggestedMinimumWidth => MinimumWidth;

        protected virtual int SuggestedMinimumHeight => MinimumHeight;

        public static int GetDefaultSize(int size, int measureSpec) => MeasureSpec.GetMode(measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize(measureSpec);

        public static int ResolveSize(int size, int measureSpec) => MeasureSpec.GetMode(measureSpec) switch
        {
            MeasureSpecMode.AtMost => Math.Min(size, MeasureSpec.GetSize(measureSpec)),
            MeasureSpecMode.Exactly => MeasureSpec.GetSize(measureSpec),
            _ => size,
        };

        /// <summary>Places the view; a new size reaches OnSizeChanged, then OnLayout lays out its content.</summary>
        public void Layout(int l, int t, int r, int b)
        {
            bool changed = l != left || t != top || r != right || b != bottom;
            int oldWidth = Width, oldHeight = Height;
            (left, top, right, bottom) = (l, t, r, b);
            if (Width != oldWidth || Height != oldHeight)
                OnSizeChanged(Width, Height, oldWidth, oldHeight);
            OnLayout(changed, l, t, r, b);
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }

        public virtual void Draw(Canvas canvas)
        {
            Background?.Draw(canvas);
            OnDraw(canvas);
            DispatchDraw(canvas);
        }

        protected virtual void OnDraw(Canvas canvas) { }

        protected virtual void DispatchDraw(Canvas canvas) { }

        /// <summary>Stand-in only: runs the view's own OnDraw (without its children), for reading what it draws.</summary>
        internal void DrawSelf(Canvas canvas) => OnDraw(canvas);

        internal virtual void DispatchAttached(bool attach) => attached = attach;

        internal void SetParent(ViewGroup parent) => Parent = parent;

        // ---- finding views ----

        public View FindViewById(int id) => id == -1 ? null : FindViewTraversal(id);

        /// <summary>The view with this id in this view's tree; under a placeholder layout (see the file's top) the view is made.</summary>
        public T FindViewById<T>(int id) where T : View => (T)(FindViewById(id) ?? (id > 0 ? ViewGroup.PlaceholderAbove(this)?.MakePlaceholderChild(typeof(T), id) : null));

        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        // ---- attributes from layout files ----

        private void ReadAttributes(XmlAttributeSet attrs)
        {
            if (attrs["id"] != null)
                Id = AppResources.Reference(attrs["id"]);
            visibility = ParseVisibility(attrs["visibility"]);
            Enabled = attrs.Bool("enabled", true);
            Clickable = attrs.Bool("clickable", false);
            if (attrs["tag"] != null)
                Tag = AppResources.Resolve(attrs["tag"]);
            int padding = attrs.Size("padding", 0);
            PaddingLeft = attrs.Size("paddingLeft", attrs.Size("paddingStart", attrs.Size("paddingHorizontal", padding)));
            PaddingRight = attrs.Size("paddingRight", attrs.Size("paddingEnd", attrs.Size("paddingHorizontal", padding)));
            PaddingTop = attrs.Size("paddingTop", attrs.Size("paddingVertical", padding));
            PaddingBottom = attrs.Size("paddingBottom", attrs.Size("paddingVertical", padding));
            MinimumWidth = attrs.Size("minWidth", 0);
            MinimumHeight = attrs.Size("minHeight", 0);
            if (attrs["background"] != null)
                Background = AppResources.ParseColor(attrs["background"]) is Color color ? new ColorDrawable(color) : Resources.GetDrawable(AppResources.Reference(attrs["background"]), null);
        }

        internal static ViewStates ParseVisibility(string value) => value == "gone" ? ViewStates.Gone : value == "invisible" ? ViewStates.Invisible : ViewStates.Visible;

        public override string ToString() => GetType().Name + (Id > 0 ? "{" + AppResources.Describe(Id) + "}" : "");

        // ---- nested types ----

        public static class MeasureSpec
        {
            private const int ModeMask = unchecked((int)0xC0000000);

            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);

            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);
        }

        public interface IOnClickListener : Android.Runtime.IJavaObject
        {
            void OnClick(View v);
        }

        public interface IOnLongClickListener : Android.Runtime.IJavaObject
        {
            bool OnLongClick(View v);
        }

        public interface IOnTouchListener : Android.Runtime.IJavaObject
        {
            bool OnTouch(View v, MotionEvent e);
        }

        public class FocusChangeEventArgs : EventArgs
        {
            public FocusChangeEventArgs(bool hasFocus) => HasFocus = hasFocus;

            public bool HasFocus { get; }
        }
    }

    public abstract partial class ViewGroup : View
    {
        private readonly List<View> children = new List<View>();

        protected ViewGroup(Context context) : base(context) { }

        protected ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr) { }

        protected ViewGroup(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes) { }

        protected ViewGroup(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Stand-in only: this group was inflated from a layout the app does not ship (see the file's top).</summary>
        internal bool IsPlaceholder { get; set; }

        /// <summary>Stand-in only: the layout resource a placeholder group stands for.</summary>
        internal int PlaceholderLayout { get; set; }

        internal IReadOnlyList<View> Children => children;

        public int ChildCount => children.Count;

        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public int IndexOfChild(View child) => children.IndexOf(child);

        /// <summary>Moves the child last, so that it is drawn over its siblings.</summary>
        public virtual void BringChildToFront(View child)
        {
            if (children.Remove(child))
            {
                children.Add(child);
                Invalidate();
            }
        }

        public virtual void AddView(View child) => AddView(child, -1);

        public virtual void AddView(View child, int index) => AddView(child, index, child.LayoutParameters ?? GenerateDefaultLayoutParams());

        public virtual void AddView(View child, LayoutParams @params) => AddView(child, -1, @params);

        public virtual void AddView(View child, int index, LayoutParams @params)
        {
            if (child.Parent != null)
                throw new InvalidOperationException("The specified child already has a parent. You must call removeView() on the child's parent first.");
            child.LayoutParameters = CheckLayoutParams(@params) ? @params : GenerateLayoutParams(@params);
            children.Insert(index < 0 || index > children.Count ? children.Count : index, child);
            child.SetParent(this);
            if (IsAttachedToWindow)
                child.DispatchAttached(true);
        }

        public virtual void RemoveView(View view)
        {
            int index = children.IndexOf(view);
            if (index >= 0)
                RemoveViewAt(index);
        }

        public virtual void RemoveViewAt(int index)
        {
            View child = children[index];
            children.RemoveAt(index);
            child.SetParent(null);
            child.DispatchAttached(false);
        }

        public virtual void RemoveAllViews()
        {
            while (children.Count > 0)
                RemoveViewAt(children.Count - 1);
        }

        protected virtual LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(LayoutParams.WrapContent, LayoutParams.WrapContent);

        public virtual LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);

        protected virtual LayoutParams GenerateLayoutParams(LayoutParams p) => p;

        protected virtual bool CheckLayoutParams(LayoutParams p) => p != null;

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        /// <summary>Gives the touch to the top child under it (unless intercepted), else handles it itself.</summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (!OnInterceptTouchEvent(e))
            {
                float x = e.GetX() + ScrollX, y = e.GetY() + ScrollY;
                for (int i = children.Count - 1; i >= 0; i--)
                {
                    View child = children[i];
                    if (child.Visibility == ViewStates.Visible && x >= child.Left && x < child.Right && y >= child.Top && y < child.Bottom
                        && child.DispatchTouchEvent(e.Offset(-child.Left, -child.Top)))
                        return true;
                }
            }
            return base.DispatchTouchEvent(e);
        }

        protected abstract override void OnLayout(bool changed, int l, int t, int r, int b);

        protected override void DispatchDraw(Canvas canvas)
        {
            foreach (View child in children.ToArray())
            {
                if (child.Visibility != ViewStates.Visible)
                    continue;
                int saved = canvas.Save();
                canvas.Translate(child.Left - ScrollX + child.TranslationX, child.Top - ScrollY + child.TranslationY);
                child.Draw(canvas);
                canvas.RestoreToCount(saved);
            }
        }

        public static int GetChildMeasureSpec(int spec, int padding, int childDimension)
        {
            MeasureSpecMode mode = MeasureSpec.GetMode(spec);
            int size = Math.Max(0, MeasureSpec.GetSize(spec) - padding);
            if (childDimension >= 0)
                return MeasureSpec.MakeMeasureSpec(childDimension, MeasureSpecMode.Exactly);
            if (mode == MeasureSpecMode.Unspecified)
                return MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            return MeasureSpec.MakeMeasureSpec(size, childDimension == LayoutParams.MatchParent ? mode : MeasureSpecMode.AtMost);
        }

        internal override void DispatchAttached(bool attach)
        {
            base.DispatchAttached(attach);
            foreach (View child in children.ToArray())
                child.DispatchAttached(attach);
        }

        internal override View FindViewTraversal(int id) => Id == id ? this : children.Select(c => c.FindViewTraversal(id)).FirstOrDefault(v => v != null);

        /// <summary>The nearest placeholder group at or above <paramref name="view"/>, or, for a window's decor, the placeholder its content frame shows.</summary>
        internal static ViewGroup PlaceholderAbove(View view)
        {
            for (View v = view; v != null; v = v.Parent)
                if (v is ViewGroup g && g.IsPlaceholder)
                    return g;
            return view is ViewGroup decor && decor.FindViewTraversal(Android.Resource.Id.Content) is ViewGroup content
                && content.ChildCount == 1 && content.GetChildAt(0) is ViewGroup shown && shown.IsPlaceholder ? shown : null;
        }

        /// <summary>Makes a view of the asked type with this id as a child of this placeholder group.</summary>
        internal View MakePlaceholderChild(Type type, int id)
        {
            View view = LayoutInflater.Construct(type, Context, XmlAttributeSet.Empty);
            view.Id = id;
            AddView(view, new Android.Widget.LinearLayout.LayoutParams(LayoutParams.MatchParent, LayoutParams.WrapContent));
            return view;
        }

        public class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height) => (Width, Height) = (width, height);

            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }

            public LayoutParams(Context c, IAttributeSet attrs) : this(WrapContent, WrapContent)
            {
                if (attrs is XmlAttributeSet xml)
                    (Width, Height) = (Size(xml["layout_width"]), Size(xml["layout_height"]));
            }

            public int Width { get; set; }
            public int Height { get; set; }

            private static int Size(string value) => value switch
            {
                null or "wrap_content" => WrapContent,
                "match_parent" or "fill_parent" => MatchParent,
                _ => (int)Math.Round(AppResources.ParseDimension(value)),
            };
        }

        public class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public MarginLayoutParams(LayoutParams source) : base(source)
            {
                if (source is MarginLayoutParams m)
                    SetMargins(m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin);
            }

            public MarginLayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
                if (attrs is XmlAttributeSet xml)
                {
                    int margin = xml.Size("layout_margin", 0);
                    SetMargins(xml.Size("layout_marginLeft", xml.Size("layout_marginStart", margin)), xml.Size("layout_marginTop", margin),
                        xml.Size("layout_marginRight", xml.Size("layout_marginEnd", margin)), xml.Size("layout_marginBottom", margin));
                }
            }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom) => (LeftMargin, TopMargin, RightMargin, BottomMargin) = (left, top, right, bottom);
        }
    }

    public class MotionEvent : Java.Lang.Object
    {
        private readonly float x, y;

        private MotionEvent(long downTime, long eventTime, MotionEventActions action, float x, float y) => (DownTime, EventTime, Action, this.x, this.y) = (downTime, eventTime, action, x, y);

        public static MotionEvent Obtain(long downTime, long eventTime, MotionEventActions action, float x, float y, MetaKeyStates metaState) => new MotionEvent(downTime, eventTime, action, x, y);

        public MotionEventActions Action { get; }
        public long DownTime { get; }
        public long EventTime { get; }

        public float GetX() => x;

        public float GetY() => y;

        internal MotionEvent Offset(float dx, float dy) => new MotionEvent(DownTime, EventTime, Action, x + dx, y + dy);
    }

    public class InflateException : Android.Util.AndroidRuntimeException
    {
        public InflateException(string message) : base(message) { }
    }

    /// <summary>Builds views from the app's layout XML; see the top of this file.</summary>
    public class LayoutInflater : Java.Lang.Object
    {
        private static readonly string[] WidgetNamespaces = { "Android.Widget.", "Android.Views.", "Android.Webkit." };
        private static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Stand-in only: makers for layout tags that are not view classes (the AndroidX stand-in adds "fragment").</summary>
        internal static readonly Dictionary<string, Func<Context, IAttributeSet, ViewGroup, View>> TagMakers = new Dictionary<string, Func<Context, IAttributeSet, ViewGroup, View>>();

        private LayoutInflater(Context context) => Context = context;

        public Context Context { get; }

        public static LayoutInflater From(Context context) => new LayoutInflater(context);

        public View Inflate(int resource, ViewGroup root) => Inflate(Context, resource, root, root != null);

        public View Inflate(int resource, ViewGroup root, bool attachToRoot) => Inflate(Context, resource, root, attachToRoot);

        internal static View Inflate(Context context, int resource, ViewGroup root, bool attachToRoot)
        {
            XElement element = BuiltIn(resource) ?? Load(resource);
            View view;
            if (element == null)
                view = new Android.Widget.LinearLayout(context) { Orientation = Android.Widget.Orientation.Vertical, IsPlaceholder = true, PlaceholderLayout = resource,
                    LayoutParameters = root?.GenerateLayoutParams(XmlAttributeSet.Empty) ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent) };
            else if (element.Name.LocalName == "merge")
            {
                if (root == null || !attachToRoot)
                    throw new InflateException("<merge /> can be used only with a valid ViewGroup root and attachToRoot=true");
                InflateChildren(context, element, root);
                return root;
            }
            else
                view = CreateView(context, element, root);
            if (root == null || !attachToRoot)
                return view;
            root.AddView(view, view.LayoutParameters);
            return root;
        }

        private static XElement Load(int resource) => AppResources.FindFile("layout", resource) is string file ? XDocument.Load(file, LoadOptions.SetLineInfo).Root : null;

        /// <summary>The framework's simple row layouts (android.R.layout.*): a text view with id text1.</summary>
        private static XElement BuiltIn(int resource)
        {
            string tag = resource switch
            {
                Android.Resource.Layout.SimpleListItem1 or Android.Resource.Layout.SimpleSpinnerItem or Android.Resource.Layout.SimpleSpinnerDropDownItem or Android.Resource.Layout.SelectDialogItem => "TextView",
                Android.Resource.Layout.SelectDialogSingleChoice or Android.Resource.Layout.SelectDialogMultiChoice => "CheckedTextView",
                _ => null,
            };
            XNamespace android = "http://schemas.android.com/apk/res/android";
            return tag == null ? null : new XElement(tag, new XAttribute(android + "id", "@android:id/text1"),
                new XAttribute(android + "layout_width", "match_parent"), new XAttribute(android + "layout_height", "wrap_content"));
        }

        private static View CreateView(Context context, XElement element, ViewGroup parent)
        {
            XmlAttributeSet attrs = XmlAttributeSet.Of(element);
            string tag = element.Name.LocalName == "view" ? attrs["class"] ?? "View" : element.Name.LocalName;
            View view = TagMakers.TryGetValue(tag, out var maker) ? maker(context, attrs, parent)
                : Construct(FindViewType(tag) ?? throw new InflateException("Binary XML file line #" + ((System.Xml.IXmlLineInfo)element).LineNumber + ": Error inflating class " + tag), context, attrs);
            view.LayoutParameters = parent != null ? parent.GenerateLayoutParams(attrs) : new ViewGroup.LayoutParams(context, attrs);
            if (view is ViewGroup group)
                InflateChildren(context, element, group);
            return view;
        }

        private static void InflateChildren(Context context, XElement element, ViewGroup parent)
        {
            foreach (XElement child in element.Elements())
            {
                if (child.Name.LocalName == "requestFocus")
                    continue;
                if (child.Name.LocalName != "include")
                {
                    View created = CreateView(context, child, parent);
                    parent.AddView(created, created.LayoutParameters);
                    continue;
                }
                XmlAttributeSet attrs = XmlAttributeSet.Of(child);
                int layout = attrs["layout"] == null ? 0 : AppResources.Reference(attrs["layout"]);
                XElement root = BuiltIn(layout) ?? Load(layout);
                if (root?.Name.LocalName == "merge")
                {
                    InflateChildren(context, root, parent);
                    continue;
                }
                View view = root != null ? CreateView(context, root, parent) : Inflate(context, layout, parent, false);
                if (attrs["id"] != null)
                    view.Id = AppResources.Reference(attrs["id"]);
                if (attrs["layout_width"] != null && attrs["layout_height"] != null)
                    view.LayoutParameters = parent.GenerateLayoutParams(attrs);
                if (attrs["visibility"] != null)
                    view.Visibility = View.ParseVisibility(attrs["visibility"]);
                parent.AddView(view, view.LayoutParameters);
            }
        }

        /// <summary>The view type a layout tag names: a plain widget name, or a .NET (or Java-style lower-case) full name of a view.</summary>
        internal static Type FindViewType(string tag)
        {
            lock (typeCache)
            {
                if (typeCache.TryGetValue(tag, out Type cached))
                    return cached;
                Type found;
                if (!tag.Contains('.'))
                    found = WidgetNamespaces.Select(ns => typeof(View).Assembly.GetType(ns + tag)).FirstOrDefault(t => t != null);
                else
                {
                    var views = AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).SelectMany(Types).Where(t => typeof(View).IsAssignableFrom(t) && !t.IsAbstract).ToList();
                    found = views.FirstOrDefault(t => string.Equals(t.FullName, tag, StringComparison.OrdinalIgnoreCase)) ?? views.FirstOrDefault(t => t.Name == tag.Substring(tag.LastIndexOf('.') + 1));
                }
                return typeCache[tag] = found;
            }
        }

        private static IEnumerable<Type> Types(Assembly assembly)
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

        /// <summary>Makes a view through its (Context, IAttributeSet) constructor, else (Context, IAttributeSet, int), else (Context).</summary>
        internal static View Construct(Type type, Context context, IAttributeSet attrs)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;
            var tries = new (Type[] signature, object[] args)[]
            {
                (new[] { typeof(Context), typeof(IAttributeSet) }, new object[] { context, attrs }),
                (new[] { typeof(Context), typeof(IAttributeSet), typeof(int) }, new object[] { context, attrs, 0 }),
                (new[] { typeof(Context) }, new object[] { context }),
            };
            foreach (var (signature, args) in tries)
            {
                if (type.GetConstructor(flags, null, signature, null) is ConstructorInfo ctor)
                {
                    try
                    {
                        return (View)ctor.Invoke(args);
                    }
                    catch (TargetInvocationException e)
                    {
                        System.Runtime.ExceptionServices.ExceptionDispatchInfo.Throw(e.InnerException);
                    }
                }
            }
            throw new InflateException("Error inflating class " + type.FullName + ": no (Context, IAttributeSet) constructor");
        }
    }

    // ---- menus ----

    public interface IMenu : Android.Runtime.IJavaObject
    {
        IMenuItem Add(string title);

        IMenuItem Add(int titleRes);

        IMenuItem Add(int groupId, int itemId, int order, string title);

        IMenuItem Add(int groupId, int itemId, int order, int titleRes);

        void Clear();

        IMenuItem FindItem(int id);

        IMenuItem GetItem(int index);

        bool HasVisibleItems { get; }

        void RemoveItem(int id);

        void SetGroupVisible(int group, bool visible);

        int Size();
    }

    public interface IContextMenu : IMenu
    {
    }

    public interface IContextMenuContextMenuInfo : Android.Runtime.IJavaObject
    {
    }

    public interface IMenuItem : Android.Runtime.IJavaObject
    {
        int ItemId { get; }

        string TitleFormatted { get; }

        bool IsVisible { get; }

        IMenuItem SetTitle(string title);

        IMenuItem SetTitle(int title);

        IMenuItem SetVisible(bool visible);

        IMenuItem SetIcon(int iconRes);
    }

    /// <summary>A menu's items (what Android's MenuBuilder holds); options, context and popup menus are all this.</summary>
    internal class MenuBuilder : Java.Lang.Object, IContextMenu
    {
        private readonly List<MenuItemImpl> items = new List<MenuItemImpl>();

        internal MenuBuilder(Context context) => Context = context;

        internal Context Context { get; }

        /// <summary>Stand-in only: inflated from a menu file the app does not ship; FindItem makes the items asked for.</summary>
        internal bool IsPlaceholder { get; set; }

        internal IReadOnlyList<MenuItemImpl> Items => items;

        internal string Text(int res) => res == 0 ? "" : Context.Resources.GetString(res);

        public IMenuItem Add(string title) => Add(0, 0, 0, title);

        public IMenuItem Add(int titleRes) => Add(0, 0, 0, Text(titleRes));

        public IMenuItem Add(int groupId, int itemId, int order, int titleRes) => Add(groupId, itemId, order, Text(titleRes));

        public IMenuItem Add(int groupId, int itemId, int order, string title)
        {
            var item = new MenuItemImpl(this, groupId, itemId, order, title);
            int index = items.FindIndex(i => i.Order > order);
            items.Insert(index < 0 ? items.Count : index, item);
            return item;
        }

        public void Clear() => items.Clear();

        public IMenuItem FindItem(int id) => items.FirstOrDefault(i => i.ItemId == id) ?? (IsPlaceholder && id != 0 ? Add(0, id, 0, AppResources.Describe(id).Split('/').Last()) : null);

        public IMenuItem GetItem(int index) => items[index];

        public bool HasVisibleItems => items.Any(i => i.IsVisible);

        public void RemoveItem(int id) => items.RemoveAll(i => i.ItemId == id);

        public void SetGroupVisible(int group, bool visible) => items.Where(i => i.GroupId == group).ToList().ForEach(i => i.SetVisible(visible));

        public int Size() => items.Count;
    }

    internal sealed class MenuItemImpl : Java.Lang.Object, IMenuItem
    {
        private readonly MenuBuilder menu;

        internal MenuItemImpl(MenuBuilder menu, int groupId, int itemId, int order, string title) => (this.menu, GroupId, ItemId, Order, TitleFormatted) = (menu, groupId, itemId, order, title);

        public int ItemId { get; }
        internal int GroupId { get; }
        internal int Order { get; }
        public string TitleFormatted { get; private set; }
        public bool IsVisible { get; private set; } = true;
        internal int IconRes { get; private set; }

        public IMenuItem SetTitle(string title)
        {
            TitleFormatted = title;
            return this;
        }

        public IMenuItem SetTitle(int title) => SetTitle(menu.Text(title));

        public IMenuItem SetVisible(bool visible)
        {
            IsVisible = visible;
            return this;
        }

        public IMenuItem SetIcon(int iconRes)
        {
            IconRes = iconRes;
            return this;
        }

        public override string ToString() => TitleFormatted;
    }

    /// <summary>Fills a menu from the app's menu XML (menu/&lt;name&gt;.xml): items and groups; see the top of this file.</summary>
    public class MenuInflater : Java.Lang.Object
    {
        public MenuInflater(Context context) { }

        public void Inflate(int menuRes, IMenu menu)
        {
            if (AppResources.FindFile("menu", menuRes) is string file)
                Fill(XDocument.Load(file).Root, menu, 0);
            else if (menu is MenuBuilder builder)
                builder.IsPlaceholder = true;
        }

        private static void Fill(XElement parent, IMenu menu, int groupId)
        {
            foreach (XElement element in parent.Elements())
            {
                XmlAttributeSet attrs = XmlAttributeSet.Of(element);
                int id = attrs["id"] == null ? 0 : AppResources.Reference(attrs["id"]);
                if (element.Name.LocalName == "group")
                {
                    Fill(element, menu, id);
                    menu.SetGroupVisible(id, attrs.Bool("visible", true));
                }
                else if (element.Name.LocalName == "item")
                    menu.Add(groupId, id, attrs.Int("orderInCategory", 0), AppResources.Resolve(attrs["title"]) ?? "").SetVisible(attrs.Bool("visible", true));
            }
        }
    }

    // ---- windows ----

    public class WindowManagerLayoutParams : ViewGroup.LayoutParams
    {
        public WindowManagerLayoutParams() : base(MatchParent, MatchParent) { }

        public WindowManagerFlags Flags { get; set; }
    }

    /// <summary>An activity's or dialog's window: its decor view holds the content frame (android.R.id.content).</summary>
    public abstract class Window : Java.Lang.Object
    {
        private readonly List<WindowFeatures> features = new List<WindowFeatures>();

        protected Window(Context context)
        {
            Context = context;
            var decor = new Android.Widget.FrameLayout(context);
            ContentFrame = new Android.Widget.FrameLayout(context) { Id = Android.Resource.Id.Content };
            decor.AddView(ContentFrame, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));
            DecorView = decor;
        }

        public Context Context { get; }
        public View DecorView { get; }
        internal Android.Widget.FrameLayout ContentFrame { get; }
        public WindowManagerLayoutParams Attributes { get; } = new WindowManagerLayoutParams();
        public View CurrentFocus { get; internal set; }

        public void AddFlags(WindowManagerFlags flags) => Attributes.Flags |= flags;

        public void ClearFlags(WindowManagerFlags flags) => Attributes.Flags &= ~flags;

        public void SetFlags(WindowManagerFlags flags, WindowManagerFlags mask) => Attributes.Flags = (Attributes.Flags & ~mask) | (flags & mask);

        public bool RequestFeature(WindowFeatures featureId)
        {
            features.Add(featureId);
            return true;
        }

        public void SetContentView(int layoutResID)
        {
            ContentFrame.RemoveAllViews();
            LayoutInflater.Inflate(Context, layoutResID, ContentFrame, true);
        }

        public void SetContentView(View view) => SetContentView(view, new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent));

        public void SetContentView(View view, ViewGroup.LayoutParams @params)
        {
            ContentFrame.RemoveAllViews();
            ContentFrame.AddView(view, @params);
        }

        public View FindViewById(int id) => DecorView.FindViewById(id);

        public T FindViewById<T>(int id) where T : View => DecorView.FindViewById<T>(id);
    }

    internal sealed class PhoneWindow : Window
    {
        internal PhoneWindow(Context context) : base(context) { }
    }

    public interface IWindowManager : Android.Runtime.IJavaObject
    {
        Display DefaultDisplay { get; }
    }

    internal sealed class WindowManagerImpl : Java.Lang.Object, IWindowManager
    {
        public Display DefaultDisplay { get; } = new Display();
    }

    /// <summary>The phone's screen (its size is the host's: Android.Host.Phone.ScreenWidth/ScreenHeight), never rotated.</summary>
    public class Display : Java.Lang.Object
    {
        internal Display() { }

        public SurfaceOrientation Rotation => SurfaceOrientation.Rotation0;

        public void GetSize(Point outSize) => outSize.Set(Host.Phone.ScreenWidth, Host.Phone.ScreenHeight);

        public void GetMetrics(DisplayMetrics outMetrics)
        {
            DisplayMetrics metrics = Resources.Phone.DisplayMetrics;
            (outMetrics.WidthPixels, outMetrics.HeightPixels, outMetrics.Density, outMetrics.ScaledDensity) = (metrics.WidthPixels, metrics.HeightPixels, metrics.Density, metrics.ScaledDensity);
        }
    }

    /// <summary>The phone's UI constants: the stand-in phone has no hardware menu key.</summary>
    public class ViewConfiguration : Java.Lang.Object
    {
        private static readonly ViewConfiguration phone = new ViewConfiguration();

        public static ViewConfiguration Get(Context context) => phone;

        public bool HasPermanentMenuKey => false;
    }
}
