using CalnoTec.Core.MGR.Models.WeeklyReport;

namespace CalnoTec.Core.DM.Models
{
    /// <summary>One line of the weekly metric report, as dm://JasperMetrics.json lists them: the server's metric id, its string key and format.</summary>
    public class JasperMetric
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public ReportMetricFormat Format { get; set; }
        public bool Summary { get; set; }
    }
}
