/*
 * Turns one batch of labor cost, sales summary, labor hours and budget figures into a weekly table
 * and a set of graph series for the selected Costs, Sales or Hours tab. GetProductivityReportData
 * copies its inputs into fields, and the table and graph builders then read those fields, so each
 * call replaces the state left by the previous one. Each table row holds one value per business
 * day in date order followed by a total, fitting a nine-column layout of label, seven days and a
 * sigma column. Flags on the ESS configuration service decide which rows and series appear. The
 * finance budget rows replace the punched cost and daily variance rows only when the budget flag
 * is on and IsNavigatedFromMGRPage is set.
 */
using PELDAVIK.WFM.API.Productivity.Models;
using CalnoTec.Core.Extensions;
using CalnoTec.Core.ProductivityReport.Models;
using CalnoTec.Core.Services.Abstract;
using CalnoTec.Core.Sortable;
using Consortium.App.Core;
using Consortium.Client.Core;
using System;
using System.Collections.Generic;
using System.Linq;

namespace CalnoTec.Core.Services
{
    [ConsortiumService]
    public class ProductivityReportDataService : IProductivityReportDataService
    {
        /// <summary>
        /// Nine columns: the metric label, seven day columns and a total column, matching the nine
        /// entries in m_columnWeights.
        /// </summary>
        private const int ColumnsCount = 9;
        private const int LastColumnIndex = 8;
        /// <summary>
        /// Number of values in a metric row, seven days plus the total, so a placeholder row of
        /// zeros fills every column after the label.
        /// </summary>
        private const int MaxNumberOfMetricRows = 8;

        private readonly IESSConfigurationService m_essConfigurationService;
        private readonly IConfigurationService m_configService;
        private readonly IStringService m_localiser;
        /// <summary>
        /// Relative widths passed to the section builder, one per column: the label column is
        /// widest, the total column next, and the seven day columns share one width.
        /// </summary>
        private readonly int[] m_columnWeights = new int[] { 4, 2, 2, 2, 2, 2, 2, 2, 3 };


        private SortableDataHandler<ProductivityReportMetric> m_dataHandler;

        /// <summary>
        /// Inputs from the most recent GetProductivityReportData call; every builder reads these
        /// rather than taking parameters, so they must be assigned before any build runs.
        /// </summary>
        private IEnumerable<LaborCostResponseDto> m_laborCostData;
        private IEnumerable<SalesSummaryResponseDto> m_salesSummaryData;
        private IEnumerable<LaborHoursResponseDto> m_laborHoursData;
        /// <summary>
        /// A single budget figure for the whole period, shown only in the total column of the
        /// budget row.
        /// </summary>
        private Double? m_budgetData;
        /// <summary>
        /// Selects which group of rows and graph series the builders produce.
        /// </summary>
        private ProductivityReportTabType m_currentTab;
        /// <summary>
        /// Read at build time through GetShowFinanceBudget, so it has to be set before
        /// GetProductivityReportData is called to affect that call's table and graph.
        /// </summary>
        public Boolean IsNavigatedFromMGRPage { get; set; }

        public ProductivityReportDataService(IESSConfigurationService essConfigurationService, IConfigurationService configService, IStringService localiser)
        {
            m_essConfigurationService = essConfigurationService;
            m_configService = configService;
            m_localiser = localiser;
            m_dataHandler = new SortableDataHandler<ProductivityReportMetric>();
        }

        /// <summary>
        /// Runs synchronously: stores the data and tab, builds the table and hands it to
        /// onDataLoaded, then builds the graph series and hands them to onGraphDataLoaded. A null
        /// callback only skips delivery; the build work is still done.
        /// </summary>
        public void GetProductivityReportData(ICurrencyConverterService converter, ProductivityReportData data, ProductivityReportTabType tab, Action<List<SortableSection<ProductivityReportMetric>>> onDataLoaded, Action<List<ProductivityGraphData>> onGraphDataLoaded)
        {
            m_laborCostData = data.LabourCostData;
            m_salesSummaryData = data.SalesSummaryData;
            m_laborHoursData = data.LabourHoursData;
            m_budgetData = data.FinanceBudgetData;
            m_currentTab = tab;

            // The table is built before the graph; both read the fields assigned just above.
            var result = BuildProductivityReportData(converter);
            if (onDataLoaded != null)
            {
                onDataLoaded(result);
            }

            var graphResult = BuildProductivityReportGraphData(converter);
            if (onGraphDataLoaded != null)
            {
                onGraphDataLoaded(graphResult);
            }
        }

