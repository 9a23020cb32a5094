/*
 * Binds one weekday section of a schedule-requirement availability list to its row view: the day's
 * localized name, an all-day toggle and an add icon. OnFinishInflate looks up the child views and
 * resolves the locale service, so it must run before OnShow uses them. OnShow fills the row from
 * the bound section. The icon and the toggle only forward the section to CustomCommand6 and
 * CustomCommand5.
 */
using System.Globalization;
using Android.Content;
using Android.Views;
using Android.Widget;
using Consortium.Controls.Droid;
using TinyIoC;
using CalnoTec.Core.MGR.Models.Availability;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Droid.MGR.Cells
{
    public class ScheduleRequirementWeekSectionCell : CollectionItemView
    {
        ImageView m_addIcon;
        Switch m_switch;
        TextControl m_dayLabel;
        ILocaleService m_localeService;

        /// <summary>
        /// Null when the bound context is missing or of another type, which turns every handler
        /// below into a no-op.
        /// </summary>
        ScheduleRequirementAvailabilitySection Section
        {
            get => BindContext as ScheduleRequirementAvailabilitySection;
        }

        public ScheduleRequirementWeekSectionCell (Context context, object dataContext) : base(context, dataContext)
        {

        }

        protected override void OnFinishInflate ()
        {
            base.OnFinishInflate ();
            m_addIcon = FindViewById<ImageView>(Resource.Id.addIcon);
            m_switch = FindViewById<Switch>(Resource.Id.allDaySwitch);
            m_dayLabel = FindViewById<TextControl> (Resource.Id.sectionTitle);
            m_localeService = TinyIoCContainer.Current.Resolve<ILocaleService> ();

            if (m_addIcon != null)
            {
                m_addIcon.Click += (sender, e) =>
                {
                    // The command receives the section itself, not the row or the click arguments.
                    if (Section != null && CustomCommand6 != null && CustomCommand6.CanExecute(Section))
                        CustomCommand6.Execute(Section);
                };
            }
        }

        public override void OnShow ()
        {
            base.OnShow ();

            if (m_dayLabel != null && Section != null)
            {
                // DayNames is Sunday-first, so Section.Day's numeric value must be 0 to 6; for
                // example, 1 gives Monday's name in the locale service's language.
                m_dayLabel.Text = $"{CultureInfo.GetCultureInfo(m_localeService.Language).DateTimeFormat.DayNames[(int)Section.Day]}";
            }

            if (m_switch != null && Section != null)
            {
                // Detaching first keeps the programmatic Checked assignment from firing
                // CustomCommand5, and stops repeated OnShow calls from stacking duplicate
                // handlers.
                m_switch.CheckedChange -= OnCheckedChanged;
                m_switch.Checked = Section.IsAllDay;
                m_switch.CheckedChange += OnCheckedChanged;
            }
        }

        void OnCheckedChanged(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            // Only the section is passed; the toggle's new checked state in e is not forwarded.
            if (Section != null && CustomCommand5 != null && CustomCommand5.CanExecute(Section))
                CustomCommand5.Execute(Section);
        }
    }
}
