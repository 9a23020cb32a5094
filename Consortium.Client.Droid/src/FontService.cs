using System.Collections.Generic;
using Android.App;
using Android.Graphics;
using Consortium.Client.Core;

namespace Consortium.Client.Droid
{
	/// <summary>The app's fonts: a string resource names the font file under the assets' Fonts folder; each is loaded once.</summary>
	[ConsortiumService]
	public class FontService
	{
		private readonly Dictionary<int, Typeface> m_fonts = new Dictionary<int, Typeface>();

		public Typeface Get(int fontNameResourceId)
		{
			lock (m_fonts)
			{
				if (!m_fonts.TryGetValue(fontNameResourceId, out var font))
				{
					var context = Application.Context;
					m_fonts[fontNameResourceId] = font = Typeface.CreateFromAsset(context.Assets, "Fonts/" + context.Resources.GetString(fontNameResourceId));
				}
				return font;
			}
		}

		/// <summary>A font by its file name under the assets' Fonts folder.</summary>
		public Typeface Get(string fontName)
		{
			return Typeface.CreateFromAsset(Application.Context.Assets, "Fonts/" + fontName);
		}
	}

	/// <summary>A date to Java's milliseconds since 1970 (UTC), as Android's date pickers take it.</summary>
	public class DateTimeToJavaDateConverter : BindingValueConverter<System.DateTime, long>
	{
		protected override long Convert(System.DateTime source, object parameter)
		{
			return (long)(source.ToUniversalTime() - new System.DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc)).TotalMilliseconds;
		}
	}

	/// <summary>Where a screen is in its life.</summary>
	public enum ConsortiumViewState
	{
		Created,
		Active,
		Paused,
		Destroyed
	}
}
