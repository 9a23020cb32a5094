using System;
using Newtonsoft.Json;

namespace PELDAVIK.WFM.API.Public.MyAvailableShifts.Models
{
    /// <summary>
    /// PELDAVIKMyAvailableShift resource
    /// </summary>

    public class PELDAVIKMyAvailableShift
    {
        /// <summary>
        /// Open shift id
        /// </summary>
        public string ShiftId { get; set; }
        /// <summary>
        /// Start datetime of the open shift
        /// </summary>
        public DateTime Start { get; set; }
        /// <summary>
        /// End datetime of the open shift
        /// </summary>
        public DateTime End { get; set; }
        /// <summary>
        /// Job Names like Backup Manager
        /// </summary>
        public string JobNames { get; set; }
        /// <summary>
        /// Name of the site
        /// </summary>
        public string SiteName { get; set; }

    }
}
