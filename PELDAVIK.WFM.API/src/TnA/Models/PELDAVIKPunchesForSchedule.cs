/*
 * Bundles workable jobs and shift punches with flags allowing break and meal punches; the lists
 * are null until set.
 */
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.TnA.Models
{
    public class PELDAVIKPunchesForSchedule
    {
        public List<PELDAVIKCanWorkJob> CanWorkJobs { get; set; }
        public List<PELDAVIKSchedulePunch> ShiftPunches { get; set; }
        public bool AllowPunchForBreak { get; set; }
        public bool AllowPunchForMeal { get; set; }
    }
}
