/*
 * Draws a round dial gauge. The scale part has a base arc, major and minor ticks, value labels,
 * colored bands, a title and a caption; the moving part has the value text, a value band, a needle
 * with a hub, and markers for the lowest and highest readings seen. The Lower setter stores a
 * clamped reading and widens the tracked extremes. IsInteractive then steps three alpha-beta
 * filters so the needle and markers glide toward those targets, and returns whether anything still
 * moves. DrawOverlay and DrawContent turn values into angles through ValueToAngle, where 0 degrees
 * is the top of the dial and angles grow clockwise.
 */
using System;

using Android.Graphics;

using WelmeBex.Mobile.Applications;

using App.Helpers;
using App.Localization;

namespace App.Gauges
{
    [Android.Runtime.Register("rgv")]
    internal class DashboardGauge2 : BitmapGaugeView
    {
        /// <summary>
        /// Number of minor ticks between neighbouring major ticks. The static constructor sets it
        /// to 4, which splits each major interval into five equal steps.
        /// </summary>
        private static int minorDividerCount;

        /// <summary>
        /// Wherever values are clamped or mapped to angles, definition.Caption serves as the lower
        /// bound and definition.TextModeValue as the upper bound. Style.Gradient.PrimaryColor and
        /// SecondaryColor serve as the start and end angles of the arc.
        /// </summary>
        private RangeStyleDefinition definition;
        /// <summary>
        /// Latest reading; the Lower setter clamps it to the scale bounds.
        /// </summary>
        private double currentValue;
        /// <summary>
        /// Set by ResetDisplayRange so that the next Lower assignment restarts min/max tracking at
        /// the reading it brings.
        /// </summary>
        private bool restartSampling;
        /// <summary>
        /// Lowest and highest readings since the last reset, kept inside the bounds; these are the
        /// targets the marker filters chase.
        /// </summary>
        protected double minValue;
        protected double maxValue;
        /// <summary>
        /// Value at which the needle, value band and value text are drawn; it trails currentValue
        /// through animatedValueCorrector.
        /// </summary>
        protected double animatedValue;
        /// <summary>
        /// Smoothed marker positions, produced by their filters in IsInteractive.
        /// </summary>
        protected double displayedMinValue;
        protected double displayedMaxValue;
        /// <summary>
        /// One filter per animated quantity, each with its own state, so resetting one leaves the
        /// other two unchanged.
        /// </summary>
        private Smoothing.AlphaBetaFilter animatedValueCorrector;
        private Smoothing.AlphaBetaFilter minValueCorrector;
        private Smoothing.AlphaBetaFilter maxValueCorrector;
        /// <summary>
        /// These paths are kept between frames and reused instead of allocated on every draw;
        /// ReleaseResources disposes them.
        /// </summary>
        private Path markerPath;
        private Path needlePath;
        private Path valueTextPath;
        private Path valueBandPath;

        internal RangeStyleDefinition ScaleFactor
        {
            get
            {
                return definition;
            }
        }

        internal override ShadowEffect FaceEffect
        {
            get
            {
                return definition.Style.Gradient;
            }
        }

        /// <summary>
        /// Clamps an assigned reading to the scale bounds and widens minValue and maxValue to
        /// include it. For example, with bounds 0..100, assigning 120 stores 100 and raises
        /// maxValue to 100. Repeating the same value skips that work.
        /// </summary>
        internal override double Lower
        {
            get
            {
                return currentValue;
            }
            set
            {
                if (currentValue != value)
                {
                    if (value < definition.Caption)
                    {
                        value = definition.Caption;
                    }
                    else if (value > definition.TextModeValue)
                    {
                        value = definition.TextModeValue;
                    }
                    currentValue = value;

                    // The extremes are widened first and then pulled back inside the bounds,
                    // because they can lie outside after the bounds change.
                    minValue = Math.Min(minValue, currentValue);
                    maxValue = Math.Max(maxValue, currentValue);
                    minValue = Math.Max(minValue, definition.Caption);
                    maxValue = Math.Min(maxValue, definition.TextModeValue);
                }

                // This check runs on every assignment, even an unchanged one, so the first reading
                // after ResetDisplayRange collapses both extremes onto itself.
                if (restartSampling)
                {
                    restartSampling = false;

                    minValue = currentValue;
                    maxValue = currentValue;
                }
            }
        }

        /// <summary>
        /// The property has only a setter; it feeds the same value to all three filters through
        /// Update.
        /// </summary>
        internal override double Upper
        {
            set
            {
                animatedValueCorrector.Update(value);
                minValueCorrector.Update(value);
                maxValueCorrector.Update(value);
            }
        }

        /// <summary>
        /// Collapses the extremes onto the current reading at once, and flags the next Lower
        /// assignment to do the same with its reading.
        /// </summary>
        internal void ResetDisplayRange()
        {
            minValue = currentValue;
            maxValue = currentValue;

            restartSampling = true;
        }

