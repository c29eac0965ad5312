/*
 * Abstract gauge view that paints its framed background once into an offscreen bitmap and copies
 * that bitmap on every draw, with subclasses painting content on top. On each size change
 * RenderBackground builds outer bounds at 1% to 99% of the view and derives two inner rectangles
 * from the style's TertiaryWidth and QuaternaryWidth. It then fills two rounded bezel layers with
 * mirrored linear gradients and a clipped face with a radial gradient. The cached bitmap is the
 * shared state: RecycleBitmap frees it from ForceRedraw, ReleaseResources and each re-render.
 * Measuring falls back to default sizes and, when ScaleFactor is set, reports a square.
 */
using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Util;
using Android.Views;
using App.Helpers;
using System;

namespace App.Gauges {
  [Android.Runtime.Register("sqv")]
  internal abstract class BezelView : EditableView {
    private static readonly float InnerCornerRatio = 0.1f;
    private static readonly float OuterCornerRatio = 0.15f;

    /// <summary>
    /// Cached background, null until a render with a positive size and again after recycling;
    /// OnDraw skips it while it is null.
    /// </summary>
    private Bitmap backgroundBitmap;
    /// <summary>
    /// When true, which is the default, OnMeasure reports a square whose side is the smaller
    /// measured side.
    /// </summary>
    private bool scaleFactor = true;
    #region Constructors
    public BezelView(Context context)
      : base(context) {
    }
    #endregion Constructors
    #region Properties
    internal bool ScaleFactor {
      get {
        return scaleFactor;
      }
      set {
        scaleFactor = value;
      }
    }

    internal abstract StandardSkin GaugeStyle {
      get;
    }
    #endregion Properties
    #region Methods
    /// <summary>
    /// Rebuilds the cache from the current Width and Height, then requests a new OnDraw that copies
    /// it.
    /// </summary>
    public void ForceRedraw() {
      RecycleBitmap();
      RenderBackground(Width, Height);
      Invalidate();
    }

    internal override void ReleaseResources() {
      RecycleBitmap();
    }

    protected virtual void DrawContent(Canvas canvas) {
    }

    /// <summary>
    /// Content size in pixels that MeasureWidth uses when the width is not exact; padding is added
    /// to it.
    /// </summary>
    protected virtual int GetDefaultSize() {
      return 1000;
    }

    private void DrawBezel(Canvas canvas, RectF outerBounds, RectF innerBounds) {
      using (var paint = new Paint(PaintFlags.AntiAlias)) {
        var startColor = ToAndroidColor(GaugeStyle.CurrentStyle.SenaryColor);
        var endColor = ToAndroidColor(GaugeStyle.CurrentStyle.SeptenaryColor);

        var width = Width;
        // The gradient runs from (0.4 width, 0) to (0.6 width, Height), a slight diagonal, and
        // mirrors past both ends.
        using (var outerGradient = new LinearGradient(0.4f * width, 0, 0.6f * width, Height, startColor, endColor, Shader.TileMode.Mirror)) {
          paint.SetShader(outerGradient);

          // At width 400 the outer corner radius is 400 * 0.15 = 60.
          var outerRadius = width * OuterCornerRatio;
          canvas.DrawRoundRect(outerBounds, outerRadius, outerRadius, paint);
        }

        // The inner layer uses the same line with the colors swapped, so the two layers shade in
        // opposite directions.
        using (var innerGradient = new LinearGradient(0.4f * width, 0, 0.6f * width, Height, endColor, startColor, Shader.TileMode.Mirror)) {
          paint.SetShader(innerGradient);

          // QuaternaryWidth blends the radius between the 0.1 and 0.15 ratios: with 0.5 and width
          // 400 it is (0.1 + 0.5 * 0.05) * 400 = 50.
          var innerRadius = (InnerCornerRatio + GaugeStyle.CurrentStyle.QuaternaryWidth * (OuterCornerRatio - InnerCornerRatio)) * width;
          canvas.DrawRoundRect(innerBounds, innerRadius, innerRadius, paint);
        }
      }
    }

    private void DrawFace(Canvas canvas, RectF bounds) {
      // The clip stays on this canvas, but the face is the last thing RenderBackground draws on
      // it.
      canvas.ClipRect(bounds);

      using (var paint = new Paint(PaintFlags.AntiAlias)) {
        paint.SetStyle(Paint.Style.Fill);

        var centerColor = ToAndroidColor(((ShadowEffect)GaugeStyle.CurrentStyle).PrimaryColor);
        var edgeColor = ToAndroidColor(((ShadowEffect)GaugeStyle.CurrentStyle).SecondaryColor);

        // The radius is PrimaryWidth times the face width; beyond it Clamp repeats the edge color.
        using (var gradient = new RadialGradient(bounds.CenterX(), bounds.CenterY(), ((ShadowEffect)GaugeStyle.CurrentStyle).PrimaryWidth * bounds.Width(), centerColor, edgeColor, Shader.TileMode.Clamp)) {
          paint.SetShader(gradient);

          // These corner radii use Width and Height separately, unlike the bezel's radii, which
          // both come from the width.
          canvas.DrawRoundRect(bounds, InnerCornerRatio * Width, InnerCornerRatio * Height, paint);
        }
      }
    }

