/*
 * Root detection base where IsDeviceRooted returns the subclass's CheckDeviceIsRooted result
 * unless overridden.
 */
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.Services
{
    public abstract class DeviceRootDetectionServiceBase : IDeviceRootDetectionService
    {
        public abstract bool CheckDeviceIsRooted();

        public virtual bool IsDeviceRooted()
        {
            return CheckDeviceIsRooted();
        }
    }
}
