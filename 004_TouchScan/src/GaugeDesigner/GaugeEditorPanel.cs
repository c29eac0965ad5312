/*
 * Builds the editor panel for a gauge's gradient settings. Bind keeps a reference to a
 * GradientSettings object and a value span, fills a checkbox and a set of slider and color rows
 * from that object, and each row's callback writes its value straight back into the same object
 * and raises Changed. The color stops in settings.Stops are shown as one SGaugeRangeView each
 * inside rangeContainer. RefreshRanges keeps that list in step with the stops, the add button
 * appends a stop and its view, and a view's remove request deletes its stop and rebuilds the list.
 * Bind must run before any edit, because settings is null until then.
 */
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

using App.Gauges;
using App.Helpers;
using WelmeBex.Mobile.Applications.Gauges.Designer;
using DashboardStrings = WelmeBex.Resources.Dashboard.Strings;
using GeneralStrings = WelmeBex.Resources.General.Strings;
using WelmeBex.Mobile.Applications;

namespace GaugeDesigner
{
    /// <summary>
    /// Gives the Java class name that the Android binding registers for this view, so a layout that
    /// names that class creates this type.
    /// </summary>
    [Android.Runtime.Register("com.welmebex.android.telemetry.S_GaugeRangeView")]
    class GaugeEditorPanel : LinearLayout
    {
        /// <summary>
        /// Held by reference, so every handler below changes the caller's object directly rather
        /// than a copy.
        /// </summary>
        private GradientSettings settings;
        /// <summary>
        /// The minimum and maximum are passed to each range view's sliders and used to place new
        /// stops. This panel's own rows use fixed spans of 0–1 and 0–10 instead.
        /// </summary>
        private float minimum;
        private float maximum;

        /// <summary>
        /// Holds one SGaugeRangeView per entry in settings.Stops, in the same order. RefreshRanges
        /// and OnAddRangeClick keep the child count equal to the stop count.
        /// </summary>
        private LinearLayout rangeContainer; // range container

        private CheckBox enabledCheck;

        private SliderRow backgroundInnerRow; // inner pos
        private SliderRow backgroundOuterRow; // outer pos

        private ColorPickerRow backgroundColorRow; // color

        private SliderRow backgroundBorderWidthRow; // border width
        private ColorPickerRow backgroundBorderColorRow; // border color

        private SliderRow rangesInnerRow; // inner pos
        private SliderRow rangesOuterRow; // outer pos

        private SliderRow rangesBorderWidthRow; // border width
        private ColorPickerRow rangesBorderColorRow; // border color

        /// <summary>
        /// The Android runtime uses this constructor when it wraps an existing Java instance. Like
        /// the other constructors, it inflates the layout, so the child views exist before Bind
        /// looks them up.
        /// </summary>
        protected GaugeEditorPanel(System.IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Initialize();
        }

