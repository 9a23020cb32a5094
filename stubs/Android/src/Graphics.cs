// Stand-in for the Android host (Mono.Android): Android.Graphics (+ .Drawables, .Drawables.Shapes). Colours, geometry
// and drawables keep their values; nothing is rendered (a Canvas draws nowhere).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Android.Content;
using Android.Runtime;

namespace Android.Graphics
{
	/// <summary>An ARGB colour, converted to and from Android's int form.</summary>
	public struct Color : IEquatable<Color>
	{
		readonly int m_argb;
		public Color (int argb) { m_argb = argb; }
		public Color (byte r, byte g, byte b) : this (r, g, b, (byte) 255) { }
		public Color (byte r, byte g, byte b, byte a) { m_argb = (a << 24) | (r << 16) | (g << 8) | b; }
		public Color (int r, int g, int b) : this (r, g, b, 255) { }
		public Color (int r, int g, int b, int a) { m_argb = ((a & 255) << 24) | ((r & 255) << 16) | ((g & 255) << 8) | (b & 255); }

		public byte A { get => (byte) (m_argb >> 24); set => this = new Color (R, G, B, value); }
		public byte R { get => (byte) (m_argb >> 16); set => this = new Color (value, G, B, A); }
		public byte G { get => (byte) (m_argb >> 8); set => this = new Color (R, value, B, A); }
		public byte B { get => (byte) m_argb; set => this = new Color (R, G, value, A); }
		/// <summary>Hue in degrees, 0 to 360.</summary>
		public float GetHue () { var hsv = new float [3]; ColorToHSV (this, hsv); return hsv [0]; }
		public static implicit operator int (Color c) => c.m_argb;
		public bool Equals (Color other) => m_argb == other.m_argb;
		public override bool Equals (object obj) => obj is Color c && Equals (c);
		public override int GetHashCode () => m_argb;
		public static bool operator == (Color a, Color b) => a.m_argb == b.m_argb;
		public static bool operator != (Color a, Color b) => a.m_argb != b.m_argb;
		public override string ToString () => "#" + ((uint) m_argb).ToString ("X8");

		public static Color ParseColor (string colorString) => new Color (Android.Content.Res.Resources.ParseColor (colorString));
		public static Color Rgb (int red, int green, int blue) => new Color (red, green, blue);

		public static Color HSVToColor (float[] hsv) => HSVToColor (255, hsv);
		public static Color HSVToColor (int alpha, float[] hsv)
		{
			float h = ((hsv [0] % 360) + 360) % 360, s = hsv [1], v = hsv [2];
			float c = v * s, x = c * (1 - Math.Abs ((h / 60) % 2 - 1)), m = v - c;
			var (r, g, b) = h < 60 ? (c, x, 0f) : h < 120 ? (x, c, 0f) : h < 180 ? (0f, c, x) : h < 240 ? (0f, x, c) : h < 300 ? (x, 0f, c) : (c, 0f, x);
			return new Color ((int) Math.Round ((r + m) * 255), (int) Math.Round ((g + m) * 255), (int) Math.Round ((b + m) * 255), alpha);
		}
		internal static void ColorToHSV (Color color, float[] hsv)
		{
			float r = color.R / 255f, g = color.G / 255f, b = color.B / 255f;
			float max = Math.Max (r, Math.Max (g, b)), min = Math.Min (r, Math.Min (g, b)), d = max - min;
			float h = d == 0 ? 0 : max == r ? 60 * (((g - b) / d) % 6) : max == g ? 60 * ((b - r) / d + 2) : 60 * ((r - g) / d + 4);
			hsv [0] = h < 0 ? h + 360 : h;
			hsv [1] = max == 0 ? 0 : d / max;
			hsv [2] = max;
		}

		public static Color Transparent => new Color (0);
		public static Color Black => new Color (unchecked ((int) 0xFF000000));
		public static Color White => new Color (unchecked ((int) 0xFFFFFFFF));
		public static Color Red => new Color (unchecked ((int) 0xFFFF0000));
		public static Color Green => new Color (unchecked ((int) 0xFF008000));
		public static Color Gray => new Color (unchecked ((int) 0xFF808080));
		public static Color DarkGray => new Color (unchecked ((int) 0xFFA9A9A9));
		public static Color LightGray => new Color (unchecked ((int) 0xFFD3D3D3));
		public static Color Orange => new Color (unchecked ((int) 0xFFFFA500));
		public static Color LightSkyBlue => new Color (unchecked ((int) 0xFF87CEFA));
	}

	public class Rect : Java.Lang.Object
	{
		public int Left, Top, Right, Bottom;
		public Rect () { }
		public Rect (int left, int top, int right, int bottom) { Set (left, top, right, bottom); }
		public void Set (int left, int top, int right, int bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public int Width () => Right - Left;
		public int Height () => Bottom - Top;
	}

	public class RectF : Java.Lang.Object
	{
		public float Left, Top, Right, Bottom;
		public RectF () { }
		public RectF (float left, float top, float right, float bottom) { Set (left, top, right, bottom); }
		public void Set (float left, float top, float right, float bottom) { Left = left; Top = top; Right = right; Bottom = bottom; }
		public float Width () => Right - Left;
		public float Height () => Bottom - Top;
	}

	public class Point : Java.Lang.Object
	{
		public int X, Y;
		public Point () { }
		public Point (int x, int y) { X = x; Y = y; }
	}

	public class PointF : Java.Lang.Object
	{
		public float X, Y;
		public PointF () { }
		public PointF (float x, float y) { X = x; Y = y; }
		public void Set (float x, float y) { X = x; Y = y; }
	}

