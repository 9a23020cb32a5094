/*
 * Section header cell that names the weekday of a bound availability section in the app's current
 * language. The locale service is resolved during inflation, and the label is set each time OnShow
 * runs.
 */
using System;
using System.Globalization;
using Android.Content;
using Android.Views;
using Consortium.Client.Core;
using Consortium.Controls.Droid;
using CalnoTec.Core.MGR;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Droid.MGR.Cells
{

    public class ManagerEmployeeScheduleRequirementWeekSectionReadOnlyCell : CollectionItemView
    {
        private TextControl m_dayLabel;
        private ILocaleService m_localeService;

        private GeneralAvailability Section
        {
            get { return BindContext as GeneralAvailability; }
        }

        public ManagerEmployeeScheduleRequirementWeekSectionReadOnlyCell(Context context, object dataContext): base(context, dataContext)
        {

        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();

            m_dayLabel = FindViewById<TextControl>(Resource.Id.sectionTitle);
            m_localeService = TinyIoC.TinyIoCContainer.Current.Resolve<ILocaleService>();
        }


        public override void OnShow()
        {
            base.OnShow();

            if (m_dayLabel != null && Section != null)
            {
                // DayNames starts at Sunday, so the cast DayOfWeek must use the same numbering:
                // with language fr, 1 gives lundi. An unrecognised language name makes
                // GetCultureInfo throw.
                m_dayLabel.Text = $"{CultureInfo.GetCultureInfo(m_localeService.Language).DateTimeFormat.DayNames[(int)Section.DayOfWeek]}";
            }
        }
    }
}
