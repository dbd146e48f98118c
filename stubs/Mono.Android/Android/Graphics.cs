// Stand-in for Mono.Android's Android.Graphics, Android.Util and Android.Net (not served here). There is no drawing
// here: a bitmap keeps its size and pixels, a canvas and paint keep what is set on them, and drawables are blank.
using System;
using System.Globalization;
using System.IO;
using System.Threading.Tasks;
using Android.Runtime;

namespace Android.Graphics
{
	public struct Color
	{
		public Color(int argb)
		{
			A = (byte)(argb >> 24);
			R = (byte)(argb >> 16);
			G = (byte)(argb >> 8);
			B = (byte)argb;
		}

		public Color(byte r, byte g, byte b, byte a = 255)
		{
			A = a;
			R = r;
			G = g;
			B = b;
		}

		public byte A { get; set; }
		public byte R { get; set; }
		public byte G { get; set; }
		public byte B { get; set; }

		public static Color Transparent => new Color(0);
		public static Color Black => new Color(0, 0, 0);
		public static Color White => new Color(255, 255, 255);
		public static Color Red => new Color(255, 0, 0);
		public static Color Gray => new Color(0x88, 0x88, 0x88);

		public int ToArgb() => (A << 24) | (R << 16) | (G << 8) | B;

		public static Color Rgb(int red, int green, int blue) => new Color((byte)red, (byte)green, (byte)blue);
		public static Color Argb(int alpha, int red, int green, int blue) => new Color((byte)red, (byte)green, (byte)blue, (byte)alpha);
		public static int GetRedComponent(int color) => (color >> 16) & 0xff;
		public static int GetGreenComponent(int color) => (color >> 8) & 0xff;
		public static int GetBlueComponent(int color) => color & 0xff;

		// "#RRGGBB" or "#AARRGGBB", as Android parses it.
		public static Color ParseColor(string colorString)
		{
			if (colorString == null || !colorString.StartsWith("#") || (colorString.Length != 7 && colorString.Length != 9))
				throw new Java.Lang.IllegalArgumentException("Unknown color");
			var value = uint.Parse(colorString.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
			return new Color((int)(colorString.Length == 7 ? value | 0xff000000 : value));
		}

		public static implicit operator int(Color color) => color.ToArgb();

		public override string ToString() => $"#{ToArgb():X8}";
	}

	public class Point : Java.Lang.Object
	{
		public Point()
		{
		}

		public Point(int x, int y)
		{
			X = x;
			Y = y;
		}

		public int X { get; set; }
		public int Y { get; set; }
	}

	public class Rect : Java.Lang.Object
	{
		public Rect()
		{
		}

		public Rect(int left, int top, int right, int bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public int Left { get; set; }
		public int Top { get; set; }
		public int Right { get; set; }
		public int Bottom { get; set; }
		public int Width() => Right - Left;
		public int Height() => Bottom - Top;
	}

	public class RectF : Java.Lang.Object
	{
		public RectF(float left, float top, float right, float bottom)
		{
			Left = left;
			Top = top;
			Right = right;
			Bottom = bottom;
		}

		public float Left { get; set; }
		public float Top { get; set; }
		public float Right { get; set; }
		public float Bottom { get; set; }
	}

	public class Matrix : Java.Lang.Object
	{
		public enum ScaleToFit
		{
			Fill,
			Start,
			Center,
			End,
		}

		public bool SetRectToRect(RectF src, RectF dst, ScaleToFit stf) => true;
	}

	public class Bitmap : Java.Lang.Object
	{
		private readonly int[] pixels;

		private Bitmap(int width, int height, Config config)
		{
			Width = width;
			Height = height;
			pixels = new int[Math.Max(0, width * height)];
		}

		public int Width { get; }
		public int Height { get; }

		public static Bitmap CreateBitmap(int width, int height, Config config) => new Bitmap(width, height, config);

		public static Bitmap CreateBitmap(Bitmap source) => CreateBitmap(source, 0, 0, source.Width, source.Height, null, false);

		public static Bitmap CreateBitmap(Bitmap source, int x, int y, int width, int height, Matrix m, bool filter)
		{
			var bitmap = new Bitmap(width, height, Config.Argb8888);
			for (var row = 0; row < height; row++)
				for (var column = 0; column < width; column++)
					bitmap.pixels[row * width + column] = source.GetPixel(x + column, y + row);
			return bitmap;
		}

		public int GetPixel(int x, int y) => pixels[y * Width + x];
		public void SetPixel(int x, int y, int color) => pixels[y * Width + x] = color;