        public GaugeEditorPanel(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public GaugeEditorPanel(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        /// <summary>
        /// Inflates the layout with this panel as its root, so FindViewById here and in Bind finds
        /// the children. Only the container and the add button are wired here, because the other
        /// rows need settings.
        /// </summary>
        private void Initialize()
        {
            ((LayoutInflater)Context.GetSystemService(Context.LayoutInflaterService)).Inflate(Resource.Layout.SGaugeRadialDesignerRangeView, this);

            rangeContainer = FindViewById<LinearLayout>(Resource.Id.SGaugeRadialDesignerRangeView_RangesContainer);
            FindViewById<Button>(Resource.Id.SGaugeRadialDesignerRangeView_AddRangeButton).Click += new System.EventHandler(OnAddRangeClick);
        }

        /// <summary>
        /// The row callbacks are plain fields, so calling Bind again replaces them instead of
        /// stacking them. The checkbox listener is attached after Checked is set, so on the first
        /// Bind the initial state does not fire OnEnabledChanged.
        /// </summary>
        internal void Bind(GradientSettings gaugeSettings, float min, float max)
        {
            settings = gaugeSettings;
            minimum = min;
            maximum = max;

            enabledCheck = FindViewById<CheckBox>(Resource.Id.SGaugeRadialDesignerRangeView_FillEnabledCheckbox);
            enabledCheck.Text = GeneralStrings.EnabledText;
            enabledCheck.Checked = settings.IsEnabled;
            enabledCheck.SetOnCheckedChangeListener(new CheckedChangeListener(new System.Action<bool>(OnEnabledChanged)));

            backgroundInnerRow = FindViewById<SliderRow>(Resource.Id.SGaugeRadialDesignerRangeView_FillInnerPosition);
            backgroundInnerRow.SetTitle(DashboardStrings.InnerPositionText);
            // SetMinMax runs before Value, so the initial value is clamped to the new span. For
            // example, a stored 1.5 shows as 1, while settings keeps 1.5 until the row is edited.
            backgroundInnerRow.SetMinMax(0.0f, 1.0f);
            backgroundInnerRow.Value = settings.BlurRadius;
            backgroundInnerRow.ValueChanged = new System.Action(OnBackgroundInnerChanged);

            backgroundOuterRow = FindViewById<SliderRow>(Resource.Id.SGaugeRadialDesignerRangeView_FillOuterPosition);
            backgroundOuterRow.SetTitle(DashboardStrings.OuterPositionText);
            backgroundOuterRow.SetMinMax(0.0f, 1.0f);
            backgroundOuterRow.Value = settings.Spread;
            backgroundOuterRow.ValueChanged = new System.Action(OnBackgroundOuterChanged);

            backgroundColorRow = FindViewById<ColorPickerRow>(Resource.Id.SGaugeRadialDesignerRangeView_FillColor);
            backgroundColorRow.SetCaption(GeneralStrings.ColorText);
            backgroundColorRow.Color = settings.HighlightColor;
            backgroundColorRow.onColorChanged = new System.Action(OnBackgroundColorChanged);

            backgroundBorderWidthRow = FindViewById<SliderRow>(Resource.Id.SGaugeRadialDesignerRangeView_FillBorderWidth);
            backgroundBorderWidthRow.SetTitle(DashboardStrings.BorderWidthText);
            // The border width sliders span 0 to 10, unlike the 0–1 position sliders.
            backgroundBorderWidthRow.SetMinMax(0.0f, 10.0f);
            backgroundBorderWidthRow.Value = settings.Intensity;
            backgroundBorderWidthRow.ValueChanged = new System.Action(OnBackgroundBorderWidthChanged);

            backgroundBorderColorRow = FindViewById<ColorPickerRow>(Resource.Id.SGaugeRadialDesignerRangeView_FillBorderColor);
            backgroundBorderColorRow.SetCaption(DashboardStrings.BorderColorText);
            backgroundBorderColorRow.Color = settings.OutlineColor;
            backgroundBorderColorRow.onColorChanged = new System.Action(OnBackgroundBorderColorChanged);


            // The second group of rows reads and writes Angle, OffsetX, OffsetY and ShadowColor on
            // the same settings object.
            rangesInnerRow = FindViewById<SliderRow>(Resource.Id.SGaugeRadialDesignerRangeView_RangeInnerPosition);
            rangesInnerRow.SetTitle(DashboardStrings.InnerPositionText);
            rangesInnerRow.SetMinMax(0.0f, 1.0f);
            rangesInnerRow.Value = settings.Angle;
            rangesInnerRow.ValueChanged = new System.Action(OnRangesInnerChanged);

            rangesOuterRow = FindViewById<SliderRow>(Resource.Id.SGaugeRadialDesignerRangeView_RangeOuterPosition);
            rangesOuterRow.SetTitle(DashboardStrings.OuterPositionText);
            rangesOuterRow.SetMinMax(0.0f, 1.0f);
            rangesOuterRow.Value = settings.OffsetX;
            rangesOuterRow.ValueChanged = new System.Action(OnRangesOuterChanged);

            rangesBorderWidthRow = FindViewById<SliderRow>(Resource.Id.SGaugeRadialDesignerRangeView_RangeBorderWidth);
            rangesBorderWidthRow.SetTitle(DashboardStrings.BorderWidthText);
            rangesBorderWidthRow.SetMinMax(0.0f, 10.0f);
            rangesBorderWidthRow.Value = settings.OffsetY;
            rangesBorderWidthRow.ValueChanged = new System.Action(OnRangesBorderWidthChanged);

            rangesBorderColorRow = FindViewById<ColorPickerRow>(Resource.Id.SGaugeRadialDesignerRangeView_RangeBorderColor);
            rangesBorderColorRow.SetCaption(DashboardStrings.BorderColorText);
            rangesBorderColorRow.Color = settings.ShadowColor;
            rangesBorderColorRow.onColorChanged = new System.Action(OnRangesBorderColorChanged);


            // Runs last, so the range views are built or rebound against the settings and span
            // that were just stored.
            RefreshRanges();
        }

        /// <summary>
        /// Rebuilds the child views only when their count differs from settings.Stops. Otherwise it
        /// keeps the existing views and just rebinds each one to the stop at the same index. For
        /// example, with 3 views and 2 stops after a removal, it detaches and removes 3 views,
        /// creates 2, then binds and labels indexes 0 and 1.
        /// </summary>
        private void RefreshRanges()
        {
            if (rangeContainer.ChildCount != settings.Stops.Count)
            {
                // Handlers are removed before the views are discarded, so an old view can no
                // longer raise RemoveRequested or Changed into this panel.
                for (int j = 0; j < rangeContainer.ChildCount; j++)
                {
                    SGaugeRangeView sgaugerangeview = (SGaugeRangeView)rangeContainer.GetChildAt(j);
                    sgaugerangeview.RemoveRequested -= new System.EventHandler<SGaugeRangeView.RangeEventArgs>(OnRangeRemoveRequested);
                    sgaugerangeview.Changed -= new System.EventHandler(OnRangeChanged);
                }
                rangeContainer.RemoveAllViews();
                for (int i = 0; i < settings.Stops.Count; i++)
                {
                    // A null attribute set is passed because the view is created in code, with no
                    // XML attributes.
                    SGaugeRangeView sgaugerangeview = new SGaugeRangeView(Context, null);
                    sgaugerangeview.RemoveRequested += new System.EventHandler<SGaugeRangeView.RangeEventArgs>(OnRangeRemoveRequested);
                    sgaugerangeview.Changed += new System.EventHandler(OnRangeChanged);
                    rangeContainer.AddView(sgaugerangeview);
                }
            }
            // Runs on both paths, so each view shows the stop at its position and a zero-based
            // label matching that position.
            for (int j = 0; j < rangeContainer.ChildCount; j++)
            {
                SGaugeRangeView sgaugerangeview = (SGaugeRangeView)rangeContainer.GetChildAt(j);
                sgaugerangeview.Bind(settings.Stops[j], minimum, maximum);
                sgaugerangeview.SetLabelIndex(j);
            }
        }

        /// <summary>
        /// Forwards a child's edit as this panel's Changed event; the child has already updated its
        /// stop in place. Any exception from a subscriber is logged and not rethrown.
        /// </summary>
        private void OnRangeChanged(object sender, System.EventArgs e)
        {
            try
            {
                OnChanged(System.EventArgs.Empty);
            }
            catch (System.Exception v)
            {
                AppCore.ErrorReporter.LogException(v);
            }
        }

        /// <summary>
        /// e.Range is the ColorStop the sending view was bound to. Once it is removed, the stop
        /// count no longer matches the child count, so RefreshRanges rebuilds and relabels the
        /// whole list.
        /// </summary>
        private void OnRangeRemoveRequested(object sender, SGaugeRangeView.RangeEventArgs e)
        {
            try
            {
                settings.Stops.Remove(e.Range);
                RefreshRanges();
                OnChanged(System.EventArgs.Empty);
            }
            catch (System.Exception v)
            {
                AppCore.ErrorReporter.LogException(v);
            }
        }

        private void OnAddRangeClick(object sender, System.EventArgs e)
        {
            try
            {
                // The step is a tenth of the span. For example, a span of 0 to 100 gives a step of
                // 10.
                float num = 0.1f * (float)(maximum - minimum);
                int count = settings.Stops.Count;
                System.Drawing.Color color;

                // The color depends on how many stops already exist: the first new stop is red,
                // the second orange, the third yellow, and every later one blue.
                if (count == 0)
                {
                    color = System.Drawing.Color.Red;
                } else if (count == 1)
                {
                    color = System.Drawing.Color.Orange;
                } else if (count == 2)
                {
                    color = System.Drawing.Color.Yellow;
                } else
                {
                    color = System.Drawing.Color.Blue;
                }

                // Each new stop sits one step below the previous one. With a span of 0 to 100:
                // count 0 gives Position 90 and Value 100, count 1 gives 80 and 90, and count 2
                // gives 70 and 80. At count 10, Position becomes -10, and the range view's min
                // slider shows the clamped 0.
                ColorStop stop = new ColorStop
                {
                    Position = maximum - (float)(count + 1) * num,
                    Value = maximum - (float)count * num,
                    Color = color
                };

                settings.Stops.Add(stop);

                // The new view is added directly rather than through RefreshRanges, so existing
                // views are kept. The counts stay equal, so a later RefreshRanges only rebinds.
                SGaugeRangeView sgaugerangeview = new SGaugeRangeView(Context, null);
                sgaugerangeview.RemoveRequested += new System.EventHandler<SGaugeRangeView.RangeEventArgs>(OnRangeRemoveRequested);
                sgaugerangeview.Changed += new System.EventHandler(OnRangeChanged);

                rangeContainer.AddView(sgaugerangeview);
                sgaugerangeview.Bind(stop, minimum, maximum);
                // The label index is the new stop's position in the list, which equals its child
                // index in rangeContainer.
                sgaugerangeview.SetLabelIndex(settings.Stops.Count - 1);
                OnChanged(System.EventArgs.Empty);
            }
            catch (System.Exception v)
            {
                AppCore.ErrorReporter.LogException(v);
            }
        }

        /// <summary>
        /// Backing delegate for Changed; it is null while there are no subscribers.
        /// </summary>
        private System.EventHandler changedHandler;
        /// <summary>
        /// Adding and removing handlers is lock-free. CompareExchange stores the combined delegate
        /// only if the field still holds the value read; otherwise the loop retries with the newer
        /// value, so a concurrent subscribe or unsubscribe is not lost.
        /// </summary>
        internal event System.EventHandler Changed
        {
            add
            {
                System.EventHandler releasePatternExchange;
                System.EventHandler releasePatternCurrent = changedHandler;
                do
                {
                    releasePatternExchange = releasePatternCurrent;
                    System.EventHandler eventHandler3 = (System.EventHandler)System.Delegate.Combine(releasePatternExchange, value);
                    releasePatternCurrent = System.Threading.Interlocked.CompareExchange(ref changedHandler, eventHandler3, releasePatternExchange);
                } while (releasePatternCurrent != releasePatternExchange);
            }
            remove
            {
                System.EventHandler releasePatternExchange;
                System.EventHandler releasePatternCurrent = changedHandler;
                do
                {
                    releasePatternExchange = releasePatternCurrent;
                    System.EventHandler eventHandler = (System.EventHandler)System.Delegate.Remove(releasePatternExchange, value);
                    releasePatternCurrent = System.Threading.Interlocked.CompareExchange(ref changedHandler, eventHandler, releasePatternExchange);
                } while (releasePatternCurrent != releasePatternExchange);
            }
        }
        /// <summary>
        /// Copies the field into a local before the null check, so a concurrent unsubscribe cannot
        /// empty it between the check and the call. Handlers run synchronously on the caller's
        /// thread.
        /// </summary>
        protected void OnChanged(System.EventArgs e)
        {
            System.EventHandler releasePatternExchange = changedHandler;
            if (releasePatternExchange != null)
            {
                releasePatternExchange(this, e);
            }
        }

        /// <summary>
        /// Each of these handlers copies its control's current value into settings and then raises
        /// Changed once. Slider values arrive already clamped by the row.
        /// </summary>
        private void OnEnabledChanged(bool isChecked)
        {
            settings.IsEnabled = isChecked;
            OnChanged(System.EventArgs.Empty);
        }

        private void OnBackgroundInnerChanged()
        {
            settings.BlurRadius = backgroundInnerRow.Value;
            OnChanged(System.EventArgs.Empty);
        }

        private void OnBackgroundOuterChanged()
        {
            settings.Spread = backgroundOuterRow.Value;
            OnChanged(System.EventArgs.Empty);
        }

        private void OnBackgroundColorChanged()
        {
            settings.HighlightColor = backgroundColorRow.Color;
            OnChanged(System.EventArgs.Empty);
        }

        private void OnBackgroundBorderWidthChanged()
        {
            settings.Intensity = backgroundBorderWidthRow.Value;
            OnChanged(System.EventArgs.Empty);
        }

        private void OnBackgroundBorderColorChanged()
        {
            settings.OutlineColor = backgroundBorderColorRow.Color;
            OnChanged(System.EventArgs.Empty);
        }

        /// <summary>
        /// These handlers write the second group's values to Angle, OffsetX, OffsetY and
        /// ShadowColor.
        /// </summary>
        private void OnRangesInnerChanged()
        {
            settings.Angle = rangesInnerRow.Value;
            OnChanged(System.EventArgs.Empty);
        }

        private void OnRangesOuterChanged()
        {
            settings.OffsetX = rangesOuterRow.Value;
            OnChanged(System.EventArgs.Empty);
        }

        private void OnRangesBorderWidthChanged()
        {
            settings.OffsetY = rangesBorderWidthRow.Value;
            OnChanged(System.EventArgs.Empty);
        }

        private void OnRangesBorderColorChanged()
        {
            settings.ShadowColor = rangesBorderColorRow.Color;
            OnChanged(System.EventArgs.Empty);
        }
    }
}
