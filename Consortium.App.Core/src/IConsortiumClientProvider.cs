/*
 * Holds a settable client used to reach the server.
 */
using Siesta;
using Consortium.Client.Core;

namespace Consortium.App.Core
{
	public interface IConsortiumClientProvider
	{
		ISiestaClient Client { get; set; } 
	}
}
