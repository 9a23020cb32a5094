/*
 * Replaces a default typeface by loading a font from the Fonts asset folder and writing it into a
 * named static Typeface field through Java reflection.
 */
using Android.Content;
using Android.Graphics;

using Consortium.Client.Core.Utility;

using TinyIoC;

namespace Consortium.App.Droid
{
	public static class FontsOverride
	{
		public static void SetDefaultFont(Context context, string staticTypefaceFieldName, string fontAssetName)
		{
			Typeface regular = Typeface.CreateFromAsset(context.Assets, string.Format("Fonts/{0}", fontAssetName));
			ReplaceFont(staticTypefaceFieldName, regular);
		}

		public static void ReplaceFont(string staticTypefaceFieldName, Typeface newTypeface)
		{
			try
			{
				// If the field lookup or write fails, the exception is caught and logged, so the
				// previous font stays in use.
				var staticField = newTypeface.Class.GetDeclaredField(staticTypefaceFieldName);
				staticField.Accessible = true;
				staticField.Set(null, newTypeface);
			}
			catch (System.Exception e)
			{
				TinyIoCContainer.Current.Resolve<ILogger>().Error(string.Format("Error replacing font, {0}", e.Message));
			}
		}
	}
}
