using System;
using Android.App;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Widget;
using String = Java.Lang.String;
using CalnoTec.Core.Services;

namespace CalnoTec.Droid.MGR.Utilities
{
    public class Helpers
    {
		/// <summary>
		/// Converts a value in dp to a value in pixels
		/// </summary>
		/// <returns>Value in pixels</returns>
		/// <param name="dp">Value in dp</param>
		public static int DPtoPX(int dp)
		{
			var displayMetrics = Application.Context.Resources.DisplayMetrics;
			// Adding 0.5 before the int cast rounds to nearest for positive values. For example,
			// 10dp at density 2.625 gives 26.25 + 0.5, which becomes 26px.
			return (int) (dp * displayMetrics.Density + 0.5f);
		}

		/// <summary>
		/// Converts a value in pixels to a value in DPs
		/// </summary>
		/// <returns>Value in dp</returns>
		/// <param name="px">Value in pixels</param>
		public static int PXtoDP(int px)
		{
			var displayMetrics = Application.Context.Resources.DisplayMetrics;
			// Same rounding in reverse. For example, 26px at density 2.625 gives 9.9 + 0.5, which
			// becomes 10dp.
			return (int) (px / displayMetrics.Density + 0.5f);
		}


		/// <summary>
		/// Converts a value in dp to a value in pixels
		/// </summary>
		/// <returns>Value in pixels</returns>
		/// <param name="dp">Value in dp</param>
		public static float DPtoPX(float dp) {
			var displayMetrics = Application.Context.Resources.DisplayMetrics;
			return dp * displayMetrics.Density;
		}

		/// <summary>
		/// Converts a value in pixels to a value in DPs
		/// </summary>
		/// <returns>Value in dp</returns>
		/// <param name="px">Value in pixels</param>
		public static float PXtoDP(float px)
		{
			var displayMetrics = Application.Context.Resources.DisplayMetrics;
			return px / displayMetrics.Density;
		}
		public static void drawCentredText(Canvas canvas, Paint paint, string text, float centreX, float y) {
			var textWidth = paint.MeasureText(text);
            // The text's left edge is shifted by half its measured width so it centres on centreX;
            // y stays the baseline.
            canvas.DrawText(text, centreX - (textWidth / 2), y, paint);
		}

		public static void drawRect(Canvas canvas, Paint paint, RectF rect)
		{
			canvas.DrawRect(rect, paint);
		}

		public static void drawRoundRect(Canvas canvas, Paint paint, RectF rect, float cornerXRadius, float cornerYRadius)
		{
			canvas.DrawRoundRect(rect, cornerXRadius, cornerYRadius, paint);
		}
		public static void drawRoundRect(Canvas canvas, Paint paint, RectF rect, float cornerRadius)
		{
			canvas.DrawRoundRect(rect, cornerRadius, cornerRadius, paint);
		}
		public static void drawRoundRectWithBorder(Canvas canvas, Paint paint, RectF rect, float cornerRadius, Color color, Color borderColor, float borderWidth)
		{
			// The fill must be drawn first so the stroke lands on top. The paint is left in Stroke
			// style with borderColor afterwards.
			paint.SetStyle(Paint.Style.Fill);
			paint.Color = color;
			canvas.DrawRoundRect(rect, cornerRadius, cornerRadius, paint);

			paint.SetStyle(Paint.Style.Stroke);
			paint.StrokeWidth = borderWidth;
			paint.Color = borderColor;
			canvas.DrawRoundRect(rect, cornerRadius, cornerRadius, paint);
		}
		public static Android.Graphics.Rect RectFToRect(RectF rectF) {
			// Casting truncates toward zero, so fractional edges can shrink the rectangle by up to
			// one pixel per side.
			return new Android.Graphics.Rect() { Left = (int)rectF.Left, Top = (int)rectF.Top, Right = (int)rectF.Right, Bottom = (int)rectF.Bottom};
		}
		public static RectF RectToRectF(Android.Graphics.Rect rect)
		{
			return new RectF() { Left = rect.Left, Top = rect.Top, Right = rect.Right, Bottom = rect.Bottom };
		}


