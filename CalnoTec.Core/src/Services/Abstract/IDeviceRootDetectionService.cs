/*
 * A single check that returns whether the device is rooted.
 */
namespace CalnoTec.Core.Services.Abstract
{
    public interface IDeviceRootDetectionService
    {
        bool IsDeviceRooted();
    }
}
