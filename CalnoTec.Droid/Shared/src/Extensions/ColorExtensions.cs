/*
 * Tints a color toward white to get a pale, opaque shade: each channel moves only 15% of the way
 * from white toward the given color.
 */
using Android.Graphics;

namespace CalnoTec.Droid.Shared.Extensions
{
    public static class ColorExtensions
    {
        public static Color HeaderTransparency(this Color col)
        {
            //Background color of the button
            Color color = Color.White;

            float originalBackgroundColorR = color.R / 255.0f;
            float originalBackgroundColorG = color.G / 255.0f;
            float originalBackgroundColorB = color.B / 255.0f;

            //Background Color of the Nav Bar
            float navBackgroundColorR = col.R / 255.0f;
            float navBackgroundColorG = col.G / 255.0f;
            float navBackgroundColorB = col.B / 255.0f;
            float alpha = 0.15f;

            // Linear blend white + (col − white) × 0.15. For a red channel of 0: 1 + (0 − 1) ×
            // 0.15 = 0.85, and 255 × 0.85 = 216.75.
            float finalRed = originalBackgroundColorR + (navBackgroundColorR - originalBackgroundColorR) * alpha;
            float finalGreen = originalBackgroundColorG + (navBackgroundColorG - originalBackgroundColorG) * alpha;
            float finalBlue = originalBackgroundColorB + (navBackgroundColorB - originalBackgroundColorB) * alpha;

            // The casts truncate, so 216.75 becomes 216. The three-argument Color constructor is
            // opaque, so the alpha of col is ignored.
            return new Color((int)(255 * finalRed), (int)(255 * finalGreen), (int)(255 * finalBlue));
        }
    }
}
