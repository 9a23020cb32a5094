using System;
using Consortium.Client.Core;

namespace Consortium.Client.Droid
{
	/// <summary>A screen of the app: an activity or fragment bound to one view model.</summary>
	public interface IConsortiumView : IBindTarget
	{
	}

	/// <summary>A view the presenter puts into a target (a fragment or an activity).</summary>
	public interface IConsortiumViewSource : IConsortiumView
	{
		/// <summary>The type of target the view goes into (an activity or a fragment type).</summary>
		Type AttachTarget { get; }
	}

	/// <summary>A view that holds other views: the presenter attaches and detaches them here.</summary>
	public interface IConsortiumViewTarget
	{
		/// <summary>False when the target does not take this view.</summary>
		bool Attach(IConsortiumViewSource source, ConsortiumViewRequest request);
		bool Detach(IConsortiumViewSource source);
	}

	/// <summary>A layout that frames a screen; its CustomBinding ("Property Source; ...") is bound to the screen's view model.</summary>
	public interface IConsortiumViewContainer
	{
		string CustomBinding { get; }
	}

	/// <summary>What the presenter was asked to show.</summary>
	public class ConsortiumViewRequest
	{
		public Type ViewModelType { get; set; }
		public ConsortiumViewModel ViewModel { get; set; }
		public ViewShowType ShowType { get; set; }
		public ConsortiumViewModel Source { get; set; }
	}
}
