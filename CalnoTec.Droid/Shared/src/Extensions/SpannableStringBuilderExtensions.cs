/*
 * Appends text to an Android SpannableStringBuilder, coloured by a foreground span only on API
 * levels that support the span-taking Append overload.
 */
using Android.OS;
using Android.Text;
using Android.Text.Style;
using Java.Lang;

namespace CalnoTec.Droid.Shared.Extensions
{
    public static class SpannableStringBuilderExtensions
    {
        /// <summary>
        /// The ExclusiveExclusive default keeps text inserted at either edge of this run from
        /// taking its colour.
        /// </summary>
        public static void AppendApiSafe(this SpannableStringBuilder stringBuilder, string text, ForegroundColorSpan colorSpan, SpanTypes spanType = SpanTypes.ExclusiveExclusive)
        {
            int sdkApiLevel = (int)Build.VERSION.SdkInt;
            // Appending with a span needs API 21; below that the text is appended without colour.
            if (sdkApiLevel >= (int)BuildVersionCodes.Lollipop)
            {
                stringBuilder.Append(text, colorSpan, spanType);
            }
            else
            {
                // Here colorSpan and spanType are ignored.
                stringBuilder.Append(text);
            }
        }
    }
}
