using System;
using System.Collections.Generic;
using PELDAVIK.WFM.API.Productivity.Models;

namespace CalnoTec.Core.ProductivityReport.Models
{
    /// <summary>
    /// The week's labour cost, sales and hours per day, and the weekly finance budget.
    /// </summary>
    public class ProductivityReportData
    {
        public IEnumerable<LaborCostResponseDto> LabourCostData { get; set; }
        public IEnumerable<SalesSummaryResponseDto> SalesSummaryData { get; set; }
        public IEnumerable<LaborHoursResponseDto> LabourHoursData { get; set; }
        public double? FinanceBudgetData { get; set; }
    }
}
