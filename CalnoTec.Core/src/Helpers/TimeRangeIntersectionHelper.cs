using System;

namespace CalnoTec.Core
{
    public static class TimeRangeIntersectionHelper
    {
        /// <summary>
        /// The part two time ranges share, or null when they do not overlap.
        /// </summary>
        public static Tuple<DateTime, DateTime> FindOverlappingRanges(Tuple<DateTime, DateTime> first, Tuple<DateTime, DateTime> second)
        {
            var start = first.Item1 > second.Item1 ? first.Item1 : second.Item1;
            var end = first.Item2 < second.Item2 ? first.Item2 : second.Item2;
            return start < end ? Tuple.Create(start, end) : null;
        }
    }
}
