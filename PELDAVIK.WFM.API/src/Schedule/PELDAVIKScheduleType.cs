/*
 * Distinguishes automatic (0) from manual (1) schedules.
 */
using PELDAVIK.WFM.API.Common;

namespace PELDAVIK.WFM.API.Schedule
{
    public enum PELDAVIKScheduleType
    {
        Automatic = 0,
        Manual = 1
    }
}
