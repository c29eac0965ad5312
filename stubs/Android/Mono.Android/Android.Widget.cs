// Stand-in for Mono.Android's Android.Widget namespace, its views: TextView and its family
// (EditText, Button, CompoundButton, CheckBox, CheckedTextView), ImageView, ImageButton,
// ProgressBar, SeekBar, and the layouts (LinearLayout, FrameLayout, RelativeLayout, ScrollView)
// with small but real measure and layout passes (text is measured at 0.55 of its size per
// character). Each reads the attributes its layout files give (text, hint, textSize, checked,
// orientation, layout_weight, layout_gravity ...). Lists, spinners and adapters are in
// Android.Widget.Adapters.cs; Toast and PopupMenu in Android.Widget.Popups.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Text;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public partial class TextView : View
    {
        private string text = "";
        private float textSize = 14 * Host.Phone.Density;
        private int[] compoundDrawables = new int[4];

        public TextView(Context context) : this(context, null) { }

        public TextView(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            if (!(attrs is XmlAttributeSet xml))
                return;
            text = AppResources.Resolve(xml["text"]) ?? "";
            Hint = AppResources.Resolve(xml["hint"]);
            if (xml["textSize"] != null)
                textSize = AppResources.ParseDimension(xml["textSize"]);
            if (AppResources.ParseColor(xml["textColor"]) is Color color)
                CurrentTextColor = color.ToArgb();
            if (xml["gravity"] != null)
                Gravity = ParseGravity(xml["gravity"]);
            if (xml["inputType"] != null)
                InputType = xml["inputType"].StartsWith("number", StringComparison.Ordinal) ? InputTypes.ClassNumber : InputTypes.ClassText;
        }

        protected TextView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>The text shown. Setting it runs the text-change handlers, as Android's setText does.</summary>
        public string Text
        {
            get => text;
            set => SetText(value, BufferType.Normal);
        }

        public virtual void SetText(string text, BufferType type)
        {
            string old = this.text;
            this.text = text ?? "";
            TextChanged?.Invoke(this, new TextChangedEventArgs(this.text, 0, old.Length, this.text.Length));
            AfterTextChanged?.Invoke(this, new AfterTextChangedEventArgs(new Editable(this)));
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public event EventHandler<AfterTextChangedEventArgs> AfterTextChanged;

        public virtual string Hint { get; set; }

        public int CurrentTextColor { get; private set; } = Color.Black.ToArgb();

        public void SetTextColor(Color color) => CurrentTextColor = color.ToArgb();

        /// <summary>The text size in pixels; setting it takes scaled pixels (sp), as Android's does.</summary>
        public float TextSize
        {
            get => textSize;
            set => textSize = value * Host.Phone.Density;
        }

        public float TextScaleX { get; set; } = 1f;
        public GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;
        public Typeface Typeface { get; set; } = Typeface.Default;
        public InputTypes InputType { get; set; }
        public string Error { get; set; }
        public PaintFlags PaintFlags { get; set; }

        public void SetShadowLayer(float radius, float dx, float dy, Color color) { }

        public void SetCompoundDrawablesWithIntrinsicBounds(Drawable left, Drawable top, Drawable right, Drawable bottom) =>
            compoundDrawables = new[] { left == null ? 0 : 1, top == null ? 0 : 1, right == null ? 0 : 1, bottom == null ? 0 : 1 };

        private string[] Lines() => (text.Length > 0 ? text : Hint ?? "").Split('\n');

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            string[] lines = Lines();
            float charWidth = textSize * 0.55f * TextScaleX;
            int icons = (compoundDrawables[0] != 0 ? 1 : 0) + (compoundDrawables[2] != 0 ? 1 : 0);
            int extra = PaddingLeft + PaddingRight + icons * (int)(24 * Host.Phone.Density);
            int width = ResolveSize(Math.Max(SuggestedMinimumWidth, (int)Math.Ceiling(lines.Max(l => l.Length) * charWidth) + extra), widthMeasureSpec);
            int available = Math.Max(1, width - extra);
            int count = lines.Sum(l => Math.Max(1, (int)Math.Ceiling(l.Length * charWidth / available)));
            SetMeasuredDimension(width, ResolveSize(Math.Max(SuggestedMinimumHeight, (int)Math.Ceiling(count * textSize * 1.2f) + PaddingTop + PaddingBottom), heightMeasureSpec));
        }

        protected override void OnDraw(Canvas canvas)
        {
            var paint = new Paint(PaintFlags.AntiAlias) { TextSize = textSize, Color = new Color(CurrentTextColor) };
            float y = PaddingTop - paint.Ascent();
            foreach (string line in Lines())
            {
                canvas.DrawText(line, PaddingLeft, y, paint);
                y += textSize * 1.2f;
            }
        }

        internal static GravityFlags ParseGravity(string value) => value.Split('|').Select(p => p.Trim()).Aggregate(GravityFlags.NoGravity, (g, part) => g | part switch
        {
            "center" => GravityFlags.Center,
            "center_horizontal" => GravityFlags.CenterHorizontal,
            "center_vertical" => GravityFlags.CenterVertical,
            "left" => GravityFlags.Left,
            "start" => GravityFlags.Start,
            "right" => GravityFlags.Right,
            "end" => GravityFlags.End,
            "top" => GravityFlags.Top,
            "bottom" => GravityFlags.Bottom,
            _ => GravityFlags.NoGravity,
        });

        /// <summary>How setText keeps the text (Java enum TextView.BufferType).</summary>
        public sealed class BufferType : Java.Lang.Object
        {
            public static readonly BufferType Normal = new BufferType();

            private BufferType() { }
        }
    }

    public class EditText : TextView
    {
        public EditText(Context context) : this(context, null) { }

        public EditText(Context context, IAttributeSet attrs) : base(context, attrs) => Clickable = true;

        protected EditText(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public int SelectionStart { get; private set; }
    }

    public class Button : TextView
    {
        public Button(Context context) : this(context, null) { }

        public Button(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Clickable = true;
            Gravity = GravityFlags.Center;
        }

        protected Button(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public interface ICheckable : Android.Runtime.IJavaObject
    {
        bool Checked { get; set; }
    }

    public abstract class CompoundButton : Button, ICheckable
    {
        private bool isChecked;
        private IOnCheckedChangeListener listener;

        protected CompoundButton(Context context, IAttributeSet attrs) : base(context, attrs) => isChecked = attrs is XmlAttributeSet xml && xml.Bool("checked", false);

        protected CompoundButton(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        /// <summary>Checked state; a change runs the checked-change handlers.</summary>
        public virtual bool Checked
        {
            get => isChecked;
            set
            {
                if (isChecked == value)
                    return;
                isChecked = value;
                listener?.OnCheckedChanged(this, value);
                CheckedChange?.Invoke(this, new CheckedChangeEventArgs(value));
            }
        }

        /// <summary>A tap toggles the box, then runs the click handlers.</summary>
        public override bool PerformClick()
        {
            Checked = !Checked;
            base.PerformClick();
            return true;
        }

        public event EventHandler<CheckedChangeEventArgs> CheckedChange;

        public virtual void SetOnCheckedChangeListener(IOnCheckedChangeListener listener) => this.listener = listener;

        public interface IOnCheckedChangeListener : Android.Runtime.IJavaObject
        {
            void OnCheckedChanged(CompoundButton buttonView, bool isChecked);
        }

        public class CheckedChangeEventArgs : EventArgs
        {
            public CheckedChangeEventArgs(bool isChecked) => IsChecked = isChecked;

            public bool IsChecked { get; }
        }
    }

    public class CheckBox : CompoundButton
    {
        public CheckBox(Context context) : base(context, null) { }

        public CheckBox(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected CheckBox(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    /// <summary>A checkable list row (the rows of single- and multiple-choice lists).</summary>
    public class CheckedTextView : TextView, ICheckable
    {
        public CheckedTextView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool Checked { get; set; }
    }

    public class ImageView : View
    {
        public ImageView(Context context) : this(context, null) { }

        public ImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            if (attrs is XmlAttributeSet xml && xml["src"] != null)
                SetImageResource(AppResources.Reference(xml["src"]));
        }

        protected ImageView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Drawable Drawable { get; private set; }

        public virtual void SetImageResource(int resId) => Drawable = resId == 0 ? null : Resources.GetDrawable(resId, null);

        public virtual void SetImageDrawable(Drawable drawable) => Drawable = drawable;

        public virtual void SetImageBitmap(Bitmap bm) => Drawable = bm == null ? null : new BitmapDrawable(Resources, bm);

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int size = Drawable == null ? 0 : (int)(24 * Host.Phone.Density);
            SetMeasuredDimension(ResolveSize(Math.Max(size + PaddingLeft + PaddingRight, SuggestedMinimumWidth), widthMeasureSpec),
                ResolveSize(Math.Max(size + PaddingTop + PaddingBottom, SuggestedMinimumHeight), heightMeasureSpec));
        }
    }

    public class ImageButton : ImageView
    {
        public ImageButton(Context context) : this(context, null) { }

        public ImageButton(Context context, IAttributeSet attrs) : base(context, attrs) => Clickable = true;

        protected ImageButton(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public class ProgressBar : View
    {
        private int progress, max = 100;

        public ProgressBar(Context context) : this(context, null) { }

        public ProgressBar(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Indeterminate = !(this is SeekBar) && !(attrs is XmlAttributeSet style && (style["style"] ?? "").Contains("Horizontal"));
            if (attrs is XmlAttributeSet xml)
                (max, progress) = (xml.Int("max", 100), xml.Int("progress", 0));
        }

        protected ProgressBar(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public bool Indeterminate { get; set; }

        public virtual int Max
        {
            get => max;
            set
            {
                max = Math.Max(0, value);
                if (progress > max)
                    Progress = max;
            }
        }

        public virtual int Min { get; set; }

        public virtual int Progress
        {
            get => progress;
            set => SetProgress(value, false);
        }

        internal void SetProgress(int value, bool fromUser)
        {
            value = Math.Max(Min, Math.Min(max, value));
            if (value == progress)
                return;
            progress = value;
            (this as SeekBar)?.OnProgressChanged(value, fromUser);
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int size = (int)(48 * Host.Phone.Density);
            SetMeasuredDimension(ResolveSize(size, widthMeasureSpec), ResolveSize(Indeterminate ? size : size / 6, heightMeasureSpec));
        }
    }

    public class SeekBar : ProgressBar
    {
        public SeekBar(Context context) : this(context, null) { }

        public SeekBar(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected SeekBar(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public event EventHandler<ProgressChangedEventArgs> ProgressChanged;

        internal void OnProgressChanged(int value, bool fromUser) => ProgressChanged?.Invoke(this, new ProgressChangedEventArgs(this, value, fromUser));

        public class ProgressChangedEventArgs : EventArgs
        {
            public ProgressChangedEventArgs(SeekBar seekBar, int progress, bool fromUser) => (SeekBar, Progress, FromUser) = (seekBar, progress, fromUser);

            public SeekBar SeekBar { get; }
            public int Progress { get; }
            public bool FromUser { get; }
        }
    }

    // ---- layouts ----

    public class LinearLayout : ViewGroup
    {
        public LinearLayout(Context context) : this(context, null) { }

        public LinearLayout(Context context, IAttributeSet attrs) : this(context, attrs, 0) { }

        public LinearLayout(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            if (!(attrs is XmlAttributeSet xml))
                return;
            Orientation = xml["orientation"] == "vertical" ? Orientation.Vertical : Orientation.Horizontal;
            WeightSum = xml.Float("weightSum", -1f);
            if (xml["gravity"] != null)
                Gravity = TextView.ParseGravity(xml["gravity"]);
        }

        protected LinearLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public Orientation Orientation { get; set; } = Orientation.Horizontal;
        public float WeightSum { get; set; } = -1f;
        public GravityFlags Gravity { get; set; } = GravityFlags.Start | GravityFlags.Top;

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() =>
            new LayoutParams(Orientation == Orientation.Vertical ? ViewGroup.LayoutParams.MatchParent : ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => p is MarginLayoutParams m ? new LayoutParams(m) : new LayoutParams(p);

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) => Box.MeasureLinear(this, widthMeasureSpec, heightMeasureSpec);

        protected override void OnLayout(bool changed, int l, int t, int r, int b) => Box.LayoutLinear(this, r - l, b - t);

        internal void SetMeasured(int width, int height) => SetMeasuredDimension(width, height);

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }

            public LayoutParams(int width, int height, float weight) : base(width, height) => Weight = weight;

            public LayoutParams(ViewGroup.LayoutParams p) : base(p) { }

            public LayoutParams(MarginLayoutParams source) : base(source)
            {
                if (source is LayoutParams lp)
                    (Weight, Gravity) = (lp.Weight, lp.Gravity);
            }

            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
                if (!(attrs is XmlAttributeSet xml))
                    return;
                Weight = xml.Float("layout_weight", 0f);
                if (xml["layout_gravity"] != null)
                    Gravity = TextView.ParseGravity(xml["layout_gravity"]);
            }

            public float Weight { get; set; }
            public GravityFlags Gravity { get; set; } = (GravityFlags)(-1);
        }
    }

    public class FrameLayout : ViewGroup
    {
        public FrameLayout(Context context) : this(context, null) { }

        public FrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected FrameLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => p is MarginLayoutParams m ? new LayoutParams(m) : new LayoutParams(p);

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is MarginLayoutParams;

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) => Box.MeasureFrame(this, widthMeasureSpec, heightMeasureSpec, this is ScrollView);

        protected override void OnLayout(bool changed, int l, int t, int r, int b) => Box.LayoutFrame(this, r - l, b - t);

        internal void SetMeasured(int width, int height) => SetMeasuredDimension(width, height);

        public new class LayoutParams : MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }

            public LayoutParams(MarginLayoutParams source) : base(source) => Gravity = (source as LayoutParams)?.Gravity ?? (source as LinearLayout.LayoutParams)?.Gravity ?? Gravity;

            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
                if (attrs is XmlAttributeSet xml && xml["layout_gravity"] != null)
                    Gravity = TextView.ParseGravity(xml["layout_gravity"]);
            }

            public GravityFlags Gravity { get; set; } = (GravityFlags)(-1);
        }
    }

    /// <summary>Shows its one child at its full height (the host reads all of it).</summary>
    public class ScrollView : FrameLayout
    {
        public ScrollView(Context context) : this(context, null) { }

        public ScrollView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected ScrollView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }
    }

    public enum LayoutRules
    {
        LeftOf = 0,
        RightOf = 1,
        Above = 2,
        Below = 3,
        AlignLeft = 5,
        AlignTop = 6,
        AlignRight = 7,
        AlignBottom = 8,
        AlignParentLeft = 9,
        AlignParentTop = 10,
        AlignParentRight = 11,
        AlignParentBottom = 12,
        CenterInParent = 13,
        CenterHorizontal = 14,
        CenterVertical = 15,
    }

    public class RelativeLayout : ViewGroup
    {
        public RelativeLayout(Context context) : this(context, null) { }

        public RelativeLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }

        protected RelativeLayout(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        protected override ViewGroup.LayoutParams GenerateDefaultLayoutParams() => new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);

        public override ViewGroup.LayoutParams GenerateLayoutParams(IAttributeSet attrs) => new LayoutParams(Context, attrs);

        protected override ViewGroup.LayoutParams GenerateLayoutParams(ViewGroup.LayoutParams p) => p is MarginLayoutParams m ? new LayoutParams(m) : new LayoutParams(p);

        protected override bool CheckLayoutParams(ViewGroup.LayoutParams p) => p is LayoutParams;

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) => Box.MeasureRelative(this, widthMeasureSpec, heightMeasureSpec);

        protected override void OnLayout(bool changed, int l, int t, int r, int b) => Box.LayoutRelative(this, r - l, b - t);

        internal void SetMeasured(int width, int height) => SetMeasuredDimension(width, height);

        public new class LayoutParams : MarginLayoutParams
        {
            private readonly Dictionary<LayoutRules, int> rules = new Dictionary<LayoutRules, int>();

            public LayoutParams(int w, int h) : base(w, h) { }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }

            public LayoutParams(MarginLayoutParams source) : base(source) => rules = (source as LayoutParams)?.rules.ToDictionary(p => p.Key, p => p.Value) ?? rules;

            /// <summary>Reads layout_below="@id/x", layout_alignParentBottom="true" and the like.</summary>
            public LayoutParams(Context c, IAttributeSet attrs) : base(c, attrs)
            {
                if (!(attrs is XmlAttributeSet xml))
                    return;
                foreach (LayoutRules rule in Enum.GetValues(typeof(LayoutRules)))
                {
                    string value = xml["layout_" + char.ToLowerInvariant(rule.ToString()[0]) + rule.ToString().Substring(1)];
                    if (value == "true" || value?.StartsWith("@", StringComparison.Ordinal) == true)
                        rules[rule] = value == "true" ? -1 : AppResources.Reference(value);
                }
            }

            public void AddRule(LayoutRules verb) => rules[verb] = -1;

            internal int Rule(LayoutRules verb) => rules.TryGetValue(verb, out int subject) ? subject : 0;
        }
    }

    /// <summary>The measure and layout passes of the stand-in's layouts, in one place.</summary>
    internal static class Box
    {
        private static int Spec(int size, MeasureSpecMode mode) => View.MeasureSpec.MakeMeasureSpec(size, mode);

        private static (int l, int t, int r, int b) Margins(View child) =>
            child.LayoutParameters is ViewGroup.MarginLayoutParams m ? (m.LeftMargin, m.TopMargin, m.RightMargin, m.BottomMargin) : (0, 0, 0, 0);

        private static IEnumerable<View> Shown(ViewGroup group) => group.Children.Where(c => c.Visibility != ViewStates.Gone);

        private static void SetMeasured(ViewGroup group, int width, int height)
        {
            switch (group)
            {
                case LinearLayout linear: linear.SetMeasured(width, height); break;
                case FrameLayout frame: frame.SetMeasured(width, height); break;
                case RelativeLayout relative: relative.SetMeasured(width, height); break;
            }
        }

        /// <summary>Children one after another along the orientation; weights share what is left (when the size is bounded).</summary>
        internal static void MeasureLinear(LinearLayout group, int widthSpec, int heightSpec)
        {
            bool vertical = group.Orientation == Orientation.Vertical;
            int mainSpec = vertical ? heightSpec : widthSpec, crossSpec = vertical ? widthSpec : heightSpec;
            int mainPadding = vertical ? group.PaddingTop + group.PaddingBottom : group.PaddingLeft + group.PaddingRight;
            int crossPadding = vertical ? group.PaddingLeft + group.PaddingRight : group.PaddingTop + group.PaddingBottom;
            bool bounded = View.MeasureSpec.GetMode(mainSpec) != MeasureSpecMode.Unspecified;
            int used = 0, cross = 0;
            float totalWeight = 0;
            var children = Shown(group).ToList();
            void Measure(View child, int main)
            {
                var (ml, mt, mr, mb) = Margins(child);
                int childCross = ViewGroup.GetChildMeasureSpec(crossSpec, crossPadding + (vertical ? ml + mr : mt + mb), vertical ? child.LayoutParameters.Width : child.LayoutParameters.Height);
                if (vertical)
                    child.Measure(childCross, main);
                else
                    child.Measure(main, childCross);
                cross = Math.Max(cross, (vertical ? child.MeasuredWidth + ml + mr : child.MeasuredHeight + mt + mb));
            }
            foreach (View child in children)
            {
                var (ml, mt, mr, mb) = Margins(child);
                int margins = vertical ? mt + mb : ml + mr;
                float weight = (child.LayoutParameters as LinearLayout.LayoutParams)?.Weight ?? 0;
                int size = vertical ? child.LayoutParameters.Height : child.LayoutParameters.Width;
                totalWeight += weight;
                used += margins;
                if (weight > 0 && size == 0 && bounded)
                    continue;
                int remaining = Math.Max(0, View.MeasureSpec.GetSize(mainSpec) - mainPadding - used);
                Measure(child, size >= 0 ? Spec(size, MeasureSpecMode.Exactly) : bounded ? Spec(remaining, MeasureSpecMode.AtMost) : Spec(0, MeasureSpecMode.Unspecified));
                used += vertical ? child.MeasuredHeight : child.MeasuredWidth;
            }
            int mainTotal = View.ResolveSize(used + mainPadding, mainSpec);
            if (totalWeight > 0 && bounded)
            {
                mainTotal = View.MeasureSpec.GetSize(mainSpec);
                int extra = mainTotal - mainPadding - used;
                float sum = group.WeightSum > 0 ? group.WeightSum : totalWeight;
                foreach (View child in children)
                {
                    float weight = (child.LayoutParameters as LinearLayout.LayoutParams)?.Weight ?? 0;
                    if (weight <= 0)
                        continue;
                    int current = (vertical ? child.LayoutParameters.Height : child.LayoutParameters.Width) == 0 ? 0 : vertical ? child.MeasuredHeight : child.MeasuredWidth;
                    Measure(child, Spec(Math.Max(0, current + (int)(extra * weight / sum)), MeasureSpecMode.Exactly));
                }
            }
            int crossTotal = View.ResolveSize(cross + crossPadding, crossSpec);
            SetMeasured(group, Math.Max(vertical ? crossTotal : mainTotal, group.MinimumWidth), Math.Max(vertical ? mainTotal : crossTotal, group.MinimumHeight));
        }

        internal static void LayoutLinear(LinearLayout group, int width, int height)
        {
            bool vertical = group.Orientation == Orientation.Vertical;
            int innerWidth = width - group.PaddingLeft - group.PaddingRight, innerHeight = height - group.PaddingTop - group.PaddingBottom;
            var children = Shown(group).ToList();
            int total = children.Sum(c =>
            {
                var (ml, mt, mr, mb) = Margins(c);
                return vertical ? c.MeasuredHeight + mt + mb : c.MeasuredWidth + ml + mr;
            });
            int x = group.PaddingLeft, y = group.PaddingTop;
            GravityFlags main = vertical ? group.Gravity & GravityFlags.VerticalGravityMask : group.Gravity & GravityFlags.HorizontalGravityMask;
            int free = (vertical ? innerHeight : innerWidth) - total;
            int shift = main == GravityFlags.Bottom || main == GravityFlags.Right ? free : main == GravityFlags.CenterVertical || main == GravityFlags.CenterHorizontal ? free / 2 : 0;
            if (vertical) y += shift; else x += shift;
            foreach (View child in children)
            {
                var (ml, mt, mr, mb) = Margins(child);
                GravityFlags gravity = (child.LayoutParameters as LinearLayout.LayoutParams)?.Gravity ?? (GravityFlags)(-1);
                if (gravity == (GravityFlags)(-1))
                    gravity = group.Gravity;
                if (vertical)
                {
                    int cx = Place(gravity & GravityFlags.HorizontalGravityMask, x + ml, innerWidth - ml - mr, child.MeasuredWidth);
                    child.Layout(cx, y + mt, cx + child.MeasuredWidth, y + mt + child.MeasuredHeight);
                    y += mt + child.MeasuredHeight + mb;
                }
                else
                {
                    int cy = Place(gravity & GravityFlags.VerticalGravityMask, y + mt, innerHeight - mt - mb, child.MeasuredHeight);
                    child.Layout(x + ml, cy, x + ml + child.MeasuredWidth, cy + child.MeasuredHeight);
                    x += ml + child.MeasuredWidth + mr;
                }
            }
        }

        /// <summary>Where a child of <paramref name="size"/> starts in a span, by gravity (start, centre or end).</summary>
        private static int Place(GravityFlags gravity, int start, int span, int size) =>
            gravity == GravityFlags.Right || gravity == GravityFlags.Bottom ? start + span - size
            : gravity == GravityFlags.CenterHorizontal || gravity == GravityFlags.CenterVertical ? start + (span - size) / 2 : start;

        /// <summary>Children stacked on each other; a scroll view's child takes the height it wants.</summary>
        internal static void MeasureFrame(ViewGroup group, int widthSpec, int heightSpec, bool scroll)
        {
            int width = 0, height = 0;
            foreach (View child in Shown(group))
            {
                var (ml, mt, mr, mb) = Margins(child);
                child.Measure(ViewGroup.GetChildMeasureSpec(widthSpec, group.PaddingLeft + group.PaddingRight + ml + mr, child.LayoutParameters.Width),
                    scroll ? Spec(0, MeasureSpecMode.Unspecified) : ViewGroup.GetChildMeasureSpec(heightSpec, group.PaddingTop + group.PaddingBottom + mt + mb, child.LayoutParameters.Height));
                width = Math.Max(width, child.MeasuredWidth + ml + mr);
                height = Math.Max(height, child.MeasuredHeight + mt + mb);
            }
            SetMeasured(group, View.ResolveSize(Math.Max(width + group.PaddingLeft + group.PaddingRight, group.MinimumWidth), widthSpec),
                View.ResolveSize(Math.Max(height + group.PaddingTop + group.PaddingBottom, group.MinimumHeight), heightSpec));
        }

        internal static void LayoutFrame(ViewGroup group, int width, int height)
        {
            int innerWidth = width - group.PaddingLeft - group.PaddingRight, innerHeight = height - group.PaddingTop - group.PaddingBottom;
            foreach (View child in Shown(group))
            {
                var (ml, mt, mr, mb) = Margins(child);
                GravityFlags gravity = (child.LayoutParameters as FrameLayout.LayoutParams)?.Gravity ?? (GravityFlags)(-1);
                if (gravity == (GravityFlags)(-1))
                    gravity = GravityFlags.Top | GravityFlags.Start;
                int x = Place(gravity & GravityFlags.HorizontalGravityMask, group.PaddingLeft + ml, innerWidth - ml - mr, child.MeasuredWidth);
                int y = Place(gravity & GravityFlags.VerticalGravityMask, group.PaddingTop + mt, innerHeight - mt - mb, child.MeasuredHeight);
                child.Layout(x, y, x + child.MeasuredWidth, y + child.MeasuredHeight);
            }
        }

        internal static void MeasureRelative(RelativeLayout group, int widthSpec, int heightSpec)
        {
            MeasureFrame(group, widthSpec, heightSpec, false);
            if (View.MeasureSpec.GetMode(heightSpec) == MeasureSpecMode.Exactly)
                return;
            LayoutRelative(group, group.MeasuredWidth, View.MeasureSpec.GetSize(heightSpec));
            int bottom = Shown(group).Select(c => c.Bottom + Margins(c).b).DefaultIfEmpty(0).Max();
            group.SetMeasured(group.MeasuredWidth, View.ResolveSize(bottom + group.PaddingBottom, heightSpec));
        }

        /// <summary>Children in order, each placed by its rules against the parent and the siblings placed before it.</summary>
        internal static void LayoutRelative(RelativeLayout group, int width, int height)
        {
            var placed = new Dictionary<int, View>();
            foreach (View child in Shown(group))
            {
                var lp = child.LayoutParameters as RelativeLayout.LayoutParams;
                var (ml, mt, mr, mb) = Margins(child);
                int w = child.MeasuredWidth, h = child.MeasuredHeight, x = group.PaddingLeft + ml, y = group.PaddingTop + mt;
                bool Has(LayoutRules rule) => lp != null && lp.Rule(rule) != 0;
                View Anchor(LayoutRules rule) => lp != null && placed.TryGetValue(lp.Rule(rule), out View a) ? a : null;
                if (Has(LayoutRules.CenterInParent) || Has(LayoutRules.CenterHorizontal)) x = (width - w) / 2;
                if (Has(LayoutRules.CenterInParent) || Has(LayoutRules.CenterVertical)) y = (height - h) / 2;
                if (Has(LayoutRules.AlignParentRight)) x = width - group.PaddingRight - mr - w;
                if (Has(LayoutRules.AlignParentBottom)) y = height - group.PaddingBottom - mb - h;
                if (Anchor(LayoutRules.RightOf) is View right) x = right.Right + ml;
                if (Anchor(LayoutRules.LeftOf) is View left) x = left.Left - mr - w;
                if (Anchor(LayoutRules.Below) is View below) y = below.Bottom + mt;
                if (Anchor(LayoutRules.Above) is View above) y = above.Top - mb - h;
                if (Anchor(LayoutRules.AlignTop) is View top) y = top.Top + mt;
                if (Anchor(LayoutRules.AlignBottom) is View bottom) y = bottom.Bottom - mb - h;
                if (Anchor(LayoutRules.AlignLeft) is View alignLeft) x = alignLeft.Left + ml;
                if (Anchor(LayoutRules.AlignRight) is View alignRight) x = alignRight.Right - mr - w;
                child.Layout(x, y, x + w, y + h);
                if (child.Id > 0)
                    placed[child.Id] = child;
            }
        }
    }
}