        private List<SortableSection<ProductivityReportMetric>> BuildProductivityReportData(ICurrencyConverterService converter)
        {
            var metricSections = new List<SortableSection<ProductivityReportMetric>>();
            var headerRow = BuildHeaderRow();

            // The whole table is a single section made of the header row, the column weights, the
            // localized no-data text and the metric rows for the current tab.
            var dataSection =
            m_dataHandler.BuildSection(
                null,
                headerRow.ToArray(),
                m_columnWeights,
                m_localiser.Get("dm_productivityreport_nodata"),
                BuildReportRows(converter).ToArray(),
                null,
                null,
                false);
            metricSections.Add(dataSection);

            return metricSections;
        }

        private IEnumerable<string> BuildHeaderRow()
        {
            string[] header = new string[ColumnsCount];

            // The header depends only on labor cost data, so on the Sales and Hours tabs an empty
            // cost list also yields an empty header.
            if (m_laborCostData != null && m_laborCostData.Any())
            {
                header[0] = string.Empty;
                //Get first of laborcost list which is sorted by date
                var firstBusinessDate = m_laborCostData.OrderBy(s => s.BusinessDate.Date).First().BusinessDate.Date;
                // Fills columns 1 to 7 with consecutive days counted from the earliest date rather
                // than from the dates present in the data, so the header assumes a run of seven
                // consecutive days.
                for (var i = 0; i < ColumnsCount - 2; i++)
                {
                    // Remove(1) keeps only the first character of the localized day format, so a
                    // day rendered as "Tuesday" becomes "T".
                    header[i + 1] = firstBusinessDate.AddDays(i).ToString(m_localiser.Get("dm_productivityreport_dowformat")).Remove(1);
                }
                // The last column heads the per-row totals that each metric builder appends after
                // the daily values.
                header[ColumnsCount - 1] = m_localiser.Get("sigma_symbol");
            }
            else
            {
                // With no cost data the header has no cells at all rather than nine blank ones.
                header = new string[0];
            }

            return header;
        }

        private IEnumerable<ProductivityReportMetric> BuildReportRows(ICurrencyConverterService converter)
        {
            var metricList = new List<ProductivityReportMetric>();
            // Table labels use the converter's CurrencySymbol; without a converter the placeholder
            // in each label is filled with an empty string.
            var currencySymbol = converter == null ? string.Empty : converter.CurrencySymbol;

            // A tab value other than these three matches no case and yields an empty row list.
            switch (m_currentTab)
            {
                case ProductivityReportTabType.Costs:
                    SetupCostsTabData(metricList, currencySymbol);
                    break;

                case ProductivityReportTabType.Sales:
                    SetupSalesTabData(metricList, currencySymbol);
                    break;

                case ProductivityReportTabType.Hours:
                    SetupHoursTabData(metricList, currencySymbol);
                    break;
            }

            return metricList;
        }

