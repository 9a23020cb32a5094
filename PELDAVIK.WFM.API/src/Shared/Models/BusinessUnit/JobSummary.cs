namespace PELDAVIK.WFM.API.Shared.Models.BusinessUnit
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a summary of job.
    /// </summary>
    public class JobSummary
    {
        /// <summary>
        /// Name of the job
        /// </summary>
        [JsonProperty("name")]
        public string JobName { get; set; }

        /// <summary>
        /// ID of the job.
        /// </summary>
        [JsonProperty("id")]
        public int JobID { get; set; }

        /// <summary>
        /// Gets ID of the department.
        /// </summary>
        [JsonProperty("departmentId")]
        public int DepartmentID { get; set; }

        /// <summary>
        /// Gets a name of the department.
        /// </summary>
        [JsonProperty("departmentName")]
        public string DepartmentName { get; set; }

        /// <summary>
        /// Gets the code for the job.
        /// </summary>
        [JsonProperty("jobCode")]
        public string JobCode { get; set; }

        /// <summary>
        /// Gets the display code for the job.
        /// </summary>
        [JsonProperty("displayCode")]
        public string DisplayCode { get; set; }
    }
}
