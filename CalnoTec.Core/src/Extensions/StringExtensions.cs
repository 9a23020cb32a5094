/*
 * String helpers: null to empty, spaces to underscores, and a substring test with a chosen
 * comparison.
 */
using System;
using PELDAVIK.WFM.API;
using TinyIoC;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.Extensions
{
    public static class StringExtensions
    {
        public static string ToEmptyIfNull(this string value)
        {
            return value ?? string.Empty;
        }

        public static string ToSnakeCase(this string value)
        {
            // Trims the ends, then replaces inner spaces: " Clock In " becomes "Clock_In". Case is
            // kept.
            return value.Trim().Replace(" ", "_");
        }

        public static bool Contains(this string text, string value, StringComparison stringComparison)
        {
            // A null or empty value counts as a match, so a blank search text keeps every item.
            if (string.IsNullOrEmpty(value))
            {
                return true;
            }

            return text.IndexOf(value, stringComparison) >= 0;
        }
    }
}
