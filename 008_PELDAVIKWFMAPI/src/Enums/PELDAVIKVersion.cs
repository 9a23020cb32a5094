using System;

namespace PELDAVIK.WFM.API.Enums
{
    public enum PELDAVIKVersion
    {
        /// <summary>
        /// Values do not follow release order, since V2020_1 is 11 but V2019_2_0_1 is 12. Compare
        /// versions by value only where that order is intended.
        /// </summary>
        V2012= -1,
        V2013 = 0,
        V8 = 1,
        V9 = 2,
        V2016 = 3,
        V2017 = 4,
        V2017_2 = 5,
        V2018 = 6,
        V2018_1 = 7,
        V2018_2 = 8,
        V2019_1 = 9,
        V2019_2 = 10,
        V2020_1 = 11,
        V2019_2_0_1 = 12,
        V2019_2_0_2 = 13,

        /// <summary>
        /// These sit at the top of the int range, so they compare greater than every real version.
        /// </summary>
        FailedToParse = Int32.MaxValue - 1,
        Unknown = Int32.MaxValue
    }
}
