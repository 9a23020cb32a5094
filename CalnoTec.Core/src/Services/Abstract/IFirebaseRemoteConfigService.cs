/*
 * Remote configuration contract: fetch asynchronously, check whether an item has a value, and read
 * it as a string or as a typed value.
 */
using System.Threading.Tasks;
using CalnoTec.Core.ESS.Configuration;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IFirebaseRemoteConfigService
    {
        Task FetchConfiguration();

        bool HasValue<T>(ESSConfigurationItem<T> item);

        string GetString(ESSConfigurationItem<string> item);

        T GetValue<T>(ESSConfigurationItem<T> item);
    }
}
