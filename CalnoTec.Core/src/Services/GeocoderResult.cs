using System;

namespace CalnoTec.Core.Services
{
    /// <summary>
    /// A looked-up position: its coordinates, the place name and how the lookup went.
    /// </summary>
    public class GeocoderResult
    {
        public GeocoderResultReturnCode ResultCode { get; set; }
        public Tuple<double, double> Coordinates { get; set; }
        public string Location { get; set; }
    }
}
