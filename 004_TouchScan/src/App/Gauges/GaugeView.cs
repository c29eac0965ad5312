/*
 * Draws a gauge that shows a smoothed number in a digital typeface, with an optional label and
 * caption. Sizes and positions are fractions of the view's width and height, taken from the
 * configuration's current style. New readings reach the alpha-beta filter through Upper, and each
 * IsInteractive call moves displayedValue toward currentValue, snapping to it once the gap is
 * under 0.01. DrawContent saves the canvas, lets DrawGauge draw the value and then the texts, and
 * restores the canvas. Configuration changes trigger a redraw until ReleaseResources unsubscribes
 * and frees the cached value path.
 */
using System;
using Android.Graphics;
using WelmeBex.Mobile.Applications;
using App.Helpers;
using App.Localization;
using Dashboards;

namespace App.Gauges
{
    [Android.Runtime.Register("dgv")]
    class GaugeView : BezelView
    {
        /// <summary>
        /// The value actually drawn. It lags currentValue while the filter converges and is
        /// formatted with the configuration's CurrentText format string.
        /// </summary>
        double displayedValue;
        protected double currentValue;
        /// <summary>
        /// The filter's snap step is chosen once in the constructor from the gauge smoothing
        /// preference and is not rebuilt if that preference changes later.
        /// </summary>
        Smoothing.AlphaBetaFilter step;
        PaintStyleDefinition configuration;
        /// <summary>
        /// Reused by every DrawValue call, reset before each draw and disposed in ReleaseResources.
        /// </summary>
        Path _path4;
        float labelOffset;
        Typeface digitalTypeface;

        internal PaintStyleDefinition ScaleFactor => configuration;

        internal override double Lower
        {
            get => currentValue;
            set => currentValue = value;
        }

        string DisplayedText => displayedValue.ToString(configuration.CurrentText);

        internal override double Upper
        {
            set
            {
                // Only feeds the filter; currentValue keeps whatever Lower last set, and there is
                // no getter.
                step.Update(value);
            }
        }

        /// <summary>
        /// Makes the drawn value jump straight to currentValue, skipping smoothing.
        /// </summary>
        internal void CaptureValue() => displayedValue = currentValue;
        
        /// <summary>
        /// Reports whether the drawn value moved in this step. Example: currentValue 50 and the
        /// filter returns 49.995; the gap of 0.005 is under 0.01, so displayedValue snaps to 50,
        /// but the method still returns true for this step.
        /// </summary>
        internal override bool IsInteractive()
        {
            var changed = true;
            
            displayedValue = step.Step(currentValue);
            
            if (displayedValue == currentValue)
                changed = false;
            else if (Math.Abs(currentValue - displayedValue) < 0.01)
                displayedValue = currentValue;
            
            return changed;
        }

        /// <summary>
        /// Every smoothing setting other than None is collapsed to Low before reaching the base
        /// class.
        /// </summary>
        internal override double GetSnapStep(Dashboards.PanelTheme unit)
        {
            switch (unit)
            {
                case Dashboards.PanelTheme.None:
                    return base.GetSnapStep(Dashboards.PanelTheme.None);
                default:
                    return base.GetSnapStep(Dashboards.PanelTheme.Low);
            }
        }

        internal GaugeView(ContextHolder context, PaintStyleDefinition configuration, PanelLayoutLocation panelLayoutLocation) : base(context.Context)
        {
            // A null configuration or layout location is replaced with a default, so later members
            // can dereference both without checks.
            configuration ??= new();
            this.configuration = configuration;

            panelLayoutLocation ??= new();
            layoutLocation = panelLayoutLocation;

            // ReleaseResources must undo this subscription, otherwise the configuration keeps this
            // view alive and keeps invalidating it.
            this.configuration.Changed += SettingsChanged;

            step = new(GetSnapStep(AppCore.Preferences.ConnectionPreferences.DashboardGaugeSmoothing));
        }

