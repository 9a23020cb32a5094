/*
 * Holds the selection criteria for a schedule filter. In the first group, Names and every ID array
 * start empty, and every include or all-selected flag starts true. A new instance therefore has no
 * null arrays in that group.
 */
namespace PELDAVIK.WFM.API.Private
{
    public class PELDAVIKScheduleFilter_2019_2
    {
        public string[] Names { get; set; } = new string[0];
        public int[] AttributeIds { get; set; } = new int[0];
        public int[] DepartmentIds { get; set; } = new int[0];
        public int[] JobIds { get; set; } = new int[0];
        public int[] WorkgroupIds { get; set; } = new int[0];
        public int[] LaborRoleIds { get; set; } = new int[0];
        public int[] EmployeeIds { get; set; } = new int[0];
        public bool IncludeManagement { get; set; } = true;
        public bool IncludeNonManagement { get; set; } = true;
        public int[] MinorAgeStartRanges { get; set; } = new int[0];
        public bool IncludeSecondaryJobs { get; set; } = true;
        public bool AllJobsSelected { get; set; } = true;
        public bool AllLaborRolesSelected { get; set; } = true;

        /// <summary>
        /// These four have no initializer, unlike the members above: IDs and FilterType start null,
        /// AllSelected false and AllWorkgroupsCount zero.
        /// </summary>
        public int[] IDs { get; set; }
        public string FilterType { get; set; }
        public bool AllSelected { get; set; }

        public int AllWorkgroupsCount { get; set; }
    }
}