		// A blank bitmap's bytes: a header with its size, then its pixels.
		public bool Compress(CompressFormat format, int quality, Stream stream)
		{
			var writer = new BinaryWriter(stream);
			writer.Write(Width);
			writer.Write(Height);
			foreach (var pixel in pixels)
				writer.Write(pixel);
			writer.Flush();
			return true;
		}

		internal static Bitmap Read(Stream stream)
		{
			var reader = new BinaryReader(stream);
			var head = reader.ReadBytes(8);
			if (head.Length < 8)
				throw new EndOfStreamException();
			// A PNG (a photo from the phone's gallery): its size from its header, its pixels blank.
			if (head[0] == 0x89 && head[1] == 'P' && head[2] == 'N' && head[3] == 'G')
			{
				var header = reader.ReadBytes(16);
				if (header.Length < 16)
					throw new EndOfStreamException();
				return new Bitmap(header[8] << 24 | header[9] << 16 | header[10] << 8 | header[11], header[12] << 24 | header[13] << 16 | header[14] << 8 | header[15], Config.Argb8888);
			}
			var bitmap = new Bitmap(BitConverter.ToInt32(head, 0), BitConverter.ToInt32(head, 4), Config.Argb8888);
			for (var i = 0; i < bitmap.pixels.Length; i++)
				bitmap.pixels[i] = reader.ReadInt32();
			return bitmap;
		}

		public enum CompressFormat
		{
			Jpeg,
			Png,
			Webp,
		}

		public enum Config
		{
			Alpha8,
			Rgb565,
			Argb4444,
			Argb8888,
		}
	}

	// Decodes what Bitmap.Compress wrote, and a PNG's size; other bytes decode to nothing, as Android gives null for data it can't read.
	public static class BitmapFactory
	{
		public class Options : Java.Lang.Object
		{
			public bool InJustDecodeBounds { get; set; }
			public int OutWidth { get; internal set; }
			public int OutHeight { get; internal set; }
		}

		public static Bitmap DecodeByteArray(byte[] data, int offset, int length) => DecodeStream(new MemoryStream(data, offset, length));

		public static Bitmap DecodeFile(string pathName) => File.Exists(pathName) ? DecodeStream(File.OpenRead(pathName)) : null;

		public static Task<Bitmap> DecodeStreamAsync(Stream stream) => Task.FromResult(DecodeStream(stream));

		public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => Bitmap.CreateBitmap(1, 1, Bitmap.Config.Argb8888);

		public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id, Options opts)
		{
			if (opts != null)
				opts.OutWidth = opts.OutHeight = 1;
			return opts != null && opts.InJustDecodeBounds ? null : DecodeResource(res, id);
		}

		public static Bitmap DecodeStream(Stream stream)
		{
			using (stream)
			{
				try
				{
					return Bitmap.Read(stream);
				}
				catch (Exception e) when (e is EndOfStreamException || e is OverflowException || e is OutOfMemoryException || e is ArgumentException)
				{
					return null;
				}
			}
		}
	}

	public class Canvas : Java.Lang.Object
	{
		public Canvas(Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		internal Bitmap Bitmap { get; }
		public int Width => Bitmap.Width;
		public int Height => Bitmap.Height;

		public void DrawText(string text, float x, float y, Paint paint)
		{
		}

		public void DrawBitmap(Bitmap bitmap, float left, float top, Paint paint)
		{
		}
	}

	[Flags]
	public enum PaintFlags
	{
		AntiAlias = 1,
		UnderlineText = 8,
		StrikeThruText = 16,
		FakeBoldText = 32,
	}

	public class Paint : Java.Lang.Object
	{
		public Paint()
		{
		}

		public Paint(PaintFlags flags)
		{
			Flags = flags;
		}

		public PaintFlags Flags { get; set; }
		public Color Color { get; set; }
		public float TextSize { get; set; } = 12;
		public Align TextAlign { get; set; }
		public Typeface Typeface { get; private set; }

		public Typeface SetTypeface(Typeface typeface) => Typeface = typeface;
		public float MeasureText(string text) => (text?.Length ?? 0) * TextSize / 2;
		public float Ascent() => -TextSize;
		public float Descent() => TextSize / 4;

		public void GetTextBounds(string text, int start, int end, Rect bounds)
		{
			bounds.Left = 0;
			bounds.Top = (int)Ascent();
			bounds.Right = (int)MeasureText(text.Substring(start, end - start));
			bounds.Bottom = (int)Descent();
		}

		public enum Align
		{
			Left,
			Center,
			Right,
		}
	}