        /// <summary>
        /// Adds the Costs tab rows in a fixed order: scheduled cost, punched cost, then either the
        /// budget row with its variances or the daily variance rows.
        /// </summary>
        private void SetupCostsTabData(List<ProductivityReportMetric> metricList, String currencySymbol)
        {
            // Read even when its row is hidden: the budget variances take its total.
            var scheduledCostMetricData = m_laborCostData?.OrderBy(l => l.BusinessDate.Date).Select(l => l.ScheduledCost).ToList();
            // GetMetricData always returns a non-empty list that ends in a non-null total, so
            // LastOrDefault further down yields the scheduled total, or 0 when there is no cost
            // data.
            IEnumerable<decimal?> scheduledCostMetric = GetMetricData(scheduledCostMetricData);

            if (m_essConfigurationService.ShowScheduleCost)
            {
                metricList.Add(new ProductivityReportMetric(string.Format(m_localiser.Get("dm_productivityreport_metric_scheduledcost"), currencySymbol), scheduledCostMetric, "0.#"));
            }

            // The punched cost row and the budget row never appear together; the graph builder
            // applies the same condition.
            if (m_essConfigurationService.ShowPunchedCost && GetShowFinanceBudget() == false)
            {
                var punchedCostMetricData = m_laborCostData?.OrderBy(l => l.BusinessDate.Date).Select(l => l.ActualCost).ToList();
                metricList.Add(new ProductivityReportMetric(string.Format(m_localiser.Get("dm_productivityreport_metric_punchedcost"), currencySymbol), GetMetricData(punchedCostMetricData), "0.#"));
            }

            // Pairs are (actual, scheduled), so a positive daily variance means spending above
            // schedule.
            var varianceMetricData = m_laborCostData?.OrderBy(l => l.BusinessDate.Date).Select(l => new Tuple<decimal, decimal>(l.ActualCost, l.ScheduledCost)).ToList();

            if (GetShowFinanceBudget())
            {
                // Seven empty day cells with the budget in the total column, 0 when no budget was
                // supplied.
                var budgetMetric = GetMetricDataForBudget();
                var budgetMetricData = m_laborCostData?.OrderBy(l => l.BusinessDate.Date).Select(l => l.ForecastSales).ToList();
                metricList.Add(new ProductivityReportMetric(string.Format(m_localiser.Get("dm_productivityreport_metric_budget"), currencySymbol), budgetMetric, "0.#"));
                if (m_essConfigurationService.ShowScheduleVarianceInCurrentCurrency)
                {
                    // The budget variance is the budget minus the scheduled total, placed in the
                    // total column only; budget 5000 and scheduled total 4800 give 200. Its sign
                    // runs opposite to the daily variances, which subtract scheduled from actual.
                    var budgetVarianceMetricData = GetVarianceMetricDataForBudget(budgetMetric.LastOrDefault(), scheduledCostMetric.LastOrDefault());
                    metricList.Add(new ProductivityReportMetric(string.Format(m_localiser.Get("dm_productivityreport_metric_scheduledvariance_currencyformat"), currencySymbol), budgetVarianceMetricData, "0.#"));
                }

                if (m_essConfigurationService.ShowScheduleVarianceInPercentage)
                {
                    // Percentage relative to the scheduled total: (5000 - 4800) / 4800 * 100 gives
                    // about 4.17.
                    var percentVarianceMetricData = GetVarianceInPercentageMetricDataForBudget(budgetMetric.LastOrDefault(), scheduledCostMetric.LastOrDefault());
                    metricList.Add(new ProductivityReportMetric(m_localiser.Get("dm_productivityreport_metric_scheduledvarianceper"), percentVarianceMetricData, "0.0#"));
                }
            }
            else
            {
                // Without the budget, variances are computed per day from actual minus scheduled
                // cost, with their total in the last column.
                if (m_essConfigurationService.ShowScheduleVarianceInCurrentCurrency)
                {
                    metricList.Add(new ProductivityReportMetric(string.Format(m_localiser.Get("dm_productivityreport_metric_scheduledvariance_currencyformat"), currencySymbol), GetVarianceMetricData(varianceMetricData), "0.#"));
                }

                if (m_essConfigurationService.ShowScheduleVarianceInPercentage)
                {
                    metricList.Add(new ProductivityReportMetric(m_localiser.Get("dm_productivityreport_metric_scheduledvarianceper"), GetVarianceInPercentageMetricData(varianceMetricData), "0.0#"));
                }
            }
        }

