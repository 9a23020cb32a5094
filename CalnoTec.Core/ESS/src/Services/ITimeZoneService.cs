/*
 * Converts a UTC time into the named time zone's local time.
 */
using System;

namespace CalnoTec.Core.ESS.Services
{
    public interface ITimeZoneService
    {
        DateTime Convert(DateTime utc, string timezoneID);
    }
}
