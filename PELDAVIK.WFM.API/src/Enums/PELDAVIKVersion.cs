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
        /// Releases after 2020.1, in release order. The release numbers behind these names are
        /// not known here; the order follows where each gate sits among the API generations.
        /// </summary>
        V2020_2 = 14,
        Version4 = 15,
        v4_3 = 16,
        Version_5 = 17,
        Version_10 = 18,
        Dublin = 19,
        _2022_1 = 20,

        /// <summary>
        /// Other names the services and the version parser use for the values above.
        /// </summary>
        V2013R1 = V2013, V2014R1 = V8, V2015R1 = V9, V2016R1 = V2016, V2017R2 = V2017, V2017R3 = V2017_2,
        V2018R3 = V2018, V2018R4 = V2018_1, V2018R5 = V2018_2, V2019R2 = V2019_1, V2019R3 = V2019_2,
        V2019R3_HF1 = V2019_2_0_1, V2019R3_HF2 = V2019_2_0_2, V2020R2 = V2020_1, peldavik2020 = V2020_1,
        _2012_1 = V2012, Version_2012 = V2012, PELDAVIK_Reflex_2012R1Patch21 = V2012,
        PELDAVIK2017_1 = V2017, PELDAVIK_Reflex_17R2Patch9 = V2017, _2018_2 = V2018_2,
        V5 = Version_5, V10 = Version_10, TenX = Version_10, Version2017 = V2017,
        // Release names of the schedule-allocation rules; each its own release, so kept apart.
        J13_2_2016 = V2016, J13_2_2017 = V2017, J13_2_2017_R4 = V2017_2, J13_2_2018 = V2018,
        Focus_12_3_2017 = V2018_1, Focus_12_3_2018 = V2018_2,
        // The private 3.1.0 API, which takes no site name parameter.
        Private3_1_0 = 21,

        /// <summary>
        /// These sit at the top of the int range, so they compare greater than every real version.
        /// </summary>
        FailedToParse = Int32.MaxValue - 1,
        Unknown = Int32.MaxValue,
        Undefined = Unknown,
        MASTER_RELEASE = FailedToParse,
        Version_InvalidNumberFormat = FailedToParse,
        Version_Unknown = Unknown
    }
}
