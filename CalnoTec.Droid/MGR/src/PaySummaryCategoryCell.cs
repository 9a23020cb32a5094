/*
 * Defines a collection cell that only passes the Android context and its bound data object to
 * CollectionItemView.
 */
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR.Models;

namespace CalnoTec.Droid.MGR
{
	public class PaySummaryCategoryCell : CollectionItemView
	{
		public PaySummaryCategoryCell (Context context, object dataContext) : base (context, dataContext)
		{}
	}
}
