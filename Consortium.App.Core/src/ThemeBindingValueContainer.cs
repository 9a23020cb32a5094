/*
 * Lets bindings read named values from the app theme: each call resolves the current theme from
 * the container and looks the name up as a public property of AppTheme by reflection.
 */
using System;
using Consortium.Client.Core;
using TinyIoC;
using System.Reflection;

namespace Consortium.App.Core
{
    public class ThemeBindingValueContainer : IBindingValueContainer
    {

        public ThemeBindingValueContainer()
        {

        }

        public object GetValueByName(string name, Type requestType)
        {
            var theme = TinyIoCContainer.Current.Resolve<IConfigurationService>().AppTheme;

            var prop = typeof(AppTheme).GetRuntimeProperty(name);
            // The property's type must equal the requested type exactly; a string property
            // requested as object, or an unknown name, throws NotSupportedException.
            if (prop != null && prop.PropertyType == requestType)
                return prop.GetValue(theme);

            throw new NotSupportedException($"Cannot bind from theme value to type {requestType.Name}");
        }
    }
}
