/*
 * Draws an arc-shaped Android gauge and animates its readout. OnDraw paints the static layers
 * through DrawBackground: face, rail, colored bands, ticks with labels, then title and units.
 * DrawValue then paints the numeric readout and the value bar on top. A new target goes through
 * the Lower setter, which clamps it into plotValue; each IsInteractive call steps the smoothing
 * filter towards that target and stores the result in animatedValue, which DrawValue renders. The
 * geometric helpers take their angles and circle placement from the edge orientation in
 * configuration.Style.Display.SecondaryColor, and the constructor's Changed subscription must be
 * removed by ReleaseResources.
 */
using System;
using Android.Graphics;
using Android.Views;
using App.Helpers;
using App.Localization;
using WelmeBex.Mobile.Applications;

namespace App.Gauges
{
    /// <summary>
    /// Registers the class with the Android runtime under the Java-side name given in the
    /// attribute.
    /// </summary>
    [Android.Runtime.Register("agv")]
    internal sealed class DashboardGauge : EditableView
    {
        /// <summary>
        /// The value currently drawn by the gauge.  It follows <see cref="Lower"/> while the gauge animates.
        /// </summary>
        private double animatedValue;

        /// <summary>
        /// A value to convert the radius of a circle to a distance along the diagonal of
        /// an inscribed square.  The value approximates 1/sqrt(2).
        /// </summary>
        private const float InscribedSquareFactor = 0.707f;

        /// <summary>
        /// The backing field for <see cref="ScaleFactor"/>.
        /// </summary>
        private ChartSeries configuration;

        /// <summary>
        /// The backing field for <see cref="Lower"/>.
        /// </summary>
        private double plotValue;

        /// <summary>
        /// A bitmap used as a background for the gauge.
        /// </summary>
        private Bitmap backgroundBitmap;

        private const int PreferredEdgeLength = 4;

        /// <summary>
        /// A path onto which texts can be drawn.
        /// </summary>
        private Path valuePath;

        /// <summary>
        /// A path holding the value bar.
        /// </summary>
        private Path targetPath;

        /// <summary>
        /// Moves the drawn value smoothly towards <see cref="Lower"/>.
        /// </summary>
        private Smoothing.AlphaBetaFilter valueFilter;

        /// <summary>
        /// Gets the property that configures how the dashboard gauge will display its value.
        /// </summary>
        internal new ChartSeries ScaleFactor
        {
            get
            {
                return this.configuration;
            }
        }

        /// <summary>
        /// Gets or sets the value to be displayed by the dashboard gauge's readout.
        /// </summary>
        /// <remarks>
        /// The value is clamped to the minimum/maximum range.
        /// </remarks>
        internal override double Lower
        {
            get
            {
                return this.plotValue;
            }

            set
            {
                // The comparison uses the raw incoming value, so a repeated out-of-range value
                // such as 130 still passes this test each time and is clamped again to the same
                // stored result (100 when TextModeValue is 100).
                if (this.plotValue != value)
                {
                    //
                    // Clamp the value
                    //

                    if (value < this.configuration.Caption)
                    {
                        // Caption acts as the lower bound here and TextModeValue as the upper one,
                        // so with a 0..100 range a value of -5 is stored as 0.
                        value = this.configuration.Caption;
                    }
                    else if (value > this.configuration.TextModeValue)
                    {
                        value = this.configuration.TextModeValue;
                    }

                    // Only the clamped target is stored; the drawn value catches up later through
                    // IsInteractive, so the caller must keep calling IsInteractive (or
                    // SyncSmoothedValue) for the change to appear.
                    this.plotValue = value;
                }
            }
        }

        /// <summary>
        /// Sets the value to be displayed by the dashboard gauge's readout.
        /// </summary>
        internal override double Upper
        {
            set
            {
                // The value goes only to the smoothing filter's Update and leaves plotValue alone,
                // so it reaches the display only through later Step calls in IsInteractive; there
                // is no getter.
                this.valueFilter.Update(value);
            }
        }

        /// <summary>
        /// Gets the starting angle of the display, in degrees.
        /// </summary>
        internal new float SnapPrecision
        {
            get
            {
                // Angles here are in degrees with 0 at twelve o'clock, growing clockwise, which is
                // why drawing code subtracts 90 before handing them to Android arc calls, whose 0
                // lies at three o'clock.
                return GetStartAngle(this.configuration.Style.Display.SecondaryColor);
            }
        }

        /// <summary>
        /// Gets the ending angle of the display, in degrees.
        /// </summary>
        internal float EndAngle
        {
            get
            {
                // Paired with SnapPrecision; EndAngle minus SnapPrecision is the signed sweep, +90
                // for Left and Top and -90 for Right and Bottom.
                return GetEndAngle(this.configuration.Style.Display.SecondaryColor);
            }
        }

        /// <summary>
        /// Sets the value to be displayed by the dashboard gauge's readout to the center of its range.
        /// </summary>
        internal void ResetToCenter()
        {
            // Example: with Caption 20 and TextModeValue 120 the filter restarts at 0.5 * 100 + 20
            // = 70; plotValue itself is not changed.
            this.valueFilter.Reset(0.5 * (this.configuration.TextModeValue - this.configuration.Caption) + this.configuration.Caption);
        }

        /// <summary>
        /// Advances an animation step.
        /// </summary>
        /// <returns>
        /// <c>true</c> if the animation has not completed; otherwise, <c>false</c>.
        /// </returns>
        internal override bool IsInteractive()
        {
            // The return value drives the animation loop: true asks for another frame.
            var animate = true;

            // Each call advances the filter one step towards the clamped target, so the animation
            // speed depends on how often the caller invokes this method.
            this.animatedValue = this.valueFilter.Step(this.plotValue);

            var error = Math.Abs(this.plotValue - this.animatedValue);

            // An error below 0.0001 counts as finished, and false ends the animation.
            if (error < 0.0001)
            {
                animate = false;
            }
            else if (error < 0.01)
            {
                // Between 0.0001 and 0.01 the displayed value snaps to the target but true is
                // still returned, so one more frame is drawn. For example, target 50 with step
                // result 49.995 gives an error of 0.005, so 50 is shown; the next Step call
                // overwrites this value again.
                this.animatedValue = this.plotValue;
            }

            return animate;
        }

        /// <summary>
        /// Maps the edge orientation to the start of the scale in gauge degrees: Left -135, Right
        /// 135, Top -45, Bottom 225. Any other value falls back to -135, the Left start. Each arc
        /// spans a quarter circle centred on nine, three, twelve or six o'clock respectively.
        /// </summary>
        private float GetStartAngle(ColorScheme x)
        {
            switch (x)
            {
                case ColorScheme.Left:
                    return -0.75f * 180f;
                case ColorScheme.Right:
                    return 0.75f * 180f;
                case ColorScheme.Top:
                    return -0.25f * 180f;
                case ColorScheme.Bottom:
                    return 1.25f * 180f;
            }

            return -0.75f * 180f;
        }

        /// <summary>
        /// Companion to GetStartAngle: Left -45, Right 45, Top 45, Bottom 135, with -45 as the
        /// fallback. Right and Bottom therefore run backwards (135 to 45 and 225 to 135), which is
        /// why the text-drawing code special-cases them.
        /// </summary>
        private float GetEndAngle(ColorScheme x)
        {
            switch (x)
            {
                case ColorScheme.Left:
                    return -0.25f * 180f;
                case ColorScheme.Right:
                    return 0.25f * 180.0f;
                case ColorScheme.Top:
                    return 0.25f * 180.0f;
                case ColorScheme.Bottom:
                    return 0.75f * 180f;
            }

            return -0.25f * 180f;
        }

        /// <summary>
        /// Chooses how many major segments split the range so that tick steps fall on round
        /// numbers. The width is divided by a power of ten near a tenth of it, then the count is
        /// thinned or doubled. Width 100 gives quantization 10 and 10 quanta, halved to 5. Width 30
        /// gives quantization 1 and 30 quanta, divided by 5 to 6. Width 5 gives 5, which is kept.
        /// </summary>
        private int GetSegmentCount()
        {
            var width = this.configuration.TextModeValue - this.configuration.Caption;

            int numSegments;

            // Subtracting 1 aims at about ten quanta across the range; rounding the exponent then
            // picks the nearest power of ten.
            double magnitude = Math.Log10(width) - 1.0;

            double quantization = Math.Pow(10.0, Math.Round(magnitude));

            numSegments = (int)(width / quantization);

            // The reductions keep the label count readable, dividing by 10, 5 or 2 according to
            // the size band the count falls in.
            if (numSegments >= 50)
            {
                numSegments = numSegments / 10;
            }
            else if (numSegments >= 20)
            {
                numSegments = numSegments / 5;
            }
            else if (numSegments >= 10)
            {
                numSegments = numSegments / 2;
            }
            else if (numSegments <= 4)
            {
                // Counts of four or fewer are doubled: width 0.4 has log10 about -0.4, so the
                // exponent rounds to -1, the quantization is 0.1, and the 4 quanta become 8
                // segments.
                numSegments = numSegments * 2;
            }

            return numSegments;
        }

