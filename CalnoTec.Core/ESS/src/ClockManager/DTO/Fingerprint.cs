namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    /// <summary>
    /// A finger scan as a quality score plus its template string.
    /// </summary>
    public class Fingerprint
    {
        /// <summary>
        /// The Fingerprint quality 
        /// </summary>
        public int Quality { get; set; }
        /// <summary>
        /// The Finger template
        /// </summary>
        public string Template { get; set; }
    }
}
