/*
 * Name and ID pair that PayPunchedShift uses to describe the punched job.
 */
namespace CalnoTec.Core.ESS.ClockManager.DTO
{
	public class JobDetails
    {
        public string Name { get; set; }
        public string ID { get; set; }
    }
}
