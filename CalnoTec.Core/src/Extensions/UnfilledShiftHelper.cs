/*
 * Reports an unfilled shift as expired only when past shifts can't be edited and the shift starts
 * before the business date.
 */
using PELDAVIK.WFM.API;
using System;

namespace CalnoTec.Core.Extensions
{
    public static class UnfilledShiftHelper
    {
        public static bool IsUnfilledShiftExpired(DateTime shiftStart, PELDAVIKBusinessUnitSettings businessUnitSettings)
        {
            // With no business date, today's UTC date is the cutoff. A shift starting exactly at
            // that midnight is not past.
            bool isPastShift = shiftStart < (businessUnitSettings.BusinessDate ?? DateTime.UtcNow.Date);

            if (businessUnitSettings.CanEditPastShifts)
            {
                return false;
            }

            if (!isPastShift)
            {
                return false;
            }

            return true;
        }
    }
}
