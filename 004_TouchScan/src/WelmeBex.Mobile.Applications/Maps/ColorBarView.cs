/*
 * Draws a vertical colour bar with max, middle and min labels, rendered into a cached bitmap that
 * OnDraw copies to the canvas. Setting IsDarkBackground, MinValue or MaxValue to a different value
 * marks the bitmap stale. The next OnDraw then rebuilds it through RenderBitmap at the view's
 * current Width and Height. Once a bitmap exists, a size change alone does not rebuild it.
 */
using System;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Helpers;
using ColorScales;

namespace WelmeBex.Mobile.Applications.Maps
{
    public class ColorBarView : View
    {
        Bitmap _ColorBarBitmap;
        /// <summary>
        /// Any property that actually changes sets this flag, and RecreateIfNeeded clears it before
        /// rendering.
        /// </summary>
        bool NeedToRecreateIfNeeded;
        bool _LabelsAreOnLeft;
        float _MinScaleValue;
        float _MaxScaleValue = 100f;

        public ColorBarView(Context context) : base(context)
        {
        }

        public ColorBarView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
        
        public ColorBarView(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {}

        /// <summary>
        /// When true, the border and labels are black; when false, they are white.
        /// </summary>
        internal bool IsDarkBackground
        {
            get { return _LabelsAreOnLeft; }
            set
            {
                if (_LabelsAreOnLeft != value)
                {
                    _LabelsAreOnLeft = value;
                    NeedToRecreateIfNeeded = true;
                }
            }
        }

        internal float MinValue
        {
            get { return _MinScaleValue; }
            set
            {
                if (_MinScaleValue != value)
                {
                    _MinScaleValue = value;
                    NeedToRecreateIfNeeded = true;
                }
            }
        }

        internal float MaxValue
        {
            get { return _MaxScaleValue; }
            set
            {
                if (_MaxScaleValue != value)
                {
                    _MaxScaleValue = value;
                    NeedToRecreateIfNeeded = true;
                }
            }
        }

        private void RecreateIfNeeded()
        {
            if (_ColorBarBitmap == null || NeedToRecreateIfNeeded)
            {
                NeedToRecreateIfNeeded = false;

                // The old bitmap is recycled and disposed before it is replaced, which frees its
                // native pixel memory.
                if(_ColorBarBitmap != null)
                {
                    _ColorBarBitmap.Recycle();
                    _ColorBarBitmap.Dispose();
                    _ColorBarBitmap = null;
                }

                // If RenderBitmap throws, the field stays null, so the next OnDraw tries again.
                _ColorBarBitmap = RenderBitmap(Width, Height, MinValue, MaxValue, IsDarkBackground);
            }
        }

        internal static Bitmap RenderBitmap(int width, int height, float minScaleValue, float maxScaleValue, bool labelsAreOnLeft)
        {
            // A 10-pixel margin is kept above and below the bar, which spans y = 10 to height -
            // 10.
            float endHeight = height - 10;

            Bitmap colorbar = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);
            using (Canvas canvas = new Canvas(colorbar))
            using (Paint fillPaint = new Paint(PaintFlags.AntiAlias))
            using (Paint borderPaint = new Paint())
            using (Paint textPaint = new Paint(PaintFlags.AntiAlias))
            {
                fillPaint.StrokeWidth = 0.15f * width;
                // The gradient runs from the bottom (first colour, red) to the top (last colour,
                // blue), matching the min label at the bottom and the max label at the top.
                fillPaint.SetShader(new LinearGradient(0f, endHeight, 0f, 10f,
                    ColorScale.Colors.Select(col => col.ToArgb()).ToArray(),
                                                       ColorScale.CreateStops(),
                                                       Shader.TileMode.Clamp));

                // The border line is 2 pixels wider than the fill line and, drawn first, 1 pixel
                // longer at each end, which leaves a 1-pixel outline.
                borderPaint.StrokeWidth = fillPaint.StrokeWidth + 2f;

                textPaint.TextAlign = Paint.Align.Left;
                textPaint.TextSize = 14;
                textPaint.TextScaleX = 1f;
                textPaint.SetTypeface(Typeface.Default);

                float ascent = textPaint.Ascent();

                if (labelsAreOnLeft)
                {
                    borderPaint.Color = Color.Black;
                    textPaint.Color = Color.Black;
                }
                else
                {
                    borderPaint.Color = Color.White;
                    textPaint.Color = Color.White;
                }
                canvas.DrawLine(10f + 0.5f * borderPaint.StrokeWidth, 10f, 10f + 0.5f * borderPaint.StrokeWidth, endHeight, borderPaint);
                canvas.DrawLine(10f + 0.5f * borderPaint.StrokeWidth, 11f, 10f + 0.5f * borderPaint.StrokeWidth, endHeight - 1f, fillPaint);

                // For example, width 40 and height 210 give a 6-pixel fill, an 8-pixel border
                // centred at x = 14, labels at x = 21, and the bar from y = 10 to 200.
                float labelX = 10f + borderPaint.StrokeWidth + 3f;
                // Ascent is negative, so 10 - ascent puts the top of the max label level with the
                // top of the bar.
                canvas.DrawText(Math.Round(maxScaleValue, 1).ToString(), labelX, 10f - ascent, textPaint);
                // The middle label shows the range midpoint rounded to one decimal, for example 50
                // for 0–100.
                canvas.DrawText(Math.Round(minScaleValue + 0.5f * (maxScaleValue - minScaleValue), 1).ToString(), labelX, 10f + 0.5f * endHeight - 10f - ascent, textPaint);
                canvas.DrawText(Math.Round(minScaleValue, 1).ToString(), labelX, endHeight, textPaint);
            }

            return colorbar;
        }

        protected override void Dispose(bool disposing)
        {
			var colorBarBitmap = _ColorBarBitmap;
			_ColorBarBitmap = null;
			// The field is cleared before disposing, so the view holds no reference to a disposed
			// bitmap.
			colorBarBitmap?.Dispose();
            base.Dispose(disposing);
        }

        protected override void OnDraw(Canvas canvas)
        {
            try
            {
                RecreateIfNeeded();

                canvas.DrawBitmap(_ColorBarBitmap, 0f, 0f, null);
            }
            catch (Exception ex)
            {
                // A zero width or height makes Bitmap.CreateBitmap throw; the error is logged and
                // the frame draws nothing instead of crashing.
                AppCore.ErrorReporter.LogException(ex);
            }
        }

    }
}
