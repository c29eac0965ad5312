/*
 * Chart gauge that appends every value written to Lower to a history (step) whose capacity comes
 * from configuration.Caption, and plots that history as a line or bar chart. The chart has a
 * labelled Y axis and horizontal grid lines. Data, layout and configuration changes set isDirty,
 * which IsInteractive returns and DrawGauge clears. DrawGauge snapshots the history, picks the Y
 * range from the snapshot or from the configured bounds, and draws labels, grid and axis. It then
 * plots values left to right, with NaN entries drawn as vertical gap markers. Paths are cached in
 * fields and reused between draws until ReleaseResources disposes them.
 */
using System;
using Android.Graphics;
using App.Localization;

namespace App.Gauges
{
    [Android.Runtime.Register("ggv")]
    partial class ChartGauge : GaugeView
    {
        /// <summary>
        /// Chart settings. ApplyConfiguration must set them before RefreshHistory or DrawGauge
        /// runs, since both read them directly.
        /// </summary>
        MeterStyleDefinition configuration;
        /// <summary>
        /// Set by every data, layout or configuration change and cleared at the start of DrawGauge.
        /// </summary>
        bool isDirty;
        /// <summary>
        /// Across DrawGauge, _path2 holds the grid and then the axis, _path3 one label baseline,
        /// _path6 the data line or bars, and _path5 the NaN gap markers.
        /// </summary>
        Path _path2;
        Path _path3;
        Path _path5;
        Path _path6;

        internal override double Lower
        {

            get => currentValue;

            // Every write appends to the history, so writing the same value twice adds two points.
            set
            {
                currentValue = value;
                step.Add(value);
                isDirty = true;
            }
        }

        /// <summary>
        /// Formats the current value with ScaleFactor.CurrentText as the numeric format, then
        /// appends the separator text and ScaleFactor.Caption.
        /// </summary>
        protected override string Caption => ((EditableView)this).Lower.ToString(((GaugeView)this).ScaleFactor.CurrentText) + StringTable.DecodeText172() + ((GaugeView)this).ScaleFactor.Caption;

        internal void RandomizeValues()
        {
            var minimum = configuration.CurrentText;
            var maximum = configuration.NeedleWidth;

            // if the minimum and maximum are equal, make the maximum a little bigger, enough to prevent the minimum and maximum from being equal.
            if (minimum == maximum)
                maximum++;

            // make 10 movements with random values between [minimum and maximum) to simulate movement.
            var random = new Random(DateTime.Now.Millisecond);
            for (var k = 0; k < 10; k++)
            {
                var newValue = random.NextDouble();
                // Maps NextDouble's [0, 1) into the range. Example: 0.25 with bounds 10 and 30
                // gives 15.
                newValue = newValue * (maximum - minimum) + minimum;
                Lower = newValue;
            }
            isDirty = true;
        }

        /// <summary>
        /// Stores the settings and resizes the history to the configured capacity.
        /// </summary>
        void ApplyConfiguration(MeterStyleDefinition x)
        {
            configuration = x;
            RefreshHistory();
        }

        void RefreshHistory()
        {
            step.SetCapacity(configuration.Caption);
            isDirty = true;
        }

        /// <summary>
        /// Appends one NaN after real data so the chart shows a break across the layout reset. A
        /// second reset adds nothing because the last entry is already NaN.
        /// </summary>
        internal override void ResetLayout()
        {
            base.ResetLayout();
            double? lastValue = step.Last;
            if (lastValue.HasValue && !double.IsNaN(lastValue.Value))
            {
                step.Add(double.NaN);
                isDirty = true;
            }
        }

        /// <summary>
        /// Empties the history and disposes the cached paths. isDirty is cleared because nothing is
        /// left to draw.
        /// </summary>
        internal override void ReleaseResources()
        {
            base.ReleaseResources();
            step.Reset();
            ReleasePaths();
            isDirty = false;
        }

        /// <summary>
        /// Clears the history but keeps the cached paths, and marks the chart for redraw.
        /// </summary>
        internal override void RefreshState()
        {
            base.RefreshState();
            step.Reset();
            isDirty = true;
        }

        /// <summary>
        /// Reapplies the history capacity from the configuration before the base redraw request.
        /// </summary>
        protected override void RequestRedraw()
        {
            RefreshHistory();
            base.RequestRedraw();
            isDirty = true;
        }

        /// <summary>
        /// The base result is discarded; only isDirty is returned.
        /// </summary>
        internal override bool IsInteractive()
        {
            base.IsInteractive();
            return isDirty;
        }

