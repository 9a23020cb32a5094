using System.Linq;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    public abstract class AppVersionService : IAppVersionService
    {
        private const string _blockAllVersionsKey = "*";
        private readonly IESSConfigurationService _essConfig;

        public abstract string Version { get; }

        public AppVersionService(IESSConfigurationService essConfig)
        {
            _essConfig = essConfig;
        }

        public bool IsVersionDisallowed()
        {
            //get the disallowed version string from config
            var disallowedVersionsString = _essConfig?.DisallowedVersions?.Replace(" ", string.Empty);

            //comma seperate that string to make a list of versions
            var blockedVersions = disallowedVersionsString?.Split(',');

            //compare that list to the current app version
            return ValidateVersions(blockedVersions);
        }

        public bool ValidateVersions(string[] blockedVersions)
        {
            //no versions could mean a poorly formatted config or one that was not disclosed - regardless; dont block.
            if (blockedVersions == null || blockedVersions.Length == 0)
            {
                return false;
            }

            //A config value of '*' in the disallowed versions means all versions are blocked, alert the user
            if (blockedVersions.Length == 1 && blockedVersions[0] == _blockAllVersionsKey)
            {
                return true;
            }

            //iterate across the list of blocked versions and see if any of them match with the beginning of our current version
            return blockedVersions.Any(CheckBlockedVersion);
        }

        private bool CheckBlockedVersion(string blockedVersionString)
        {
            //"1.0.0.1" ->  ["1", "0", "0", "1"]
            var currentVersions = Version?.Split('.');
            if (currentVersions == null || currentVersions.Length == 0)
            {
                return false;
            }

            //"1.0.?" -> ["1", "0", "?"]
            var blockedVersions = blockedVersionString?.Split('.');
            if (blockedVersions == null || blockedVersions.Length == 0)
            {
                return false;
            }

            //iterate across each individual version number in the disallowed version string
            for (var versionIndex = 0; versionIndex < blockedVersions.Length; versionIndex++)
            {
                //Ex. If the blocking version is 1.0.0, and we are on version 2.0.1, we will never block
                //If the blocking version is missing something that our current version has, then we arent 'older', this is an error so dont block
                if (currentVersions.Length <= versionIndex)
                {
                    return false;
                }

                //no support for wildcard in anything other than the 'full string' - if the strings arent the same, dont block
                if (!blockedVersions[versionIndex].Equals(currentVersions[versionIndex]))
                {
                    return false;
                }
            }

            //if we got this far - we are past all the versions and they were all the same same but the disallowed versions might have a '?'
            //in the last place - either way - this version is disallowed and we need to tell the user
            return true;
        }
    }
}
