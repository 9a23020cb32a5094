/*
 * Counts of employees on the clock, on break and on meal.
 */
using Newtonsoft.Json;
namespace PELDAVIK.WFM.API
{
	public class PELDAVIKTimecardSummary
	{
		public int OnMeal { get; set; }
		public int OnTheClock { get; set; }
		public int OnBreak { get; set; }
	}
}
