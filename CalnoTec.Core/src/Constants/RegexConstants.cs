using System.Text.RegularExpressions;

namespace CalnoTec.Core.Constants
{
    public static class RegexConstants
    {
        /// <summary>
        /// A date in an endpoint, e.g. 2019-03-31 or 2019-03-31T08:00:00.
        /// </summary>
        public static readonly Regex DatePattern = new Regex(@"\d{4}-\d{2}-\d{2}(T\d{2}(:\d{2}){1,2}(\.\d+)?)?");
    }
}
