/*
 * Orders holiday rows by request status, with the ascending ranking Denied, Approved, Cancelled,
 * Pending; statuses outside these four compare as 0. When two statuses are equal, rows are
 * compared by request type only if the configuration service's ShowTimeOffType is set.
 */
using PELDAVIK.WFM.API;
using System;
using TinyIoC;
using CalnoTec.Core.Models.Holiday;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.Sortable.Comparers
{
    public class StatusHolidayDataComparer : SortableDataComparer<HolidayData>
    {
        /// <summary>
        /// Resolved from the TinyIoC container the first time two statuses match, then reused by
        /// this comparer instance.
        /// </summary>
        IESSConfigurationService m_essConfig = null;
        public override int Compare(HolidayData x, HolidayData y)
        {
            // A row with no request compares as equal to any row.
            if (x.Request == null || y.Request == null) { return 0; }

            if (x.Request.RequestStatus == y.Request.RequestStatus)
            {
                if (m_essConfig == null)
                {
                    m_essConfig = TinyIoC.TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
                }
                if (m_essConfig.ShowTimeOffType)
                {
                    if (!Ascending) { return string.Compare(x.Request.RequestType, y.Request.RequestType, StringComparison.Ordinal); }
                    return string.Compare(y.Request.RequestType, x.Request.RequestType, StringComparison.Ordinal);
                }
                return 0;
            }

            int val = 0;

            // val holds the ascending result; for example, Approved against Cancelled gives -1 and
            // Cancelled against Approved gives 1.
            switch (x.Request.RequestStatus)
            {
                case RequestStatus.Pending:
                    val = 1;
                    break;
                case RequestStatus.Denied:
                    val = -1;
                    break;
                case RequestStatus.Approved:
                    if (y.Request.RequestStatus == RequestStatus.Denied) { val = 1; }
                    else { val = -1; }
                    break;
                case RequestStatus.Cancelled:
                    if (y.Request.RequestStatus == RequestStatus.Pending) { val = -1; }
                    else { val = 1; }
                    break;
            }

            // Descending negates val instead of swapping the operands.
            if (!Ascending) { return -val; }
            return val;
        }
    }
}
