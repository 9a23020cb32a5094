using System.Collections.Generic;

namespace CalnoTec.Core.ProductivityReport.Models
{
    /// <summary>
    /// One series of the report's graph: a value per day.
    /// </summary>
    public class ProductivityGraphData
    {
        public string Title { get; set; }
        public string Colour { get; set; }
        public bool UsesCurrency { get; set; }
        public List<ProductivityGraphDataEntry> Data { get; set; }
    }

    public class ProductivityGraphDataEntry
    {
        public string Day { get; set; }
        public double Value { get; set; }
    }

    /// <summary>
    /// A tab of the report, in the order it is shown.
    /// </summary>
    public class ProductivityReportTab
    {
        public string Title { get; set; }
        public int TabPosition { get; set; }
        public ProductivityReportTabType Type { get; set; }
    }
}
