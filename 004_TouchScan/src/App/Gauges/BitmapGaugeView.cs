/*
 * Draws a round gauge in two layers. A static background of rim, face and optional overlay is
 * rendered into an ARGB bitmap, and subclasses draw per-frame content over it. RebuildCache
 * creates that bitmap at the view's current size and runs DrawRim, DrawFace and DrawOverlay into
 * it; OnSizeChanged, RefreshCache and Invalidate(true) trigger a rebuild. OnDraw copies the
 * bitmap, calls DrawContent with the face rectangle, then runs the base edit-mode overlay. All
 * colours and size fractions come from the FaceEffect the subclass supplies, and the view measures
 * itself as a square.
 */
using System;
using App.Helpers;

namespace App.Gauges
{
    abstract class BitmapGaugeView : EditableView
    {
        /// <summary>
        /// Background bitmap. It is null before the view has a nonzero size, after
        /// ReleaseResources, and after a rebuild that found zero width or height; each rebuild
        /// replaces it as a whole.
        /// </summary>
        private Android.Graphics.Bitmap cache;

        /// <summary>
        /// Supplies every colour and width fraction read by the rim, face and rectangle helpers.
        /// Rim and face changes show only after the cache is rebuilt, while the face rectangle is
        /// recomputed on every frame.
        /// </summary>
        internal abstract ShadowEffect FaceEffect { get; }

        /// <summary>
        /// Called on every OnDraw after the cached background is copied, with the face rectangle,
        /// so anything drawn here lies on top of the rim and face.
        /// </summary>
        protected abstract void DrawContent(Android.Graphics.Canvas canvas, Android.Graphics.RectF faceRect);

        /// <summary>
        /// Centre colour of the face gradient; a subclass may override it to tint the face without
        /// replacing FaceEffect.
        /// </summary>
        internal virtual System.Drawing.Color FaceColor
        {
            get { return FaceEffect.PrimaryColor; }
        }

        public BitmapGaugeView(Android.Content.Context context) : base(context) { }

        /// <summary>
        /// Recycle frees the bitmap's pixel memory before Dispose releases the managed wrapper;
        /// clearing the field makes DrawCache skip it until the next rebuild.
        /// </summary>
        internal override void ReleaseResources()
        {
            if (this.cache != null)
            {
                this.cache.Recycle();
                this.cache.Dispose();
                this.cache = null;
            }
        }

        internal void RefreshCache()
        {
            // Same effect as Invalidate(true): redraws the background bitmap now, then schedules
            // OnDraw.
            RebuildCache();
            Invalidate();
        }

        public void Invalidate(bool redrawBackground)
        {
            // Invalidate(false) only schedules a redraw and reuses the existing bitmap.
            if (redrawBackground)
                RebuildCache();

            Invalidate();
        }

        /// <summary>
        /// Exactly and AtMost both yield the offered size; Unspecified sets no limit, so 1000
        /// pixels is used.
        /// </summary>
        private int ResolveSize(Android.Views.MeasureSpecMode mode, int size)
        {
            if (mode == Android.Views.MeasureSpecMode.Exactly || mode == Android.Views.MeasureSpecMode.AtMost)
                return size;

            return 1000;
        }


        /// <summary>
        /// Both ovals share a gradient axis from (0.4·Width, 0) to (0.6·Width, Height). The inner
        /// oval swaps the start and end colours, so it shades opposite to the outer one, and the
        /// outer gradient shows only in the band between the two rectangles.
        /// </summary>
        private void DrawRim(Android.Graphics.Canvas canvas, Android.Graphics.RectF outerRect, Android.Graphics.RectF innerRect)
        {
            ShadowEffect effect = FaceEffect;

            using (Android.Graphics.Paint paint = new Android.Graphics.Paint(Android.Graphics.PaintFlags.AntiAlias))
            {
                Android.Graphics.Color startColor = ToAndroidColor(effect.SenaryColor);
                Android.Graphics.Color endColor = ToAndroidColor(effect.SeptenaryColor);
                using (var outerGradient = new Android.Graphics.LinearGradient(0.4f * Width, 0, 0.6f * Width, Height, startColor, endColor, Android.Graphics.Shader.TileMode.Clamp))
                {
                    paint.SetShader(outerGradient);
                    canvas.DrawOval(outerRect, paint);
                }

                using (var innerGradient = new Android.Graphics.LinearGradient(0.4f * Width, 0, 0.6f * Width, Height, endColor, startColor, Android.Graphics.Shader.TileMode.Clamp))
                {
                    paint.SetShader(innerGradient);
                    canvas.DrawOval(innerRect, paint);
                }
            }
        }