        /// <summary>
        /// Adds the Sales tab rows in a fixed order, each gated by its own configuration flag; any
        /// of them can be absent.
        /// </summary>
        private void SetupSalesTabData(List<ProductivityReportMetric> metricList, String currencySymbol)
        {
            //Forcast Sales
            if (m_essConfigurationService.ShowForecastedSales)
            {
                var forcastedSalesMetricData = m_salesSummaryData?.OrderBy(l => l.BusinessDate.Date).Select(l => l.ForecastSales).ToList();
                metricList.Add(new ProductivityReportMetric(string.Format(m_localiser.Get("dm_productivityreport_metric_forecastedsales"), currencySymbol), GetMetricData(forcastedSalesMetricData), "0.#"));
            }

            //Actual Sales
            if (m_essConfigurationService.ShowActualSales)
            {
                var actualSalesMetricData = m_salesSummaryData?.OrderBy(l => l.BusinessDate.Date).Select(l => l.ActualSales).ToList();
                metricList.Add(new ProductivityReportMetric(string.Format(m_localiser.Get("dm_productivityreport_metric_actualsales"), currencySymbol), GetMetricData(actualSalesMetricData), "0.#"));
            }

            //Variance Sales
            if (m_essConfigurationService.ShowSalesVariance)
            {
                // Pairs are (actual, forecast), so a positive value means sales above forecast.
                var varianceMetricData = m_salesSummaryData?.OrderBy(l => l.BusinessDate.Date).Select(l => new Tuple<decimal, decimal>(l.ActualSales, l.ForecastSales)).ToList();
                metricList.Add(new ProductivityReportMetric(string.Format(m_localiser.Get("dm_productivityreport_metric_salesvariance"), currencySymbol), GetVarianceMetricData(varianceMetricData), "0.#"));
            }

            //Variance in Percentage
            if (m_essConfigurationService.ShowSalesVarianceInPercentage)
            {
                // The same pairs are built again here, so this row does not depend on the variance
                // row being shown.
                var percentVarianceMetricData = m_salesSummaryData?.OrderBy(l => l.BusinessDate.Date).Select(l => new Tuple<decimal, decimal>(l.ActualSales, l.ForecastSales)).ToList();
                metricList.Add(new ProductivityReportMetric(m_localiser.Get("dm_productivityreport_metric_salesvarianceper"), GetVarianceInPercentageMetricData(percentVarianceMetricData), "0.0#"));
            }
        }

        /// <summary>
        /// Adds the Hours tab rows. The labels are still formatted with the currency symbol;
        /// string.Format ignores an argument that the template has no placeholder for.
        /// </summary>
        private void SetupHoursTabData(List<ProductivityReportMetric> metricList, String currencySymbol)
        {
            //Scheduled Hours
            if (m_essConfigurationService.ShowScheduleHours)
            {
                var laborHoursMetricData = m_laborHoursData?.OrderBy(l => l.BusinessDate.Date).Select(l => l.ScheduledHours).ToList();
                metricList.Add(new ProductivityReportMetric(string.Format(m_localiser.Get("dm_productivityreport_metric_scheduledhours"), currencySymbol), GetMetricData(laborHoursMetricData), "0.#"));
            }

            //Actual Hours
            if (m_essConfigurationService.ShowActualHours)
            {
                var actualHoursMetricData = m_laborHoursData?.OrderBy(l => l.BusinessDate.Date).Select(l => l.ActualHours).ToList();
                metricList.Add(new ProductivityReportMetric(string.Format(m_localiser.Get("dm_productivityreport_metric_actualhours"), currencySymbol), GetMetricData(actualHoursMetricData), "0.#"));
            }

            //Variance Hours
            if (m_essConfigurationService.ShowScheduleHoursVariance)
            {
                // Pairs are (actual, scheduled), so a positive value means more hours worked than
                // scheduled.
                var varianceMetricData = m_laborHoursData?.OrderBy(l => l.BusinessDate.Date).Select(l => new Tuple<decimal, decimal>(l.ActualHours, l.ScheduledHours)).ToList();
                metricList.Add(new ProductivityReportMetric(string.Format(m_localiser.Get("dm_productivityreport_metric_scheduledhoursvariance"), currencySymbol), GetVarianceMetricData(varianceMetricData), "0.#"));
            }

            //Variance in Percenage
            if (m_essConfigurationService.ShowScheduleHoursVarianceInPercentage)
            {
                var percentVarianceMetricData = m_laborHoursData?.OrderBy(l => l.BusinessDate.Date).Select(l => new Tuple<decimal, decimal>(l.ActualHours, l.ScheduledHours)).ToList();
                metricList.Add(new ProductivityReportMetric(m_localiser.Get("dm_productivityreport_metric_scheduledhoursvarianceper"), GetVarianceInPercentageMetricData(percentVarianceMetricData), "0.0#"));
            }
        }

