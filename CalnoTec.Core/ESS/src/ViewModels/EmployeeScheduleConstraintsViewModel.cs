/*
 * Takes the constraint entries and a submit flag on init, exposes both to the view, and on save
 * closes with the same list object it was given.
 */
using System.Collections.Generic;
using CalnoTec.Core.Models.Availability;
using CalnoTec.Core.ViewModels;
using Consortium.App.Core;
using Consortium.Client.Core;

namespace CalnoTec.Core.ESS.ViewModels
{
    /// <summary>
    /// Minimum and maximum hours per day and per week ("constraints"); editable when "isSubmit",
    /// and saved back as "scheduleConstraints".
    /// </summary>
    public class EmployeeScheduleConstraintsViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "ESS: Schedule Constraints";

        public List<EmployeeAvailabilityConstraintsEntry> Constraints { get; private set; }

        public bool IsSubmit { get; private set; }

        public EmployeeScheduleConstraintsViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService)
        {
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // With no "constraints" passed, the screen starts from an empty list, and that empty
            // list is what OnSave returns.
            Constraints = values.GetObject<List<EmployeeAvailabilityConstraintsEntry>>("constraints") ?? new List<EmployeeAvailabilityConstraintsEntry>();
            IsSubmit = values.GetBoolean("isSubmit");
        }

        public void OnSave()
        {
            // No check of the minimum and maximum values is made here; the list goes back as it
            // stands.
            Close(new { scheduleConstraints = Constraints });
        }
    }
}
