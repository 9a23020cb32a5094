namespace PELDAVIK.WFM.API
{
    #region PELDAVIKTimecardPaySummaryGroup
    /// <summary>
    /// Sort descriptor; the lower-case property names match the JSON keys the server expects.
    /// </summary>
    public class PELDAVIKTimecardPaySummaryGroup
    {
        /// <summary>
        /// gets or sets name of column to be ordered by
        /// </summary>
        public string property { get; set; }

        /// <summary>
        /// gets or sets value "desc" or "asc"
        /// </summary>
        public string direction { get; set; }

    }
    #endregion
}
