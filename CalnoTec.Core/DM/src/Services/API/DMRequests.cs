using System;
using System.Collections.Generic;
using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Common.RequestBody;
using PELDAVIK.WFM.API.Productivity.Models;
using Siesta;

namespace CalnoTec.Core.DM.Services.API
{
    /// <summary>Body of the district manager's requests: sent for the "dm" site (dropped from GET routes).</summary>
    public class DMRequestBody : BaseRequestBody
    {
        public override string siteName { get { return "dm"; } }
    }

    /// <summary>A district's week of one report: {siteId} is the district, {weekStart} its first day.</summary>
    public abstract class DMWeekRequest : DMRequestBody
    {
        public string siteId { get; set; }
        public string weekStart { get; set; }
    }

    [RestRoute("data/wfmdm/api/v1-beta1/{siteId}/laborCost/{weekStart}", HttpMethods.GET)]
    public class DMLaborCostRequest : DMWeekRequest { }

    [RestRoute("data/wfmdm/api/v1-beta1/{siteId}/salesSummary/{weekStart}", HttpMethods.GET)]
    public class DMSalesSummaryRequest : DMWeekRequest { }

    [RestRoute("data/wfmdm/api/v1-beta1/{siteId}/laborHours/{weekStart}", HttpMethods.GET)]
    public class DMLaborHoursRequest : DMWeekRequest { }

    /// <summary>The KPIs of each store of the district, one entry per store and day.</summary>
    [RestRoute("data/wfmdm/api/v1-beta1/{siteId}/kpis/{weekStart}", HttpMethods.GET)]
    public class DMKPIRequest : DMWeekRequest { }

    /// <summary>The week's metric values of each store of the district.</summary>
    [RestRoute("data/wfmdm/api/v1-beta1/{siteId}/metrics/{weekStart}", HttpMethods.GET)]
    public class DMMetricsRequest : DMWeekRequest { }

    public class DMLaborCostReply : PELDAVIKMessage<List<LaborCostResponseDto>> { }
    public class DMSalesSummaryReply : PELDAVIKMessage<List<SalesSummaryResponseDto>> { }
    public class DMLaborHoursReply : PELDAVIKMessage<List<LaborHoursResponseDto>> { }
    public class DMKPIReply : PELDAVIKMessage<List<DMStoreKPIDto>> { }
    public class DMMetricsReply : PELDAVIKMessage<List<DMStoreMetricsDto>> { }

    /// <summary>One store's KPIs for one business day; a count the server does not keep is null.</summary>
    public class DMStoreKPIDto
    {
        public string StoreId { get; set; }
        public string StoreName { get; set; }
        public DateTime BusinessDate { get; set; }
        public int? ScheduleEdits { get; set; }
        public decimal? ScheduledHours { get; set; }
        public decimal? ActualHours { get; set; }
        public int? PunchExceptions { get; set; }
        public int? PunchAdjustments { get; set; }
        public int? PayAdjustments { get; set; }
        public decimal? PayAdjustmentAmount { get; set; }
        public int? UnpairedPunches { get; set; }
    }

    /// <summary>One store's week of metric values, by metric id.</summary>
    public class DMStoreMetricsDto
    {
        public string StoreId { get; set; }
        public string StoreName { get; set; }
        public Dictionary<string, decimal?> Metrics { get; set; }
    }
}
