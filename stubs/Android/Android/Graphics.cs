// Stand-in for Mono.Android's Android.Graphics (colours, bitmaps as byte holders, drawables,
// typefaces), Android.Graphics.Pdf and Android.Animation. Nothing is drawn.
using Android.Content;
using Android.Runtime;

namespace Android.Graphics
{
	public partial struct Color
	{
		readonly int argb;
		public Color (int argb) { this.argb = argb; }
		public Color (byte r, byte g, byte b) : this (r, g, b, (byte) 255) { }
		public Color (byte r, byte g, byte b, byte a) { argb = (a << 24) | (r << 16) | (g << 8) | b; }
		public Color (int r, int g, int b) : this ((byte) r, (byte) g, (byte) b) { }
		public Color (int r, int g, int b, int a) : this ((byte) r, (byte) g, (byte) b, (byte) a) { }
		public byte A => (byte) (argb >> 24);
		public byte R => (byte) (argb >> 16);
		public byte G => (byte) (argb >> 8);
		public byte B => (byte) argb;
		public int ToArgb () => argb;
		public static implicit operator int (Color c) => c.argb;
		public static Color ParseColor (string colorString)
		{
			var s = colorString.TrimStart ('#');
			if (s.Length == 6) s = "FF" + s;
			if (s.Length == 3) s = "FF" + string.Concat (s.Select (c => new string (c, 2)));
			return new Color (unchecked ((int) Convert.ToUInt32 (s, 16)));
		}
		public static Color Argb (int a, int r, int g, int b) => new Color (r, g, b, a);
		public static Color Rgb (int r, int g, int b) => new Color (r, g, b);
		public static int GetAlphaComponent (int color) => (color >> 24) & 0xff;
		public static Color Black => new Color (unchecked ((int) 0xFF000000));
		public static Color White => new Color (unchecked ((int) 0xFFFFFFFF));
		public static Color Transparent => new Color (0);
		public static Color Red => new Color (unchecked ((int) 0xFFFF0000));
		public static Color Green => new Color (unchecked ((int) 0xFF00FF00));
		public static Color Blue => new Color (unchecked ((int) 0xFF0000FF));
		public static Color Gray => new Color (unchecked ((int) 0xFF888888));
		public static Color DarkGray => new Color (unchecked ((int) 0xFF444444));
		public static Color LightGray => new Color (unchecked ((int) 0xFFCCCCCC));
		public static Color Yellow => new Color (unchecked ((int) 0xFFFFFF00));
		public override string ToString () => $"#{argb:X8}";
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }
	[Flags] public enum PaintFlags { UnderlineText = 8, StrikeThruText = 16, AntiAlias = 1, FakeBoldText = 32 }

	public partial class Typeface : Java.Lang.Object
	{
		public TypefaceStyle Style { get; private set; }
		public static Typeface Default { get; } = new Typeface ();
		public static Typeface DefaultBold { get; } = new Typeface { Style = TypefaceStyle.Bold };
		public static Typeface Create (Typeface family, TypefaceStyle style) => new Typeface { Style = style };
		public static Typeface Create (string familyName, TypefaceStyle style) => new Typeface { Style = style };
		public static Typeface CreateFromAsset (Android.Content.Res.AssetManager mgr, string path) => new Typeface ();
		public bool IsBold => Style == TypefaceStyle.Bold || Style == TypefaceStyle.BoldItalic;
	}

	public partial class Paint : Java.Lang.Object
	{
		public Paint () { }
		public Paint (PaintFlags flags) { Flags = flags; }
		public PaintFlags Flags { get; set; }
		public Color Color { get; set; }
		public float StrokeWidth { get; set; }
		public float TextSize { get; set; }
		public float MeasureText (string text) => (text?.Length ?? 0) * TextSize / 2;
		public void SetStyle (Style style) { }
		public enum Style { Fill = 0, Stroke = 1, FillAndStroke = 2 }
	}

	public partial class Point : Java.Lang.Object
	{
		public Point () { }
		public Point (int x, int y) { X = x; Y = y; }
		public int X { get; set; }
		public int Y { get; set; }
	}

	public partial class Rect : Java.Lang.Object
	{
		public Rect () { }
		public Rect (int left, int top, int right, int bottom) { Set (left, top, right, bottom); }
		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public int Width () => Right - Left;
		public int Height () => Bottom - Top;
		public void Set (int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
	}

	public partial class RectF : Java.Lang.Object
	{
		public RectF () { }
		public RectF (float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }
	}