    private void DrawCachedBitmap(Canvas canvas) {
      if (backgroundBitmap != null) {
        using (var paint = new Paint(PaintFlags.FilterBitmap)) {
          canvas.DrawBitmap(backgroundBitmap, 0, 0, paint);
        }
      }
    }

    private void RecycleBitmap() {
      if (backgroundBitmap != null) {
        // Recycle frees the pixel memory and Dispose releases the managed wrapper; setting the
        // field to null makes repeated calls do nothing.
        backgroundBitmap.Recycle();
        backgroundBitmap.Dispose();
        backgroundBitmap = null;
      }
    }

    private void RenderBackground(int width, int height) {
      // Freeing the old bitmap first means a resize never holds two caches.
      RecycleBitmap();

      // A zero size leaves the cache null, so OnDraw draws only the content.
      if (width > 0 && height > 0) {
        backgroundBitmap = Bitmap.CreateBitmap(width, height, Bitmap.Config.Argb8888);

        using (var canvas = new Canvas(backgroundBitmap)) {
          using (var outerBounds = CreateOuterBounds()) {
            using (var innerBounds = CreateInnerBezelBounds(outerBounds)) {
              using (var faceBounds = CreateBezelBounds(outerBounds)) {
                // The bezel is drawn before the face, so the face covers the middle of both bezel
                // layers.
                DrawBezel(canvas, outerBounds, innerBounds);
                DrawFace(canvas, faceBounds);
              }
            }
          }
        }
      }
    }

    protected RectF CreateOuterBounds() {
      // A 1% margin on each side: a 400x400 view gives bounds of (4,4) to (396,396).
      return new RectF(0.01f * Width, 0.01f * Height, 0.99f * Width, 0.99f * Height);
    }

    private RectF CreateInnerBezelBounds(RectF bounds) {
      var insetX = GaugeStyle.CurrentStyle.TertiaryWidth * Width;
      var insetY = GaugeStyle.CurrentStyle.TertiaryWidth * Height;
      // The inner layer's inset is scaled by 1 - QuaternaryWidth, so it sits between the outer
      // bounds and the face. With TertiaryWidth 0.1, QuaternaryWidth 0.5 and width 400, the face
      // inset is 40 and the inner layer inset is 20.
      var factor = 1 - GaugeStyle.CurrentStyle.QuaternaryWidth;

      return new RectF(bounds.Left + factor * insetX, bounds.Top + factor * insetY, bounds.Right - factor * insetX, bounds.Bottom - factor * insetY);
    }

    protected RectF CreateBezelBounds(RectF bounds) {
      var insetX = GaugeStyle.CurrentStyle.TertiaryWidth * Width;
      var insetY = GaugeStyle.CurrentStyle.TertiaryWidth * Height;

      return new RectF(bounds.Left + insetX, bounds.Top + insetY, bounds.Right - insetX, bounds.Bottom - insetY);
    }

    private int MeasureWidth(int measureSpec) {
      var mode = MeasureSpec.GetMode(measureSpec);
      var size = MeasureSpec.GetSize(measureSpec);

      // AtMost caps the default plus padding at the offered size: a default of 1000 with padding
      // 20 under AtMost 600 gives 600. Unspecified gives 1020.
      if (mode == MeasureSpecMode.Exactly) {
        return size;
      }

      var desired = GetDefaultSize();
      desired += PaddingLeft + PaddingRight;

      if (mode == MeasureSpecMode.AtMost) {
        return Math.Min(desired, size);
      }

      return desired;
    }

    private int MeasureHeight(int measureSpec) {
      var mode = MeasureSpec.GetMode(measureSpec);
      var size = MeasureSpec.GetSize(measureSpec);

      // Height takes the offered size under both Exactly and AtMost, and falls back to 1000
      // without padding only when the mode is unspecified.
      if (mode == MeasureSpecMode.AtMost || mode == MeasureSpecMode.Exactly) {
        return size;
      }

      return 1000;
    }

    protected override void OnDraw(Canvas canvas) {
      // Exceptions are logged instead of propagating out of the framework draw callback.
      try {
        DrawCachedBitmap(canvas);
        DrawContent(canvas);
        base.OnDraw(canvas);
      } catch(Exception ex) {
        AppCore.ErrorReporter.LogException(ex);
      }
    }

    protected override void OnSizeChanged(int width, int height, int oldw, int oldh) {
      try {
        // Every bound and radius scales with the view size, so the cache is rebuilt on each
        // change.
        RenderBackground(width, height);
      } catch (Exception ex) {
        AppCore.ErrorReporter.LogException(ex);
      }    
    }

    protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec) {
      var width = MeasureWidth(widthMeasureSpec);
      var height = MeasureHeight(heightMeasureSpec);

      if (scaleFactor) {
        // A measured 600x1000 becomes 600x600.
        var size = Math.Min(width, height);
        SetMeasuredDimension(size, size);
      } else {
        SetMeasuredDimension(width, height);
      }
    }
    #endregion Methods
  }
}