        /// <summary>
        /// Restarts the needle filter at mid-scale: bounds 20..220 give 0.5*200+20 = 120, so the
        /// needle then swings from the centre toward the reading.
        /// </summary>
        internal void CenterValue()
        {
            animatedValueCorrector.Reset(0.5 * (definition.TextModeValue - definition.Caption) + definition.Caption); // Use the middle value.
        }

        /// <summary>
        /// Advances the filters by one step. Returns false only when the needle is within 0.0001 of
        /// currentValue and both displayed extremes are within 0.001 of currentValue.
        /// </summary>
        internal override bool IsInteractive()
        {
            bool changeValue = true;

            animatedValue = animatedValueCorrector.Step(currentValue);
            double animatedValueDifference = Math.Abs(currentValue - animatedValue);
            // Below 0.0001 the needle counts as settled. Between that and 0.01 it snaps onto the
            // reading: a filter output of 49.995 against a reading of 50 differs by 0.005, so the
            // needle is drawn at exactly 50 and this frame still returns true.
            if (animatedValueDifference < 0.0001)
            {
                changeValue = false;
            }
            else if (animatedValueDifference < 0.01)
            {
                animatedValue = currentValue;
            }

            // The marker filters step on every call, even once the needle has settled.
            displayedMinValue = minValueCorrector.Step(minValue);
            displayedMaxValue = maxValueCorrector.Step(maxValue);

            // A settled needle still asks for frames while either marker is more than 0.001 away;
            // the markers are compared with currentValue, not with minValue or maxValue.
            if (!changeValue)
            {
                if (Math.Abs(currentValue - displayedMinValue) > 0.001 || Math.Abs(currentValue - displayedMaxValue) > 0.001)
                {
                    changeValue = true;
                }
            }
            return changeValue;
        }

        /// <summary>
        /// Picks the number of major intervals from the scale span. The divider is the power of ten
        /// one order below the span, with Math.Round rounding halves to even. Span 100 gives
        /// exponent 1, divider 10 and 10 intervals, halved to 5. Span 250 gives divider 10 and 25
        /// intervals, divided by 5 to 5. Span 3 gives an exponent of about -0.52, rounded to -1, so
        /// divider 0.1 and 30 intervals, which becomes 6.
        /// </summary>
        protected virtual int ComputeTickCount()
        {
            double range = definition.TextModeValue - definition.Caption;
            int numberOfIncrements;

            double exponent = Math.Log10(range) - 1;
            double divider = Math.Pow(10, Math.Round(exponent));

            numberOfIncrements = (int)(range / divider);

            // Counts from 5 to 9 pass unchanged and counts of 4 or fewer are doubled. Span 4000
            // gives divider 1000 and 4 intervals, so 8 are drawn.
            if (numberOfIncrements >= 50)
            {
                numberOfIncrements /= 10;
            }
            else if (numberOfIncrements >= 20)
            {
                numberOfIncrements /= 5;
            }
            else if (numberOfIncrements >= 10)
            {
                numberOfIncrements /= 2;
            }
            else if (numberOfIncrements <= 4)
            {
                numberOfIncrements *= 2;
            }
            return numberOfIncrements;
        }

        /// <summary>
        /// Value at major tick index out of count, spaced linearly: bounds 0..100 with 5 intervals
        /// put index 2 at 40.
        /// </summary>
        private double GetTickValue(int index, int count)
        {
            return (definition.TextModeValue - definition.Caption) * index / count + definition.Caption;
        }

        /// <summary>
        /// Maps a value linearly onto the arc between the start and end angles. With bounds 0..100
        /// and angles -135..135, value 25 gives 25*270/100-135 = -67.5. Values outside the bounds
        /// land beyond the arc, so DrawValue clamps them first.
        /// </summary>
        private double ValueToAngle(double value)
        {
            // Spans narrower than 0.001, not only exactly zero, take this branch.
            if (Math.Abs(definition.TextModeValue - definition.Caption) < 0.001)
            {
                return definition.Style.Gradient.PrimaryColor; // The range is 0, so the angle can't be calculated.
            }

            float sweep = definition.Style.Gradient.SecondaryColor - definition.Style.Gradient.PrimaryColor;
            return (value - definition.Caption) * sweep / (definition.TextModeValue - definition.Caption) + definition.Style.Gradient.PrimaryColor;
        }

        /// <summary>
        /// A null definition or location is replaced by a default instance, so the drawing code
        /// reads them without null checks. The subscription to Changed made here is removed in
        /// ReleaseResources.
        /// </summary>
        internal DashboardGauge2(ContextHolder contextHolder, RangeStyleDefinition rangeDefinition, PanelLayoutLocation location)
            : base(contextHolder.Context)
        {
            if (rangeDefinition == null)
            {
                rangeDefinition = new RangeStyleDefinition();
            }
            definition = rangeDefinition;

            if (location == null)
            {
                location = new PanelLayoutLocation();
            }
            layoutLocation = location;

            definition.Changed += new EventHandler(OnDefinitionChanged);

            // All three filters take their step from the same dashboard smoothing preference, read
            // once when the gauge is built.
            animatedValueCorrector = new Smoothing.AlphaBetaFilter(GetSnapStep(AppCore.Preferences.ConnectionPreferences.DashboardGaugeSmoothing));
            minValueCorrector = new Smoothing.AlphaBetaFilter(GetSnapStep(AppCore.Preferences.ConnectionPreferences.DashboardGaugeSmoothing));
            maxValueCorrector = new Smoothing.AlphaBetaFilter(GetSnapStep(AppCore.Preferences.ConnectionPreferences.DashboardGaugeSmoothing));
        }

