/*
 * Exposes the available update, flags for new, current and skipped versions, skipping a version
 * and fetching update status.
 */
using System;
using System.Threading.Tasks;

namespace Consortium.App.Core
{
	public interface IAppManager
	{
		AppUpdateVersion AvailableUpdate { get; }
		bool IsNewVersionAvailable { get; }
		bool IsCurrentVersionAvailable { get; }
		bool IsNewVersionSkipped { get; }

		void SkipVersion(Version versionToSkip);
		Task RetrieveUpdateStatus();
	}
}
