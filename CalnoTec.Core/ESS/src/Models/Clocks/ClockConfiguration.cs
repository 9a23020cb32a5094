/*
 * Mutable settings bag for one clock: store and server identifiers, serial, a coordinate pair,
 * location text, a geofence radius in metres and a list named IgnoreLocationJobs.
 */
using System;

using Consortium.Client.Core;

namespace CalnoTec.Core.ESS.Models.Clocks
{
    public class ClockConfiguration
    {
				public string ValidStoreID { get; set; }

		public string ClockServer { get; set; }
		public string ClockSerial { get; set; }
		public Tuple<double, double> ClockCoordinates { get; set; }
		public string ClockLocation { get; set; }
		public int GeofenceRadiusMeters { get; set; }
		public System.Collections.Generic.List<string> IgnoreLocationJobs { get; set; }

        public ClockConfiguration()
        {
        }
    }
}
