/*
 * Holds the selected server environment; only its name is cached to disk.
 */
using System;
using M = Consortium.Model.AppManager;

namespace Consortium.App.Core
{
	public class UserConfiguration
	{
		public UserConfiguration()
		{
		}

		public ServerEnvironment Environment { get; set; }	
	}
}
