using System.Collections.Generic;
using System.Linq;
using CalnoTec.Core.Common;

namespace CalnoTec.Core.ProductivityReport.Models
{
    /// <summary>
    /// One table row: the metric's name, then each value in the given number format (empty where
    /// a value is missing).
    /// </summary>
    public class ProductivityReportMetric : SortableData
    {
        public ProductivityReportMetric() { }

        public ProductivityReportMetric(string name, IEnumerable<decimal?> values, string format)
        {
            Columns = new[] { name }.Concat((values ?? Enumerable.Empty<decimal?>()).Select(v => v.HasValue ? v.Value.ToString(format) : string.Empty)).ToArray();
        }
    }
}
