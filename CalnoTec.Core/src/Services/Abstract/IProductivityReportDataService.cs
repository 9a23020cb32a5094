/*
 * Builds sortable metric sections and graph data for one report tab, delivered through two
 * callbacks, using a supplied currency converter; a settable flag marks MGR-page navigation.
 */
using System;
using System.Collections.Generic;
using CalnoTec.Core.ProductivityReport.Models;
using CalnoTec.Core.Sortable;

namespace CalnoTec.Core.Services.Abstract
{
    public interface IProductivityReportDataService
    {
        void GetProductivityReportData(ICurrencyConverterService converter, ProductivityReportData data, ProductivityReportTabType tab, Action<List<SortableSection<ProductivityReportMetric>>> onDataLoaded, Action<List<ProductivityGraphData>> onGraphDataLoaded);

        bool IsNavigatedFromMGRPage { get; set; }
    }
}
