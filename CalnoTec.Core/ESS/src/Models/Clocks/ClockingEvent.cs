/*
 * One timeline entry: a clock function, a display time label and a start time. Status defaults to
 * Unknown.
 */
using System;

namespace CalnoTec.Core.ESS.Models.Clocks
{
	public class ClockingEvent
	{
	    public ClockFunction Status { get; set; }
	    public string TimeLabel { get; set; }
        public DateTime Start { get; set; }

        public ClockingEvent()
		{
			this.Status = ClockFunction.Unknown;
		}
	}
}
