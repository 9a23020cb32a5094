/*
 * Turns timecard pay summary groups into display rows. PaySummaryGroupData holds one group's name,
 * week span, sort order and list of entries. Each PaySummaryEntry copies one source entry and
 * builds four display column strings: name, hours, overlap hours and currency.
 */
using System;
using System.Collections.Generic;

using PELDAVIK.WFM.API;
using PELDAVIK.WFM.API.Shared.Models.TimeOff;

using CalnoTec.Core.Common;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.ESS.Models
{
    public class PaySummaryGroupData
    {
        public string GroupName { get; set; }
        public DateTime StartWeek { get; set; }
        public DateTime WeekEnd { get; set; }
        public string LaborWeek { get; set; }
        public int GroupNameSortOrder { get; set; }
        public List<PaySummaryEntry> PaySummaryEntries { get; set; }

        public PaySummaryGroupData()
        {
            // The list starts empty, so callers can add entries without a null check.
            PaySummaryEntries = new List<PaySummaryEntry>();
        }
    }

    public class PaySummaryEntry : SortableData
    {
        public float Hours { get; set; }
        public float Amount { get; set; }
        public string JobName { get; set; }
        public string CategoryDefinitionName { get; set; }
        public string CategoryName { get; set; }
        public float OverlapHours { get; set; }
        public string SiteName { get; set; }
        public int GroupNameSortOrder { get; set; }
        public string AmountInLocale { get; set; }

        public PaySummaryEntry(PELDAVIKEmployeeTimecardPaySummaryGroupEntry data, ICurrencyConverterService converter)
        {
            // The string service is resolved from the container on each construction, so
            // IStringService must be registered before any entry is built.
            var stringService = TinyIoC.TinyIoCContainer.Current.Resolve<Consortium.Client.Core.IStringService>();
            CategoryName = data.CategoryName;
            CategoryDefinitionName = data.CategoryDefinitionName;
            Amount = data.Amount;
            Hours = data.Hours;
            JobName = data.JobName;
            OverlapHours = data.OverlapHours;
            // SiteName stays null when the entry has no worked site.
            SiteName = data.WorkedSite?.Name;
            GroupNameSortOrder = data.GroupNameSortOrder;

            var currency = converter.Convert((decimal?)Amount, string.Empty);

            // The format "{0:0.##}" keeps at most two decimals and drops trailing zeros: 7.5 shows
            // "7.5" and 8 shows "8".
            Columns = new string[]
            {
                String.Format(stringService.Get("mypaysummary_entry_name_format"), JobName, CategoryName),
                String.Format("{0:0.##}", Hours),
                String.Format("{0:0.##}", OverlapHours),
                currency
            };
        }

        //Used By Empty Rows
        public PaySummaryEntry()
        {
            // Empty rows set EmptyString and keep four blank columns, matching the column count of
            // data rows.
            this.EmptyString = string.Empty;
            Columns = new string[] { string.Empty, string.Empty, string.Empty, string.Empty };
        }
    }
}
