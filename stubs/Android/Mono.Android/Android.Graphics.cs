// Stand-in for Mono.Android's Android.Graphics namespace: Color, geometry (Point, PointF, Rect,
// RectF, Path with real bounds), Paint (its state, and a fixed text metric: each character 0.55 of
// the text size wide, ascent -0.8 and descent 0.2 of it), Typeface, shaders (kept, not rendered)
// and Canvas, which records what is drawn (Canvas.Operations) under its current translation, so
// that the screen can be read as text. A Bitmap keeps what was drawn on it; drawing the bitmap
// replays that onto the target canvas.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Android.Graphics
{
    public struct Color : IEquatable<Color>
    {
        private readonly int argb;

        public Color(int argb) => this.argb = argb;

        public Color(byte r, byte g, byte b, byte a) : this((int)r, g, b, a) { }

        public Color(int r, int g, int b) : this(r, g, b, 255) { }

        public Color(int r, int g, int b, int a) => argb = ((a & 255) << 24) | ((r & 255) << 16) | ((g & 255) << 8) | (b & 255);

        public byte A => (byte)(argb >> 24);
        public byte R => (byte)(argb >> 16);
        public byte G => (byte)(argb >> 8);
        public byte B => (byte)argb;

        public int ToArgb() => argb;

        public static Color Argb(int alpha, int red, int green, int blue) => new Color(red, green, blue, alpha);

        public static Color Rgb(int red, int green, int blue) => new Color(red, green, blue);

        /// <summary>"#RRGGBB" or "#AARRGGBB" (also the short "#RGB" and "#ARGB").</summary>
        public static Color ParseColor(string colorString)
        {
            string hex = colorString?.StartsWith("#", StringComparison.Ordinal) == true ? colorString.Substring(1) : "";
            if (hex.Length == 3 || hex.Length == 4)
                hex = string.Concat(hex.Select(c => new string(c, 2)));
            if ((hex.Length == 6 || hex.Length == 8) && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint value))
                return new Color(unchecked((int)(hex.Length == 6 ? value | 0xFF000000 : value)));
            throw new ArgumentException("Unknown color");
        }

        public bool Equals(Color other) => other.argb == argb;
        public override bool Equals(object obj) => obj is Color other && Equals(other);
        public override int GetHashCode() => argb;
        public static bool operator ==(Color left, Color right) => left.argb == right.argb;
        public static bool operator !=(Color left, Color right) => left.argb != right.argb;
        public override string ToString() => "#" + ((uint)argb).ToString("X8", CultureInfo.InvariantCulture);

        private static Color Of(uint argb) => new Color(unchecked((int)argb));

        public static Color Transparent => Of(0x00FFFFFF);
        public static Color Black => Of(0xFF000000);
        public static Color White => Of(0xFFFFFFFF);
        public static Color WhiteSmoke => Of(0xFFF5F5F5);
        public static Color Gray => Of(0xFF808080);
        public static Color DarkGray => Of(0xFFA9A9A9);
        public static Color LightGray => Of(0xFFD3D3D3);
        public static Color Silver => Of(0xFFC0C0C0);
        public static Color Red => Of(0xFFFF0000);
        public static Color Crimson => Of(0xFFDC143C);
        public static Color OrangeRed => Of(0xFFFF4500);
        public static Color Orange => Of(0xFFFFA500);
        public static Color Yellow => Of(0xFFFFFF00);
        public static Color YellowGreen => Of(0xFF9ACD32);
        public static Color Green => Of(0xFF008000);
        public static Color Blue => Of(0xFF0000FF);
        public static Color RoyalBlue => Of(0xFF4169E1);
        public static Color Navy => Of(0xFF000080);
    }

    public class Point : Java.Lang.Object
    {
        public Point() { }

        public Point(int x, int y) => (X, Y) = (x, y);

        public int X { get; set; }
        public int Y { get; set; }

        public void Set(int x, int y) => (X, Y) = (x, y);
    }

    public class PointF : Java.Lang.Object
    {
        public PointF() { }

        public PointF(float x, float y) => (X, Y) = (x, y);

        public float X { get; set; }
        public float Y { get; set; }
    }

    public sealed class Rect : Java.Lang.Object
    {
        public Rect() { }

        public Rect(int left, int top, int right, int bottom) => (Left, Top, Right, Bottom) = (left, top, right, bottom);

        public int Left { get; set; }
        public int Top { get; set; }
        public int Right { get; set; }
        public int Bottom { get; set; }
    }

    public class RectF : Java.Lang.Object
    {
        public RectF() { }

        public RectF(float left, float top, float right, float bottom) => Set(left, top, right, bottom);

        public RectF(RectF r) : this(r.Left, r.Top, r.Right, r.Bottom) { }

        public RectF(Rect r) : this(r.Left, r.Top, r.Right, r.Bottom) { }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
        public bool IsEmpty => Left >= Right || Top >= Bottom;

        public float Width() => Right - Left;
        public float Height() => Bottom - Top;
        public float CenterX() => (Left + Right) / 2;
        public float CenterY() => (Top + Bottom) / 2;
        public void Set(float left, float top, float right, float bottom) => (Left, Top, Right, Bottom) = (left, top, right, bottom);
        public void Offset(float dx, float dy) => Set(Left + dx, Top + dy, Right + dx, Bottom + dy);
        public void Inset(float dx, float dy) => Set(Left + dx, Top + dy, Right - dx, Bottom - dy);

        public override string ToString() => string.Format(CultureInfo.InvariantCulture, "RectF({0}, {1}, {2}, {3})", Left, Top, Right, Bottom);
    }

    /// <summary>A path: its segments are kept as points (arcs as points along them), enough for its bounds.</summary>
    public class Path : Java.Lang.Object
    {
        private readonly List<PointF> points = new List<PointF>();

        public bool IsEmpty => points.Count == 0;

        public void Reset() => points.Clear();

        public void MoveTo(float x, float y) => points.Add(new PointF(x, y));

        public void LineTo(float x, float y)
        {
            if (points.Count == 0)
                points.Add(new PointF(0, 0));
            points.Add(new PointF(x, y));
        }

        public void Close() { }

        public void AddRect(float left, float top, float right, float bottom, Direction dir)
        {
            MoveTo(left, top);
            LineTo(right, bottom);
        }

        public void AddArc(RectF oval, float startAngle, float sweepAngle) => Arc(oval, startAngle, sweepAngle);

        public void ArcTo(RectF oval, float startAngle, float sweepAngle) => Arc(oval, startAngle, sweepAngle);

        private void Arc(RectF oval, float startAngle, float sweepAngle)
        {
            int steps = Math.Max(1, (int)Math.Ceiling(Math.Abs(sweepAngle) / 15));
            for (int i = 0; i <= steps; i++)
            {
                double angle = (startAngle + sweepAngle * i / steps) * Math.PI / 180;
                points.Add(new PointF(oval.CenterX() + (float)(Math.Cos(angle) * oval.Width() / 2), oval.CenterY() + (float)(Math.Sin(angle) * oval.Height() / 2)));
            }
        }

        public void ComputeBounds(RectF bounds, bool exact)
        {
            if (points.Count == 0)
                bounds.Set(0, 0, 0, 0);
            else
                bounds.Set(points.Min(p => p.X), points.Min(p => p.Y), points.Max(p => p.X), points.Max(p => p.Y));
        }

        public enum Direction
        {
            Cw = 0,
            Ccw = 1,
        }
    }

    [Flags]
    public enum PaintFlags
    {
        AntiAlias = 1,
        FilterBitmap = 2,
    }

    public enum TypefaceStyle
    {
        Normal = 0,
        Bold = 1,
        Italic = 2,
        BoldItalic = 3,
    }

    public class Typeface : Java.Lang.Object
    {
        private Typeface(string family, TypefaceStyle style) => (Family, Style) = (family, style);

        internal string Family { get; }
        public TypefaceStyle Style { get; }

        public static Typeface Default { get; } = new Typeface("sans-serif", TypefaceStyle.Normal);
        public static Typeface DefaultBold { get; } = new Typeface("sans-serif", TypefaceStyle.Bold);

        public static Typeface Create(string familyName, TypefaceStyle style) => new Typeface(familyName ?? "sans-serif", style);

        /// <summary>A font from the app's assets; the stand-in keeps only its name.</summary>
        public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface(path, TypefaceStyle.Normal);
    }

    public class Shader : Java.Lang.Object
    {
        /// <summary>How a shader repeats (Java enum Shader.TileMode).</summary>
        public sealed class TileMode : Java.Lang.Object
        {
            public static readonly TileMode Clamp = new TileMode();
            public static readonly TileMode Mirror = new TileMode();

            private TileMode() { }
        }
    }

    public class LinearGradient : Shader
    {
        public LinearGradient(float x0, float y0, float x1, float y1, int[] colors, float[] positions, TileMode tile) { }

        public LinearGradient(float x0, float y0, float x1, float y1, Color color0, Color color1, TileMode tile) { }
    }

    public class RadialGradient : Shader
    {
        public RadialGradient(float centerX, float centerY, float radius, int[] colors, float[] stops, TileMode tileMode) { }

        public RadialGradient(float centerX, float centerY, float radius, Color centerColor, Color edgeColor, TileMode tileMode) { }
    }

    public class ComposeShader : Shader
    {
        public ComposeShader(Shader shaderA, Shader shaderB, Xfermode mode) { }

        public ComposeShader(Shader shaderA, Shader shaderB, PorterDuff.Mode mode) { }
    }

    public class Xfermode : Java.Lang.Object
    {
    }

    public class PorterDuffXfermode : Xfermode
    {
        public PorterDuffXfermode(PorterDuff.Mode mode) { }
    }

    public class PorterDuff : Java.Lang.Object
    {
        /// <summary>A compositing rule (Java enum PorterDuff.Mode).</summary>
        public sealed class Mode : Java.Lang.Object
        {
            public static readonly Mode SrcOver = new Mode();
            public static readonly Mode DstAtop = new Mode();

            private Mode() { }
        }
    }

    public class Paint : Java.Lang.Object
    {
        public Paint() { }

        public Paint(PaintFlags flags) => Flags = flags;

        public PaintFlags Flags { get; set; }
        public Color Color { get; set; } = Color.Black;
        public float StrokeWidth { get; set; }
        public Join StrokeJoin { get; set; } = Join.Miter;
        public Align TextAlign { get; set; } = Align.Left;
        public float TextSize { get; set; } = 12;
        public float TextScaleX { get; set; } = 1;
        public Typeface Typeface { get; private set; } = Typeface.Default;
        internal Style PaintStyle { get; private set; } = Style.Fill;
        public Shader Shader { get; private set; }

        public int Alpha
        {
            get => Color.A;
            set => Color = new Color(Color.R, Color.G, Color.B, Math.Max(0, Math.Min(255, value)));
        }

        public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;

        public void SetStyle(Style style) => PaintStyle = style;

        public Shader SetShader(Shader shader) => Shader = shader;

        public Xfermode SetXfermode(Xfermode xfermode) => xfermode;

        /// <summary>The width of the text: 0.55 of the text size per character, times TextScaleX.</summary>
        public float MeasureText(string text) => (text?.Length ?? 0) * TextSize * 0.55f * TextScaleX;

        public float Ascent() => -0.8f * TextSize;

        public float Descent() => 0.2f * TextSize;

        /// <summary>Fill or stroke (Java enum Paint.Style).</summary>
        public sealed class Style : Java.Lang.Object
        {
            public static readonly Style Fill = new Style();
            public static readonly Style Stroke = new Style();

            private Style() { }
        }

        /// <summary>Where text stands against its x (Java enum Paint.Align).</summary>
        public sealed class Align : Java.Lang.Object
        {
            public static readonly Align Left = new Align();
            public static readonly Align Center = new Align();
            public static readonly Align Right = new Align();

            private Align() { }
        }

        /// <summary>How stroked lines meet (Java enum Paint.Join).</summary>
        public sealed class Join : Java.Lang.Object
        {
            public static readonly Join Miter = new Join();
            public static readonly Join Round = new Join();

            private Join() { }
        }
    }

    public sealed class Bitmap : Java.Lang.Object
    {
        private Bitmap(int width, int height) => (Width, Height) = (width, height);

        public int Width { get; }
        public int Height { get; }

        /// <summary>Stand-in only: what was drawn on the bitmap.</summary>
        internal List<Canvas.Operation> Drawn { get; } = new List<Canvas.Operation>();

        public static Bitmap CreateBitmap(int width, int height, Config config) =>
            width > 0 && height > 0 ? new Bitmap(width, height) : throw new ArgumentException("width and height must be > 0");

        public void Recycle() => Drawn.Clear();

        /// <summary>A pixel format (Java enum Bitmap.Config).</summary>
        public sealed class Config : Java.Lang.Object
        {
            public static readonly Config Argb8888 = new Config();

            private Config() { }
        }
    }

    /// <summary>Records what is drawn: text with its place, shapes by kind (see the file's top).</summary>
    public class Canvas : Java.Lang.Object
    {
        private readonly List<Operation> operations;
        private readonly Stack<(float dx, float dy)> saved = new Stack<(float, float)>();
        private float dx, dy;

        public Canvas() : this(new List<Operation>(), 0, 0) { }

        public Canvas(Bitmap bitmap) : this(bitmap.Drawn, bitmap.Width, bitmap.Height) { }

        private Canvas(List<Operation> operations, int width, int height) => (this.operations, Width, Height) = (operations, width, height);

        /// <summary>Stand-in only: a canvas of this size recording into a fresh list (the phone draws views on one to read them).</summary>
        internal static Canvas Recording(int width, int height) => new Canvas(new List<Operation>(), width, height);

        public int Width { get; }
        public int Height { get; }

        /// <summary>Stand-in only: what has been drawn, in order.</summary>
        internal IReadOnlyList<Operation> Operations => operations;

        private void Record(string kind, float x, float y, string text, Paint paint) => operations.Add(new Operation(kind, x + dx, y + dy, text, paint?.Color ?? Color.Black));

        public int Save()
        {
            saved.Push((dx, dy));
            return saved.Count;
        }

        public void Restore()
        {
            if (saved.Count > 0)
                (dx, dy) = saved.Pop();
        }

        public void RestoreToCount(int saveCount)
        {
            while (saved.Count >= saveCount && saved.Count > 0)
                Restore();
        }

        public void Translate(float x, float y) => (dx, dy) = (dx + x, dy + y);

        public void Rotate(float degrees, float px, float py) { }

        public bool ClipRect(RectF rect) => true;

        public bool ClipPath(Path path) => true;

        public void DrawColor(Color color) => Record("color", 0, 0, null, new Paint { Color = color });

        public void DrawText(string text, float x, float y, Paint paint) => Record("text", x, y, text, paint);

        public void DrawTextOnPath(string text, Path path, float hOffset, float vOffset, Paint paint)
        {
            var bounds = new RectF();
            path.ComputeBounds(bounds, true);
            Record("text", bounds.Left + hOffset, bounds.Top + vOffset, text, paint);
        }

        public void DrawPath(Path path, Paint paint)
        {
            var bounds = new RectF();
            path.ComputeBounds(bounds, true);
            Record("path", bounds.Left, bounds.Top, null, paint);
        }

        public void DrawLine(float startX, float startY, float stopX, float stopY, Paint paint) => Record("line", startX, startY, null, paint);

        public void DrawCircle(float cx, float cy, float radius, Paint paint) => Record("circle", cx, cy, null, paint);

        public void DrawRect(RectF rect, Paint paint) => Record("rect", rect.Left, rect.Top, null, paint);

        public void DrawRect(Rect r, Paint paint) => Record("rect", r.Left, r.Top, null, paint);

        public void DrawRoundRect(RectF rect, float rx, float ry, Paint paint) => Record("rect", rect.Left, rect.Top, null, paint);

        public void DrawOval(RectF oval, Paint paint) => Record("oval", oval.Left, oval.Top, null, paint);

        public void DrawArc(RectF oval, float startAngle, float sweepAngle, bool useCenter, Paint paint) => Record("arc", oval.Left, oval.Top, null, paint);

        public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint) =>
            operations.AddRange(bitmap.Drawn.ToArray().Select(op => new Operation(op.Kind, op.X + left + dx, op.Y + top + dy, op.Text, op.Color)));

        /// <summary>One drawing call: its kind ("text", "path", "line", "circle", "rect" ...), place, text and colour.</summary>
        internal sealed class Operation
        {
            internal Operation(string kind, float x, float y, string text, Color color) => (Kind, X, Y, Text, Color) = (kind, x, y, text, color);

            internal string Kind { get; }
            internal float X { get; }
            internal float Y { get; }
            internal string Text { get; }
            internal Color Color { get; }
        }
    }
}