	public partial class Canvas : Java.Lang.Object
	{
		public Canvas () { }
		public Canvas (Bitmap bitmap) { }
		public void DrawColor (Color color) { }
		public void DrawBitmap (Bitmap bitmap, float left, float top, Paint paint) { }
		public void DrawRect (Rect rect, Paint paint) { }
		public void DrawRect (RectF rect, Paint paint) { }
		public void DrawText (string text, float x, float y, Paint paint) { }
		public void DrawLine (float startX, float startY, float stopX, float stopY, Paint paint) { }
		public void DrawCircle (float cx, float cy, float radius, Paint paint) { }
		public void DrawRoundRect (RectF rect, float rx, float ry, Paint paint) { }
		public int Width => 0;
		public int Height => 0;
		public int Save () => 0;
		public void Restore () { }
	}

	public partial class Matrix : Java.Lang.Object { }

	/// <summary>An image: its size and, when decoded from bytes, those bytes.</summary>
	public partial class Bitmap : Java.Lang.Object
	{
		public int Width { get; private set; }
		public int Height { get; private set; }
		public byte[] Data { get; private set; }
		public bool IsRecycled { get; private set; }
		public static Bitmap CreateBitmap (int width, int height, Config config) => new Bitmap { Width = width, Height = height };
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height) => new Bitmap { Width = width, Height = height, Data = source.Data };
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height, Matrix m, bool filter) => CreateBitmap (source, x, y, width, height);
		public static Bitmap CreateScaledBitmap (Bitmap src, int dstWidth, int dstHeight, bool filter) => new Bitmap { Width = dstWidth, Height = dstHeight, Data = src.Data };
		public bool Compress (CompressFormat format, int quality, System.IO.Stream stream) { if (Data != null) stream.Write (Data, 0, Data.Length); return true; }
		public void Recycle () => IsRecycled = true;
		public void EraseColor (Color color) { }
		internal static Bitmap FromBytes (byte[] data) => new Bitmap { Data = data, Width = 1, Height = 1 };

		public sealed partial class Config : Java.Lang.Object
		{
			public static Config Argb8888 { get; } = new Config ();
			public static Config Rgb565 { get; } = new Config ();
		}

		public sealed partial class CompressFormat : Java.Lang.Object
		{
			public static CompressFormat Png { get; } = new CompressFormat ();
			public static CompressFormat Jpeg { get; } = new CompressFormat ();
			public static CompressFormat Webp { get; } = new CompressFormat ();
		}
	}

	public partial class BitmapFactory : Java.Lang.Object
	{
		public static Bitmap DecodeByteArray (byte[] data, int offset, int length) => data == null || length == 0 ? null : Bitmap.FromBytes (data.Skip (offset).Take (length).ToArray ());
		public static Bitmap DecodeByteArray (byte[] data, int offset, int length, Options opts) => DecodeByteArray (data, offset, length);
		public static Bitmap DecodeStream (System.IO.Stream stream)
		{
			if (stream == null) return null;
			var ms = new System.IO.MemoryStream ();
			stream.CopyTo (ms);
			return ms.Length == 0 ? null : Bitmap.FromBytes (ms.ToArray ());
		}
		public static Bitmap DecodeFile (string pathName) => System.IO.File.Exists (pathName) ? Bitmap.FromBytes (System.IO.File.ReadAllBytes (pathName)) : null;
		public static Bitmap DecodeResource (Android.Content.Res.Resources res, int id) => Bitmap.CreateBitmap (1, 1, Bitmap.Config.Argb8888);
		public partial class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds { get; set; }
			public int InSampleSize { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}
	}

	public partial class PorterDuff : Java.Lang.Object
	{
		public sealed partial class Mode : Java.Lang.Object
		{
			public static Mode SrcIn { get; } = new Mode ();
			public static Mode SrcAtop { get; } = new Mode ();
			public static Mode Multiply { get; } = new Mode ();
			public static Mode Clear { get; } = new Mode ();
		}
	}

	public partial class PorterDuffColorFilter : ColorFilter
	{
		public PorterDuffColorFilter (Color color, PorterDuff.Mode mode) { }
		public PorterDuffColorFilter (int color, PorterDuff.Mode mode) { }
	}

	public partial class ColorFilter : Java.Lang.Object { }

	public partial class BlendModeColorFilter : ColorFilter
	{
		public BlendModeColorFilter (int color, BlendMode mode) { }
	}

	public sealed partial class BlendMode : Java.Lang.Object
	{
		public static BlendMode SrcIn { get; } = new BlendMode ();
		public static BlendMode SrcAtop { get; } = new BlendMode ();
	}
}