        /// <summary>
        /// Rounds each daily value with Convert.ToInt32, which rounds halves to the nearest even
        /// number and throws OverflowException outside the Int32 range, then appends the sum of the
        /// rounded values. For example, 10.5, 11.5 and 3.2 give 10, 12, 3 and a total of 25.
        /// </summary>
        private IEnumerable<decimal?> GetMetricData(List<decimal> metricData)
        {
            if (metricData.IsNullOrEmpty())
            {
                // Missing or empty data still yields eight zeros, so the row fills the seven day
                // columns and the total.
                return Enumerable.Repeat<decimal?>(0, MaxNumberOfMetricRows);
            }

            var resultData = new List<decimal?>();
            decimal total = 0;

            foreach (var metricValue in metricData)
            {
                int intMetricValue = Convert.ToInt32(metricValue);
                resultData.Add(intMetricValue);
                total += intMetricValue;
            }
            // The total follows the daily values, so the row length is the day count plus one and
            // matches the columns only when there are seven days.
            resultData.Add(total);
            return resultData;
        }

        private IEnumerable<decimal?> GetMetricDataForBudget()
        {
            // The seven nulls leave the day cells without a value; only the last position carries
            // the budget.
            var resultData = new List<decimal?> { null, null, null, null, null, null, null, m_budgetData == null ? 0 : (decimal)m_budgetData.Value };
            return resultData;
        }

        /// <summary>
        /// Each day is Item1 minus Item2 rounded to a whole number, followed by the sum of the
        /// rounded differences. For example, (105.6, 100) gives 6, and (99.5, 100) gives -0.5,
        /// which rounds to 0.
        /// </summary>
        private IEnumerable<decimal?> GetVarianceMetricData(List<Tuple<decimal, decimal>> varianceMetricData)
        {
            if (varianceMetricData.IsNullOrEmpty())
            {
                return Enumerable.Repeat<decimal?>(0, MaxNumberOfMetricRows);
            }

            var resultData = new List<decimal?>();
            decimal total = 0;

            foreach (var varianceData in varianceMetricData)
            {
                int intVarianceDays = Convert.ToInt32(varianceData.Item1 - varianceData.Item2);
                resultData.Add(intVarianceDays);
                total += intVarianceDays;
            }
            resultData.Add(total);
            return resultData;
        }

        private IEnumerable<decimal?> GetVarianceMetricDataForBudget(decimal? budgetTotal, decimal? scheduleTotal)
        {
            var resultData = new List<decimal?> { null, null, null, null, null, null, null };
            // Rounding follows Convert.ToInt32, so a difference of 200.5 becomes 200.
            var intVarianceDays = Convert.ToInt32(budgetTotal - scheduleTotal);
            resultData.Add(intVarianceDays);
            return resultData;
        }

