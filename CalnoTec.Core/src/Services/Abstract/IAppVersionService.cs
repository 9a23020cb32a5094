/*
 * Version contract: the current version string plus checks against disallowed versions.
 */
namespace CalnoTec.Core.Services.Abstract
{
	public interface IAppVersionService
	{
		bool IsVersionDisallowed();

        bool ValidateVersions(string[] blockedVersions);

        string Version { get; }
    }
}
