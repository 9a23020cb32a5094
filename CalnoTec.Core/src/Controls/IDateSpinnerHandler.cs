/*
 * Declares the contract for a date spinner handler. It holds a current date and a period, exposes
 * the neighbouring dates and an optional week number, and carries Action callbacks for date
 * updates, next and previous steps, and picks from a date picker. Init sets the date and period.
 */
using System;
using static CalnoTec.Core.Controls.DateSpinner;

namespace CalnoTec.Core.Controls
{
    public interface IDateSpinnerHandler
    {
        string DateLabel { get; set; }

        DateTime CurrentDate { get; set; }

        DateTime NextDate { get; }

        DateTime PreviousDate { get; }

        Action OnUpdatedDate { get; set; }

        Action OnNextDate { get; set; }

        Action OnPreviousDate { get; set; }

        Action OnDatePickedFromPicker { get; set; }

        TimePeriod Period { get; }

        int? WeekNumber { get; }

        void Init(DateTime date, TimePeriod period, bool forceDate = false);

        void OnNext();

        void OnPrevious();

        DateTime ConvertDate(DateTime date);
    }
}