        /// <summary>
        /// Unsubscribing with a newly built delegate works because delegates compare equal by
        /// target and method. Each cached path is disposed and its field set to null, so a second
        /// call skips it.
        /// </summary>
        internal override void ReleaseResources()
        {
            base.ReleaseResources();

            definition.Changed -= new EventHandler(OnDefinitionChanged);

            if (markerPath != null)
            {
                markerPath.Dispose();
                markerPath = null;
            }

            if (needlePath != null)
            {
                needlePath.Dispose();
                needlePath = null;
            }

            if (valueTextPath != null)
            {
                valueTextPath.Dispose();
                valueTextPath = null;
            }

            if (valueBandPath != null)
            {
                valueBandPath.Dispose();
                valueBandPath = null;
            }
        }

        /// <summary>
        /// Puts the drawn needle straight onto the reading without resetting the filter, so the
        /// next IsInteractive call overwrites animatedValue with the filter's output.
        /// </summary>
        internal void ResetNeedle()
        {
            animatedValue = currentValue;
        }

        /// <summary>
        /// Draws the scale on the inset ellipse: an optional base arc, then tickCount+1 major ticks
        /// from the start angle to the end angle, minor ticks between them and optional labels.
        /// Borders.Header drives the minor ticks and Borders.Body the major ticks, with Opacity
        /// used as stroke width and Blur as length. Borders.Border drives the labels.
        /// </summary>
        private void DrawTicks(Canvas canvas, RectF bounds)
        {
            if (definition.Style.Borders != null)
            {
                Paint labelPaint = null;
                Paint minorTickPaint = null;
                Paint majorTickPaint = null;
                Typeface labelTypeface = null;

                RectF tickBounds = GetInsetBounds(bounds);

                // The base arc is drawn only when its stroke width, Background.Scale, is positive.
                // Canvas.DrawArc measures angles from 3 o'clock, so 90 is subtracted to match the
                // top-based angles.
                if (definition.Style.Borders.Background.Scale > 0.0f)
                {
                    using (Paint arcPaint = new Paint(PaintFlags.AntiAlias))
                    {
                        arcPaint.SetStyle(Paint.Style.Stroke);
                        arcPaint.Color = EditableView.ToAndroidColor(definition.Style.Borders.Background.Fill);
                        arcPaint.StrokeWidth = definition.Style.Borders.Background.Scale;

                        float arcSweep = definition.Style.Gradient.SecondaryColor - definition.Style.Gradient.PrimaryColor;
                        canvas.DrawArc(tickBounds, definition.Style.Gradient.PrimaryColor - 90, arcSweep, false, arcPaint);
                    }
                }

                bool hasLabels = definition.Style.Borders.Border.Visible;
                bool hasMinorTicks = definition.Style.Borders.Header.Opacity > 0 && definition.Style.Borders.Header.Blur > 0;
                bool hasMajorTicks = definition.Style.Borders.Body.Opacity > 0 && definition.Style.Borders.Body.Blur > 0;

                // With none of these enabled, the method returns after the arc without creating
                // any paint.
                if (!hasLabels && !hasMinorTicks && !hasMajorTicks)
                {
                    return;
                }
                try // To dispose paint objects
                {
                    if (hasLabels)
                    {
                        labelPaint = new Paint(PaintFlags.AntiAlias);
                        labelPaint.Color = EditableView.ToAndroidColor(definition.Style.Borders.Border.BorderColor);
                        labelPaint.TextAlign = Paint.Align.Center;
                        labelPaint.TextSize = definition.Style.Borders.Border.BorderWidth * Width;
                        labelTypeface = CreateNormalTypeface();
                        labelPaint.SetTypeface(labelTypeface);
                    }

                    if (hasMinorTicks)
                    {
                        minorTickPaint = new Paint(PaintFlags.AntiAlias);
                        minorTickPaint.SetStyle(Paint.Style.Stroke);
                        minorTickPaint.Color = EditableView.ToAndroidColor(definition.Style.Borders.Header.Tint);
                        minorTickPaint.StrokeWidth = definition.Style.Borders.Header.Opacity;
                    }
                    if (hasMajorTicks)
                    {
                        majorTickPaint = new Paint(PaintFlags.AntiAlias);
                        majorTickPaint.SetStyle(Paint.Style.Stroke);
                        majorTickPaint.Color = EditableView.ToAndroidColor(definition.Style.Borders.Body.Tint);
                        majorTickPaint.StrokeWidth = definition.Style.Borders.Body.Opacity;
                    }

                    int tickCount = ComputeTickCount();

                    float angle = definition.Style.Gradient.PrimaryColor;
                    float sweep = definition.Style.Gradient.SecondaryColor - definition.Style.Gradient.PrimaryColor;
                    // Example: a 270-degree sweep with 5 intervals puts majors every 54 degrees,
                    // and the four minor dividers add ticks 10.8, 21.6, 32.4 and 43.2 degrees past
                    // each major.
                    float tickStep = sweep / tickCount;
                    float minorTickStep = tickStep / (minorDividerCount + 1);

                    for (int tick = 0; tick <= tickCount; angle += tickStep, tick++)
                    {
                        PointF outerPoint, innerPoint, labelPoint;

                        // The last major is not followed by minor ticks, because no interval lies
                        // beyond it.
                        if (hasMinorTicks && tick < tickCount)
                        {
                            for (int minorTick = 0; minorTick < minorDividerCount; minorTick++)
                            {
                                // Tick lengths include the arc stroke width so the ticks reach
                                // through the base arc.
                                float minorLength = definition.Style.Borders.Header.Blur + definition.Style.Borders.Background.Scale;
                                float minorAngle = angle + minorTickStep * (minorTick + 1);
                                ComputeTickPoints(tickBounds, minorAngle, minorLength, 0, out outerPoint, out innerPoint, out labelPoint);

                                canvas.DrawLine(outerPoint.X, outerPoint.Y, innerPoint.X, innerPoint.Y, minorTickPaint);
                            }
                        }
                        float majorLength = definition.Style.Borders.Body.Blur + definition.Style.Borders.Background.Scale;
                        // A negative offset moves the label outward from the tick's inner end;
                        // adding half the text size pulls it back in by half a line.
                        float labelOffset = -0.75f * definition.Style.Borders.Border.Radius * bounds.Width();
                        if (labelPaint != null)
                        {
                            labelOffset += 0.5f * labelPaint.TextSize;
                        }

                        ComputeTickPoints(tickBounds, angle, majorLength, labelOffset, out outerPoint, out innerPoint, out labelPoint);

                        if (hasMajorTicks)
                        {
                            canvas.DrawLine(outerPoint.X, outerPoint.Y, innerPoint.X, innerPoint.Y, majorTickPaint);
                        }

                        if (hasLabels)
                        {
                            double tickValue = GetTickValue(tick, tickCount);

                            // Labels for values outside the bounds are skipped.
                            if (tickValue >= definition.Caption && tickValue <= definition.TextModeValue)
                            {
                                // On a full-circle scale the last tick falls on the first, so its
                                // label is left out and the spot does not get two labels.
                                if (Math.Abs(sweep) != 360 || tick != tickCount)
                                {
                                    // The label divides the tick value by the integer value of the
                                    // scale kind in definition.Label. It rounds to the number of
                                    // decimals given by TextModeValue read through the
                                    // StyleDefinition cast. Math.Round rounds halves to even, so
                                    // 2500 with divisor 1000 and 0 decimals prints 2.
                                    string labelText = Math.Round(tickValue / (int)definition.Label, (int)((StyleDefinition)definition).TextModeValue).ToString();
                                    using (Path labelPath = new Path())
                                    {
                                        // The text lies on a horizontal path centred on the label
                                        // point. When Border.Rounded is set, the canvas is first
                                        // rotated about that point by the tick angle, so the text
                                        // follows the dial.
                                        float halfWidth = 0.5f * labelPaint.MeasureText(labelText);

                                        labelPath.MoveTo(labelPoint.X - halfWidth, labelPoint.Y);
                                        labelPath.LineTo(labelPoint.X + halfWidth, labelPoint.Y);

                                        // Save and Restore keep the rotation from reaching later
                                        // ticks and labels.
                                        canvas.Save();
                                        try
                                        {
                                            if (definition.Style.Borders.Border.Rounded)
                                            {
                                                canvas.Rotate(angle, labelPoint.X, labelPoint.Y);
                                            }

                                            canvas.DrawTextOnPath(labelText, labelPath, 0, 0, labelPaint);
                                        }
                                        finally
                                        {
                                            canvas.Restore();
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                finally
                {
                    // Each paint and the typeface is disposed even if drawing throws; those never
                    // created are still null and are skipped.
                    if (labelPaint != null)
                    {
                        labelPaint.Dispose();
                    }

                    if (labelTypeface != null)
                    {
                        labelTypeface.Dispose();
                    }

                    if (minorTickPaint != null)
                    {
                        minorTickPaint.Dispose();
                    }

                    if (majorTickPaint != null)
                    {
                        majorTickPaint.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Fills one ring segment per color stop, from stop.Position to stop.Value, between the
        /// radius fractions Label.Angle and Label.OffsetX. When Label.OffsetY is positive, it is
        /// used as the stroke width for an outline in Label.ShadowColor. Each band path is created
        /// and disposed within its own stop.
        /// </summary>
        private void DrawColorStops(Canvas canvas, RectF bounds)
        {
            if (definition.Style.Label != null && definition.Style.Label.Stops.Count > 0)
            {
                foreach (ColorStop stop in definition.Style.Label.Stops)
                {
                    using (Path bandPath = CreateBandPath(bounds, definition.Style.Label.Angle, definition.Style.Label.OffsetX, stop.Position, stop.Value, null))
                    {
                        using (Paint bandPaint = new Paint(PaintFlags.AntiAlias))
                        {
                            bandPaint.SetStyle(Paint.Style.Fill);
                            bandPaint.Color = EditableView.ToAndroidColor(stop.Color);
                            canvas.DrawPath(bandPath, bandPaint);

                            if (definition.Style.Label.OffsetY > 0.0f)
                            {
                                bandPaint.SetStyle(Paint.Style.Stroke);
                                bandPaint.Color = EditableView.ToAndroidColor(definition.Style.Label.ShadowColor);
                                bandPaint.StrokeWidth = definition.Style.Label.OffsetY;
                                canvas.DrawPath(bandPath, bandPaint);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives three points along one ray of the ellipse inscribed in bounds: the outer point on
        /// its edge, the inner point moved in by depth, and the label point moved in a further
        /// labelOffset. The angle is converted to radians after subtracting 90, so 0 is the top.
        /// Angle 90 gives radians 0 and the outer point (centerX+radiusX, centerY), the right edge.
        /// </summary>
        protected void ComputeTickPoints(RectF bounds, float angle, float depth, float labelOffset, out PointF outerPoint, out PointF innerPoint, out PointF labelPoint)
        {
            float centerX = bounds.CenterX();
            float centerY = bounds.CenterY();
            float radiusX = 0.5f * bounds.Width();
            float radiusY = 0.5f * bounds.Height();
            double radians = 0.017453292519943295 * (angle - 90);
            float sinRotation = (float)Math.Sin(radians);
            float cosRotation = (float)Math.Cos(radians);

            outerPoint = new PointF(centerX + radiusX * cosRotation, centerY + radiusY * sinRotation);

            // The same depth comes off both radii, so ticks keep one length even on a non-circular
            // ellipse.
            radiusX -= depth;
            radiusY -= depth;
            innerPoint = new PointF(centerX + radiusX * cosRotation, centerY + radiusY * sinRotation);

            radiusX -= labelOffset;
            radiusY -= labelOffset;
            // The label point is lowered by half of BorderWidth times the bounds height.
            labelPoint = new PointF(centerX + radiusX * cosRotation, centerY + radiusY * sinRotation + 0.5f * definition.Style.Borders.Border.BorderWidth * bounds.Height());
        }

        /// <summary>
        /// Same edge point as the outer point in ComputeTickPoints, without the inward offsets; it
        /// anchors the min/max markers.
        /// </summary>
        private PointF GetEdgePoint(RectF bounds, float angle)
        {
            float centerX = bounds.CenterX();
            float centerY = bounds.CenterY();
            float radiusX = 0.5f * bounds.Width();
            float radiusY = 0.5f * bounds.Height();
            double radians = 0.017453292519943295 * (angle - 90);
            float sinRotation = (float)Math.Sin(radians);
            float cosRotation = (float)Math.Cos(radians);

            return new PointF(centerX + radiusX * cosRotation, centerY + radiusY * sinRotation); // Rotation
        }

        /// <summary>
        /// Draws the title and caption at positions given as fractions of the view size. Elsewhere
        /// definition.Label is the scale kind, but through the StyleDefinition cast Label and
        /// Caption are strings. Each text is skipped when it is null or empty.
        /// </summary>
        private void DrawLabels(Canvas canvas)
        {
            if (!string.IsNullOrEmpty(((StyleDefinition)definition).Label))
            {
                using (Paint titlePaint = new Paint(PaintFlags.AntiAlias))
                {
                    titlePaint.Color = EditableView.ToAndroidColor(definition.Style.Gradient.OctonaryColor);
                    titlePaint.TextAlign = Paint.Align.Center;
                    titlePaint.TextSize = definition.Style.Gradient.QuinaryWidth * Width;

                    using (Typeface typeface = CreateNormalTypeface())
                    {
                        titlePaint.SetTypeface(typeface);
                        float top = definition.Style.Gradient.SenaryWidth * Height;
                        float x = definition.Style.Gradient.SeptenaryWidth * Width;
                        // Subtracting the ascent, which is negative, turns the top coordinate into
                        // a baseline so the top of the text lands at top.
                        canvas.DrawText(((StyleDefinition)definition).Label, x, top - titlePaint.Ascent(), titlePaint);
                    }
                }
            }

            if (!string.IsNullOrEmpty(((StyleDefinition)definition).Caption))
            {
                using (Paint captionPaint = new Paint(PaintFlags.AntiAlias))
                {
                    captionPaint.TextAlign = Paint.Align.Center;
                    captionPaint.Color = EditableView.ToAndroidColor(((GlowEffect)definition.Style.Gradient).PrimaryColor);
                    captionPaint.TextSize = ((GlowEffect)definition.Style.Gradient).SecondaryColor * Width;

                    using (Typeface typeface = CreateNormalTypeface())
                    {
                        captionPaint.SetTypeface(typeface);
                        float ascent = captionPaint.Ascent();
                        float top = ((GlowEffect)definition.Style.Gradient).PrimaryWidth * Height;
                        float x = ((GlowEffect)definition.Style.Gradient).TertiaryColor * Width;
                        canvas.DrawText(((StyleDefinition)definition).Caption, x, top - ascent, captionPaint);

                        // For any scale kind other than Unity, a second line with the kind's
                        // integer value is drawn one line height, descent minus ascent, below the
                        // caption.
                        if (definition.Label != ChartScaleKind.Unity)
                        {
                            float scaleTop = top + captionPaint.Descent() - ascent;
                            canvas.DrawText(string.Format(StringTable.DecodeText27(), (int)definition.Label), x, scaleTop - ascent, captionPaint);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the value text, then the value band and needle at the value clamped to the bounds,
        /// and finally the hub over the needle.
        /// </summary>
        private void DrawValue(Canvas canvas, RectF bounds)
        {
            if (definition.Style.Gradient.ValueVisible)
            {
                using (Paint textPaint = new Paint(PaintFlags.AntiAlias))
                {
                    textPaint.Color = EditableView.ToAndroidColor(((GlowEffect)definition.Style.Gradient).QuaternaryColor);
                    textPaint.TextAlign = Paint.Align.Center;

                    using (Typeface typeface = CreateNormalTypeface())
                    {
                        textPaint.SetTypeface(typeface);
                        textPaint.TextSize = definition.Style.Gradient.SecondaryWidth * Width;
                        // The format string is definition.CurrentText. The text is centred along a
                        // path from 5% to 95% of the view width, at a height of Gradient.Enabled
                        // times the view height. Passing -ascent as the vertical offset makes that
                        // height mark the top of the text.
                        string valueText = animatedValue.ToString(definition.CurrentText);

                        EditableView.ResetPath(ref valueTextPath);

                        float baseline = definition.Style.Gradient.Enabled * Height;
                        valueTextPath.MoveTo(0.05f * Width, baseline);
                        valueTextPath.LineTo(0.95f * Width, baseline);

                        canvas.DrawTextOnPath(valueText, valueTextPath, 0, -textPaint.Ascent(), textPaint); // Removes some of this blank space above panels containing text.
                    }
                }
            }
            // The filter can leave animatedValue outside the bounds; with bounds 20..100, an
            // animated value of 0 is drawn at 20.
            double confinedValue = animatedValue;
            if (animatedValue < definition.Caption)
            {
                confinedValue = definition.Caption;
            }
            else if (animatedValue > definition.TextModeValue)
            {
                confinedValue = definition.TextModeValue;
            }

            if (definition.Style.Label != null && definition.Style.Label.IsEnabled)
            {
                // The band runs from the lower bound to the clamped value. It reuses
                // valueBandPath, which CreateBandPath resets instead of reallocating once the path
                // exists.
                valueBandPath = CreateBandPath(bounds, definition.Style.Label.BlurRadius, definition.Style.Label.Spread, definition.Caption, confinedValue, valueBandPath);

                using (Paint bandPaint = new Paint(PaintFlags.AntiAlias))
                {
                    bandPaint.SetStyle(Paint.Style.Fill);
                    bandPaint.Color = EditableView.ToAndroidColor(definition.Style.Label.HighlightColor);
                    canvas.DrawPath(valueBandPath, bandPaint);

                    if (definition.Style.Label.Intensity > 0.0f)
                    {
                        bandPaint.SetStyle(Paint.Style.Stroke);
                        bandPaint.Color = EditableView.ToAndroidColor(definition.Style.Label.OutlineColor);
                        bandPaint.StrokeWidth = definition.Style.Label.Intensity;
                        canvas.DrawPath(valueBandPath, bandPaint);
                    }
                }
            }

            // Through the LabelStyle cast Face.Enabled is a flag, while below it serves as the hub
            // radius fraction.
            if (definition.Style.Face != null && ((LabelStyle)definition.Style.Face).Enabled)
            {
                double needleAngle = ValueToAngle(confinedValue);
                DrawNeedle(canvas, bounds, needleAngle, definition.Style.Face.TextColor);

                if (definition.Style.Face.ShowShadow)
                {
                    // The shadow needle points the opposite way, 180 degrees from the main one, in
                    // ShadowColor.
                    double oppositeAngle = needleAngle - 180;
                    DrawNeedle(canvas, bounds, oppositeAngle, definition.Style.Face.ShadowColor);
                }
                // The hub is centred on the view rather than on bounds. It is filled in
                // Face.Height's color, then outlined in Face.Padding's color with Face.Width as
                // the stroke width.
                using (Paint hubPaint = new Paint(PaintFlags.AntiAlias))
                {
                    float centerX = 0.5f * Width;
                    float centerY = 0.5f * Height;
                    float radius = definition.Style.Face.Enabled * Width;
                    hubPaint.Color = EditableView.ToAndroidColor(definition.Style.Face.Height);
                    hubPaint.SetStyle(Paint.Style.Fill);
                    canvas.DrawCircle(centerX, centerY, radius, hubPaint);

                    hubPaint.Color = EditableView.ToAndroidColor(definition.Style.Face.Padding);
                    hubPaint.SetStyle(Paint.Style.Stroke);
                    hubPaint.StrokeWidth = definition.Style.Face.Width;
                    canvas.DrawCircle(centerX, centerY, radius, hubPaint);
                }
            }
        }

        /// <summary>
        /// Builds the needle pointing straight up from the view centre and rotates the canvas by
        /// the angle about that centre, so 0 degrees points to the top, as in ValueToAngle. The
        /// shape is a triangle: a flat edge baseWidth wide at tipY and a point on the centre line
        /// at centerY minus half of tailLength. It is filled in color, then outlined in
        /// Face.BackColor with Face.FontSize as the stroke width.
        /// </summary>
        private void DrawNeedle(Canvas canvas, RectF bounds, double angle, System.Drawing.Color color)
        {
            canvas.Save(); // Don't rotate whole figure permanently.

            try
            {
                canvas.Rotate((float)angle, 0.5f * Width, 0.5f * Height);
                EditableView.ResetPath(ref needlePath);
                float centerX = 0.5f * Width;
                float centerY = 0.5f * Height;
                float tipY = centerY - 0.5f * ((LabelStyle)definition.Style.Face).Width * Height;
                float tailLength = ((LabelStyle)definition.Style.Face).Height * bounds.Height();
                float baseWidth = ((LabelStyle)definition.Style.Face).Padding * Width;

                needlePath.MoveTo(centerX, tipY);
                needlePath.LineTo(centerX + 0.5f * baseWidth, tipY);
                needlePath.LineTo(centerX, centerY - 0.5f * tailLength);
                needlePath.LineTo(centerX - 0.5f * baseWidth, tipY);
                needlePath.LineTo(centerX, tipY);

                using (Paint needlePaint = new Paint(PaintFlags.AntiAlias))
                {
                    needlePaint.Color = EditableView.ToAndroidColor(color);
                    needlePaint.SetStyle(Paint.Style.Fill);
                    canvas.DrawPath(needlePath, needlePaint);

                    needlePaint.Color = EditableView.ToAndroidColor(definition.Style.Face.BackColor);
                    needlePaint.SetStyle(Paint.Style.Stroke);
                    needlePaint.StrokeWidth = definition.Style.Face.FontSize;
                    canvas.DrawPath(needlePath, needlePaint);
                }
            }
            finally
            {
                canvas.Restore();
            }
        }

        /// <summary>
        /// Only when Gradient.PrimaryWidth is set, draws markers at the smoothed min and max on the
        /// same inset ellipse the ticks use. The RectF from GetInsetBounds is disposed here.
        /// </summary>
        private void DrawMinMaxMarkers(Canvas canvas, RectF bounds)
        {
            if (definition.Style.Gradient.PrimaryWidth)
            {
                using (RectF markerBounds = GetInsetBounds(bounds))
                {
                    DrawMarker(canvas, markerBounds, displayedMinValue, definition.Style.Gradient.TertiaryColor);
                    DrawMarker(canvas, markerBounds, displayedMaxValue, definition.Style.Gradient.QuaternaryColor);
                }
            }
        }

        /// <summary>
        /// Draws a chevron at the edge point for the value. The canvas is rotated by the value's
        /// angle about that point, and the shape is built as if at the top of the dial. Its apex
        /// sits 2.25 pixels inside the edge, and its arms spread 4% of the width and reach 4.5% of
        /// the height inward.
        /// </summary>
        private void DrawMarker(Canvas canvas, RectF bounds, double value, System.Drawing.Color color)
        {
            float angle = (float)ValueToAngle(value);

            canvas.Save(); // Don't rotate whole figure permanently.

            try
            {
                float markerWidth = 0.04f * Width;
                float markerHeight = 0.09f * Height;
                float markerLineThickness = 4.5f;

                PointF edgePoint = GetEdgePoint(bounds, angle);
                canvas.Rotate(angle, edgePoint.X, edgePoint.Y);
                EditableView.ResetPath(ref markerPath);
                markerPath.MoveTo(edgePoint.X + 0.5f * markerWidth, edgePoint.Y + 0.5f * markerHeight);
                markerPath.LineTo(edgePoint.X, edgePoint.Y + 0.5f * markerLineThickness);
                markerPath.LineTo(edgePoint.X - 0.5f * markerWidth, edgePoint.Y + 0.5f * markerHeight);

                using (Paint markerPaint = new Paint(PaintFlags.AntiAlias))
                {
                    markerPaint.Color = EditableView.ToAndroidColor(color);
                    markerPaint.SetStyle(Paint.Style.Stroke);
                    markerPaint.StrokeWidth = markerLineThickness;
                    markerPaint.StrokeJoin = Paint.Join.Round;
                    canvas.DrawPath(markerPath, markerPaint);
                }
            }
            finally
            {
                canvas.Restore();
            }
        }

        /// <summary>
        /// Builds a closed ring segment between two radii, given as fractions of the bounds width,
        /// from the angle of startValue to the angle of endValue. Both arc rects are inset by the
        /// width on both axes, so the segment stays circular on non-square bounds; the end points
        /// are placed about the view centre. An existing path is reset and returned, while null
        /// allocates a new one for the caller.
        /// </summary>
        private Path CreateBandPath(RectF bounds, float outerFraction, float innerFraction, double startValue, double endValue, Path path = null)
        {
            float boundsWidth = bounds.Width();

            if (path == null)
            {
                path = new Path();
            }
            else
            {
                path.Reset();
            }

            float innerRadius = 0.5f * innerFraction * boundsWidth;
            float outerRadius = 0.5f * outerFraction * boundsWidth;
            RectF innerRect = new RectF(bounds);
            innerRect.Inset(0.5f * boundsWidth - innerRadius, 0.5f * boundsWidth - innerRadius);
            RectF outerRect = new RectF(bounds);
            outerRect.Inset(0.5f * boundsWidth - outerRadius, 0.5f * boundsWidth - outerRadius);

            // Points use x = cx + r·sin and y = cy − r·cos, the same top-based clockwise angles,
            // while the arcs subtract 90 for Android's 3 o'clock origin. Example: bounds 0..100
            // over -135..135, with start 0 and end 50, give an inner arc from -135 sweeping 135
            // degrees, then an outer arc sweeping back by the same amount.
            double startAngle = ValueToAngle(startValue);
            double startRadians = startAngle * Math.PI / 180;
            double startCos = Math.Cos(startRadians);
            double startSin = Math.Sin(startRadians);
            double endAngle = ValueToAngle(endValue);
            double endRadians = endAngle * Math.PI / 180;
            double endCos = Math.Cos(endRadians);
            double endSin = Math.Sin(endRadians);

            float innerX = 0.5f * Width + (float)(innerRadius * startSin);
            float innerY = 0.5f * Height - (float)(innerRadius * startCos);
            float outerX = 0.5f * Width + (float)(outerRadius * endSin);
            float outerY = 0.5f * Height - (float)(outerRadius * endCos);

            path.MoveTo(innerX, innerY);
            // AddArc opens its own contour at the inner start point; LineTo and ArcTo then
            // continue from the arc's end and close back at the start.
            path.AddArc(innerRect, (float)startAngle - 90, (float)(endAngle - startAngle));
            path.LineTo(outerX, outerY);
            path.ArcTo(outerRect, (float)endAngle - 90, (float)(startAngle - endAngle));
            path.LineTo(innerX, innerY);

            return path;
        }

        /// <summary>
        /// The drawing order sets the stacking: color bands first, ticks and labels over them, then
        /// the title and caption.
        /// </summary>
        protected override void DrawOverlay(Canvas canvas, RectF totalBounds, RectF bounds)
        {
            DrawColorStops(canvas, bounds);
            DrawTicks(canvas, bounds);
            DrawLabels(canvas);
        }

        /// <summary>
        /// Shrinks bounds about their centre to the fraction Borders.Background.Alpha of their
        /// size, or returns an equal copy when Borders is null. An Alpha of 0.9 on a 200-wide box
        /// insets 10 per side, leaving 180. The result is always a new RectF.
        /// </summary>
        protected RectF GetInsetBounds(RectF bounds)
        {
            float arcScale = definition.Style.Borders == null ? 1 : definition.Style.Borders.Background.Alpha;
            float insetX = 0.5f * (1 - arcScale) * bounds.Width();
            float insetY = 0.5f * (1 - arcScale) * bounds.Height();

            RectF inset = new RectF(bounds);
            inset.Inset(insetX, insetY);

            return inset;
        }

        /// <summary>
        /// Value text, band, needle and hub come first, with the min/max markers drawn above them.
        /// </summary>
        protected override void DrawContent(Canvas canvas, RectF bounds)
        {
            DrawValue(canvas, bounds);
            DrawMinMaxMarkers(canvas, bounds);
        }

        /// <summary>
        /// When the definition changes, the needle filter restarts at mid-scale and the view
        /// redraws. Exceptions are logged instead of being thrown back into the code that raised
        /// Changed.
        /// </summary>
        private void OnDefinitionChanged(object sender, EventArgs e)
        {
            try
            {
                CenterValue();
                Invalidate(true);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        static DashboardGauge2()
        {
            minorDividerCount = 4;
        }
    }
}