        internal override StandardSkin GaugeStyle => configuration.Style;
        
        protected float LabelOffset
        {
            get => labelOffset;
            set => labelOffset = value;
        }

        internal override void ReleaseResources()
        {
            configuration.Changed -= SettingsChanged;
            if (_path4 is not null)
            {
                _path4.Dispose();
                _path4 = null;
            }
            base.ReleaseResources();
        }

        private Typeface GetDigitalTypeface()
        {
            // Loaded from assets on first use and cached for the life of the view.
            if (digitalTypeface is null)
                digitalTypeface = Typeface.CreateFromAsset(Context.Assets, StringTable.DecodeText43());

            return digitalTypeface;
        }

        protected override void DrawContent(Canvas canvas)
        {
            // Both rectangles are disposed after drawing, and Restore runs in finally so canvas
            // changes made in DrawGauge never outlive this call, even if drawing throws.
            using (var visibleBounds = CreateOuterBounds())
            using (var availableBounds = CreateBezelBounds(visibleBounds))
            {
                canvas.Save();
                try
                {
                    DrawGauge(canvas, visibleBounds, availableBounds);
                }
                finally
                {
                    canvas.Restore();
                }
            }
        }
        
        /// <summary>
        /// Subclasses override this to draw other gauge bodies; the base version draws only the
        /// value and the texts.
        /// </summary>
        protected virtual void DrawGauge(Canvas canvas, RectF visibleBounds, RectF availableBounds)
        {
            DrawValue(canvas);
            DrawTexts(canvas, availableBounds);
        }

        protected void DrawTexts(Canvas canvas, RectF availableBounds)
        {
            // The label and caption share one typeface instance, which is disposed after both are
            // drawn.
            using (var gaugeTypeface = CreateNormalTypeface())
            {
                DrawLabel(canvas, gaugeTypeface, availableBounds);
                DrawCaption(canvas, gaugeTypeface, availableBounds);
            }
        }

        void DrawValue(Canvas canvas)
        {
            using (var paint = new Paint(PaintFlags.AntiAlias))
            {
                paint.TextAlign = Paint.Align.Center;
                paint.Color = EditableView.ToAndroidColor(configuration.Style.CurrentStyle.QuaternaryColor);
                var typeface = GetDigitalTypeface();
                paint.SetTypeface(typeface);
                // Text size scales with view width; for example, SecondaryWidth 0.2 on a 500-pixel
                // view gives 100-pixel text.
                paint.TextSize = configuration.Style.CurrentStyle.SecondaryWidth * Width;

                EditableView.ResetPath(ref _path4);
                // The style's Enabled value is used as a fraction of Height for the baseline. The
                // path spans 5% to 95% of the width, so centred text sits in the middle of that
                // span.
                var y = configuration.Style.CurrentStyle.Enabled * Height;
                _path4.MoveTo(0.05f * Width, y);
                _path4.LineTo(0.95f * Width, y);
                // Ascent is negative, so -0.75 × ascent pushes the text down; an ascent of -40
                // gives an offset of +30.
                canvas.DrawTextOnPath(DisplayedText, _path4, 0, -0.75f * paint.Ascent(), paint);
            }
        }

