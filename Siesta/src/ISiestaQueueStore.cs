/*
 * Saves and loads named queues of SiestaQueue.Queuer entries asynchronously, and Store reports
 * success as a bool.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Siesta.Queueing;

namespace Siesta
{
	public interface ISiestaQueueStore
	{
		Task<Queue<SiestaQueue.Queuer>> Retrieve(string name);

		Task<bool> Store(string name, Queue<SiestaQueue.Queuer> queue);

	}
}
