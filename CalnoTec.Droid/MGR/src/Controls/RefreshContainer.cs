using System.Windows.Input;
using Android.Content;
using Android.Runtime;
using Android.Support.V4.Widget;
using Android.Util;
using Fragment = Android.Support.V4.App.Fragment;
using Android.Views;
using CalnoTec.Droid.MGR.Cells.Schedule;

namespace CalnoTec.Droid.MGR.Controls
{
    // MARK: Class declaration
    public class RefreshContainer : SwipeRefreshLayout
    {
		// MARK: Lifecycle
		public RefreshContainer(Context context)
			: base(context)
		{
			Refresh += (o, e) => { OnRefresh(); };
		}

		public RefreshContainer(Context context, IAttributeSet attrs)
			: base(context, attrs)
		{
			// Both constructors hook the Refresh event, so RefreshCommand runs however the
			// container is built.
			Refresh += (o, e) => { OnRefresh(); };
		}


		// MARK: Properties
		public ICommand RefreshCommand { get; set; }


		// MARK: Instance methods
		void OnRefresh()
		{
			RefreshCommand?.Execute(null);

			// Posting the reset defers it until after the current gesture handling, so the spinner
			// is cleared even if the command returns immediately.
			Post(() =>
			{
				this.Refreshing = false;
			});
		}
    }
}