        /// <summary>
        /// Unlike the other rows, percentages stay unrounded here and are limited only by the
        /// "0.0#" display format.
        /// </summary>
        private IEnumerable<decimal?> GetVarianceInPercentageMetricData(List<Tuple<decimal, decimal>> percentageMetricData)
        {
            if (percentageMetricData.IsNullOrEmpty())
            {
                return Enumerable.Repeat<decimal?>(0, MaxNumberOfMetricRows);
            }

            var resultData = new List<decimal?>();

            decimal actualTotal = 0;
            decimal scheduledTotal = 0;

            foreach (var percentageData in percentageMetricData)
            {
                actualTotal += percentageData.Item1;
                scheduledTotal += percentageData.Item2;

                CalculatePercentageMetricData(resultData, percentageData.Item1, percentageData.Item2);
            }

            // The total column comes from the summed raw values, not from an average of the daily
            // percentages. Days (110, 100) and (50, 100) give 10 and -50, but the total is (160 -
            // 200) / 200 * 100 = -20.
            CalculatePercentageMetricData(resultData, actualTotal, scheduledTotal);

            return resultData;
        }

        private IEnumerable<decimal?> GetVarianceInPercentageMetricDataForBudget(decimal? budgetTotal, decimal? scheduleTotal)
        {
            var resultData = new List<decimal?> { null, null, null, null, null, null, null };

            // Both arguments come from lists whose last element is non-null, so .Value does not
            // meet a null here.
            CalculatePercentageMetricData(resultData, budgetTotal.Value, scheduleTotal.Value);

            return resultData;
        }

        private void CalculatePercentageMetricData(List<decimal?> resultData, decimal actualValue, decimal scheduledValue)
        {
            // A zero divisor gives 0 instead of dividing, so actual 30 against scheduled 0 also
            // shows 0. Otherwise actual 110 against scheduled 100 gives 10.
            var percentage = scheduledValue == 0 ? 0 : ((actualValue - scheduledValue) / scheduledValue) * 100;
            resultData.Add(percentage);
        }

        /// <summary>
        /// Builds at most two series per tab, each gated by the same flags as the matching table
        /// rows; budget and variance rows have no series.
        /// </summary>
        private List<ProductivityGraphData> BuildProductivityReportGraphData(ICurrencyConverterService converter)
        {
            var resultData = new List<ProductivityGraphData>();
            // Uses the first character of the converter's rendering of zero as the currency
            // symbol, or "?" without a converter. This differs from the table, which uses
            // CurrencySymbol.
            var symbol = converter != null ? converter.Convert(0, string.Empty) : "?";
            symbol = symbol.Substring(0, 1);
            // Costs and Sales series are flagged as currency values; Hours series are not.
            switch (m_currentTab)
            {
                case ProductivityReportTabType.Costs:
                    if (m_essConfigurationService.ShowScheduleCost)
                    {
                        resultData.Add(new ProductivityGraphData()
                        {
                            Title = string.Format(m_localiser.Get("dm_productivityreport_metric_scheduledcost"), symbol),
                            Colour = m_configService.AppTheme.PrimaryColor,
                            Data = CreateScheduleCostGraphData(),
                            UsesCurrency = true
                        });
                    }

                    // The same exclusion as in the table keeps punched cost out when the finance
                    // budget is shown.
                    if (m_essConfigurationService.ShowPunchedCost && GetShowFinanceBudget() == false)
                    {
                        resultData.Add(new ProductivityGraphData()
                        {
                            Title = string.Format(m_localiser.Get("dm_productivityreport_metric_punchedcost"), symbol),
                            Colour = m_configService.AppTheme.PrimaryColor,
                            Data = CreatePunchedCostGraphData(),
                            UsesCurrency = true
                        });
                    }

                    break;

                case ProductivityReportTabType.Sales:
                    //Forcast Sales
                    if (m_essConfigurationService.ShowForecastedSales)
                    {
                        resultData.Add(new ProductivityGraphData()
                        {
                            Title = string.Format(m_localiser.Get("dm_productivityreport_metric_forecastedsales"), symbol),
                            Colour = m_configService.AppTheme.PrimaryColor,
                            Data = CreateForecastedSalesGraphData(),
                            UsesCurrency = true
                        });
                    }

                    //Actual Sales
                    if (m_essConfigurationService.ShowActualSales)
                    {
                        resultData.Add(new ProductivityGraphData()
                        {
                            Title = string.Format(m_localiser.Get("dm_productivityreport_metric_actualsales"), symbol),
                            Colour = m_configService.AppTheme.PrimaryColor,
                            Data = CreateActualSalesGraphData(),
                            UsesCurrency = true
                        });
                    }

                    break;

                case ProductivityReportTabType.Hours:
                    //Scheduled Hours
                    if (m_essConfigurationService.ShowScheduleHours)
                    {
                        resultData.Add(new ProductivityGraphData()
                        {
                            Title = string.Format(m_localiser.Get("dm_productivityreport_metric_scheduledhours"), symbol),
                            Colour = m_configService.AppTheme.PrimaryColor,
                            Data = CreateScheduledHoursGraphData(),
                            UsesCurrency = false
                        });
                    }

                    //Actual Hours
                    if (m_essConfigurationService.ShowActualHours)
                    {
                        resultData.Add(new ProductivityGraphData()
                        {
                            Title = string.Format(m_localiser.Get("dm_productivityreport_metric_actualhours"), symbol),
                            Colour = m_configService.AppTheme.PrimaryColor,
                            Data = CreateActualHoursGraphData(),
                            UsesCurrency = false
                        });
                    }
                    break;
            }

            return resultData;
        }

