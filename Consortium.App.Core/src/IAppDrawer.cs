/*
 * Describes a drawer entry: name, image, view model type, visibility, configuration, fade color,
 * notification, landing page flag and show type, plus a Clone method.
 */
using System;
using Consortium.Client.Core;

namespace Consortium.App.Core
{
	public interface IAppDrawer
	{
		string Name { get; }
		string Image { get; }
		Type Model { get; }
		string Visibility { get; }
		IConfiguration Configuration { get; }
		string FadeColor { get; }
		string Notification { get; set; }
		bool LandingPage { get; }
		ViewShowType ShowType { get; }

		IAppDrawer Clone();
	}
}
