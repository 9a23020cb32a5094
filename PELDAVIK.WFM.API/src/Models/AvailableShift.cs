/*
 * Represents one open shift shown to an employee, built from either an available unfilled shift or
 * an available-shift record. EmptyString is left out of JSON serialization.
 */
using PELDAVIK.WFM.API.Public.MyAvailableShifts.Models;

using Newtonsoft.Json;

using System;

namespace PELDAVIK.WFM.API.Models
{
    public class AvailableShift
    {
        #region Properties

        public string SiteName { get; set; }
        public DateTime Start { get; set; }
        public string JobNames { get; set; }
        public string ShiftID { get; set; }
        public DateTime End { get; set; }

        [JsonIgnore]
        public string EmptyString { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Leaves every property at its default value.
        /// </summary>
        public AvailableShift()
        {
        }

        public AvailableShift(PELDAVIKAvailableUnfilledShift peldavik)
        {
            SiteName = peldavik.SiteName;
            JobNames = peldavik.JobNames;
            ShiftID = peldavik.ShiftID;
            Start = peldavik.Start;
            End = peldavik.End;
        }

        /// <summary>
        /// This source spells its id ShiftId, and it is copied into ShiftID.
        /// </summary>
        public AvailableShift(PELDAVIKMyAvailableShift peldavik)
        {
            SiteName = peldavik.SiteName;
            JobNames = peldavik.JobNames;
            ShiftID = peldavik.ShiftId;
            Start = peldavik.Start;
            End = peldavik.End;
        }

        #endregion
    }
}
