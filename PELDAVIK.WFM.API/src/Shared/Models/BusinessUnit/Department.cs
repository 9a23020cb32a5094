namespace PELDAVIK.WFM.API.Shared.Models.BusinessUnit
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents the details of a single department that the employee has access to
    /// </summary>
    public class Department
    {
        /// <summary>
        /// Gets an ID for the department. 
        /// </summary>
        [JsonProperty("id")]
        public int ID { get; set; }

        /// <summary>
        /// Gets the name of the department.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
	}
}
