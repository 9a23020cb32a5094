/*
 * A productivity report row that shrinks the column text and marks negative values on variance
 * metrics. Column 0 holds the metric label and is drawn larger than the value columns. When the
 * label matches one of several localised variance labels and a column's text parses as a negative
 * decimal, that column gets a light pink background and red text.
 */
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Support.V4.Content.Res;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using TinyIoC;
using CalnoTec.Droid.Shared;
using CalnoTec.Droid.Shared.Cells;

namespace ProductivityModule.Droid.Shared.Cells
{
    public class ProductivityReportDataCell : SortableSectionDataCell
    {
        /// <summary>
        /// These sizes are assigned through the TextSize property and replace the 12 dip size set
        /// by the base view.
        /// </summary>
        public const int TITLE_TEXT_SIZE = 10;
        public const int METRIC_TEXT_SIZE = 8;

        private readonly IStringService m_localiser;

        public ProductivityReportDataCell(Context context, object dataContext) : base(context, dataContext) {
            m_localiser = TinyIoCContainer.Current.Resolve<IStringService>();
        }


        /// <summary>
        /// Column 0 gets TITLE_TEXT_SIZE and every later column gets METRIC_TEXT_SIZE. Non-TextView
        /// results are returned unchanged.
        /// </summary>
        protected override View ConstructViewForColumn(int columnIdx)
        {
            var view = base.ConstructViewForColumn(columnIdx);
            var tc = view as TextView;
            if (tc != null)
            {
                if (columnIdx == 0)
                {
                    tc.TextSize = TITLE_TEXT_SIZE;
                }
                if (columnIdx >= 1)
                {
                    tc.TextSize = METRIC_TEXT_SIZE;
                }
            }
            return tc;
        }

        protected override void HighlightCellWithNegativeValue(int columnIndex, string text)
        {
            base.HighlightCellWithNegativeValue(columnIndex, text);

            // Needed because the Columns setter calls this hook for every index, even past the
            // views that exist.
            if (columnIndex >= m_titles.Count || m_titles[columnIndex] == null) { return; };
            if (m_titles[columnIndex].GetType() != typeof(TextControl)) { return; }

            decimal result;
            // Text that does not parse as a decimal is left as it is.
            if (decimal.TryParse(text, out result))
            {
                // The currency-format label is formatted with an empty argument, trailing
                // whitespace is trimmed, and the result is matched as a substring of the label.
                // Each of the other five labels must match exactly.
                bool isNeedHighlight = Columns[0].Contains(string.Format(m_localiser.Get("dm_productivityreport_metric_scheduledvariance_currencyformat"), string.Empty).TrimEnd()) 
                    || Columns[0] == m_localiser.Get("dm_productivityreport_metric_scheduledvarianceper") 
                    || Columns[0] == m_localiser.Get("dm_productivityreport_metric_salesvariance") 
                    || Columns[0] == m_localiser.Get("dm_productivityreport_metric_salesvarianceper") 
                    || Columns[0] == m_localiser.Get("dm_productivityreport_metric_scheduledhoursvariance") 
                    || Columns[0] == m_localiser.Get("dm_productivityreport_metric_scheduledhoursvarianceper");

                // For example, "-3.5" on a matching row is highlighted, while "0" or "2" is not.
                if (result < 0 && isNeedHighlight)
                {
                    var red = new Color(ResourcesCompat.GetColor(this.Resources, Resource.Color.red, null));
                    var lightPink = new Color(ResourcesCompat.GetColor(this.Resources, Resource.Color.lightPink, null)); 
                    var textView = (TextControl)m_titles[columnIndex];
                    m_titles[columnIndex].SetBackgroundColor(lightPink);
                    textView.SetTextColor(red);
                }
            }
        }
    }
}