        /// <summary>
        /// The graph builders share this pattern: an empty list when there is no data, otherwise
        /// one point per record in date order, labeled with the current culture's abbreviated day
        /// name ("ddd") and converted to double.
        /// </summary>
        private List<ProductivityGraphDataEntry> CreateScheduledHoursGraphData()
        {
            var graphData = new List<ProductivityGraphDataEntry>();

            if (m_laborHoursData.IsNullOrEmpty())
            {
                return graphData;
            }

            var orderedLabourHoursData = m_laborHoursData.OrderBy(l => l.BusinessDate.Date);
            foreach (var laborHours in orderedLabourHoursData)
            {
                graphData.Add(new ProductivityGraphDataEntry()
                {
                    Day = laborHours.BusinessDate.ToString("ddd"),
                    Value = (double)laborHours.ScheduledHours
                });
            }

            return graphData;
        }

        private List<ProductivityGraphDataEntry> CreateActualHoursGraphData()
        {
            var graphData = new List<ProductivityGraphDataEntry>();

            if (m_laborHoursData.IsNullOrEmpty())
            {
                return graphData;
            }

            var orderedLabourHoursData = m_laborHoursData.OrderBy(l => l.BusinessDate.Date);
            foreach (var laborHours in orderedLabourHoursData)
            {
                graphData.Add(new ProductivityGraphDataEntry()
                {
                    Day = laborHours.BusinessDate.ToString("ddd"),
                    Value = (double)laborHours.ActualHours
                });
            }

            return graphData;
        }

        private List<ProductivityGraphDataEntry> CreateScheduleCostGraphData()
        {
            var graphData = new List<ProductivityGraphDataEntry>();

            if (m_laborCostData.IsNullOrEmpty())
            {
                return graphData;
            }

            var orderedLabourCostData = m_laborCostData.OrderBy(l => l.BusinessDate.Date);
            foreach (var laborCost in orderedLabourCostData)
            {
                graphData.Add(new ProductivityGraphDataEntry()
                {
                    Day = laborCost.BusinessDate.ToString("ddd"),
                    Value = (double)laborCost.ScheduledCost
                });
            }

            return graphData;
        }

