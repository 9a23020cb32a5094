/*
 * Adds an entry to a string dictionary only when both key and value are non-null; a key that is
 * already present still makes Dictionary.Add throw.
 */
using System.Collections.Generic;

namespace CalnoTec.Core.Helpers
{
    public static class DictionaryHelper
    {
        public static void AddIfNotNull(this Dictionary<string, string> dict, string key, string value)
        {
            if (key != null && value != null)
            {
                dict.Add(key, value);
            }
        }
    }
}
