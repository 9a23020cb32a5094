using System;

namespace CalnoTec.Core
{
    public interface IAccountingHelper
    {
        // Taking in the date, we can retrieve the week number for the current accounting year
        int GetWeekNumberForDate(DateTime Date);
        // Taking in a date, we can retrieve the amount of weeks in the accounting year
        int GetAccountingPeriodWeeks(DateTime Date);
        // Taking a date, we can retrieve the start of the week for that date
        DateTime GetStartOfWeekForDate(DateTime Date);
        // Taking a date, we can retrieve the start of the accounting year
        DateTime GetStartOfAccountingYear(DateTime Date);
        // Taking a date, we can retrieve the end of the accounting year
        DateTime GetEndOfAccountingYear(DateTime Date);
    }

    /// <summary>
    /// Settings that set where the accounting week and year begin.
    /// </summary>
    public interface IAccountingConfiguration
    {
        DayOfWeek StartDay { get; set; }

        Int32 PeriodFirstDay { get; set; }

        Int32 StartMonth { get; set; }
    }
}