        /// <summary>
        /// Computes the value of a gauge tick.
        /// </summary>
        /// <param name="index">
        /// The index of tick to be computed.
        /// </param>
        /// <param name="numSegments">
        /// The number of segments into which the gauge value range has been divided.
        /// </param>
        /// <returns>
        /// The value of the specified tick.
        /// </returns>
        private double GetTickValue(int index, int numSegments)
        {
            // Linear interpolation over the range: index 2 of 5 segments on 20..120 yields 100 * 2
            // / 5 + 20 = 60. Index 0 gives Caption and index numSegments gives TextModeValue.
            return (this.configuration.TextModeValue - this.configuration.Caption) * index / numSegments + this.configuration.Caption;
        }

        /// <summary>
        /// Transforms a value from the gauge data space into the angle data space.
        /// </summary>
        /// <param name="x">
        /// The value to be transformed.
        /// </param>
        /// <returns>
        /// The value in the angle space.
        /// </returns>
        private double ValueToAngle(double x)
        {
            // A range narrower than 0.001 would make the division below blow up, so every value
            // then maps to the start angle.
            if (Math.Abs(this.configuration.TextModeValue - this.configuration.Caption) < 0.001)
            {
                return this.SnapPrecision;
            }

            var width = this.EndAngle - this.SnapPrecision;

            // Linear map from value to gauge angle. For Left on 0..100 the sweep is 90, so 50 maps
            // to 50 * 90 / 100 - 135 = -90, the nine o'clock point; 0 maps to -135 and 100 to -45.
            return ((x - this.configuration.Caption) * width / (this.configuration.TextModeValue - this.configuration.Caption)) + this.SnapPrecision;
        }

        /// <summary>
        /// Returns the readout anchor as fractions of the view size, which DrawValue multiplies by
        /// Dimension and VerticalDimension. An orientation outside the four cases leaves the empty
        /// point (0, 0).
        /// </summary>
        private System.Drawing.PointF GetReadoutBaseLocation()
        {
            var location = System.Drawing.PointF.Empty;

            switch (this.configuration.Style.Display.SecondaryColor)
            {
                case ColorScheme.Left:
                    location.X = 0.38000003f;
                    location.Y = 0.50f;
                    break;
                case ColorScheme.Right:
                    location.X = 0.04f;
                    location.Y = 0.50f;
                    break;
                case ColorScheme.Top:
                    location.X = 0.50f;
                    location.Y = 0.35000002f;
                    break;
                case ColorScheme.Bottom:
                    location.X = 0.50f;
                    location.Y = 0.04f;
                    break;
            }

            return location;
        }

        private System.Drawing.PointF GetReadoutLocation()
        {
            var location = this.GetReadoutBaseLocation();

            // The Display members QuinaryColor and Enabled are added as fractional offsets, moving
            // the readout away from its per-orientation base position.
            location.X += this.configuration.Style.Display.QuinaryColor;
            location.Y += this.configuration.Style.Display.Enabled;

            return location;
        }

        /// <summary>
        /// Same scheme as the readout: per-orientation base fractions plus the Display members
        /// TertiaryColor and PrimaryWidth as offsets. DrawLetterings scales the result to pixels.
        /// </summary>
        private System.Drawing.PointF GetUnitsLocation()
        {
            var location = System.Drawing.PointF.Empty;

            switch (this.configuration.Style.Display.SecondaryColor)
            {
                case ColorScheme.Left:
                    location.X = 0.30100003f;
                    location.Y = 0.88000005f;
                    break;
                case ColorScheme.Right:
                    location.X = 0.12f;
                    location.Y = 0.88000005f;
                    break;
                case ColorScheme.Top:
                    location.X = 0.098f;
                    location.Y = 0.34899998f;
                    break;
                case ColorScheme.Bottom:
                    location.X = 0.098f;
                    location.Y = 0.052f;
                    break;
            }

            location.X += this.configuration.Style.Display.TertiaryColor;
            location.Y += this.configuration.Style.Display.PrimaryWidth;

            return location;
        }

