/*
 * Shows the header of one day's section in the weekly availability editor: the day name, an
 * all-day switch with its label, and an add icon. A tap on the add icon runs CustomCommand6 and a
 * toggle of the switch runs CustomCommand5, each with the section. OnShow fills the views from the
 * bound section. It sets the switch's state with its handler detached, so that showing a row does
 * not count as a user toggle.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using Consortium.Client.Droid;
using Consortium.Controls.Droid;
using CalnoTec.Core.Models.Availability;
using CalnoTec.Core.ESS.Models;
using CalnoTec.Core.Services.Abstract;
using TinyIoC;
using Consortium.Client.Core;
using System.Linq;

namespace CalnoTec.Droid.ESS.Cells
{
	public class EmployeeScheduleRequirementWeekSectionCell : CollectionItemView
	{
        private ImageView m_addIcon;
		private Switch m_switch;
        private TextControl m_dayLabel;
        private TextControl m_allDayLabel;
        private ILocaleService m_localeService;
        /// <summary>
        /// Null when the binding context is missing or of another type, and every use checks for
        /// that.
        /// </summary>
        private EmployeeAvailabilityRequestDayRowDetailSection Section { get { return BindContext as EmployeeAvailabilityRequestDayRowDetailSection; } }

        public EmployeeScheduleRequirementWeekSectionCell(Context context, object dataContext) : base(context, dataContext)
        {
        }

        protected override void OnFinishInflate()
        {
            base.OnFinishInflate();
            this.m_addIcon = ((ImageView)(this.FindViewById(Resource.Id.addIcon)));
            this.m_switch = ((Switch)(this.FindViewById(Resource.Id.allDaySwitch)));
            this.m_dayLabel = ((TextControl)(this.FindViewById(Resource.Id.sectionTitle)));
            this.m_allDayLabel = base.FindViewById<TextControl>(Resource.Id.allDayLabel);
            m_localeService = TinyIoCContainer.Current.Resolve<ILocaleService>();
            if (this.m_addIcon != null)
            {
                this.m_addIcon.Click += delegate 
                {
                    if (this.Section != null &&
                    this.CustomCommand6 != null &&
                    this.CustomCommand6.CanExecute(this.Section))
                    {
                        this.CustomCommand6.Execute(this.Section);
                    }
                };
            }
        }

        public override void OnShow()
		{
			base.OnShow();
			if (this.m_dayLabel != null)
			{
                // The section's Day is cast to int and used as an index into the current culture's
                // DayNames, which starts at Sunday (index 0). A null section gives an empty title.
                this.m_dayLabel.Text = string.Format("{0}", this.Section != null ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.DayNames[(int)this.Section.Day] : string.Empty);
            }
			if (this.m_switch != null)
			{
                // Setting Checked raises CheckedChange, so the handler is removed first; otherwise
                // OnShow would run CustomCommand5. Removing before adding also keeps repeated
                // OnShow calls from stacking subscriptions.
                this.m_switch.CheckedChange -= OnCheckedChanged;
                this.m_switch.Checked = ((this.Section == null) || (this.Section.IsAllDay));

                this.m_switch.CheckedChange += OnCheckedChanged;
				// Hidden when the section is null or any of its entries is a fixed shift. Null
				// Entries makes the Any result null, which is not true, so it counts as having no
				// fixed shift.
				this.m_switch.Visibility = (this.Section != null && this.Section.Entries?.Any(x => x.IsFixedShift) != true) ?
					Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
            }
            if(this.m_allDayLabel != null)
            {
                this.m_allDayLabel.Visibility = (this.Section != null && this.Section.Entries?.Any(x => x.IsFixedShift) != true) ?
                    Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
            }
            if(this.m_addIcon != null)
            {
                // The add icon also needs at most one entry. If Entries is null, the lifted
                // comparison is false and the negation is true. For example, two entries hide the
                // icon, while one non-fixed entry or no entries show it.
                this.m_addIcon.Visibility = (this.Section != null && (!(this.Section.Entries?.Count > 1) && this.Section.Entries?.Any(x => x.IsFixedShift) != true)) ?
                    Android.Views.ViewStates.Visible : Android.Views.ViewStates.Invisible;
            }
        }

        /// <summary>
        /// Only the section is passed to the command, not the new checked value carried in e.
        /// </summary>
        private void OnCheckedChanged(object sender, Android.Widget.CompoundButton.CheckedChangeEventArgs e)
        {
            if (this.Section != null &&
                    this.CustomCommand5 != null &&
                    this.CustomCommand5.CanExecute(this.Section))
            {
                this.CustomCommand5.Execute(this.Section);
            }
        }
    }
}
