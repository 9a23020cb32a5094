/*
 * Android widget subclasses used by the app's layouts. TextControl turns a style word into a
 * typeface style. ImageControl fetches image bytes through the IFileService registered in the
 * TinyIoC container whenever its Uri is set, including from a "uri" layout attribute.
 * RoundedFrameLayout stores its corner and border values and asks for a redraw after each change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Client.Core.Services;
using TinyIoC;

namespace Consortium.Controls.Droid
{
	/// <summary>A text view whose typeface can be given as a format ("bold", "italic", "bold|italic").</summary>
	public class TextControl : TextView
	{
		public TextControl(Context context) : base(context) { }
		public TextControl(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public TextControl(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
		protected TextControl(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

		public void SetTypefaceFormat(string format)
		{
			// A null format is treated as empty, so it ends as Normal; lower-casing makes
			// "Bold|Italic" and "bold|italic" equal.
			var text = (format ?? string.Empty).ToLowerInvariant();
			// Matching is by substring: "bold|italic" contains both words and gives BoldItalic,
			// "ITALIC" gives Italic, and any text containing "bold" (such as "semibold") counts as
			// bold.
			var style = text.Contains("bold") ? (text.Contains("italic") ? TypefaceStyle.BoldItalic : TypefaceStyle.Bold) : text.Contains("italic") ? TypefaceStyle.Italic : TypefaceStyle.Normal;
			// Passing the current Typeface keeps the font family and changes only its style.
			SetTypeface(Typeface, style);
		}

		public void SetTypefaceFormat(TypefaceStyle style) => SetTypeface(Typeface, style);
	}

	public class ButtonControl : Button
	{
		public ButtonControl(Context context) : base(context) { }
		public ButtonControl(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public ButtonControl(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

		public void SetTextColour(Color color) => SetTextColor(color);
	}

	public class EditTextControl : EditText
	{
		public EditTextControl(Context context) : base(context) { }
		public EditTextControl(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public EditTextControl(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }
	}

	/// <summary>An image from a file path of the file service ("theme://Default/Logo1.png"); an empty Uri clears it.</summary>
	public class ImageControl : ImageView
	{
		private string m_uri;

		public ImageControl(Context context) : base(context) { }
		/// <summary>
		/// The "uri" attribute is read with no namespace from the layout XML and goes through the
		/// Uri setter, so it loads at inflation.
		/// </summary>
		public ImageControl(Context context, IAttributeSet attrs) : base(context, attrs) { Uri = attrs?.GetAttributeValue(null, "uri"); }
		/// <summary>
		/// Chains to the two-argument constructor so the "uri" attribute is read here too; defStyle
		/// is not passed on.
		/// </summary>
		public ImageControl(Context context, IAttributeSet attrs, int defStyle) : this(context, attrs) { }

		/// <summary>The bytes of the image last loaded from Uri; null when cleared or missing.</summary>
		public byte[] ImageData { get; private set; }

		public string Uri
		{
			get { return m_uri; }
			set
			{
				m_uri = value;
				// When no IFileService is registered, files stays null and no bytes are read.
				var files = TinyIoCContainer.Current.CanResolve<IFileService>() ? TinyIoCContainer.Current.Resolve<IFileService>() : null;
				ImageData = string.IsNullOrEmpty(value) || files == null || !value.Contains("://") ? null : files.ReadBytes(value);
				// Only a null result touches the view, clearing its drawable; loaded bytes leave
				// the current drawable as it is.
				if (ImageData == null)
					SetImageDrawable(null);
			}
		}
	}

	/// <summary>A frame with rounded corners and a border.</summary>
	public class RoundedFrameLayout : FrameLayout
	{
		public RoundedFrameLayout(Context context) : base(context) { }
		public RoundedFrameLayout(Context context, IAttributeSet attrs) : base(context, attrs) { }
		public RoundedFrameLayout(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { }

		public float CornerRadius { get; private set; }
		public float BorderWidth { get; private set; }
		public Color BorderColor { get; private set; }

		/// <summary>
		/// Each setter stores its value, then calls Invalidate so the view is redrawn with it.
		/// </summary>
		public void SetCornerRadius(float radius) { CornerRadius = radius; Invalidate(); }
		public void SetBorderWidth(float width) { BorderWidth = width; Invalidate(); }
		public void SetBorderColor(Color color) { BorderColor = color; Invalidate(); }
	}
}
