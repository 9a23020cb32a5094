/*
 * Async fetch of productivity report data for a start date, cancellable through a
 * CancellationToken.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using CalnoTec.Core.ProductivityReport.Models;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IDailyProductivityReportService
    {
        Task<ProductivityReportData> GetProductivityReportData(DateTime start,CancellationToken ct);
    }
}
