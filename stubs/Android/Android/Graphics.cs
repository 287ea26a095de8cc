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
		public byte B => (byte) argb;
		public int ToArgb () => argb;
		public static implicit operator int (Color c) => c.argb;
		public static Color ParseColor (string colorString)
		{
			var s = colorString.TrimStart ('#');
			if (s.Length == 6) s = "FF" + s;
			// A three-digit value such as "#abc" becomes FFAABBCC here. Android's parseColor
			// rejects it with IllegalArgumentException, and it also looks up names such as "red",
			// which fail here in Convert.ToUInt32.
			if (s.Length == 3) s = "FF" + string.Concat (s.Select (c => new string (c, 2)));
			return new Color (unchecked ((int) Convert.ToUInt32 (s, 16)));
		}
		public static Color Argb (int a, int r, int g, int b) => new Color (r, g, b, a);
		public static Color Black => new Color (unchecked ((int) 0xFF000000));
		public static Color White => new Color (unchecked ((int) 0xFFFFFFFF));
		public static Color Transparent => new Color (0);
		public static Color Gray => new Color (unchecked ((int) 0xFF888888));
		public override string ToString () => $"#{argb:X8}";
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1 }

	public partial class Typeface : Java.Lang.Object
	{
		public TypefaceStyle Style { get; private set; }
		public static Typeface Default { get; } = new Typeface ();
		public static Typeface DefaultBold { get; } = new Typeface { Style = TypefaceStyle.Bold };
		public static Typeface Create (Typeface family, TypefaceStyle style) => new Typeface { Style = style };
		public static Typeface Create (string familyName, TypefaceStyle style) => new Typeface { Style = style };
	}

	public partial class Paint : Java.Lang.Object
	{
		public Paint () { }
		public Color Color { get; set; }
		public float TextSize { get; set; }
		/// <summary>
		/// This is a fixed estimate of half the text size per character, for example "hello" at
		/// TextSize 20 gives 5 × 20 / 2 = 50. Android measures the glyphs.
		/// </summary>
		public float MeasureText (string text) => (text?.Length ?? 0) * TextSize / 2;
		public void SetStyle (Style style) { }
		public enum Style { Fill = 0 }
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

	public partial class Matrix : Java.Lang.Object { }

	/// <summary>An image: its size and, when decoded from bytes, those bytes.</summary>
	public partial class Bitmap : Java.Lang.Object
	{
		public int Width { get; private set; }
		public int Height { get; private set; }
		public byte[] Data { get; private set; }
		public static Bitmap CreateBitmap (int width, int height, Config config) => new Bitmap { Width = width, Height = height };
		/// <summary>
		/// The x and y offsets are ignored and the new bitmap shares the source's byte array, so
		/// nothing is cropped; Android's createBitmap copies the pixels of that region.
		/// </summary>
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height) => new Bitmap { Width = width, Height = height, Data = source.Data };
		public static Bitmap CreateBitmap (Bitmap source, int x, int y, int width, int height, Matrix m, bool filter) => CreateBitmap (source, x, y, width, height);
		internal static Bitmap FromBytes (byte[] data) => new Bitmap { Data = data, Width = 1, Height = 1 };

		public sealed partial class Config : Java.Lang.Object
		{
			public static Config Argb8888 { get; } = new Config ();
		}
	}

	public partial class BitmapFactory : Java.Lang.Object
	{
		/// <summary>
		/// Any non-empty byte range counts as an image, and its bitmap is always 1×1. Android's
		/// decodeByteArray returns null when the bytes cannot be decoded, and takes its size from
		/// the image.
		/// </summary>
		public static Bitmap DecodeByteArray (byte[] data, int offset, int length) => data == null || length == 0 ? null : Bitmap.FromBytes (data.Skip (offset).Take (length).ToArray ());
		public static Bitmap DecodeByteArray (byte[] data, int offset, int length, Options opts) => DecodeByteArray (data, offset, length);
		public static Bitmap DecodeResource (Android.Content.Res.Resources res, int id) => Bitmap.CreateBitmap (1, 1, Bitmap.Config.Argb8888);
		public partial class Options : Java.Lang.Object { }
	}
}

namespace Android.Graphics.Drawables
{
	public partial class Drawable : Java.Lang.Object
	{
		/// <summary>The drawable resource it stands for, 0 if none.</summary>
		public int ResourceId { get; set; }
		public int Alpha { get; set; } = 255;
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
			// Counts "/Type /Page" entries, which leaves out "/Pages", with a minimum of 1, so a
			// missing or non-PDF file opens with one page here. Android's PdfRenderer throws for
			// such input.
			pageCount = Math.Max (1, System.Text.RegularExpressions.Regex.Matches (text, @"/Type\s*/Page[^s]").Count);
		}
		public int PageCount => pageCount;
		public Page OpenPage (int index) => new Page { Index = index };
		public void Close () { }

		public partial class Page : Java.Lang.Object
		{
			public int Index { get; internal set; }
			public int Width => 595;
			public int Height => 842;
			/// <summary>
			/// Draws nothing, so the destination bitmap is left as it was.
			/// </summary>
			public void Render (Bitmap destination, Rect destClip, Matrix transform, PdfRenderMode renderMode) { }
			public void Close () { }
		}
	}

	public enum PdfRenderMode { ForDisplay = 1 }
}
