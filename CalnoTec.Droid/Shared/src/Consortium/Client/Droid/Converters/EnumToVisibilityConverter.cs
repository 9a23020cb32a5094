/*
 * Shows a view only when an enum value matches the enum member named by the binding parameter.
 */
using System;
using Android.Views;
using Consortium.Client.Core;

namespace Consortium.Client.Droid.Converters
{
    /// <summary>
    /// Enum to visibility converter. Returns Android view visibility.
    /// </summary>
    public class EnumToVisibilityConverter : BindingValueConverter<object, string, ViewStates>
    {
        protected override ViewStates Convert(object source, string parameter)
        {
            // We just support enums for now
            if (source == null) return ViewStates.Invisible;
            Type type = source.GetType();

            if (!type.IsEnum)
                throw new InvalidCastException("Converter source must be an enum");

            // The parameter must name a member of the source's own enum type; otherwise the view
            // is Invisible rather than Gone.
            if (!Enum.IsDefined(type, parameter)) return ViewStates.Invisible;

            var targetValue = Enum.Parse(type, parameter);

            // Values are compared by name: source Red with parameter "Red" gives Visible, and with
            // "Blue" gives Gone.
            return source.ToString() == targetValue.ToString() ? ViewStates.Visible : ViewStates.Gone;
        }
    }
}
