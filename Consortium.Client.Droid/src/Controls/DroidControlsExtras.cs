using Android.Views;

namespace Consortium.Client.Droid.Controls
{
	/// <summary>A view whose sub-views (such as an adapter's cells) are disposed with it.</summary>
	public interface IDisposeExSubViews
	{
		View[] DisposeExSubviews { get; }
	}
}
