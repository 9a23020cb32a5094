namespace PELDAVIK.WFM.API.Shared.Models.BusinessUnit
{
    using Newtonsoft.Json;

    /// <summary>
    /// Represents a Workgroup to which the employee has access to.
    /// </summary>
    public class Workgroup
    {
        /// <summary>
        /// Gets an ID for the Workgroup.
        /// </summary>
        [JsonProperty("id")]
        public int ID { get; set; }

        /// <summary>
        /// Gets the name of the Workgroup.
        /// </summary>
        [JsonProperty("name")]
        public string Name { get; set; }
    }
}