        public override void Invalidate()
        {
            isDirty = true;
            base.Invalidate();
        }
        protected override void DrawGauge(Canvas canvas, RectF visibleBounds, RectF availableBounds)
        {
            isDirty = false;

            var statistics = step.Snapshot();
            // The snapshot's own range is used only when TextModeValue is set and data exists.
            // Otherwise the configured CurrentText and NeedleWidth bounds are used.
            if (!configuration.TextModeValue || statistics.Values.Length == 0)
            {
                statistics.Minimum = configuration.CurrentText;
                statistics.Maximum = configuration.NeedleWidth;
            }

            var minimumDimension = Math.Min(Width, Height);
            var axisEdgeAdjustment = 0.025f * minimumDimension;
            var axisRect = new RectF(availableBounds);
            axisRect.Inset(axisEdgeAdjustment, axisEdgeAdjustment);

            var skin = configuration.Label;
            var labelCount = skin.RootName.Steps;

            // At least two labels are drawn, which keeps the (labelCount - 1) divisors below from
            // being zero.
            if (labelCount < 2)
                labelCount = 2;

            float lx, ly;
            using (var labelTypeface = CreateNormalTypeface())
            using (var labelPaint = new Paint(PaintFlags.AntiAlias))
            {
                labelPaint.Color = EditableView.ToAndroidColor(skin.RootName.HighlightColor);
                labelPaint.SetTypeface(labelTypeface);
                labelPaint.TextAlign = Paint.Align.Right;
                labelPaint.TextSize = skin.RootName.Opacity * minimumDimension;
                // Example: range 0 to 100 with 5 labels gives an increment of 25 and labels 0, 25,
                // 50, 75 and 100 from bottom to top.
                var increment = (statistics.Maximum - statistics.Minimum) / (labelCount - 1);
                var current = statistics.Minimum;
                var labels = new string[labelCount];
                var labelWidths = new float[labelCount];
                var labelWidth = 0f;
                var labelHeight = 0f;
                for (var k = 0; k < labels.Length; k++)
                {
                    // The decimal count comes from the configuration's StyleDefinition
                    // TextModeValue, cast to int.
                    labels[k] = Math.Round(current, (int)((StyleDefinition)configuration).TextModeValue).ToString();
                    current += increment;
                    var width = labelPaint.MeasureText(labels[k]);
                    var height = -labelPaint.Ascent() + labelPaint.Descent();
                    labelHeight = Math.Max(labelHeight, height);
                    labelWidth = Math.Max(labelWidth, width);
                    labelWidths[k] = width;
                }

                var labelSpacing = 0.0175f * Height;
                // lx is the axis X: the left edge plus the widest label plus spacing, so every
                // label fits to the left of the axis. ly is half a label height and keeps the top
                // and bottom labels inside axisRect.
                lx = axisRect.Left + labelWidth + labelSpacing;
                ly = 0.5f * labelHeight;
                EditableView.ResetPath(ref _path2);
                EditableView.ResetPath(ref _path3);
                {
                    // Example: axis height 220 px, label height 20 px (ly 10) and 5 labels give
                    // rows 50 px apart, the first 10 px above the bottom.
                    var labelYIncrement = (axisRect.Height() - 2 * ly) / (labelCount - 1);
                    {
                        var currentLabelY = axisRect.Bottom - ly;
                        for (var k = 0; k < labels.Length; k++)
                        {
                            // Each label is drawn on a short horizontal path ending labelSpacing
                            // left of the axis. tpy lowers the baseline by the descent so the
                            // glyphs sit around the grid line.
                            var labelXTextPathStart = lx - labelSpacing - labelWidths[k];
                            var labelXTextPathEnd = lx - labelSpacing;
                            var tpy = currentLabelY + labelPaint.Descent();
                            _path3.Reset();
                            _path3.MoveTo(labelXTextPathStart, tpy);
                            _path3.LineTo(labelXTextPathEnd, tpy);
                            canvas.DrawTextOnPath(labels[k], _path3, 0, 0, labelPaint);
                            // Grid lines accumulate in _path2 and are stroked once after the loop.
                            _path2.MoveTo(lx, currentLabelY);
                            _path2.LineTo(axisRect.Right, currentLabelY);
                            currentLabelY -= labelYIncrement;
                        }

                        // draw the grid lines:
                        using (var labelTextPaint = new Paint(PaintFlags.AntiAlias))
                        {
                            labelTextPaint.Color = EditableView.ToAndroidColor(skin.RootName.TextColor);
                            labelTextPaint.SetStyle(Paint.Style.Stroke);
                            labelTextPaint.StrokeWidth = skin.RootName.Spread * minimumDimension;
                            canvas.DrawPath(_path2, labelTextPaint);
                        }

                        // draw the axis:
                        EditableView.ResetPath(ref _path2);
                        // _path2 is reset above and reused for the single vertical axis line at
                        // lx.
                        _path2.MoveTo(lx, axisRect.Top);
                        _path2.LineTo(lx, axisRect.Bottom);
                        using (var axisPaint = new Paint(PaintFlags.AntiAlias))
                        {
                            axisPaint.Color = EditableView.ToAndroidColor(skin.RootName.HighlightColor);
                            axisPaint.SetStyle(Paint.Style.Stroke);
                            axisPaint.StrokeWidth = skin.RootName.Blur * minimumDimension;
                            canvas.DrawPath(_path2, axisPaint);
                        }
                    }
                }
            }

            if (statistics.Values.Length != 0)
            {
                // Horizontal space per value. Example: 300 px right of the axis with 60 values
                // gives 5 px per point, and a bar takes 75% of that.
                var pixelsPerPoint = (axisRect.Right - lx) / statistics.Values.Length;
                EditableView.ResetPath(ref _path5);
                EditableView.ResetPath(ref _path6);
                var currentX = lx;
                var bottomY = axisRect.Bottom - ly;
                var topY = axisRect.Top + ly;
                // value holds the pixel Y of the first point, or NaN for a gap. It is carried into
                // the loop as the previous point.
                var value = statistics.Normalize(0, bottomY, topY);
                var columnGraphWidth = pixelsPerPoint * 0.75;

                double baseValue;
                // baseValue is the edge bars grow from: bottomY for an all non-negative range,
                // topY when only the minimum is negative, or the Normalize(0d) result when the
                // range crosses zero or is flat.
                if (statistics.IsFlat)
                {
                    baseValue = statistics.Normalize(0d, bottomY, topY);
                }
                else
                {
                    baseValue = statistics.Minimum < 0 && statistics.Maximum > 0
                        ? statistics.Normalize(0d, bottomY, topY)
                        : statistics.Minimum < 0
                            ? topY
                            : bottomY;
                }

                // A leading NaN becomes a full-height gap marker. Otherwise the data path starts
                // at the first point, clamped between topY and bottomY.
                if (double.IsNaN(value))
                {
                    _path5.MoveTo(currentX, axisRect.Bottom);
                    _path5.LineTo(currentX, axisRect.Top);
                }
                else
                {
                    var valueX = (float)value;
                    if (valueX < topY)
                        valueX = topY;
                    else if (valueX > bottomY)
                        valueX = bottomY;
                    _path6.MoveTo(currentX, valueX);
                }

                for (var k = 1; k < statistics.Values.Length; k++)
                {
                    currentX += pixelsPerPoint;
                    // True when the previous point was NaN, so the path restarts with MoveTo
                    // instead of joining across the gap.
                    var hasLastValue = double.IsNaN(value);
                    value = statistics.Normalize(k, bottomY, topY);
                    if (double.IsNaN(value))
                    {
                        _path5.MoveTo(currentX, axisRect.Bottom);
                        _path5.LineTo(currentX, axisRect.Top);
                        continue;
                    }

                    var valueX = (float)value;
                    if (valueX < topY)
                        valueX = topY;
                    else if (valueX > bottomY)
                        valueX = bottomY;
                    if (hasLastValue)
                    {
                        _path6.MoveTo(currentX, valueX);
                    }
                    else if (configuration.Shape == GraphType.Bar)
                    {
                        // A bar is centred on currentX and spans from the clamped value to
                        // baseValue. top and bottom are swapped when the value lies below the
                        // base, so AddRect always gets an ordered rectangle.
                        var left = (float)(currentX - 0.5 * columnGraphWidth);
                        var right = (float)(currentX + 0.5 * columnGraphWidth);
                        float top = valueX, bottom = (float)baseValue;
                        if (bottom < top)
                            (top, bottom) = (bottom, top);
                        _path6.AddRect(left, top, right, bottom, Path.Direction.Ccw);
                    }
                    else
                    {
                        // draw the line:
                        _path6.LineTo(currentX, valueX);
                    }
                }

                using (var lastPaint = new Paint(PaintFlags.AntiAlias))
                {
                    // Bars are filled; lines are stroked at Offset × the smaller view dimension.
                    lastPaint.Color = EditableView.ToAndroidColor(skin.RootName.ShadowColor);
                    if (configuration.Shape == GraphType.Bar)
                    {
                        lastPaint.SetStyle(Paint.Style.Fill);
                    }
                    else
                    {
                        lastPaint.SetStyle(Paint.Style.Stroke);
                        lastPaint.StrokeWidth = skin.RootName.Offset * minimumDimension;
                    }
                    canvas.DrawPath(_path6, lastPaint);
                }

                // Gap markers are drawn only if a NaN occurred, at half the data stroke width.
                if (!_path5.IsEmpty)
                {
                    using (var gapsPaint = new Paint(PaintFlags.AntiAlias))
                    {
                        gapsPaint.Color = EditableView.ToAndroidColor(skin.RootName.HighlightColor);
                        gapsPaint.SetStyle(Paint.Style.Stroke);
                        gapsPaint.StrokeWidth = 0.5f * skin.RootName.Offset * minimumDimension;
                        canvas.DrawPath(_path5, gapsPaint);
                    }
                }
            }

            // Records the axis X relative to the available area before DrawTexts draws the
            // caption.
            LabelOffset = lx - availableBounds.Left;

            // draw the caption etc.:
            DrawTexts(canvas, availableBounds);
        }

        /// <summary>
        /// Disposes each cached path and nulls its field, so a second call does nothing.
        /// </summary>
        void ReleasePaths()
        {
            if (_path2 is not null)
            {
                _path2.Dispose();
                _path2 = null;
            }
            if (_path3 is not null)
            {
                _path3.Dispose();
                _path3 = null;
            }
            if (_path6 is not null)
            {
                _path6.Dispose();
                _path6 = null;
            }
            if (_path5 is not null)
            {
                _path5.Dispose();
                _path5 = null;
            }
        }
    }
}
