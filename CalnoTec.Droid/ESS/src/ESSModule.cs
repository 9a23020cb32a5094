using Consortium.App.Core;
using Consortium.Client.Core;

namespace CalnoTec.Droid.ESS
{
	/// <summary>
	/// Registered as a Consortium service so the framework constructs it and the employee's
	/// screens of this assembly are in the drawer.
	/// </summary>
	[ConsortiumService]
	public class ESSModule : CalnoTec.Core.ESS.ESSModuleCore, IAppModule
	{
	}
}