        void DrawLabel(Canvas canvas, Typeface gaugeTypeface, RectF availableBounds)
        {
            var gaugeLabel = configuration.Label;
            if (!string.IsNullOrEmpty(gaugeLabel))
            {
                // the textbox for gauge labels is 2 lines high, so we need to wrap gauge labels into 2 lines/strings
                using (var labelPaint = new Paint(PaintFlags.AntiAlias))
                {
                    labelPaint.Color = EditableView.ToAndroidColor(configuration.Style.CurrentStyle.OctonaryColor);
                    labelPaint.SetTypeface(gaugeTypeface);
                    labelPaint.TextAlign = Paint.Align.Center;
                    labelPaint.TextSize = configuration.Style.CurrentStyle.QuinaryWidth * Width;
                    using (var boundsF = new RectF())
                    using (var textPath = new Path())
                    {
                        var y = configuration.Style.CurrentStyle.SenaryWidth * Height;
                        var cutoutTextBoxWidthFromBothSidesForGaugeLabels = 0.025f * availableBounds.Width();
                        // Inset changes the caller's rectangle in place, so DrawCaption, called
                        // after this in DrawTexts, receives the narrowed bounds.
                        availableBounds.Inset(cutoutTextBoxWidthFromBothSidesForGaugeLabels, 0);
                        // LabelOffset moves only the path start, so centred text shifts right by
                        // half the offset.
                        textPath.MoveTo(availableBounds.Left + LabelOffset, y);
                        textPath.LineTo(availableBounds.Right, y);
                        var ascent = labelPaint.Ascent();
                        textPath.ComputeBounds(boundsF, true);
                        // The label is split only when it is wider than the path and the separator
                        // occurs somewhere other than at the end. The split happens at the last
                        // occurrence, one character is skipped, and the two lines are drawn at
                        // -0.5 and -1.5 ascents.
                        if (labelPaint.MeasureText(gaugeLabel) > boundsF.Width() && gaugeLabel.Contains(StringTable.DecodeText172()) && !gaugeLabel.EndsWith(StringTable.DecodeText172()))
                        {
                            var lastSpaceIndex = gaugeLabel.LastIndexOf(StringTable.DecodeText172());
                            var s1 = gaugeLabel.Substring(0, lastSpaceIndex);
                            var s2 = gaugeLabel.Substring(lastSpaceIndex + 1, gaugeLabel.Length - (lastSpaceIndex + 1));

                            canvas.DrawTextOnPath(s1, textPath, 0, -0.5f * ascent, labelPaint);
                            canvas.DrawTextOnPath(s2, textPath, 0, -1.5f * ascent, labelPaint);
                        }
                        else
                        {
                            // A single-line label sits at -0.75 ascent, halfway between the two
                            // wrapped line positions.
                            canvas.DrawTextOnPath(gaugeLabel, textPath, 0, -0.75f * ascent, labelPaint);
                        }
                    }
                }
            }
        }

        void DrawCaption(Canvas canvas, Typeface gaugeTypeface, RectF availableBounds)
        {
            var valueText = Caption;
            if (!string.IsNullOrEmpty(valueText))
            {
                using (var valuePaint = new Paint(PaintFlags.AntiAlias))
                {
                    valuePaint.Color = EditableView.ToAndroidColor(configuration.Style.CurrentStyle.PrimaryColor);
                    valuePaint.SetTypeface(gaugeTypeface);
                    valuePaint.TextAlign = Paint.Align.Center;
                    // Text size is SecondaryColor times Width, used here as a width fraction.
                    valuePaint.TextSize = configuration.Style.CurrentStyle.SecondaryColor * Width;
                    using (var textPath = new Path())
                    {
                        var adjustedTop = configuration.Style.CurrentStyle.PrimaryWidth * Height;
                        textPath.MoveTo(availableBounds.Left + LabelOffset, adjustedTop);
                        textPath.LineTo(availableBounds.Right, adjustedTop);
                        // The zero vertical offset puts the caption baseline exactly at the
                        // PrimaryWidth fraction of the height.
                        canvas.DrawTextOnPath(valueText, textPath, 0, 0, valuePaint);
                    }
                }
            }
        }
    
        /// <summary>
        /// Subclasses may override this to show computed text instead of the configured caption.
        /// </summary>
        protected virtual string Caption => configuration.Caption;

        protected virtual void RequestRedraw() => Invalidate();
        
        /// <summary>
        /// Redraw exceptions are logged and not rethrown, so they never propagate to the code that
        /// raised Changed.
        /// </summary>
        void SettingsChanged(object sender, EventArgs e)
        {
            try
            {
                RequestRedraw();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
