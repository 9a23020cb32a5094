/*
 * Defines next-of-kin relationships numbered from 0, and eight pay classes numbered 1 to 8 that
 * combine full or part time, salaried or hourly, and exempt status.
 */
namespace PELDAVIK.WFM.API
{
    public enum NextOfKinType
    {
        Other = 0,
        SignificantOther = 1,
        Guardian = 2,
        Mother = 3,
        Father = 4,
        Sister = 5,
        Brother = 6,
        Friend = 7,
        Spouse = 8,
    }

    /// <summary>
    /// No member has value 0, so a default-initialised field holds no named pay class.
    /// </summary>
    public enum PELDAVIKPayClassCode
    {
        FullTimeSalariedNonExempt = 1,
        FullTimeSalariedExempt = 2,
        FullTimeHourlyNonExempt = 3,
        FullTimeHourlyExempt = 4,
        PartTimeSalariedNonExempt = 5,
        PartTimeSalariedExempt = 6,
        PartTimeHourlyNonExempt = 7,
        PartTimeHourlyExempt = 8,
    }
}
