/*
 * Productivity report tabs numbered 0 to 3, with Invalid last at value 3.
 */
using System;

namespace CalnoTec.Core.ProductivityReport.Models
{
    #region <Enum>
    public enum ProductivityReportTabType : int
    {
        Costs, Sales, Hours, Invalid
    }
    #endregion
}
