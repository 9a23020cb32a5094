using System;
using System.Globalization;
using Consortium.Client.Droid;
using CalnoTec.Core.Services;

namespace CalnoTec.Droid.Shared.Services
{
    /// <summary>
    /// Theme and string values to the type asked for: colours from hex, enums by name, other
    /// values in the invariant culture.
    /// </summary>
    public class DroidStringConverter : IStringConverter
    {
        public object ConvertString(string s, Type requestedType)
        {
            if (requestedType == typeof(string))
                return s;
            if (requestedType == typeof(Android.Graphics.Color))
                return ColorUtility.FromHexString(s);
            if (requestedType.IsEnum)
                return Enum.Parse(requestedType, s, true);
            return System.Convert.ChangeType(s, Nullable.GetUnderlyingType(requestedType) ?? requestedType, CultureInfo.InvariantCulture);
        }
    }
}
