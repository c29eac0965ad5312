/*
 * Compass dial that draws diamond tick marks through the centre and eight direction labels around
 * the ring, one every 45 degrees. IsInteractive reports whether the value moved by more than 0.001
 * since the previous call. It then sets the animated value and the displayed minimum and maximum
 * straight to their current values. DrawOverlay draws ticks only when the tick configuration is
 * enabled, and always draws the labels. One cached path is reused for every tick and disposed in
 * ReleaseResources.
 */
using Android.Graphics;
using WelmeBex.Mobile.Applications;
using App.Helpers;
using App.Localization;

namespace App.Gauges
{
    [Android.Runtime.Register("cgv")]
    class CompassGauge2 : DashboardGauge2
    {
        /// <summary>
        /// Reset before each tick is drawn and disposed in ReleaseResources.
        /// </summary>
        Path path;

        internal override bool IsInteractive()
        {
            var result = !ItemModels.MathHelper.AreEqual(((EditableView)this).Lower, animatedValue, 0.001);
            animatedValue = ((EditableView)this).Lower;
            displayedMinValue = minValue;
            displayedMaxValue = maxValue;
            return result;
        }

        /// <summary>
        /// Fixed at eight, matching the eight labels drawn 45 degrees apart.
        /// </summary>
        protected override int ComputeTickCount() => 8;

        /// <summary>
        /// A null configuration is replaced by a default ArcGauge2.
        /// </summary>
        public CompassGauge2(ContextHolder context, ArcGauge2 configuration, PanelLayoutLocation panelLayoutLocation) : base(context, configuration ?? new ArcGauge2(), panelLayoutLocation)
        {
        }

        protected override void DrawOverlay(Canvas canvas, RectF visibleBounds, RectF availableBounds)
        {
            var ticConfiguration = ((ArcGauge2)ScaleFactor).Label;
            if (ticConfiguration.RootName.Enabled)
            {
                // Tick lengths are fractions of the bounds height; thickness is a fraction of the
                // view width. DrawTic converts both to pixels.
                float longTicLength = ticConfiguration.RootName.OffsetX, shortTicLength = ticConfiguration.RootName.OffsetY, thickness = ticConfiguration.RootName.BlurRadius;
                System.Drawing.Color color = ticConfiguration.RootName.Color;

                // draw four radial lines at 0, 45, 90 and 135 degree rotations:
                DrawTic(canvas, availableBounds, 0, longTicLength, thickness, color);
                // Long ticks at 0 and 90 degrees, short ticks at 45 and 135. Each diamond is
                // symmetric about the centre, so four calls mark all eight directions.
                DrawTic(canvas, availableBounds, 90, longTicLength, thickness, color);
                DrawTic(canvas, availableBounds, 45, shortTicLength, thickness, color);
                DrawTic(canvas, availableBounds, 135, shortTicLength, thickness, color);
            }

            // draw the text
            DrawLabels(canvas, availableBounds);
        }

        /// <summary>
        /// Rotates the canvas about the view centre and fills a diamond. Example: heightRatio 0.8
        /// on 200 px bounds and widthRatio 0.05 on a 200 px wide view give a diamond 160 px tall
        /// and 10 px wide. Save and Restore in try/finally keep the rotation from affecting later
        /// drawing, even if drawing throws.
        /// </summary>
        void DrawTic(Canvas canvas, RectF visibleBounds, float rotation, float heightRatio, float widthRatio, System.Drawing.Color color)
        {
            canvas.Save();
            try
            {
                var x = 0.5f * Width;
                var y = 0.5f * Height;
                canvas.Rotate(rotation, x, y);
                EditableView.ResetPath(ref path);
                var heightPixels = heightRatio * visibleBounds.Height();
                var widthPixels = widthRatio * Width;
                path.MoveTo(x, -0.5f * heightPixels + y);
                path.LineTo(0.5f * widthPixels + x, y);
                path.LineTo(x, 0.5f * heightPixels + y);
                path.LineTo(-0.5f * widthPixels + x, y);
                path.LineTo(x, -0.5f * heightPixels + y);
                using (var paint = new Paint(PaintFlags.AntiAlias))
                {
                    paint.Color = EditableView.ToAndroidColor(color);
                    paint.SetStyle(Paint.Style.Fill);
                    canvas.DrawPath(path, paint);
                }
            }
            finally
            {
                canvas.Restore();
            }
        }

        /// <summary>
        /// Even indices use the bold paint at 1.25 × BorderWidth × Width; odd indices use the
        /// normal paint at BorderWidth × Width. Example: BorderWidth 0.05 on a 400 px view gives 25
        /// px and 20 px text.
        /// </summary>
        void DrawLabels(Canvas canvas, RectF visibleBounds)
        {
            var textBounds = GetInsetBounds(visibleBounds);

            using (var textPaint = new Paint(PaintFlags.AntiAlias))
            using (var degreesPaint = new Paint(PaintFlags.AntiAlias))
            {
                textPaint.Color = EditableView.ToAndroidColor(ScaleFactor.Style.Borders.Border.BorderColor);
                textPaint.TextAlign = Paint.Align.Center;
                textPaint.TextSize = 1.25f * ScaleFactor.Style.Borders.Border.BorderWidth * Width;
                textPaint.SetTypeface(CreateBoldTypeface());

                degreesPaint.Color = EditableView.ToAndroidColor(ScaleFactor.Style.Borders.Border.BorderColor);
                degreesPaint.TextAlign = Paint.Align.Center;
                degreesPaint.TextSize = ScaleFactor.Style.Borders.Border.BorderWidth * Width;
                degreesPaint.SetTypeface(CreateNormalTypeface());

                var strings = new[] { StringTable.DecodeText213(), StringTable.DecodeText44(), StringTable.DecodeText45(),
                StringTable.DecodeText46(), StringTable.DecodeText47(), StringTable.DecodeText48(), StringTable.DecodeText49(), StringTable.DecodeText50() };
                var currentAngle = 0f;
                for (var k = 0; k < strings.Length; k++)
                {
                    var paint = ItemModels.MathHelper.IsEven(k) ? textPaint : degreesPaint;
                    var radiusRatio = ScaleFactor.Style.Borders.Body.Blur + ScaleFactor.Style.Borders.Background.Scale;
                    // Radial offset passed to ComputeTickPoints: -0.75 × Radius × bounds width
                    // plus half the text size. Only the text-centre output is used.
                    var tic = -0.75f * ScaleFactor.Style.Borders.Border.Radius * visibleBounds.Width();
                    tic += 0.5f * paint.TextSize;
                    ComputeTickPoints(textBounds, currentAngle, radiusRatio, tic, out _, out _, out var textCenter);

                    var text = strings[k];
                    // Text is drawn along a horizontal path centred on textCenter, so every label
                    // stays upright whatever its angle.
                    using (var path = new Path())
                    {
                        var textWidth = 0.5f * paint.MeasureText(text);
                        path.MoveTo(textCenter.X - textWidth, textCenter.Y);
                        path.LineTo(textCenter.X + textWidth, textCenter.Y);
                        canvas.DrawTextOnPath(text, path, 0, 0, paint);
                    }

                    currentAngle += 45;
                }
            }
        }

        /// <summary>
        /// Disposes the tick path after base cleanup and nulls it so a later draw starts from a
        /// fresh path.
        /// </summary>
        internal override void ReleaseResources()
        {
            base.ReleaseResources();
            if (path is not null)
            {
                path.Dispose();
                path = null;
            }
        }
    }
}
