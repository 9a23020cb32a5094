/*
 * Binding converter that turns a list of report tabs into the list of their titles, keeping their
 * order. A null list, or one with fewer than two tabs, yields an empty list instead.
 */
using System.Collections.Generic;
using System.Linq;
using Consortium.Client.Core;
using CalnoTec.Core.ProductivityReport.Models;

namespace CalnoTec.Droid.Shared.Converters
{
    public class ProductivityTabsToSegmentsConverter : BindingValueConverter<List<ProductivityReportTab>, List<string>>
    {
        /// <summary>
        /// Below this count no titles are returned, so a single tab gives an empty list.
        /// </summary>
        private const int c_MinimalTabCountToDisplay = 2;

        protected override List<string> Convert(List<ProductivityReportTab> source, object parameter)
        {
            var result = new List<string>();

            if (source == null || !source.Any() || source.Count < c_MinimalTabCountToDisplay)
            {
                return result;
            }

            foreach (ProductivityReportTab tab in source)
            {
                result.Add(tab.Title);
            }
            return result;
        }
    }
}
