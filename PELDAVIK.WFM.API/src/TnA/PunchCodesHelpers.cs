/*
 * Converts between single-letter punch code strings and the PunchCodes enum in both directions.
 * Matching is exact and case-sensitive, so "S", " s" and null all become Unknown.
 */
namespace PELDAVIK.WFM.API.TnA
{
    public class PunchCodesHelpers
    {
        public static PunchCodes GetPunchCode(string punchString)
        {
            if (punchString == "s")
                return PunchCodes.Shift;
            else if (punchString == "j")
                return PunchCodes.Job;
            else if (punchString == "b")
                return PunchCodes.Break;
            else if (punchString == "m")
                return PunchCodes.Meal;
            else
                return PunchCodes.Unknown;
        }

        public static string GetPunchCode(PunchCodes punchCode)
        {
            switch (punchCode)
            {
                case PunchCodes.Shift:
                    return "s";
                case PunchCodes.Meal:
                    return "m";
                case PunchCodes.Break:
                    return "b";
                case PunchCodes.Job:
                    return "j";
                // Unknown and any unlisted enum value give an empty string, so "x" turns into
                // Unknown and then into "", not back into "x".
                case PunchCodes.Unknown:
                default:
                    return string.Empty;
            }
        }
    }
}
