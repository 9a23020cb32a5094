namespace PELDAVIK.WFM.API.Shared.Extensions
{
    /// <summary>
    /// Extension methods for Strings.
    /// </summary>
    public static class StringExtensions
    {
        /// <summary>
        /// Returns empty string if this object is null.
        /// </summary>
        /// <param name="value">String value</param>
        /// <returns><see cref="string"/> Empty if value is null otherwise value</returns>
        public static string ToEmptyIfNull(this string value)
        {
            // Lets callers concatenate or compare without a null check.
            return value ?? string.Empty;
        }
    }
}
