using System;
using System.Globalization;
using Android.Content.Res;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using Consortium.Client.Core;

namespace Consortium.Client.Droid
{
	public static class UIUtility
	{
		public static int ConvertDpToPixels(View view, float dp) => ConvertDpToPixels(view.Resources, dp);

		public static int ConvertDpToPixels(Android.App.Fragment fragment, float dp) => ConvertDpToPixels(fragment.Resources, dp);

		public static int ConvertDpToPixels(Resources resources, float dp) => (int)Math.Round(TypedValue.ApplyDimension(ComplexUnitType.Dip, dp, resources.DisplayMetrics));

		/// <summary>Shows the text at the largest size up to defaultSize (px) that fits in maxWidth (dp).</summary>
		public static void CalculateFontSizeForTextView(TextView view, Resources resources, string text, int maxWidth, int defaultSize)
		{
			view.Text = text;
			var width = ConvertDpToPixels(resources, maxWidth);
			var size = (float)defaultSize;
			view.Paint.TextSize = size;
			while (size > 1 && view.Paint.MeasureText(text) > width)
				view.Paint.TextSize = --size;
			view.SetTextSize(ComplexUnitType.Px, size);
		}
	}

	public static class KeyboardUtility
	{
		public static void HideKeyboard(View view, InputMethodManager manager)
		{
			manager?.HideSoftInputFromWindow(view?.WindowToken, HideSoftInputFlags.None);
		}
	}

	public static class ColorUtility
	{
		/// <summary>"#RGB", "#RRGGBB" or "#AARRGGBB"; the '#' may be left out or written "0x", as the app's colours are.</summary>
		public static Color FromHexString(this string hex)
		{
			var digits = (hex ?? string.Empty).Trim();
			if (digits.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				digits = digits.Substring(2);
			return Color.ParseColor("#" + digits.TrimStart('#'));
		}
	}

	public static class ThreadUtility
	{
		public static void InvokeMain(Action action) => ConsortiumBindings.OnMainThread(action);
	}

	public static class JavaObjectExtensions
	{
		/// <summary>True for a missing object or one already disposed.</summary>
		public static bool IsDisposedOrNull(this Java.Lang.Object value) => value == null || value.IsDisposed;
	}

	/// <summary>Visible for true; false gives Gone, or Invisible with the parameter "invisible".</summary>
	public class VisibilityConverter : BindingValueConverter<bool, ViewStates>
	{
		protected override ViewStates Convert(bool source, object parameter)
		{
			return source ? ViewStates.Visible : Hidden(parameter);
		}

		internal static ViewStates Hidden(object parameter) => string.Equals(parameter as string, "invisible", StringComparison.OrdinalIgnoreCase) ? ViewStates.Invisible : ViewStates.Gone;
	}

	/// <summary>Visible for false; true gives Gone, or Invisible with the parameter "invisible".</summary>
	public class InvertedVisibilityConverter : BindingValueConverter<bool, ViewStates>
	{
		protected override ViewStates Convert(bool source, object parameter)
		{
			return source ? VisibilityConverter.Hidden(parameter) : ViewStates.Visible;
		}
	}

	/// <summary>The opposite of a flag, as a button enabled while its screen is not loading.</summary>
	public class IsFalseConverter : BindingValueConverter<bool, bool>
	{
		protected override bool Convert(bool source, object parameter)
		{
			return !source;
		}
	}

	/// <summary>A hex colour string to a colour; an empty one gives transparent.</summary>
	public class ColorFromHexConverter : BindingValueConverter<string, Color>
	{
		protected override Color Convert(string source, object parameter)
		{
			return string.IsNullOrWhiteSpace(source) ? Color.Transparent : ColorUtility.FromHexString(source);
		}
	}

	/// <summary>A date in the parameter's format (else the short date) of the current culture; none gives an empty text.</summary>
	public class StringFromNullableLocalisedDateTimeConverter : BindingValueConverter<DateTime?, string>
	{
		protected override string Convert(DateTime? source, object parameter)
		{
			return source?.ToString(parameter as string ?? "d", CultureInfo.CurrentCulture) ?? string.Empty;
		}
	}
}

namespace Consortium.Controls.Droid
{
	public static class NumberPickerExtensions
	{
		/// <summary>Colours the picker's text (its child text fields).</summary>
		public static void SetNumberPickerTextColorAndSize(this NumberPicker picker, Color color)
		{
			for (int i = 0; i < picker.ChildCount; i++)
				(picker.GetChildAt(i) as EditText)?.SetTextColor(color);
		}
	}

	public static class ControlsUtility
	{
		/// <summary>Colours the time picker's text (the text fields of its number pickers).</summary>
		public static void SetTimePickerTextColorAndSize(this ViewGroup picker, Color color)
		{
			for (int i = 0; i < picker.ChildCount; i++)
			{
				var child = picker.GetChildAt(i);
				if (child is NumberPicker number)
					number.SetNumberPickerTextColorAndSize(color);
				else if (child is ViewGroup group)
					group.SetTimePickerTextColorAndSize(color);
			}
		}
	}
}
