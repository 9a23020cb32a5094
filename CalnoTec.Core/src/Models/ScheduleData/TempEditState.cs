/*
 * Edit states for temporary data, numbered 0 to 3; None is 0 and so is the default value.
 */
using PELDAVIK.WFM.API;

namespace CalnoTec.Core.Models.ScheduleData
{
    public enum TempEditState : int
    {
        None,
        Modified,
        Added,
        Deleted,
    }
}
