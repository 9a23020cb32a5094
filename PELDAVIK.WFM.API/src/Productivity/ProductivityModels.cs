using System;

namespace PELDAVIK.WFM.API.Productivity.Models
{
    /// <summary>One business day's labour cost against sales and budget.</summary>
    public class LaborCostResponseDto
    {
        public DateTime BusinessDate { get; set; }
        public decimal ScheduledCost { get; set; }
        public decimal ActualCost { get; set; }
        public decimal ForecastSales { get; set; }
        public decimal ActualSales { get; set; }
        public decimal Budget { get; set; }
    }

    /// <summary>One business day's forecast and actual sales.</summary>
    public class SalesSummaryResponseDto
    {
        public DateTime BusinessDate { get; set; }
        public decimal ForecastSales { get; set; }
        public decimal ActualSales { get; set; }
    }

    /// <summary>One business day's scheduled and worked hours.</summary>
    public class LaborHoursResponseDto
    {
        public DateTime BusinessDate { get; set; }
        public decimal ScheduledHours { get; set; }
        public decimal ActualHours { get; set; }
    }
}
