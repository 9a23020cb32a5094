/*
 * Twelve user intents, three for each item kind in the order added, changed, deleted, so the
 * values run from 0 to 11.
 */
namespace CalnoTec.Core.Models.ScheduleData
{
    public enum TempPELDAVIKUserIntent : int
    {
        ShiftAdded,
        ShiftChanged,
        ShiftDeleted,

        MealAdded,
        MealChanged,
        MealDeleted,

        BreakAdded,
        BreakChanged,
        BreakDeleted,

        RoleAdded,
        RoleChanged,
        RoleDeleted,
    }
}
