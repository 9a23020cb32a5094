/*
 * A sortable data row for the manager demand schedule that applies an empty binding set for
 * DemandScheduleCellItem once inflated. It tints negative numbers: when a column's title view is a
 * TextControl and its text parses as a decimal below zero, that view gets a light pink background
 * and red text.
 */
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content.Res;
using Android.Views;
using Android.Widget;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using CalnoTec.Core;
using CalnoTec.Droid.Shared.Cells;

namespace CalnoTec.Droid.MGR.Cells
{
    public class SortableManagerDemandCell : SortableSectionDataCell
    {
        public SortableManagerDemandCell(Context context, object dataContext)
            : base(context, dataContext)
        {
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            this.CreateBindingSet<SortableManagerDemandCell, DemandScheduleCellItem>().Apply();
        }

        protected override void HighlightCellWithNegativeValue(int columnIndex, string text)
        {
            // Skips columns whose title slot holds null.
            if (columnIndex < m_titles.Count && m_titles[columnIndex] == null)
                return;

            // This is an exact type comparison, so only a plain TextControl is tinted and a
            // subclass of it is not.
            if (m_titles[columnIndex].GetType() != typeof(TextControl))
                return;

            // Text such as "-2.5" is tinted, while "0", "3" or non-numeric text leaves the colours
            // as they are.
            if (decimal.TryParse(text, out decimal result) && result < 0)
            {
                var pinkColor = new Color(ResourcesCompat.GetColor(Resources, Resource.Color.red, null));
                var lightPinkColor = new Color(ResourcesCompat.GetColor(Resources, Resource.Color.lightPink, null));

                var textControl = (TextControl)m_titles[columnIndex];

                m_titles[columnIndex].SetBackgroundColor(lightPinkColor);

                textControl.SetTextColor(pinkColor);
            }
        }
    }
}
