/*
 * Internal description of the app's modules and its session and first view model types.
 */
using System;
using Siesta;
using Consortium.Client.Core;

namespace Consortium.App.Core
{
	internal interface IAppFramework
	{
		IAppModule[] Modules { get; }
		Type SessionViewModel { get; }
		Type FirstViewModel { get; }
	}
}
