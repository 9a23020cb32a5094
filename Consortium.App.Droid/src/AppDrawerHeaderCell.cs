/*
 * A header cell that only passes its context and binding object to CollectionItemView.
 */
using Android.Content;

using Consortium.Controls.Droid;

namespace Consortium.App.Droid
{
	public class AppDrawerHeaderCell : CollectionItemView
	{
		public AppDrawerHeaderCell(Context context, object bindContext) : base(context, bindContext)
		{
		}
	}
}
