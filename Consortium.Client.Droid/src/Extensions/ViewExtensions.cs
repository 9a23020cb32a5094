using Android.Views;
using Consortium.Client.Core;

namespace Consortium.Client.Droid.Extensions
{
	public static class ViewExtensions
	{
		/// <summary>Inflates the layout into the parent and binds its binding attributes to the target's context.</summary>
		public static View BindInflate(this IBindTarget target, int layoutId, ViewGroup parent)
		{
			var view = LayoutInflater.From(parent.Context).Inflate(layoutId, parent, false);
			parent.AddView(view);
			ConsortiumBindings.BindLayout(target, view, layoutId);
			ConsortiumBindings.ContextChanged(target);
			return view;
		}
	}
}
