/*
 * Describes a module by its id and title, its first and environment-editing view model types, and
 * its drawers and sessions.
 */
using System;
using Consortium.Client.Core;

namespace Consortium.App.Core
{
	public interface IAppModule
	{
		string Id { get; }
		string Title { get; }

		Type FirstViewModel { get; }

		Type EditEnvironmentVM { get; }

		IAppDrawer[] Drawers { get; }
		IAppSession[] Sessions { get; }
	}
}