	public class Typeface : Java.Lang.Object
	{
		private Typeface(string name)
		{
			Name = name;
		}

		internal string Name { get; }
		public static Typeface Default { get; } = new Typeface("default");
		public static Typeface DefaultBold { get; } = new Typeface("default-bold");
		public static Typeface CreateFromAsset(Android.Content.Res.AssetManager mgr, string path) => new Typeface(path);
	}

	public class ColorFilter : Java.Lang.Object
	{
	}

	public static class PorterDuff
	{
		public enum Mode
		{
			SrcIn = 5,
			SrcAtop = 9,
		}
	}

	public class PorterDuffColorFilter : ColorFilter
	{
		public PorterDuffColorFilter(Color color, PorterDuff.Mode mode)
		{
		}
	}

	public enum BlendMode
	{
		SrcAtop = 10,
	}

	public class BlendModeColorFilter : ColorFilter
	{
		public BlendModeColorFilter(int color, BlendMode mode)
		{
		}
	}
}

namespace Android.Graphics.Drawables
{
	public abstract class Drawable : Java.Lang.Object
	{
		internal int ResourceId { get; set; }
		public ColorFilter ColorFilter { get; private set; }
		public Rect Bounds { get; } = new Rect();

		public virtual void Draw(Canvas canvas)
		{
		}

		public Drawable Mutate() => this;

		public void SetBounds(int left, int top, int right, int bottom)
		{
			Bounds.Left = left;
			Bounds.Top = top;
			Bounds.Right = right;
			Bounds.Bottom = bottom;
		}

		public void SetColorFilter(ColorFilter colorFilter) => ColorFilter = colorFilter;

		public void SetColorFilter(Color color, PorterDuff.Mode mode) => ColorFilter = new PorterDuffColorFilter(color, mode);
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color)
		{
			Color = color;
		}

		public Color Color { get; }
	}

	public class BitmapDrawable : Drawable
	{
		public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap)
		{
			Bitmap = bitmap;
		}

		public Bitmap Bitmap { get; }
	}
}

namespace Android.Util
{
	// The phone's screen: 1080x1920 at the baseline density.
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; } = 1;
		public int DensityDpi { get; set; } = 160;
		public float ScaledDensity { get; set; } = 1;
		public int WidthPixels { get; set; } = 1080;
		public int HeightPixels { get; set; } = 1920;
	}

	public enum ComplexUnitType
	{
		Px = 0,
		Dip = 1,
		Sp = 2,
	}

	public class TypedValue : Java.Lang.Object
	{
		public int Data { get; set; }
		public int ResourceId { get; set; }
		public string String { get; set; }

		public static float ApplyDimension(ComplexUnitType unit, float value, DisplayMetrics metrics) =>
			unit == ComplexUnitType.Px ? value : unit == ComplexUnitType.Sp ? value * metrics.ScaledDensity : value * metrics.Density;

		// A theme item's value: a colour gives its ARGB, a reference its resource id.
		internal void Set(string value)
		{
			String = value;
			if (value.StartsWith("#"))
				Data = Android.Graphics.Color.ParseColor(value).ToArgb();
			else if (value.StartsWith("@"))
			{
				var parts = value.TrimStart('@', '+').Split('/');
				ResourceId = Android.Content.Res.ResourceTable.GetId(parts[0], parts[1]);
				if (parts[0] == "color" && Android.Content.Res.ResourceTable.GetValue("Color", parts[1]) is string color)
					Data = Android.Graphics.Color.ParseColor(color).ToArgb();
			}
			else if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out var number))
				Data = number;
		}
	}

	public interface IAttributeSet : IJavaObject
	{
		int AttributeCount { get; }
		string GetAttributeName(int index);
		string GetAttributeValue(int index);
		// A null namespace matches the attribute's name in any namespace.
		string GetAttributeValue(string namespaceUri, string name);
	}

	// The phone's log is its console.
	public static class Log
	{
		public static int Info(string tag, string msg)
		{
			Console.WriteLine($"I/{tag}: {msg}");
			return 0;
		}
	}
}

namespace Android.Net
{
	public class Uri : Java.Lang.Object
	{
		private readonly string text;

		private Uri(string text)
		{
			this.text = text;
		}

		public static Uri Parse(string uriString) => new Uri(uriString);

		public string Scheme => text.Contains(":") ? text.Substring(0, text.IndexOf(':')) : null;
		public string Path => System.Uri.TryCreate(text, UriKind.Absolute, out var uri) ? uri.AbsolutePath : text;

		public override string ToString() => text;
	}
}