	public enum TypefaceStyle { Normal = 0, Bold = 1, Italic = 2, BoldItalic = 3 }

	public class Paint : Java.Lang.Object
	{
		public enum Style { Fill, Stroke, FillAndStroke }
		public Paint () { }
		public Color Color { get; set; } = Color.Black;
		public float StrokeWidth { get; set; }
		public float TextSize { get; set; } = 12f;
		public Typeface Typeface { get; set; } = Typeface.Default;
		public void SetStyle (Style style) => PaintStyle = style;
		public Style PaintStyle { get; private set; }
		public Typeface SetTypeface (Typeface typeface) => Typeface = typeface;
		/// <summary>An estimate: half the text size per character.</summary>
		public float MeasureText (string text) => (text?.Length ?? 0) * TextSize * 0.5f;
	}


	/// <summary>A canvas that draws nowhere: there is no screen.</summary>
	public class Canvas : Java.Lang.Object
	{
		public Canvas () { }
		public void DrawRect (RectF r, Paint paint) { }
		public void DrawRoundRect (RectF rect, float rx, float ry, Paint paint) { }
		public void DrawText (string text, float x, float y, Paint paint) { }
	}

	public class Typeface : Java.Lang.Object
	{
		Typeface (string family, TypefaceStyle style) { Family = family; Style = style; }
		public string Family { get; }
		public TypefaceStyle Style { get; }
		public static Typeface Default { get; } = new Typeface ("sans-serif", TypefaceStyle.Normal);
		public static Typeface Create (Typeface family, TypefaceStyle style) => new Typeface (family?.Family ?? "sans-serif", style);
		public static Typeface Create (string familyName, TypefaceStyle style) => new Typeface (familyName, style);
		/// <summary>
		/// Unlike Android, which reads the font file from the assets and throws when it is not
		/// found, this stub never opens the asset; it ignores the manager and returns a Normal
		/// typeface whose Family is the asset path.
		/// </summary>
		public static Typeface CreateFromAsset (Android.Content.Res.AssetManager mgr, string path) => new Typeface (path, TypefaceStyle.Normal);
	}

	public class Bitmap : Java.Lang.Object { }

}

namespace Android.Graphics.Drawables
{
	/// <summary>A drawable that keeps what it was made from (a resource id, colour, bitmap) and its settings.</summary>
	public class Drawable : Java.Lang.Object
	{
		public Drawable () { }
		protected Drawable (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
		/// <summary>
		/// Android's Drawable has no ResourceId property; here it is a plain settable value that
		/// defaults to 0.
		/// </summary>
		public int ResourceId { get; set; }
	}

	public class ColorDrawable : Drawable
	{
		public ColorDrawable () { }
		public ColorDrawable (Color color) { Color = color; }
		public Color Color { get; set; }
	}

	public class GradientDrawable : Drawable
	{
		public GradientDrawable () { }
		public Color Color { get; private set; }
		public float CornerRadius { get; private set; }
		public void SetColor (int argb) => Color = new Color (argb);
		public void SetCornerRadius (float radius) => CornerRadius = radius;
	}

	public class ShapeDrawable : Drawable
	{
		public ShapeDrawable () { }
		public ShapeDrawable (Shapes.Shape s) { Shape = s; }
		public Shapes.Shape Shape { get; set; }
		public Paint Paint { get; } = new Paint ();
	}

	public class LayerDrawable : Drawable
	{
		readonly Drawable[] m_layers;
		public LayerDrawable (Drawable[] layers) { m_layers = layers; }
		public Drawable GetDrawable (int index) => m_layers [index];
		readonly Dictionary<int, int> m_ids = new Dictionary<int, int> ();
		public void SetId (int index, int id) => m_ids [index] = id;
		public int GetId (int index) => m_ids.TryGetValue (index, out var id) ? id : -1;
		/// <summary>
		/// Android returns the topmost (highest-index) layer with the id; here, when several layers
		/// share an id, the match follows the dictionary's enumeration order instead. An id that
		/// was never set gives null in both.
		/// </summary>
		public Drawable FindDrawableByLayerId (int id) => m_ids.Where (kv => kv.Value == id).Select (kv => m_layers [kv.Key]).FirstOrDefault ();
	}
}

namespace Android.Graphics.Drawables.Shapes
{
	public class Shape : Java.Lang.Object { }
}

namespace Android.Content.Res
{
	/// <summary>Assets are read from the "Assets" folder beside each registered Resources folder.</summary>
	public class AssetManager : Java.Lang.Object
	{
		public System.IO.Stream Open (string fileName)
		{
			foreach (var folder in Android.Runtime.ResourceIdManager.Folders) {
				// The path is built from the parent of each registered folder, so a folder of
				// /app/Resources/ is trimmed to /app/Resources, its parent /app is taken, and
				// /app/Assets/fileName is tried. The first folder whose file exists wins.
				var path = System.IO.Path.Combine (System.IO.Path.GetDirectoryName (System.IO.Path.GetFullPath (folder).TrimEnd (System.IO.Path.DirectorySeparatorChar)), "Assets", fileName);
				if (System.IO.File.Exists (path))
					return System.IO.File.OpenRead (path);
			}
			throw new Java.IO.FileNotFoundException (fileName);
		}
		/// <summary>
		/// Android lists the entries of an asset directory; this stub always returns an empty
		/// array, whatever the path.
		/// </summary>
		public string[] List (string path) => new string[0];
	}
}
