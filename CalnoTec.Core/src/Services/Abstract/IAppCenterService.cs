/*
 * Contract with a single parameterless call that starts App Center.
 */
namespace CalnoTec.Core.Services.Abstract
{
    public interface IAppCenterService
    {
        void StartAppCenter();
    }
}
