// Stand-in for Mono.Android's Android.Graphics.Drawables (and .Shapes) namespaces: drawables keep
// their state (colour, stroke, running) and draw nothing but their colour; a drawable resource
// becomes the kind its file declares (see Resources.GetDrawable), a picture a blank BitmapDrawable.
namespace Android.Graphics.Drawables
{
    public abstract class Drawable : Java.Lang.Object
    {
        /// <summary>Stand-in only: the resource it was made from ("drawable/name"), for the host.</summary>
        internal string ResourceName { get; set; }

        public virtual void Draw(Canvas canvas) { }
    }

    public class ColorDrawable : Drawable
    {
        public ColorDrawable(Color color) => Color = color;

        public Color Color { get; set; }

        public override void Draw(Canvas canvas) => canvas.DrawColor(Color);
    }

    public class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) => Bitmap = bitmap;

        public Bitmap Bitmap { get; }
    }

    public class GradientDrawable : Drawable
    {
        private Color? fill;

        internal (int Width, Color Color) Stroke { get; private set; }

        public void SetColor(Color argb) => fill = argb;

        public void SetStroke(int width, Color color) => Stroke = (width, color);

        public override void Draw(Canvas canvas)
        {
            if (fill.HasValue)
                canvas.DrawColor(fill.Value);
        }
    }

    public class AnimationDrawable : Drawable
    {
        public bool IsRunning { get; private set; }

        public void Start() => IsRunning = true;

        public void Stop() => IsRunning = false;
    }
}

namespace Android.Graphics.Drawables.Shapes
{
    /// <summary>A shape a ShapeDrawable draws; the app names this namespace and uses nothing of it.</summary>
    public abstract class Shape : Java.Lang.Object
    {
    }
}