        private void DrawFace(Android.Graphics.Canvas canvas, Android.Graphics.RectF faceRect)
        {
            ShadowEffect effect = FaceEffect;

            using (Android.Graphics.Paint paint = new Android.Graphics.Paint(Android.Graphics.PaintFlags.AntiAlias | Android.Graphics.PaintFlags.FilterBitmap))
            {
                paint.SetStyle(Android.Graphics.Paint.Style.Fill);
                Android.Graphics.Color outerStart = ToAndroidColor(effect.TertiaryColor);
                Android.Graphics.Color outerEnd = ToAndroidColor(effect.QuaternaryColor);
                Android.Graphics.Color innerStart = ToAndroidColor(FaceColor);
                Android.Graphics.Color innerEnd = ToAndroidColor(effect.SecondaryColor);
                // Both radii are fractions of the face width: with a 156-pixel face and
                // SecondaryWidth 0.5, the outer circle has radius 78 and just fills the face
                // rectangle.
                var outerRadius = effect.SecondaryWidth * faceRect.Width();
                var innerRadius = effect.PrimaryWidth * faceRect.Width();
                using (var outerGradient = new Android.Graphics.RadialGradient(faceRect.CenterX(), faceRect.CenterY(), outerRadius, outerStart, outerEnd, Android.Graphics.Shader.TileMode.Clamp))
                using (var innerGradient = new Android.Graphics.RadialGradient(faceRect.CenterX(), faceRect.CenterY(), effect.PrimaryWidth * faceRect.Width(), innerStart, innerEnd, Android.Graphics.Shader.TileMode.Clamp))
                {
                    // The first circle is filled with the inner gradient composed over the outer
                    // one.
                    paint.SetShader(new Android.Graphics.ComposeShader(outerGradient, innerGradient, Android.Graphics.PorterDuff.Mode.SrcOver));
                    canvas.DrawCircle(faceRect.CenterX(), faceRect.CenterY(), outerRadius, paint);

                    paint.SetShader(innerGradient);
                    // DstAtop makes the second circle blend the inner gradient with the pixels
                    // already drawn instead of covering them; the mode stays on this paint, which
                    // is discarded afterwards.
                    paint.SetXfermode(new Android.Graphics.PorterDuffXfermode(Android.Graphics.PorterDuff.Mode.DstAtop));
                    canvas.DrawCircle(faceRect.CenterX(), faceRect.CenterY(), innerRadius, paint);
                }
            }
        }

        private void DrawCache(Android.Graphics.Canvas canvas)
        {
            // Nothing is copied while no bitmap exists, for example before the view first gets a
            // nonzero size.
            if (cache != null)
            {
                using (Android.Graphics.Paint paint = new Android.Graphics.Paint(Android.Graphics.PaintFlags.AntiAlias))
                {
                    canvas.DrawBitmap(cache, 0, 0, paint);
                }
            }
        }

        private void RebuildCache()
        {
            // The old bitmap is freed first, so a rebuild at zero size leaves no background at
            // all.
            if (cache != null)
            {
                cache.Recycle();
                cache.Dispose();
                cache = null;
            }

            int width = Width;
            int height = Height;
            // Width and Height can be 0 before layout, and Bitmap.CreateBitmap rejects zero
            // dimensions.
            if (width > 0 && height > 0)
            {
                cache = Android.Graphics.Bitmap.CreateBitmap(width, height, Android.Graphics.Bitmap.Config.Argb8888);
                using (Android.Graphics.Canvas canvas = new Android.Graphics.Canvas(cache))
                using (Android.Graphics.RectF bounds = GetBounds())
                using (Android.Graphics.RectF innerRim = GetInnerRimBounds(bounds))
                using (Android.Graphics.RectF face = GetFaceBounds(bounds))
                {
                    // Order matters: the rim is painted first, the face over it, and the overlay
                    // over both.
                    DrawRim(canvas, bounds, innerRim);
                    DrawFace(canvas, face);
                    DrawOverlay(canvas, bounds, face);
                }
            }
        }