        /// <summary>
        /// Days before today's local date plot the actual cost, and today and later days plot 0, so
        /// the series still has one point per day.
        /// </summary>
        private List<ProductivityGraphDataEntry> CreatePunchedCostGraphData()
        {
            var graphData = new List<ProductivityGraphDataEntry>();

            if (m_laborCostData.IsNullOrEmpty())
            {
                return graphData;
            }
            // Also returns no points when the finance budget is shown, matching the condition its
            // caller checks.
            if (GetShowFinanceBudget())
            {
                return graphData;
            }
            var orderedLabourCostData = m_laborCostData.OrderBy(l => l.BusinessDate.Date);
            foreach (var laborCost in orderedLabourCostData)
            {

                if (laborCost.BusinessDate.Date < DateTime.Now.Date)
                {
                    graphData.Add(new ProductivityGraphDataEntry
                    {
                        Day = laborCost.BusinessDate.ToString("ddd"),
                        Value = (Double)laborCost.ActualCost

                    });
                }
                else
                {
                    graphData.Add(new ProductivityGraphDataEntry
                    {
                        Day = laborCost.BusinessDate.ToString("ddd"),
                        Value = 0
                    });
                }

            }

            return graphData;
        }

        /// <summary>
        /// Both the configuration flag and IsNavigatedFromMGRPage must be true; the table and graph
        /// builders both consult this, so they agree on whether the budget view is active.
        /// </summary>
        private Boolean GetShowFinanceBudget()
        {
            return m_essConfigurationService.ShowFinanceBudget && IsNavigatedFromMGRPage;
        }

        private List<ProductivityGraphDataEntry> CreateForecastedSalesGraphData()
        {
            var graphData = new List<ProductivityGraphDataEntry>();

            if (m_salesSummaryData.IsNullOrEmpty())
            {
                return graphData;
            }

            var orderedSalesData = m_salesSummaryData.OrderBy(l => l.BusinessDate.Date);
            foreach (var salesSummary in orderedSalesData)
            {
                graphData.Add(new ProductivityGraphDataEntry()
                {
                    Day = salesSummary.BusinessDate.ToString("ddd"),
                    Value = (double)salesSummary.ForecastSales
                });
            }

            return graphData;
        }

        private List<ProductivityGraphDataEntry> CreateActualSalesGraphData()
        {
            var graphData = new List<ProductivityGraphDataEntry>();

            if (m_salesSummaryData.IsNullOrEmpty())
            {
                return graphData;
            }

            var orderedSalesData = m_salesSummaryData.OrderBy(l => l.BusinessDate.Date);
            foreach (var salesSummary in orderedSalesData)
            {
                graphData.Add(new ProductivityGraphDataEntry()
                {
                    Day = salesSummary.BusinessDate.ToString("ddd"),
                    Value = (double)salesSummary.ActualSales
                });
            }

            return graphData;
        }

        private List<ProductivityGraphDataEntry> CreateBudgetGraphData()
        {
            var graphData = new List<ProductivityGraphDataEntry>();

            if (m_laborCostData.IsNullOrEmpty())
            {
                return graphData;
            }

            var orderedLabourCostData = m_laborCostData.OrderBy(l => l.BusinessDate.Date);
            foreach (var laborCost in orderedLabourCostData)
            {
                graphData.Add(new ProductivityGraphDataEntry()
                {
                    Day = laborCost.BusinessDate.ToString("ddd"),
                    Value = (double)laborCost.Budget
                });
            }

            return graphData;
        }

        private List<ProductivityGraphDataEntry> CreateSalesGraphData()
        {
            var graphData = new List<ProductivityGraphDataEntry>();

            if (m_laborCostData.IsNullOrEmpty())
            {
                return graphData;
            }

            var orderedLabourCostData = m_laborCostData.OrderBy(l => l.BusinessDate.Date);
            foreach (var laborCost in orderedLabourCostData)
            {

                if (laborCost.BusinessDate.Date < DateTime.Now.Date)
                {
                    graphData.Add(new ProductivityGraphDataEntry
                    {
                        Day = laborCost.BusinessDate.ToString("ddd"),
                        Value = (Double)laborCost.ActualSales

                    });
                }
                else
                {
                    graphData.Add(new ProductivityGraphDataEntry
                    {
                        Day = laborCost.BusinessDate.ToString("ddd"),
                        Value = 0
                    });
                }

            }

            return graphData;
        }
    }
}
