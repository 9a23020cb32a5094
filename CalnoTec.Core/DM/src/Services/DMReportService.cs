using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using Consortium.Client.Core;
using PELDAVIK.WFM.API;
using Siesta;
using CalnoTec.Core.DM.Services.Abstract;
using CalnoTec.Core.DM.Services.API;
using CalnoTec.Core.ProductivityReport.Models;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.DM.Services
{
    /// <summary>
    /// The district reports' data, read for the week that starts on the given day and the district the
    /// DM module stands on; a failed or cancelled read gives null (an empty part of the productivity data).
    /// </summary>
    [ConsortiumService]
    public class DMReportService : IDailyProductivityReportService
    {
        private readonly ISiestaClient _client;
        private readonly IDMModule _module;

        public DMReportService(ISiestaClient client, IDMModule module)
        {
            _client = client;
            _module = module;
        }

        /// <summary>The week's labour cost, sales and hours of the whole district, per day.</summary>
        public async Task<ProductivityReportData> GetProductivityReportData(DateTime start, CancellationToken ct)
        {
            var cost = await Get<DMLaborCostReply>(new DMLaborCostRequest(), start, ct);
            var sales = await Get<DMSalesSummaryReply>(new DMSalesSummaryRequest(), start, ct);
            var hours = await Get<DMLaborHoursReply>(new DMLaborHoursRequest(), start, ct);
            return new ProductivityReportData { LabourCostData = cost?.data, SalesSummaryData = sales?.data, LabourHoursData = hours?.data };
        }

        public async Task<List<DMStoreKPIDto>> GetKPIs(DateTime weekStart, CancellationToken ct) => (await Get<DMKPIReply>(new DMKPIRequest(), weekStart, ct))?.data;

        public async Task<List<DMStoreMetricsDto>> GetMetrics(DateTime weekStart, CancellationToken ct) => (await Get<DMMetricsReply>(new DMMetricsRequest(), weekStart, ct))?.data;

        private async Task<T> Get<T>(DMWeekRequest request, DateTime weekStart, CancellationToken ct) where T : PELDAVIKMessageBase
        {
            request.siteId = _module.CurrentSite?.nativeId;
            request.weekStart = weekStart.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture);
            var reply = await _client.Get<T>(request, ct);
            return reply?.Success == true && reply.Object?.IsSuccess == true && !ct.IsCancellationRequested ? reply.Object : null;
        }
    }
}
