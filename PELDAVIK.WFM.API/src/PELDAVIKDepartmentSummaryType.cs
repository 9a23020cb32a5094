/*
 * Classifies department summary rows: titles, day and night rows, and totals, with -1 meaning
 * unknown.
 */
namespace PELDAVIK.WFM.API
{
    public enum PELDAVIKDepartmentSummaryType
    {
        Unknown = -1,
        WorkgroupTitle = 0,
        DateTitle = 1,
        AllWeekTitle = 2,
        DayRow = 3,
        NightRow = 4,
        DateTotal = 5,
        WeeklyDaysTotal = 6,
        WeeklyNightsTotal = 7,
        OverallWeeklyTotal = 8
    }
}