namespace Android.Graphics.Drawables
{
	public partial class Drawable : Java.Lang.Object
	{
		/// <summary>The drawable resource it stands for, 0 if none.</summary>
		public int ResourceId { get; set; }
		public int IntrinsicWidth => 0;
		public int IntrinsicHeight => 0;
		public int Alpha { get; set; } = 255;
		public Rect Bounds { get; } = new Rect ();
		public Drawable Mutate () => this;
		public virtual void SetColorFilter (Color color, PorterDuff.Mode mode) { }
		public virtual void SetColorFilter (int color, PorterDuff.Mode mode) { }
		public virtual void SetColorFilter (ColorFilter filter) { }
		public ColorFilter ColorFilter { get; set; }
		public void SetTint (int tintColor) { }
		public void SetTintList (Android.Content.Res.ColorStateList tint) { }
		public void SetBounds (int left, int top, int right, int bottom) => Bounds.Set (left, top, right, bottom);
		public virtual void Draw (Canvas canvas) { }
	}

	public partial class ColorDrawable : Drawable
	{
		public ColorDrawable () { }
		public ColorDrawable (Color color) { Color = color; }
		public Color Color { get; set; }
	}

	public partial class BitmapDrawable : Drawable
	{
		public BitmapDrawable (Bitmap bitmap) { Bitmap = bitmap; }
		public BitmapDrawable (Android.Content.Res.Resources res, Bitmap bitmap) { Bitmap = bitmap; }
		public Bitmap Bitmap { get; }
	}

	public partial class GradientDrawable : Drawable
	{
		public void SetColor (int argb) { }
		public void SetColor (Color color) { }
		public void SetStroke (int width, Color color) { }
		public void SetStroke (int width, int color) { }
		public void SetCornerRadius (float radius) { }
		public void SetShape (ShapeType shape) { }
	}

	public enum ShapeType { Rectangle = 0, Oval = 1 }

	public partial class AnimationDrawable : Drawable
	{
		public void Start () { }
		public void Stop () { }
	}

	public partial class LayerDrawable : Drawable
	{
		public LayerDrawable (Drawable[] layers) { }
	}
}

namespace Android.Graphics.Pdf
{
	/// <summary>Opens a PDF file; each page renders into a blank bitmap (no PDF engine here).</summary>
	public partial class PdfRenderer : Java.Lang.Object
	{
		readonly int pageCount;
		public PdfRenderer (Android.OS.ParcelFileDescriptor input)
		{
			var text = System.IO.File.Exists (input.Path) ? System.Text.Encoding.Latin1.GetString (System.IO.File.ReadAllBytes (input.Path)) : "";
			pageCount = Math.Max (1, System.Text.RegularExpressions.Regex.Matches (text, @"/Type\s*/Page[^s]").Count);
		}
		public int PageCount => pageCount;
		public Page OpenPage (int index) => new Page { Index = index };
		public void Close () { }

		public partial class Page : Java.Lang.Object
		{
			public const int RenderModeForDisplay = 1;
			public const int RenderModeForPrint = 2;
			public int Index { get; internal set; }
			public int Width => 595;
			public int Height => 842;
			public void Render (Bitmap destination, Rect destClip, Matrix transform, PdfRenderMode renderMode) { }
			public void Close () { }
		}
	}

	public enum PdfRenderMode { ForDisplay = 1, ForPrint = 2 }
}

namespace Android.Animation
{
	public partial class Animator : Java.Lang.Object
	{
		public partial interface IAnimatorListener : IJavaObject
		{
			void OnAnimationStart (Animator animation);
			void OnAnimationEnd (Animator animation);
			void OnAnimationCancel (Animator animation);
			void OnAnimationRepeat (Animator animation);
		}
		public virtual void Start () { }
		public virtual void Cancel () { }
		public event EventHandler AnimationEnd;
	}

	public partial class ValueAnimator : Animator
	{
		public static ValueAnimator OfFloat (params float[] values) => new ValueAnimator ();
		public static ValueAnimator OfInt (params int[] values) => new ValueAnimator ();
		public ValueAnimator SetDuration (long duration) => this;
		public event EventHandler<AnimatorUpdateEventArgs> Update;
		public Java.Lang.Object AnimatedValue => null;
		public class AnimatorUpdateEventArgs : EventArgs { public ValueAnimator Animation { get; set; } }
	}

	public partial class ObjectAnimator : ValueAnimator
	{
		public static ObjectAnimator OfFloat (Java.Lang.Object target, string propertyName, params float[] values) => new ObjectAnimator ();
		public new ObjectAnimator SetDuration (long duration) => this;
	}

	public partial class LayoutTransition : Java.Lang.Object { }
}
