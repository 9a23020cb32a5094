/*
 * Defines the enums used to describe schedule changes. They cover the kind of audit change, the
 * detail it touched, and what the user intended. A warning-type enum also gives rule codes with
 * second names for the temporary schedule.
 */
using PELDAVIK.WFM.API.Schedule.Models;

namespace PELDAVIK.WFM.API.Schedule.Models
{
    public enum PELDAVIKAuditChangeType
    {
        Added,
        Changed,
        Deleted
    }

    public enum PELDAVIKAuditDetailType
    {
        Job,
        Break,
        Meal,
        Role
    }

    /// <summary>
    /// Values are implicit, 0 to 14, in groups of three per target in Added, Changed, Deleted
    /// order; for example MealAdded is 3 and RoleDeleted is 11. Inserting or reordering members
    /// shifts every later value.
    /// </summary>
    public enum PELDAVIKUserIntent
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

        JobAdded,
        JobChanged,
        JobDeleted,
    }
}

namespace PELDAVIK.WFM.API
{
    /// <summary>
    /// Each Temp name shares its value with another member, so both names parse to one value, while
    /// turning that value back into text may give either name.
    /// </summary>
    public enum PELDAVIKWarningType
    {
        GeneralUnavailability = 18,
        MinHoursBetweenShifts = 19,
        TimeOffConflict = 24,
        MinHoursDay = 25,
        MaxHoursDay = 26,
        MinHoursWeek = 27,
        MaxDaysWeek = 29,
        MaxConsecutiveDays = 30,
        MinHoursBetweenSplit = 35,
        MaxHoursBetweenSplit = 36,
        MaxTimeBeforeRest = 41,
        MaxConsecutiveDaysCross = 44,
        UnassignedRole = 54,
        MaxHoursWeek = 55,
        // The names the temporary (not yet saved) schedule's checks use.
        TempUnavailable = GeneralUnavailability, TempMinHoursBetweenShifts = MinHoursBetweenShifts, TempTimeOff = TimeOffConflict,
        TempMinHoursDay = MinHoursDay, TempMaxHoursDay = MaxHoursDay, TempMinHoursWeek = MinHoursWeek, TempMaxDaysWeek = MaxDaysWeek,
        TempMaxConsecDaysWeek = MaxConsecutiveDays, TempMinHoursBetweenSplits = MinHoursBetweenSplit,
        TempMaxHoursBetweenSplits = MaxHoursBetweenSplit, TempMaxHoursBeforeRest = MaxTimeBeforeRest,
        TempMaxConsecDaysAcrossWeeks = MaxConsecutiveDaysCross, TempNoRoleAssigned = UnassignedRole, TempMaxHoursWeek = MaxHoursWeek
    }
}
