namespace CalnoTec.Core.Models
{
    /// <summary>
    /// The current terms of use: their version and the name of their HTML file.
    /// </summary>
    public class TermsOfUseItem
    {
        public int Version { get; set; }
        public string HTMLName { get; set; }
    }
}