        protected virtual void DrawOverlay(Android.Graphics.Canvas canvas, Android.Graphics.RectF faceRect, Android.Graphics.RectF markerRect) { }

        /// <summary>
        /// Leaves a 1% margin on each side: a 200×200 view gives (2, 2, 198, 198).
        /// </summary>
        private Android.Graphics.RectF GetBounds()
        {
            return new Android.Graphics.RectF(
                0.01f * Width,
                0.01f * Height,
                0.99f * Width,
                0.99f * Height);
        }

        /// <summary>
        /// Insets bounds by TertiaryWidth of the view size, scaled by 1 − QuaternaryWidth. With a
        /// 200×200 view, TertiaryWidth 0.1 and QuaternaryWidth 0.5, the inset is 10, giving (12,
        /// 12, 188, 188).
        /// </summary>
        private Android.Graphics.RectF GetInnerRimBounds(Android.Graphics.RectF bounds)
        {
            ShadowEffect effect = FaceEffect;

            float insetX = effect.TertiaryWidth * Width;
            float insetY = effect.TertiaryWidth * Height;

            float factor = 1 - effect.QuaternaryWidth;

            return new Android.Graphics.RectF(
                bounds.Left + factor * insetX,
                bounds.Top + factor * insetY,
                bounds.Right - factor * insetX,
                bounds.Bottom - factor * insetY);
        }

        /// <summary>
        /// Same inset without the QuaternaryWidth factor. With the numbers above the inset is 20,
        /// giving (22, 22, 178, 178), so the face sits inside the inner rim oval whenever
        /// QuaternaryWidth lies between 0 and 1.
        /// </summary>
        private Android.Graphics.RectF GetFaceBounds(Android.Graphics.RectF bounds)
        {
            ShadowEffect effect = FaceEffect;

            float insetX = effect.TertiaryWidth * Width;
            float insetY = effect.TertiaryWidth * Height;

            return new Android.Graphics.RectF(
                bounds.Left + insetX,
                bounds.Top + insetY,
                bounds.Right - insetX,
                bounds.Bottom - insetY);
        }

        /// <summary>
        /// Rectangles are recomputed each frame from the current size. Exceptions are logged so
        /// that a drawing fault does not propagate into the Android framework.
        /// </summary>
        protected override void OnDraw(Android.Graphics.Canvas canvas)
        {
            try
            {
                DrawCache(canvas);
                using (Android.Graphics.RectF bounds = GetBounds())
                using (Android.Graphics.RectF face = GetFaceBounds(bounds))
                {
                    DrawContent(canvas, face);
                }

                // EditableView.OnDraw runs last so its edit-mode highlight covers the gauge.
                base.OnDraw(canvas);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            try
            {
                // Width and Height already hold the new size here, so the bitmap is recreated to
                // match it; without this the background would keep the old size.
                RebuildCache();
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            try
            {
                Android.Views.MeasureSpecMode widthMode = Android.Views.View.MeasureSpec.GetMode(widthMeasureSpec);
                int widthSize = Android.Views.View.MeasureSpec.GetSize(widthMeasureSpec);
                Android.Views.MeasureSpecMode heightMode = Android.Views.View.MeasureSpec.GetMode(heightMeasureSpec);
                int heightSize = Android.Views.View.MeasureSpec.GetSize(heightMeasureSpec);
                int width = ResolveSize(widthMode, widthSize);
                int height = ResolveSize(heightMode, heightSize);
                // The smaller side wins: Exactly 600 wide and AtMost 400 high gives 400×400, and
                // two Unspecified specs give 1000×1000.
                int size = Math.Min(width, height);
                SetMeasuredDimension(size, size);
            }
            catch (Exception ex)
            {
                AppCore.ErrorReporter.LogException(ex);
            }
        }
    }
}
