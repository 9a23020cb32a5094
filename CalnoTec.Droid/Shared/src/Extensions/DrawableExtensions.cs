/*
 * Extension methods that set and read a drawable's fill color. Setting parses a color string and
 * applies it according to the drawable's kind. A layer drawable is handled by recursing into the
 * layer with the given id.
 */
using Android.Graphics;
using Android.Graphics.Drawables;
using static Android.Graphics.Color;

namespace CalnoTec.Droid.Shared.Extensions
{
    public static class DrawableExtensions
    {
        public static void ChangeBackgroundColour(this Drawable drawable, string colour, int resource = -1)
        {
            Color col = ParseColor(colour);
            // Other drawable types, and layer drawables without a layer id (-1), are left
            // unchanged. A null layer found by the recursion matches no branch and is ignored.
            if (drawable is ShapeDrawable)
            {
                (drawable as ShapeDrawable).Paint.Color = col;
            }
            else if (drawable is GradientDrawable)
            {
                (drawable as GradientDrawable).SetColor(col);
            }
            else if (drawable is ColorDrawable)
            {
                (drawable as ColorDrawable).Color = col;
            }
            else if (drawable is LayerDrawable && resource != -1)
            {
                ChangeBackgroundColour(((LayerDrawable)drawable).FindDrawableByLayerId(resource), colour, resource);
            }
        }

        public static Color GetBackgroundColour(this Drawable drawable)
        {
            // Only an exact ColorDrawable reports its color; subclasses and all other types give
            // transparent.
            return drawable.GetType() == typeof(ColorDrawable) ? ((ColorDrawable)drawable).Color : Color.Transparent;
        }
    }
}
