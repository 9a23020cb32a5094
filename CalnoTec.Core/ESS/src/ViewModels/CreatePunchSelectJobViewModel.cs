/*
 * Shows a job list passed in on init, and picking one closes the screen with only that job's JobId
 * in the return parameters.
 */
using System.Collections.Generic;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ViewModels;
using Consortium.App.Core;
using Consortium.Client.Core;

namespace CalnoTec.Core.ESS.ViewModels
{
    /// <summary>
    /// Lists the user's jobs ("jobs") for a forced clock-in; the chosen job's id goes back as
    /// "selectedJob".
    /// </summary>
    public class CreatePunchSelectJobViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "ESS: Create Punch (Select Job)";

        public List<JobRole> Jobs { get; private set; }

        public CreatePunchSelectJobViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService)
        {
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // A missing "jobs" value gives an empty list, so the view binds to a list rather than
            // to null.
            Jobs = values.GetObject<List<JobRole>>("jobs") ?? new List<JobRole>();
        }

        public void OnJobSelected(JobRole job)
        {
            Close(new { selectedJob = job.JobId });
        }
    }
}