		/**
		 * The string should fit within the provided space on the horizontal axis based
		 * on the current paining style set by paint.
		 *
		 * The justification setting of the provided paint is not taken into account, instead it's equivalent to that your string needs to start
		 * at your x coordinate (lift is left justification, surprise).
		 * Of course, in that case you should especially care about the available width.
		 *
		 * If even the "..." does not fit, an empty string is drawn.
		 *
		 * */
		public static bool DrawTextInHorizontalSpace(Android.Graphics.Canvas canvas, string text, float x, float y, float maxWidth, Paint paint)
		{
			string dots = "...";
			float dotWidth = paint.MeasureText(dots);
			float textWidth = paint.MeasureText(text);

			// Text no wider than the dots is never truncated, even if it exceeds maxWidth.
			if (textWidth > maxWidth && textWidth > dotWidth)
			{
				if (dotWidth > maxWidth)
				{
					text = "";
				}
				else
				{
					// One character is dropped at a time, and the dots' width is counted each
					// pass. If the loop empties the text, Substring throws, which can happen when
					// the dots fit but nothing else does.
					do
					{
						text = text.Substring(0, text.Length - 1);
						textWidth = paint.MeasureText(text) + dotWidth;
					} while (textWidth > maxWidth);

					text += dots;
				}
			}
			canvas.DrawText(text, x, y, paint);
			// This always returns true, whether the text was drawn whole, shortened or blanked.
			return true;
		}

		public static bool SetNumberPickerTextColorAndSize(NumberPicker numberPicker, Color color, ComplexUnitType complexUnitType, float textSize, TypefaceStyle style)
		{
			var count = numberPicker.ChildCount;
			for (int i = 0; i < count; i++)
			{
				var child = numberPicker.GetChildAt(i);
				// An exact type match is required, so subclasses of EditText are skipped.
				if (child.GetType() == typeof(EditText))
				{
					try
					{
						// The wheel paint is a private field of the platform NumberPicker reached
						// by reflection. If it is missing or inaccessible, the error is logged and
						// the next child is tried.
						var selectorWheelPaintField = numberPicker.Class.GetDeclaredField("mSelectorWheelPaint");
						selectorWheelPaintField.Accessible = true;

						var edit = (EditText)child;
						edit.SetTextSize(complexUnitType, textSize);
						edit.SetTypeface(edit.Typeface, style);
						edit.SetTextColor(color);

						var paint = (Paint)selectorWheelPaintField.Get(numberPicker);
						paint.TextSize = TypedValue.ApplyDimension(complexUnitType, textSize, numberPicker.Resources.DisplayMetrics);
						paint.Color = color;
						paint.SetTypeface(edit.Typeface);
						numberPicker.Invalidate();
						// The method returns after styling the first matching child; false means
						// no child could be styled.
						return true;
					}
					catch (Java.Lang.NoSuchFieldException e)
					{
						Log.Warn("setNumberPickerTextColor", e);
						AppCenterService.ExceptionHandled(e);
						continue;
					}
					catch (Java.Lang.IllegalAccessException e)
					{
						Log.Warn("setNumberPickerTextColor", e);
						AppCenterService.ExceptionHandled(e);
						continue;
					}
					catch (Java.Lang.IllegalArgumentException e)
					{
						Log.Warn("setNumberPickerTextColor", e);
						AppCenterService.ExceptionHandled(e);
						continue;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Converts a percentage into a value from 0 -> 765 since the sum of the primary colors can never exceed 765.
		/// <para>0% equals a value of &lt;0, 0, 0&gt;</para>
		/// <para>100% equals a value of &lt;255, 255, 255&gt;</para>
		/// </summary>
		/// <param name="brightnessThresholdPercentage"></param>
		/// <returns></returns>
		public static int ConvertPercentageBrightnessToRGBTotalValue(float brightnessThresholdPercentage)
		{
			// No clamping is done, so values outside 0–100 give totals outside 0–765. For example,
			// 50% gives 382.
			return (int)(765 * (brightnessThresholdPercentage / 100.0f));
		}

		/// <summary>
		/// Returns a value from 0 -> 765 representing the sum of the primary colors
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		public static int GetTotalRGBColorValue(Color c)
		{
			return c.R + c.G + c.B;
		}

		public static void dragEventFix(View view)
		{
			// Toggling to Gone and back forces a visibility change, and so a relayout, within one
			// call.
			view.Visibility = ViewStates.Gone;
			view.Visibility = ViewStates.Visible;
		}
	}
}