        /// <summary>
        /// Shrinks one of the suggested sizes so the gauge keeps its measured aspect ratio while
        /// fitting inside both limits. Any orientation outside the four cases leaves both sizes
        /// untouched.
        /// </summary>
        public override void FinalizeLayoutSize(ref float suggestedWidth, ref float suggestedHeight)
        {
            switch (this.configuration.Style.Display.SecondaryColor)
            {
                // These are horizontal adjustments.
                case ColorScheme.Left:
                case ColorScheme.Right:
                    {
                        // For horizontal orientations the ratio is width over height. With ratio
                        // 0.5 and a 400 by 300 suggestion, the width becomes 150, which fits.
                        // Ratio 2 would give 600, which is too wide, so the height becomes 400 / 2
                        // = 200 instead.
                        var aspectRatio = MeasureHorizontalExtent();

                        var width = aspectRatio * suggestedHeight;

                        if (width < suggestedWidth)
                        {
                            // Height wins
                            suggestedWidth = width;
                        }
                        else
                        {
                            // Width wins
                            suggestedHeight = suggestedWidth / aspectRatio;
                        }

                        break;
                    }
                case ColorScheme.Top:
                case ColorScheme.Bottom:
                    {
                        // For vertical orientations the ratio is height over width, so the two
                        // sizes swap roles in the same comparison.
                        var aspectRatio = MeasureVerticalExtent();

                        var height = aspectRatio * suggestedWidth;

                        if (height < suggestedHeight)
                        {
                            // Width wins
                            suggestedHeight = height;
                        }
                        else
                        {
                            // Height wins
                            suggestedWidth = suggestedHeight / aspectRatio;
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="DashboardGauge" /> class.
        /// </summary>
        public DashboardGauge(ContextHolder context, ChartSeries configuration, PanelLayoutLocation panelLayoutLocation)
            : base(context.Context)
        {
            // A null configuration is replaced with a default ChartSeries so that later code can
            // dereference it.
            if (configuration == null)
            {
                configuration = new ChartSeries();
            }

            this.configuration = configuration;

            // A null layout location is replaced with a new default one before it is stored in
            // layoutLocation.
            if (panelLayoutLocation == null)
            {
                panelLayoutLocation = new PanelLayoutLocation();
            }

            layoutLocation = panelLayoutLocation;

            // The subscription makes the configuration hold a reference to this view;
            // ReleaseResources removes it, so a discarded gauge should be released.
            this.configuration.Changed += this.OnConfigurationChanged;

            // Create the smoothing filter.
            this.valueFilter = new Smoothing.AlphaBetaFilter(GetSnapStep(AppCore.Preferences.ConnectionPreferences.DashboardGaugeSmoothing));
        }

        /// <summary>
        /// Performs required cleanup.
        /// </summary>
        internal override void ReleaseResources()
        {
            // Unsubscribing first keeps configuration changes from invalidating a view that is
            // being torn down.
            this.configuration.Changed -= this.OnConfigurationChanged;
            this.ReleaseBitmap(); // releases the bitmap, if any
        }

        /// <summary>
        /// Releases the base bitmap, if allocated.
        /// </summary>
        private void ReleaseBitmap()
        {
            // Setting the field to null after Dispose makes a second call do nothing; both
            // ReleaseResources and OnConfigurationChanged call this.
            if (this.backgroundBitmap != null)
            {
                this.backgroundBitmap.Dispose();
                this.backgroundBitmap = null;
            }
        }

        /// <summary>
        /// Gets the dimension, in pixels, of the gauge.
        /// </summary>
        private int Dimension
        {
            get
            {
                // The larger side is the size unit for the fractional style values. OnMeasure
                // requests a square view, so both sides normally match.
                return Math.Max(this.Width, this.Height);
            }
        }

        /// <summary>
        /// Gets the dimension, in pixels, of the gauge used for vertical measures.
        /// </summary>
        private int VerticalDimension
        {
            get
            {
                // Uses the same formula as Dimension, so a 300 by 500 view gives 500 for both.
                return Math.Max(this.Width, this.Height);
            }
        }

        /// <summary>
        /// Redraws the display.
        /// </summary>
        internal void Redraw()
        {
            // Invalidate only schedules OnDraw; the drawing itself happens later on the UI thread.
            this.Invalidate();
        }

        /// <summary>
        /// Forces the animated value to be synchronized with the plotting value.
        /// </summary>
        internal void SyncSmoothedValue()
        {
            // Unlike ResetToCenter, this changes only the displayed value and not the filter
            // state, so the next IsInteractive call replaces it with a new filter step.
            this.animatedValue = this.plotValue;
        }

        /// <summary>
        /// Draws the rail of the gauge.
        /// </summary>
        /// <param name="c">
        /// The canvas onto which to draw.
        /// </param>
        /// <param name="displayArea"></param>
        private void DrawRail(Canvas c, RectF displayArea)
        {
            // One anti-aliased paint is reused for both passes; only its shader changes.
            using (var paint1 = new Paint(PaintFlags.AntiAlias))
            {
                var leftColor = ToAndroidColor(this.configuration.Style.Display.SenaryColor);
                var rightColor = ToAndroidColor(this.configuration.Style.Display.SeptenaryColor);

                // With border false the outer arc sits at the full radius, giving the whole rail.
                using (var rightPath = GetRailPath(displayArea, false))
                {
                    // The gradient runs diagonally from (0.4 D, 0) to (0.6 D, VerticalDimension)
                    // and blends SenaryColor into SeptenaryColor; Clamp holds the end colors
                    // beyond that segment.
                    using (var gradient = new LinearGradient(0.4f * Dimension, 0.0f, 0.6f * Dimension, VerticalDimension, leftColor,
                                                             rightColor, Shader.TileMode.Clamp))
                    {
                        paint1.SetShader(gradient);
                        c.DrawPath(rightPath, paint1);
                    }
                }

                // A second pass with the colors reversed is drawn only when QuaternaryWidth is
                // positive; that width sets how far inward this path's outer arc starts.
                if (this.configuration.Style.Display.QuaternaryWidth > 0.0f)
                {
                    // With QuaternaryWidth 0.25, TertiaryWidth 0.1 and Dimension 500, the shift is
                    // 50, so GetRailPath moves the outer arc inward by (1 - 0.25) * 50 = 37.5
                    // pixels.
                    using (var leftPath = GetRailPath(displayArea, true))
                    {
                        using (var gradient = new LinearGradient(0.4f * Dimension, 0.0f, 0.6f * Dimension, VerticalDimension, rightColor,
                                                                 leftColor, Shader.TileMode.Clamp))
                        {
                            paint1.SetShader(gradient);
                            c.DrawPath(leftPath, paint1);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gets a path containing the border or fill of the gauge.
        /// </summary>
        /// <param name="rectangle">
        /// A rectangle containing the extent of the enclosing dashboard gauge. The rectangle is inset from the dimensions of
        /// the control to keep the display off the edge of the control.
        /// </param>
        /// <param name="border">
        /// <c>true</c> if the path should be for the border; <c>false</c> if the path should be for the
        /// fill.
        /// </param>
        /// <returns>
        /// The generated path.
        /// </returns>
        private Path GetRailPath(RectF rectangle, bool border)
        {
            // Android arcs measure 0 at three o'clock, so the gauge angles are moved back by 90
            // degrees for AddArc.
            var newStartAngle = this.SnapPrecision - 90.0f;
            var newEndAngle = this.EndAngle - 90.0f;

            // For the trigonometry, gauge angle θ becomes math angle 90° - θ, counted
            // counterclockwise from three o'clock, and y is subtracted because screen y grows
            // downward. A start of -135 gives 225°, so cos and sin are both about -0.707 and the
            // start point lies below-left of the center.
            var a1 = -this.SnapPrecision * Math.PI / 180.0 + Math.PI / 2.0;
            var a2 = -this.EndAngle * Math.PI / 180.0 + Math.PI / 2.0;

            var geometry = GetArcCircle(rectangle);
            var majorRadius = geometry.Radius;

            var sin1 = Math.Sin(a1);
            var cos1 = Math.Cos(a1);

            var sin2 = Math.Sin(a2);
            var cos2 = Math.Cos(a2);

            // For the fill (border false) deltaWidth is 0, so tipRadius equals majorRadius.
            var deltaWidth = border ? 1.0f - this.configuration.Style.Display.QuaternaryWidth : 0.0f;

            // TertiaryWidth is the rail thickness as a fraction of Dimension; the inner arc lies
            // at majorRadius minus this.
            var shiftWidth = this.configuration.Style.Display.TertiaryWidth * this.Dimension;

            var tipRadius = majorRadius - (deltaWidth * shiftWidth);

            var startX = geometry.CenterX + (float)(tipRadius * cos1);
            var startY = geometry.CenterY - (float)(tipRadius * sin1);

            var endX = geometry.CenterX + (float)(majorRadius * cos2);
            var endY = geometry.CenterY - (float)(tipRadius * sin2);

            var rectTip = new RectF(geometry.CenterX - tipRadius,
                                    geometry.CenterY - tipRadius,
                                    geometry.CenterX + tipRadius,
                                    geometry.CenterY + tipRadius);

            // PrimaryColor is used as a thickness fraction here: the depth of the flat feet at
            // both ends of the rail.
            var minorThickness = this.configuration.Style.Display.PrimaryColor * this.Dimension;

            var minorRadius = majorRadius - shiftWidth;

            var rectMinor = new RectF(geometry.CenterX - minorRadius,
                                      geometry.CenterY - minorRadius,
                                      geometry.CenterX + minorRadius,
                                      geometry.CenterY + minorRadius);

            var deltaX2 = (float)(cos2 * shiftWidth);
            var deltaY2 = (float)(sin2 * shiftWidth);

            var xpMinor = geometry.CenterX + (float)(minorRadius * cos1);
            var ypMinor = geometry.CenterY - (float)(minorRadius * sin1);

            var xpMinor2 = geometry.CenterX + (float)(minorRadius * cos2);
            var ypMinor2 = geometry.CenterY - (float)(minorRadius * sin2);

            var diff = newEndAngle - newStartAngle;

            var path = new Path();

            // The path runs along the outer arc, steps into a foot of depth minorThickness at the
            // end, returns along the inner arc backwards, adds the matching foot at the start and
            // closes. Left feet point right, Right feet left, Top feet down and Bottom feet up.
            // Any other orientation returns an empty path.
            switch (this.configuration.Style.Display.SecondaryColor)
            {
                case ColorScheme.Left:
                    path.AddArc(rectTip, newStartAngle, diff);
                    path.LineTo(endX - deltaX2 + minorThickness, endY);
                    path.LineTo(endX - deltaX2 + minorThickness, ypMinor2);
                    path.LineTo(endX - deltaX2, ypMinor2);
                    path.AddArc(rectMinor, newEndAngle, -diff);
                    path.LineTo(endX - deltaX2 + minorThickness, ypMinor);
                    path.LineTo(endX - deltaX2 + minorThickness, startY);
                    path.LineTo(xpMinor, startY);
                    path.Close();
                    break;
                case ColorScheme.Right:
                    path.AddArc(rectTip, newStartAngle, diff);
                    path.LineTo(endX - deltaX2 - minorThickness, endY);
                    path.LineTo(endX - deltaX2 - minorThickness, ypMinor2);
                    path.LineTo(endX - deltaX2, ypMinor2);
                    path.AddArc(rectMinor, newEndAngle, -diff);
                    path.LineTo(endX - deltaX2 - minorThickness, ypMinor);
                    path.LineTo(endX - deltaX2 - minorThickness, startY);
                    path.LineTo(xpMinor, startY);
                    path.Close();
                    break;
                case ColorScheme.Top:
                    // Here x uses tipRadius and y uses majorRadius, the reverse of the end point
                    // set above for the horizontal cases.
                    endX = geometry.CenterX + (float)(tipRadius * cos2);
                    endY = geometry.CenterY - (float)(majorRadius * sin2);

                    path.AddArc(rectTip, newStartAngle, diff);
                    path.LineTo(endX, endY + deltaY2 + minorThickness);
                    path.LineTo(xpMinor2, endY + deltaY2 + minorThickness);
                    path.LineTo(xpMinor2, endY + deltaY2);
                    path.AddArc(rectMinor, newEndAngle, -diff);
                    path.LineTo(xpMinor, endY + deltaY2 + minorThickness);
                    path.LineTo(startX, endY + deltaY2 + minorThickness);
                    path.LineTo(startX, startY);
                    path.Close();
                    break;
                case ColorScheme.Bottom:
                    endX = geometry.CenterX + (float)(tipRadius * cos2);
                    endY = geometry.CenterY - (float)(majorRadius * sin2);

                    path.AddArc(rectTip, newStartAngle, diff);
                    path.LineTo(endX, endY + deltaY2 - minorThickness);
                    path.LineTo(xpMinor2, endY + deltaY2 - minorThickness);
                    path.LineTo(xpMinor2, endY + deltaY2);
                    path.AddArc(rectMinor, newEndAngle, -diff);
                    path.LineTo(xpMinor, endY + deltaY2 - minorThickness);
                    path.LineTo(startX, endY + deltaY2 - minorThickness);
                    path.LineTo(startX, startY);
                    path.Close();
                    break;
                default:
                    break;
            }

            return path;
        }

        /// <summary>
        /// Computes a width ratio or a height ratio as approprite depending on the orientation of the layout, for the purpose
        /// of laying out gauge so that fits all the available space.
        /// </summary>
        /// <returns>
        /// The ratio.
        /// </returns>
        internal float MeasureHorizontalExtent()
        {
            // Measures in a unit square (0.01 to 0.99) instead of pixels, so the result is a pure
            // ratio.
            var rectangle = this.GetDisplayArea(false);

            ColorScheme newEdgeStyle;

            // Right is measured with Left's geometry, and any other orientation with Top's.
            newEdgeStyle = this.configuration.Style.Display.SecondaryColor == ColorScheme.Right ||
                           this.configuration.Style.Display.SecondaryColor == ColorScheme.Left
                               ? ColorScheme.Left
                               : ColorScheme.Top;

            // With 1 passed as the dimension, GetLineAllowance returns 1.707 * max(PrimaryColor,
            // 0.1) in the same unit space.
            var inflateSize = 1.0f;

            var geometry = GetArcCircle(rectangle, newEdgeStyle, inflateSize);
            var newStartAngle = this.GetStartAngle(newEdgeStyle);
            var newEndAngle = this.GetEndAngle(newEdgeStyle);
            // The constant converts degrees to radians; subtracting 90 moves to Android's
            // convention, where y grows downward.
            var a1 = 0.017453292519943295 * (newStartAngle - 90.0);
            var a2 = 0.017453292519943295 * (newEndAngle - 90.0);

            var x1 = (float)(geometry.CenterX + (geometry.Radius * Math.Cos(a1)));
            var x2 = (float)(geometry.CenterX + (geometry.Radius * Math.Cos(a2)));

            // Worked example for Left: the radius is 0.707 * 0.98 ≈ 0.693 and the center x ≈
            // 0.703. Both ends, at -135 and -45, have x ≈ 0.703 - 0.49 = 0.213. With PrimaryColor
            // 0.1 the allowance of 0.171 gives a width-to-height ratio of about 0.384.
            return (float)(Math.Max(x1, x2) + this.GetLineAllowance(inflateSize));
        }

        /// <summary>
        /// Computes a width ratio or a height ratio as approprite depending on the orientation of the layout, for the purpose
        /// of laying out gauge so that fits all the available space.
        /// </summary>
        /// <returns>
        /// The ratio.
        /// </returns>
        internal float MeasureVerticalExtent()
        {
            var rectangle = this.GetDisplayArea(false);

            ColorScheme newEdgeStyle;

            newEdgeStyle = this.configuration.Style.Display.SecondaryColor == ColorScheme.Top ||
                           this.configuration.Style.Display.SecondaryColor == ColorScheme.Bottom
                               ? ColorScheme.Top
                               : ColorScheme.Left;

            var inflateSize = 1.0f;
            var geometry = GetArcCircle(rectangle, newEdgeStyle, inflateSize);

            var newStartAngle = this.GetStartAngle(newEdgeStyle);
            var newEndAngle = this.GetEndAngle(newEdgeStyle);
            var a1 = 0.017453292519943295 * (newStartAngle - 90.0);
            var a2 = 0.017453292519943295 * (newEndAngle - 90.0);

            // Uses y instead of x. For Top the center y is about 0.703 and both ends, at -45 and
            // 45, have y ≈ 0.213, giving the same ratio of about 0.384 with PrimaryColor 0.1.
            var x1 = (float)(geometry.CenterY + (geometry.Radius * Math.Sin(a1)));
            var x2 = (float)(geometry.CenterY + (geometry.Radius * Math.Sin(a2)));

            return (float)(Math.Max(x1, x2) + this.GetLineAllowance(inflateSize));
        }

        /// <summary>
        /// Gets the square that encloses a circle.
        /// </summary>
        /// <param name="geometry">
        /// The circle.
        /// </param>
        private static RectF GetBoundingBox(ArcCircle geometry)
        {
            // Each call allocates a new RectF; DrawTicks, DrawLetterings and GetBandPath dispose
            // the ones they get.
            return new RectF(geometry.CenterX - geometry.Radius,
                             geometry.CenterY - geometry.Radius,
                             geometry.CenterX + geometry.Radius,
                             geometry.CenterY + geometry.Radius);
        }

        /// <summary>
        /// Draws ticks, which are radial lines that indicate values.
        /// </summary>
        /// <param name="c">
        /// The canvas onto which to draw.
        /// </param>
        /// <param name="displayAreaFull"></param>
        private void DrawTicks(Canvas c, RectF displayAreaFull)
        {
            Paint markPaint = null, minorMinorMarkPaint = null, minorMarkPaint = null;
            Typeface f = null;

            // The tick circle keeps the center of the full area's arc circle but takes its radius
            // from the inner area scaled by Background.Alpha, so the ticks sit inside the rail.
            var tickTiltDisplayArea = GetInnerArea(displayAreaFull);
            var geometryAll = GetArcCircle(displayAreaFull);
            var tickTiltAllRadius = GetArcCircle(tickTiltDisplayArea).Radius;
            geometryAll = new ArcCircle(geometryAll.CenterX, geometryAll.CenterY, tickTiltAllRadius);
            var tickTiltRadius = GetBoundingBox(geometryAll);

            // A positive Background.Scale draws a baseline arc along the tick circle with that
            // stroke width.
            if (this.configuration.Style.Parts.Background.Scale > 0.0f)
            {
                using (var borderPaint = new Paint(PaintFlags.AntiAlias))
                {
                    borderPaint.SetStyle(Paint.Style.Stroke);
                    borderPaint.Color = ToAndroidColor(this.configuration.Style.Parts.Background.Fill);
                    borderPaint.StrokeWidth = this.configuration.Style.Parts.Background.Scale;

                    var du = this.EndAngle - this.SnapPrecision;

                    // The sweep is the signed difference, so Right and Bottom are drawn
                    // counterclockwise.
                    c.DrawArc(tickTiltRadius, this.SnapPrecision - 90.0f, du, false, borderPaint);
                }
            }

            // There are three independent mark kinds: labels for major ticks (Border.Visible),
            // division ticks (Header Opacity and Blur both positive) and minor ticks (Body Opacity
            // and Blur both positive). For the tick kinds, Opacity is the stroke width and Blur
            // feeds the tick length.
            var drawMajorTick = this.configuration.Style.Parts.Border.Visible;
            var drawMinorMinorTick = this.configuration.Style.Parts.Header.Opacity > 0.0f &&
                                     this.configuration.Style.Parts.Header.Blur > 0.0f;
            var drawMinorTick = this.configuration.Style.Parts.Body.Opacity > 0.0f &&
                                this.configuration.Style.Parts.Body.Blur > 0.0f;

            // With nothing to draw, the method returns before allocating any paint.
            if (!drawMajorTick && !drawMinorMinorTick && !drawMinorTick)
            {
                return;
            }

            // Paints and the typeface are created only when needed, so the finally block checks
            // each one for null before disposing it.
            try
            {
                if (drawMajorTick)
                {
                    markPaint = new Paint(PaintFlags.AntiAlias);

                    markPaint.Color = ToAndroidColor(this.configuration.Style.Parts.Border.BorderColor);

                    markPaint.TextAlign = Paint.Align.Center;

                    // BorderWidth is the label text size as a fraction of Dimension; 0.04 on a 500
                    // pixel view gives 20 pixels.
                    markPaint.TextSize = this.configuration.Style.Parts.Border.BorderWidth * Dimension;

                    f = CreateNormalTypeface();
                    markPaint.SetTypeface(f);
                }

                if (drawMinorMinorTick)
                {
                    minorMinorMarkPaint = new Paint(PaintFlags.AntiAlias);
                    minorMinorMarkPaint.SetStyle(Paint.Style.Stroke);
                    minorMinorMarkPaint.Color = ToAndroidColor(this.configuration.Style.Parts.Header.Tint);
                    minorMinorMarkPaint.StrokeWidth = this.configuration.Style.Parts.Header.Opacity;
                }

                if (drawMinorTick)
                {
                    minorMarkPaint = new Paint(PaintFlags.AntiAlias);
                    minorMarkPaint.SetStyle(Paint.Style.Stroke);
                    minorMarkPaint.Color = ToAndroidColor(this.configuration.Style.Parts.Body.Tint);
                    minorMarkPaint.StrokeWidth = this.configuration.Style.Parts.Body.Opacity;
                }

                int numSegments = this.GetSegmentCount();

                var tickAngleBegin = this.SnapPrecision;
                var sweepAngle = this.EndAngle - this.SnapPrecision;

                // A 90 degree sweep with 5 segments gives 18 degree steps and 3.6 degree division
                // steps, so the four division ticks fall 3.6, 7.2, 10.8 and 14.4 degrees past each
                // major tick.
                var tickAngleStepSize = sweepAngle / numSegments;
                var divisionTickAngleStepSize = tickAngleStepSize / 5.0f;

                var begin = tickAngleBegin;
                // The loop visits numSegments + 1 positions so that both ends of the range get a
                // tick.
                for (var tickIndex = 0;
                     tickIndex <= numSegments;
                     begin += tickAngleStepSize, tickIndex++)
                {
                    PointF pb, pm, p;

                    // Division ticks are skipped after the last major tick, where no segment
                    // follows.
                    if (drawMinorMinorTick && tickIndex < numSegments)
                    {
                        // Draw the division ticks
                        for (var divisionIndex = 0; divisionIndex < 4; divisionIndex++)
                        {
                            var length = this.GetDivisionTickLength();

                            var divisionAngle = begin + (divisionTickAngleStepSize * (divisionIndex + 1));

                            this.GetTickPoints(geometryAll, tickTiltRadius, divisionAngle, length, 0.0f, out pb, out pm, out p);

                            c.DrawLine(pb.X, pb.Y, pm.X, pm.Y, minorMinorMarkPaint);
                        }
                    }

                    var baseLength = this.GetMinorTickLength();

                    // A negative shift pushes the label outward, because GetTickPoints subtracts
                    // it from the radius; half the text size pulls it back inward. Border.Radius
                    // 0.1, width 400 and text size 20 give -30 + 10 = -20.
                    var tickLetteringShift = -0.75f * this.configuration.Style.Parts.Border.Radius *
                                             displayAreaFull.Width();

                    if (markPaint != null)
                    {
                        tickLetteringShift += 0.5f * markPaint.TextSize;
                    }

                    this.GetTickPoints(geometryAll, tickTiltRadius, begin, baseLength, tickLetteringShift, out pb, out pm, out p);

                    // The minor tick uses the points computed for the label, so it runs from the
                    // circle inward by GetMinorTickLength.
                    if (drawMinorTick)
                    {
                        c.DrawLine(pb.X, pb.Y, pm.X, pm.Y, minorMarkPaint);
                    }

                    if (drawMajorTick)
                    {
                        var value = this.GetTickValue(tickIndex, numSegments);

                        // Tick values from GetTickValue that fall outside the range get no label.
                        if (value >= this.configuration.Caption && value <= this.configuration.TextModeValue)
                        {
                            // A full circle would repeat the first label at the last tick.
                            if (Math.Abs(sweepAngle) != 360.0f || tickIndex != numSegments)
                            {
                                // The tick value is divided by the integer value of
                                // configuration.Label, the number the units text shows when the
                                // scale is not Unity. It is then rounded to the decimals given by
                                // the StyleDefinition's TextModeValue. Math.Round accepts only 0
                                // to 15 decimals and throws otherwise.
                                var label = Math.Round(value / (int)this.configuration.Label, (int)((StyleDefinition)this.configuration).TextModeValue).ToString();

                                using (var path = new Path())
                                {
                                    // Half the measured label width centers a short horizontal
                                    // path on the label point, and Center alignment places the
                                    // text on it.
                                    var tickMark = 0.5f * markPaint.MeasureText(label);

                                    path.MoveTo(p.X - tickMark, p.Y);
                                    path.LineTo(p.X + tickMark, p.Y);

                                    // Save and Restore keep each label's rotation from carrying
                                    // over to the next label.
                                    c.Save();
                                    try
                                    {
                                        if (this.configuration.Style.Parts.Border.Rounded)
                                        {
                                            var startAngle = 0.0f;

                                            if (this.configuration.Style.Display.SecondaryColor == ColorScheme.Bottom)
                                            {
                                                startAngle = 180.0f;
                                            }

                                            // The canvas turns by the tick angle around a point
                                            // half the ascent above the baseline (ascent is
                                            // negative), so the text follows the scale. Bottom
                                            // adds 180 degrees because its scale sits near six
                                            // o'clock, where turning by the tick angle alone would
                                            // leave the text upside down.
                                            c.Rotate(begin + startAngle, p.X, p.Y + (0.5f * markPaint.Ascent()));
                                        }

                                        c.DrawTextOnPath(label, path, 0.0f, 0.0f, markPaint);
                                    }
                                    finally
                                    {
                                        c.Restore();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            finally
            {
                // This cleanup runs even when drawing throws, releasing the created paints, the
                // typeface and both rectangles.
                if (markPaint != null)
                {
                    markPaint.Dispose();
                }

                if (f != null)
                {
                    f.Dispose();
                }

                if (minorMinorMarkPaint != null)
                {
                    minorMinorMarkPaint.Dispose();
                }

                if (minorMarkPaint != null)
                {
                    minorMarkPaint.Dispose();
                }

                tickTiltDisplayArea.Dispose();
                tickTiltRadius.Dispose();
            }
        }

        /// <summary>
        /// Gets the length of a minor tick.
        /// </summary>
        private float GetMinorTickLength()
        {
            // Length in pixels: a Body.Blur of 10 with a Background.Scale stroke of 2 gives 12, so
            // the tick also covers the baseline's width.
            return this.configuration.Style.Parts.Body.Blur + this.configuration.Style.Parts.Background.Scale;
        }

        /// <summary>
        /// Gets the length of a division tick.
        /// </summary>
        private float GetDivisionTickLength()
        {
            // Same formula as the minor tick, using Header.Blur.
            return this.configuration.Style.Parts.Header.Blur +
                   this.configuration.Style.Parts.Background.Scale;
        }

        /// <summary>
        /// Computes three points on a ray from the circle center at the given gauge angle: one on
        /// the circle, one baseLength inward, and one a further tickLetteringShift inward for the
        /// label. The angle is converted to Android's convention (minus 90, with y growing down),
        /// so y is added rather than subtracted.
        /// </summary>
        private void GetTickPoints(ArcCircle geometry, RectF displayArea, float tickAngle, float baseLength, float tickLetteringShift, out PointF minorTickPointOutside, out PointF minorTickPointInside, out PointF tickLetteringPoint)
        {
            var xc = geometry.CenterX;
            var yc = geometry.CenterY;

            var xRadius = geometry.Radius;
            var yRadius = geometry.Radius;

            var tickArgument = 0.017453292519943295 * (tickAngle - 90.0);

            var sinArgument = (float)Math.Sin(tickArgument);
            var cosArgument = (float)Math.Cos(tickArgument);

            // With center (250, 250), radius 200 and angle 0, the argument is -90°, so the outside
            // point is (250, 50).
            minorTickPointOutside = new PointF(xc + (xRadius * cosArgument), yc + (yRadius * sinArgument));

            // With baseLength 12 the inside point lies at radius 188; a shift of -20 then puts the
            // label at radius 208, outside the circle.
            xRadius -= baseLength;
            yRadius -= baseLength;

            minorTickPointInside = new PointF(xc + (xRadius * cosArgument), yc + (yRadius * sinArgument));

            xRadius -= tickLetteringShift;
            yRadius -= tickLetteringShift;

            // The label point also drops by half of Border.BorderWidth times the height of
            // displayArea, which in DrawTicks is the tick circle's bounding box.
            tickLetteringPoint = new PointF(xc + (xRadius * cosArgument), yc + (yRadius * sinArgument) + (0.5f * this.configuration.Style.Parts.Border.BorderWidth * displayArea.Height()));
        }

        /// <summary>
        /// Uses the configured orientation and the pixel Dimension, as drawing needs; the measuring
        /// methods call the three-argument form with unit sizes instead.
        /// </summary>
        private ArcCircle GetArcCircle(RectF rectangle)
        {
            return this.GetArcCircle(rectangle, this.configuration.Style.Display.SecondaryColor, this.Dimension);
        }

        /// <summary>
        /// Places the circle whose quarter arc spans the rectangle. The radius is 0.707 of the
        /// rectangle's width for Left and Right, or of its height for Top, Bottom and any other
        /// value. The center is offset so that the arc lands near the matching edge.
        /// </summary>
        private ArcCircle GetArcCircle(RectF rectangle, ColorScheme edgeStyle, float dimension)
        {
            ArcCircle geometry;

            switch (edgeStyle)
            {
                case ColorScheme.Left:
                    {
                        // Left: the center sits 0.707 * width right of the left edge, so the arc
                        // around nine o'clock touches x = Left. A 490 pixel wide area gives a
                        // radius and offset of 346.4.
                        var shiftDistance = 0.707f * rectangle.Width();
                        var radius = rectangle.Height() / 2.0f;
                        var x = rectangle.Left + shiftDistance;
                        var y = rectangle.Top + radius;

                        geometry = new ArcCircle(x, y, shiftDistance);
                        break;
                    }
                case ColorScheme.Right:
                    {
                        var shiftDistance = 0.707f * rectangle.Width();
                        var radius = rectangle.Height() / 2.0f;
                        // Right: the center is pulled left of the rectangle and pushed back by the
                        // line allowance. With Left 0, width 500, dimension 500 and PrimaryColor
                        // 0.1, the radius is 353.5 and center x = 0 - 249.9 + 85.35 ≈ -164.6, so
                        // the three o'clock point lies at about 188.9.
                        var x = rectangle.Left - (0.707f * shiftDistance) + this.GetLineAllowance(dimension);
                        var y = rectangle.Top + radius;
                        geometry = new ArcCircle(x, y, shiftDistance);
                        break;
                    }
                case ColorScheme.Bottom:
                    {
                        var shiftDistance = 0.707f * rectangle.Height();
                        var radius = rectangle.Width() / 2.0f;
                        var x = rectangle.Left + radius;
                        // Bottom uses the Right construction along the vertical axis, with height
                        // and width exchanged.
                        var y = rectangle.Top - (0.707f * shiftDistance) + this.GetLineAllowance(dimension);

                        geometry = new ArcCircle(x, y, shiftDistance);
                        break;
                    }
                default:
                    {
                        // Top and any other orientation use the Left construction turned towards
                        // the top edge.
                        var shiftDistance = 0.707f * rectangle.Height();
                        var radius = rectangle.Width() / 2.0f;
                        var x = rectangle.Left + radius;
                        var y = rectangle.Top + shiftDistance;

                        geometry = new ArcCircle(x, y, shiftDistance);
                        break;
                    }
            }

            return geometry;
        }

        /// <summary>
        /// Computes the distance over which to add space to the display to allow it to grow with
        /// with a selected line width.
        /// </summary>
        /// <param name="dimension">
        /// The dimension of the display gauge, in pixels.
        /// </param>
        /// <returns>
        /// The distance.
        /// </returns>
        private float GetLineAllowance(float dimension)
        {
            // PrimaryColor, the rail thickness fraction, is floored at 0.1. For example, 0.05 with
            // dimension 400 gives 1.707 * 0.1 * 400 = 68.28.
            var lineWidthFactor = this.configuration.Style.Display.PrimaryColor;
            lineWidthFactor = Math.Max(lineWidthFactor, 0.1f);
            return 1.707f * lineWidthFactor * dimension;
        }

        /// <summary>
        /// Draws letterings including title and units.
        /// </summary>
        /// <param name="c">
        /// The canvas into which to draw.
        /// </param>
        /// <param name="displayAreaFull">
        /// The rectangular area within the canvas available for displaying.
        /// </param>
        private void DrawLetterings(Canvas c, RectF displayAreaFull)
        {
            // The cast reaches the StyleDefinition's string Label and Caption, which differ from
            // the enum Label and numeric Caption read from ChartSeries elsewhere. The title is
            // drawn only when that string Label is not empty.
            if (!String.IsNullOrEmpty(((StyleDefinition)this.configuration).Label))
            {
                // The title arc starts from the same circle as the ticks: the full area's center
                // with the inner area's radius.
                var inner = GetInnerArea(displayAreaFull);
                var geometry = this.GetArcCircle(displayAreaFull);
                var tickTiltRadius = GetArcCircle(inner).Radius;
                geometry = new ArcCircle(geometry.CenterX, geometry.CenterY, tickTiltRadius);
                var rect = GetBoundingBox(geometry);

                using (var titlePaint = new Paint(PaintFlags.AntiAlias))
                {
                    titlePaint.Color = ToAndroidColor(this.configuration.Style.Display.OctonaryColor);

                    titlePaint.TextAlign = Paint.Align.Center;

                    // QuinaryWidth is the title size as a fraction of Dimension.
                    titlePaint.TextSize = this.configuration.Style.Display.QuinaryWidth * Dimension;

                    using (var f = CreateNormalTypeface())
                    {
                        titlePaint.SetTypeface(f);

                        var xBias = this.configuration.Style.Display.SenaryWidth * VerticalDimension;
                        var yBias = this.configuration.Style.Display.SeptenaryWidth * this.Dimension;

                        // Moves the title beyond the ticks and their labels: the minor tick
                        // length, minus the -0.75 * Border.Radius * width term DrawTicks uses,
                        // plus the label text size.
                        var titleLetteringShift = GetMinorTickLength() - 0.75f *
                                                  this.configuration.Style.Parts.Border.Radius * displayAreaFull.Width();
                        titleLetteringShift += this.configuration.Style.Parts.Border.BorderWidth * Dimension;

                        // Each orientation shifts the arc's box across the scale by one text line
                        // plus the lettering shift: positive for Left and Top, negated for Right,
                        // and descent plus the negative ascent minus the shift for Bottom.
                        var angle = this.configuration.Style.Display.SecondaryColor;

                        switch (angle)
                        {
                            case ColorScheme.Left:
                                yBias += titlePaint.Descent() - titlePaint.Ascent() + titleLetteringShift;
                                break;
                            case ColorScheme.Right:
                                yBias += -titlePaint.Descent() + titlePaint.Ascent() - titleLetteringShift;
                                break;
                            case ColorScheme.Top:
                                xBias += titlePaint.Descent() - titlePaint.Ascent() + titleLetteringShift;
                                break;
                            case ColorScheme.Bottom:
                                xBias += titlePaint.Descent() + titlePaint.Ascent() - titleLetteringShift;
                                break;
                        }

                        // RectF.Offset takes dx then dy, so yBias moves the box horizontally and
                        // xBias moves it vertically, matching the orientation cases above.
                        rect.Offset(yBias, xBias);

                        using (var path = new Path())
                        {
                            var swipeAngle = this.EndAngle - this.SnapPrecision;
                            var beginAngle = this.SnapPrecision;

                            // Right's sweep is negative; starting at EndAngle with a positive
                            // sweep makes the path run clockwise, so the title flows from top to
                            // bottom.
                            if (this.configuration.Style.Display.SecondaryColor == ColorScheme.Right)
                            {
                                beginAngle = this.EndAngle;
                                swipeAngle = -swipeAngle;
                            }

                            path.AddArc(rect, beginAngle - 90.0f, swipeAngle);

                            c.DrawTextOnPath(((StyleDefinition)this.configuration).Label, path, 0.0f, 0.0f, titlePaint);
                        }
                    }
                }

                // Both rectangles from this block hold native resources and are disposed here;
                // geometry is a plain object.
                inner.Dispose();
                rect.Dispose();
            }

            // The units text is drawn only when the string Caption is not empty.
            if (!String.IsNullOrEmpty(((StyleDefinition)this.configuration).Caption))
            {
                var readerLetteringLocation = this.GetUnitsLocation();

                using (var unitsPaint = new Paint(PaintFlags.AntiAlias))
                {
                    unitsPaint.TextAlign = Paint.Align.Center;

                    // Display is cast to GlowEffect to reach the units color and the size fraction
                    // used here.
                    unitsPaint.Color = ToAndroidColor(((GlowEffect)this.configuration.Style.Display).PrimaryColor);
                    unitsPaint.TextSize = ((GlowEffect)this.configuration.Style.Display).SecondaryColor * Dimension;

                    using (var f = CreateNormalTypeface())
                    {
                        unitsPaint.SetTypeface(f);

                        var textAscent = unitsPaint.Ascent();
                        // The location fractions from GetUnitsLocation become pixels here.
                        var yBias = readerLetteringLocation.Y * this.VerticalDimension; // lower
                        var xBias = readerLetteringLocation.X * this.Dimension;

                        var unitsText = ((StyleDefinition)this.configuration).Caption;

                        // For any scale other than Unity, the units text is formatted together
                        // with the scale's integer value, matching the divisor applied to the tick
                        // labels.
                        if (this.configuration.Label != ChartScaleKind.Unity)
                        {
                            unitsText = String.Format(StringTable.DecodeText52(), unitsText, (int)this.configuration.Label);
                        }

                        // The earlier Center alignment is replaced here: Right anchors the text's
                        // right end at xBias, and every other orientation anchors its left end.
                        if (this.configuration.Style.Display.SecondaryColor == ColorScheme.Right)
                        {
                            unitsPaint.TextAlign = Paint.Align.Right;
                        }
                        else
                        {
                            unitsPaint.TextAlign = Paint.Align.Left;
                        }
                        // Subtracting the negative ascent puts the top of the text, not its
                        // baseline, at yBias.
                        c.DrawText(unitsText, xBias, yBias - textAscent, unitsPaint);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a numeric readout that specifies the value of the dashboard gauge, and the value bar.
        /// </summary>
        /// <param name="canvas">
        /// The canvas into which to draw.
        /// </param>
        /// <param name="displayArea">
        /// The rectangular area within the canvas available for displaying.
        /// </param>
        private void DrawValue(Canvas canvas, RectF displayArea)
        {
            if (this.configuration.Style.Display.ValueVisible)
            {
                // The readout is drawn along a straight path so that it can run vertically for
                // Left and Right.
                var readoutLetteringLocation = this.GetReadoutLocation();

                using (var valuePaint = new Paint(PaintFlags.AntiAlias))
                {
                    valuePaint.Color = ToAndroidColor(this.configuration.Style.Display.QuaternaryColor);
                    valuePaint.TextSize = this.configuration.Style.Display.SecondaryWidth * Dimension;

                    // valuePath is kept between draws and prepared by ResetPath rather than built
                    // anew in each frame.
                    ResetPath(ref this.valuePath);
                    var xBias = readoutLetteringLocation.X * Dimension; // from right
                    var yBias = readoutLetteringLocation.Y * this.VerticalDimension; // from top
                    float clip1Bias = 0;

                    switch (this.configuration.Style.Display.SecondaryColor)
                    {
                        case ColorScheme.Left:
                            valuePaint.TextAlign = Paint.Align.Center;

                            // Left: the path runs upward at x, moved right by half the text
                            // height, so the number reads from bottom to top.
                            xBias += 0.5f * (valuePaint.Descent() - valuePaint.Ascent());

                            this.valuePath.MoveTo(xBias, base.Height);
                            this.valuePath.LineTo(xBias, 0.0F);
                            // The offset puts the center of the centered text at y = yBias. The
                            // path runs from y = Height upward, so its midpoint plus (Height / 2 -
                            // yBias) lands there; with Height 500 and yBias 250 the offset is 0.
                            clip1Bias = -yBias + (0.5f * this.Height);
                            break;
                        case ColorScheme.Right:
                            valuePaint.TextAlign = Paint.Align.Center;

                            // Right: the path runs downward, moved left by half the text height,
                            // so the number reads from top to bottom; the offset again centers the
                            // text at y = yBias.
                            xBias -= 0.5f * (valuePaint.Descent() - valuePaint.Ascent());
                            this.valuePath.MoveTo(xBias, 0.0F);
                            this.valuePath.LineTo(xBias, base.Height);
                            clip1Bias = yBias - (0.5f * this.Height);
                            break;
                        case ColorScheme.Top:
                        case ColorScheme.Bottom:
                            valuePaint.TextAlign = Paint.Align.Center;

                            if (this.configuration.Style.Display.SecondaryColor == ColorScheme.Bottom)
                            {
                                // Bottom moves the baseline down by the descent; Top adds a
                                // further 4 percent of VerticalDimension.
                                yBias += valuePaint.Descent();
                            }
                            else if (this.configuration.Style.Display.SecondaryColor == ColorScheme.Top)
                            {
                                yBias += valuePaint.Descent() + (0.04f * VerticalDimension);
                            }

                            this.valuePath.MoveTo(0.0F, yBias);
                            this.valuePath.LineTo(base.Width, yBias);
                            // A horizontal path across the full width; the offset puts the text
                            // center at x = xBias.
                            clip1Bias = xBias - (0.5f * this.Width);
                            break;
                    }

                    using (var f = CreateNormalTypeface())
                    {
                        valuePaint.SetTypeface(f);

                        // The readout shows animatedValue unclamped, formatted with the
                        // CurrentText format string.
                        var actualValueText = this.animatedValue.ToString(this.configuration.CurrentText);

                        canvas.DrawTextOnPath(actualValueText, this.valuePath, clip1Bias, 0.0F, valuePaint);
                    }
                }
            }

            // The bar uses a clamped copy so that it stays within the scale even when the
            // displayed value lies outside the range.
            var plotValue = this.animatedValue;

            if (this.animatedValue < this.configuration.Caption)
            {
                plotValue = this.configuration.Caption;
            }
            else if (this.animatedValue > this.configuration.TextModeValue)
            {
                plotValue = this.configuration.TextModeValue;
            }

            if (this.configuration.Style.Indicator.IsEnabled)
            {
                // The bar is a band from Caption to the current value, between the radius
                // fractions BlurRadius and Spread. The previous targetPath is handed in for reuse,
                // and the returned path is kept for the next frame.
                this.targetPath = this.GetBandPath(displayArea, this.configuration.Style.Indicator.BlurRadius, this.configuration.Style.Indicator.Spread, this.configuration.Caption, plotValue, this.targetPath);

                using (var paint = new Paint(PaintFlags.AntiAlias))
                {
                    paint.SetStyle(Paint.Style.Fill);
                    paint.Color = ToAndroidColor(this.configuration.Style.Indicator.HighlightColor);
                    canvas.DrawPath(this.targetPath, paint);

                    // The outline is drawn only when Intensity is positive; Intensity also sets
                    // its stroke width.
                    if (this.configuration.Style.Indicator.Intensity > 0.0f)
                    {
                        paint.SetStyle(Paint.Style.Stroke);
                        paint.Color = ToAndroidColor(this.configuration.Style.Indicator.OutlineColor);
                        paint.StrokeWidth = this.configuration.Style.Indicator.Intensity;
                        canvas.DrawPath(this.targetPath, paint);
                    }
                }
            }
        }

        private void DrawBands(Canvas c, RectF displayArea)
        {
            // Each stop draws a colored band from its Position to its Value on the ring given by
            // Indicator.Angle and OffsetX as radius fractions. An outline in ShadowColor is added
            // when OffsetY is positive.
            if (this.configuration.Style.Indicator != null &&
                this.configuration.Style.Indicator.Stops.Count > 0)
            {
                using (new Paint(PaintFlags.AntiAlias))
                {
                    foreach (var zone in this.configuration.Style.Indicator.Stops)
                    {
                        // Each band path is disposed right after drawing because none is reused.
                        using (var path = GetBandPath(displayArea, this.configuration.Style.Indicator.Angle,
                                              this.configuration.Style.Indicator.OffsetX, zone.Position, zone.Value))
                        {
                            using (var paint = new Paint(PaintFlags.AntiAlias))
                            {
                                paint.SetStyle(Paint.Style.Fill);
                                paint.Color = ToAndroidColor(zone.Color);
                                c.DrawPath(path, paint);

                                if (this.configuration.Style.Indicator.OffsetY > 0.0f)
                                {
                                    paint.SetStyle(Paint.Style.Stroke);
                                    paint.Color = ToAndroidColor(this.configuration.Style.Indicator.ShadowColor);
                                    paint.StrokeWidth = this.configuration.Style.Indicator.OffsetY;
                                    c.DrawPath(path, paint);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds a closed ring segment between the values start and end. The path runs forward
        /// along an arc at radius R * offsetFactor, takes a radial line out, runs back along an arc
        /// at radius R * widthFactor, and returns to the start. R 300 with factors 0.8 and 0.9
        /// gives a ring from 240 to 270 pixels.
        /// </summary>
        private Path GetBandPath(RectF rectangle, float widthFactor, float offsetFactor, double start, double end, Path path = null)
        {
            var geometry = this.GetArcCircle(rectangle);
            var startAngle = ValueToAngle(start);
            var sweepValue = ValueToAngle(end);

            var a1 = startAngle * Math.PI / 180.0;
            // With θ measured clockwise from twelve o'clock, a point lies at x = cx + r sin θ and
            // y = cy - r cos θ; the variables named cos hold sin θ and those named sin hold cos θ
            // to produce exactly that.
            var sin1 = Math.Cos(a1);
            var cos1 = Math.Sin(a1);

            var a2 = sweepValue * Math.PI / 180.0;
            var sin2 = Math.Cos(a2);
            var cos2 = Math.Sin(a2);

            // AddArc needs Android angles, hence the 90 degree shift.
            var startAngle2 = (float)startAngle - 90.0f;
            var endAngle2 = (float)sweepValue - 90.0f;

            var swipeAngle = endAngle2 - startAngle2;

            var rectX = geometry.Radius * offsetFactor;

            var rectY = geometry.Radius * widthFactor;

            var rShift = new ArcCircle(geometry.CenterX, geometry.CenterY, rectY);

            var innerRadius = new ArcCircle(geometry.CenterX, geometry.CenterY, rectX);

            var innerManifest = GetBoundingBox(rShift);
            var innerRect = GetBoundingBox(innerRadius);

            var beginX = geometry.CenterX + (float)(rectX * cos1);
            var beginY = geometry.CenterY - (float)(rectX * sin1);

            // The path is passed by reference to ResetPath, and the code then draws into whatever
            // ResetPath leaves there; DrawBands passes none.
            ResetPath(ref path);

            path.MoveTo(beginX, beginY);
            path.AddArc(innerRect, startAngle2, swipeAngle);
            path.LineTo(geometry.CenterX + (float)(rectY * cos2), geometry.CenterY - (float)(rectY * sin2));
            path.AddArc(innerManifest, endAngle2, -swipeAngle);
            path.LineTo(beginX, beginY);

            // The arcs have already been added to the path, so the bounding boxes can be disposed.
            innerRect.Dispose();
            innerManifest.Dispose();

            return path;
        }

        private void DrawBackground(Canvas c)
        {
            // Layers are painted in order, each over the previous: face, rail, bands, ticks, then
            // title and units. The face and rail use the pixel area with its 1 percent margin; the
            // other layers use the marking area, inset further by the rail thickness.
            var inner = GetDisplayArea(true);
            var innerMarkingArea = this.GetMarkingArea(inner);

            this.DrawFace(c, innerMarkingArea, inner);
            this.DrawRail(c, inner);
            this.DrawBands(c, innerMarkingArea);
            this.DrawTicks(c, innerMarkingArea);
            this.DrawLetterings(c, innerMarkingArea);
        }

        private void DrawFace(Canvas c, RectF innerMarkingArea, RectF displayArea)
        {
            var geometry = GetArcCircle(displayArea);
            // majorThickness is PrimaryColor * Dimension. The shaded region is a ring between
            // tickRadius (the radius minus the rail thickness) and markRadius.
            var majorThickness = this.configuration.Style.Display.PrimaryColor * Dimension;
            var borderShiftFactor = this.configuration.Style.Display.TertiaryWidth * Dimension;

            var segmentRadius = (geometry.Radius - (1.707f * majorThickness));

            var size = Dimension;

            var rectangle = new RectF(displayArea);

            // Insetting by 0.5 * size - segmentRadius + shift on each side leaves a half width of
            // segmentRadius - shift - 0.01 * size. For Left on a 500 pixel view: width 490, radius
            // 346.4, and PrimaryColor 0.05 gives thickness 25 and segmentRadius 303.8.
            // TertiaryWidth 0.1 gives shift 50, so markRadius is 248.8 while tickRadius is 296.4.
            rectangle.Inset((0.5f * size) - segmentRadius + borderShiftFactor, (0.5f * size) - segmentRadius + borderShiftFactor);

            var startAngle = this.SnapPrecision;
            var endAngle = this.EndAngle;

            var a1 = -startAngle * Math.PI / 180.0 + Math.PI / 2.0;
            var a2 = -endAngle * Math.PI / 180.0 + Math.PI / 2.0;

            startAngle -= 90.0f;
            endAngle -= 90.0f;

            var diff = endAngle - startAngle;

            var sin1 = Math.Sin(a1);
            var cos1 = Math.Cos(a1);

            var sin2 = Math.Sin(a2);
            var cos2 = Math.Cos(a2);

            var deltaX2 = (float)(cos2 * borderShiftFactor);
            var deltaY2 = (float)(sin2 * borderShiftFactor);

            var tickRadius = geometry.Radius - borderShiftFactor;

            var ticksArea = new RectF(geometry.CenterX - tickRadius, geometry.CenterY - tickRadius, geometry.CenterX + tickRadius, geometry.CenterY + tickRadius);

            var markRadius = 0.5f * rectangle.Width();

            var markingsArea = new RectF(geometry.CenterX - markRadius, geometry.CenterY - markRadius, geometry.CenterX + markRadius, geometry.CenterY + markRadius);

            var xpMinor0 = geometry.CenterX + (float)(tickRadius * cos1);
            var ypMinor0 = geometry.CenterY - (float)(tickRadius * sin1);

            var xpMinor1 = geometry.CenterX + (float)(geometry.Radius * cos2);
            var ypMinor1 = geometry.CenterY - (float)(tickRadius * sin2);

            var xpMarking = geometry.CenterX + (float)(markRadius * cos2);
            var ypMarking = geometry.CenterY - (float)(markRadius * sin2);

            c.Save();
            try
            {
                using (var path = new Path())
                {
                    // The outline follows the pattern of GetRailPath: outer arc, a foot at the
                    // end, inner arc backwards, a foot at the start, then close.
                    switch (this.configuration.Style.Display.SecondaryColor)
                    {
                        case ColorScheme.Left:
                            path.AddArc(ticksArea, startAngle, diff);
                            path.LineTo(xpMinor1 - deltaX2 + majorThickness, ypMinor1); // move up
                            path.LineTo(xpMarking, ypMarking);
                            path.AddArc(markingsArea, endAngle, -diff);
                            path.LineTo(xpMinor1 - deltaX2 + majorThickness, ypMinor0);
                            path.LineTo(xpMinor0, ypMinor0);
                            path.Close();
                            break;
                        case ColorScheme.Right:
                            path.AddArc(ticksArea, startAngle, diff);
                            path.LineTo(xpMinor1 - deltaX2 - majorThickness, ypMinor1); // move up
                            path.LineTo(xpMarking, ypMarking);
                            path.AddArc(markingsArea, endAngle, -diff);
                            path.LineTo(xpMinor1 - deltaX2 - majorThickness, ypMinor0);
                            path.LineTo(xpMinor0, ypMinor0);
                            path.Close();
                            break;
                        case ColorScheme.Top:
                            xpMinor1 = geometry.CenterX + (float)(tickRadius * cos2);
                            ypMinor1 = geometry.CenterY - (float)(geometry.Radius * sin2);

                            path.AddArc(ticksArea, startAngle, diff);
                            path.LineTo(xpMinor1, ypMinor1 + deltaY2 + majorThickness);
                            path.LineTo(xpMarking, ypMarking);
                            path.AddArc(markingsArea, endAngle, -diff);
                            path.LineTo(xpMinor0, ypMinor1 + deltaY2 + majorThickness);
                            path.LineTo(xpMinor0, ypMinor0);
                            path.Close();
                            break;
                        case ColorScheme.Bottom:
                            xpMinor1 = geometry.CenterX + (float)(tickRadius * cos2);
                            ypMinor1 = geometry.CenterY - (float)(geometry.Radius * sin2);

                            path.AddArc(ticksArea, startAngle, diff);
                            path.LineTo(xpMinor1, ypMinor1 + deltaY2 - majorThickness);
                            path.LineTo(xpMarking, ypMarking);
                            path.AddArc(markingsArea, endAngle, -diff);
                            path.LineTo(xpMinor0, ypMinor1 + deltaY2 - majorThickness);
                            path.LineTo(xpMinor0, ypMinor0);
                            path.Close();
                            break;
                    }

                    // The path becomes the clip, so the gradient circle drawn next shows only
                    // inside the face.
                    c.ClipPath(path);

                    var colors = this.configuration.Style.Display;

                    // Display is cast to ShadowEffect to reach the two gradient colors and the
                    // radius fraction.
                    var colorCenter = ToAndroidColor(((ShadowEffect)colors).PrimaryColor);
                    var colorEdge = ToAndroidColor(((ShadowEffect)colors).SecondaryColor);

                    // Now draw it all
                    using (var paint = new Paint(PaintFlags.AntiAlias | PaintFlags.FilterBitmap))
                    {
                        paint.SetStyle(Paint.Style.Fill);
                        // The gradient and the circle share the radius PrimaryWidth * width of the
                        // marking area and are centered on that area; Clamp keeps the edge color
                        // beyond the radius.
                        var radius = ((ShadowEffect)colors).PrimaryWidth * innerMarkingArea.Width();
                        using (
                            var gradient = new RadialGradient(innerMarkingArea.CenterX(), innerMarkingArea.CenterY(), ((ShadowEffect)colors).PrimaryWidth * innerMarkingArea.Width(), colorCenter,
                                                              colorEdge,
                                                              Shader.TileMode.Clamp))
                        {
                            paint.SetShader(gradient);
                            c.DrawCircle(innerMarkingArea.CenterX(), innerMarkingArea.CenterY(), radius, paint);
                        }
                    }
                }
            }
            finally
            {
                // Restore runs even on failure, so later layers are not clipped. The two arc
                // rectangles are native objects and are disposed here.
                c.Restore();

                markingsArea.Dispose();
                ticksArea.Dispose();
            }
        }

        private RectF GetDisplayArea(bool shouldScale = true)
        {
            // The pixel version leaves a 1 percent margin, so a 500 pixel view gives 5 to 495 on
            // both axes. The unscaled version is a unit square used by the measuring methods. Each
            // call allocates a new RectF.
            if (shouldScale)
            {
                return new RectF(0.01f * this.Dimension, 0.01f * VerticalDimension, 0.99f * this.Dimension,
                                 0.99f * this.VerticalDimension);
            }

            return new RectF(0.01f, 0.01f, 0.99f, 0.99f);
        }

        private RectF GetMarkingArea(RectF displayArea)
        {
            var display = this.configuration.Style.Display;

            // Insets each side by the rail thickness, TertiaryWidth times the size.
            var rx = display.TertiaryWidth * this.Dimension;
            var ry = display.TertiaryWidth * this.VerticalDimension;
            var dx = rx;
            var dy = ry;

            switch (this.configuration.Style.Display.SecondaryColor)
            {
                // Right moves the inset to the right edge: with a 50 pixel thickness rx becomes
                // 125 before dx turns to -25, so the area grows by 25 on the left and shrinks by
                // 125 on the right. Bottom does the same vertically, and the other orientations
                // keep an even 50.
                case ColorScheme.Right:
                    rx += 1.5f * dx;
                    dx = -0.5f * dx;
                    break;
                case ColorScheme.Bottom:
                    ry += 1.5f * dy;
                    dy -= 1.5f * dy;
                    break;
            }

            var markingArea = new RectF(displayArea.Left + dx, displayArea.Top + dy, displayArea.Right - rx,
                                displayArea.Bottom - ry);

            return markingArea;
        }

        private RectF GetInnerArea(RectF displayArea)
        {
            // Background.Alpha is the fraction of width and height kept, centered. For example,
            // 0.8 on a 400 pixel area insets 40 on each side, leaving 320.
            var innerFactor = this.configuration.Style.Parts.Background.Alpha;

            var insetX = 0.5f * (1.0f - innerFactor) * displayArea.Width();
            var insetY = 0.5f * (1.0f - innerFactor) * displayArea.Height();

            var innerArea = new RectF(displayArea);
            innerArea.Inset(insetX, insetY);

            return innerArea;
        }

        private int ResolveMeasure(MeasureSpecMode mode, int measure)
        {
            // AtMost and Exactly both return the offered size; Unspecified gets a fixed 1000
            // pixels.
            if (mode == MeasureSpecMode.AtMost || mode == MeasureSpecMode.Exactly)
            {
                return measure;
            }

            return 1000;
        }

        private void OnConfigurationChanged(object x, System.EventArgs y)
        {
            try
            {
                // Dropping the bitmap and invalidating makes the next draw use the new style.
                // Exceptions are logged so that they do not escape into the code raising Changed.
                this.ReleaseBitmap();
                this.Invalidate();
            }
            catch (Exception loadException)
            {
                AppCore.ErrorReporter.LogException(loadException);
            }
        }

        protected override void OnDraw(Canvas canvas)
        {
            try
            {
                // The background goes first so that the readout and the bar appear on top. The
                // value's marking area comes from a freshly scaled display area, and the using
                // blocks dispose both.
                this.DrawBackground(canvas);

                using (var displayAreaFull = this.GetDisplayArea())
                {
                    using (var displayArea = this.GetMarkingArea(displayAreaFull))
                    {
                        this.DrawValue(canvas, displayArea);
                    }
                }

                base.OnDraw(canvas);
            }
            catch (Exception loadException)
            {
                // A failure in any layer is logged, and the rest of that frame is skipped rather
                // than letting the exception leave OnDraw.
                AppCore.ErrorReporter.LogException(loadException);
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            try
            {
                var widthMode = MeasureSpec.GetMode(widthMeasureSpec);
                var width = MeasureSpec.GetSize(widthMeasureSpec);

                var heightMode = MeasureSpec.GetMode(heightMeasureSpec);
                var height = MeasureSpec.GetSize(heightMeasureSpec);

                var widthPerhaps = this.ResolveMeasure(widthMode, width);
                var heightPerhaps = this.ResolveMeasure(heightMode, height);

                // The view is always square at the smaller resolved size: AtMost 600 with Exactly
                // 400 gives 400 by 400, and two Unspecified specs give 1000 by 1000.
                var hw = Math.Min(widthPerhaps, heightPerhaps);

                this.SetMeasuredDimension(hw, hw);
            }
            catch (Exception loadException)
            {
                AppCore.ErrorReporter.LogException(loadException);
            }
        }

        /// <summary>
        /// A circle given by its center and radius.
        /// </summary>
        private class ArcCircle
        {
            /// <summary>
            /// Read-only fields make each circle immutable, so a changed circle is built with the
            /// constructor, as DrawTicks does when it swaps in a new radius.
            /// </summary>
            private readonly float centerX;
            private readonly float centerY;
            private readonly float radius;

            public ArcCircle(float centerX, float centerY, float radius)
            {
                this.centerX = centerX;
                this.centerY = centerY;
                this.radius = radius;
            }

            public float CenterX
            {
                get
                {
                    return this.centerX;
                }
            }

            public float CenterY
            {
                get
                {
                    return this.centerY;
                }
            }

            public float Radius
            {
                get
                {
                    return this.radius;
                }
            }

            public override string ToString()
            {
                // Formats the center and radius with a format string taken from the string table.
                return string.Format(StringTable.ReadTextBlock047(), CenterX, CenterY, Radius);
            }
        }
    }
}
