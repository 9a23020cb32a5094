/*
 * Defines a GET request for the shifts around a given shift, with two enums that choose the time
 * filter and the detail filter.
 */
using System;
using Siesta;

namespace WFMPlus.API
{
    public enum ShiftTimeFiltering
    {
        OnlyOverlapping,
        IncludeWithinProximity,
        IncludeEntireDay,
    }

    public enum ShiftDetailFiltering
    {
        AllShifts,
        FilterByDepartment,
        FilterByWorkgroup,
        SameJobType
    }

    /// <summary>
    /// Each placeholder in the route matches a property name of this class.
    /// </summary>
    [RestRoute("/wfmplus/schedule/surroundingshift?SiteId={SiteId}&WeekStart={WeekStart}&SurroundingShiftId={SurroundingShiftId}&FilterOnTime={FilterOnTime}&FilterOnShiftDetail={FilterOnShiftDetail}&ProximityHours={ProximityHours}", "GET")]
    public class GetWhoElseIsWorkingRequest
    {    
        public int SiteId { get; set; }
        public DateTime WeekStart { get; set; }
        public int SurroundingShiftId { get; set; }

        /// <summary>
        /// If left unset, the filters take their zero members, OnlyOverlapping and AllShifts.
        /// </summary>
        public ShiftTimeFiltering FilterOnTime { get; set; }
        public ShiftDetailFiltering FilterOnShiftDetail { get; set; }
        public int ProximityHours { get; set; }
        
        public GetWhoElseIsWorkingRequest()
        {
            
        }
    }
}
