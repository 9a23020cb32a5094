/*
 * Cuts the part of a name before the first comma down to the configured ShiftSwapSurnameLimit
 * characters, whether called through a binding or directly as a static method.
 */
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Shared;
using System;
using System.Collections.Generic;
using TinyIoC;

namespace CalnoTec.Core.ESS.Converters
{
    public class LimitSurnameConverter : BindingValueConverter<String, String>
    {
        protected override String Convert(String source, Object parameter)
        {
            return Convert(source);
        }

        public static String Convert(String source)
        {
            var returnValue = source;

            if (String.IsNullOrEmpty(returnValue))
            {
                return returnValue;
            }

            CalnoTec.Core.Services.IESSConfigurationService configService;
            // Without a registered configuration service, or with a limit of zero or less, the
            // name passes through untouched.
            if (!TinyIoCContainer.Current.TryResolve<CalnoTec.Core.Services.IESSConfigurationService>(out configService))
            {
                return returnValue;
            }

            var limit = configService.ShiftSwapSurnameLimit;
            if (limit <= 0)
            {
                return returnValue;
            }

            // With no comma, IndexOf returns -1, so count is negative and the name comes back
            // unchanged. Example: limit 3 and "Johnson, Mary" give index 7 and count 4, and
            // Remove(3, 4) yields "Joh, Mary".
            var index = returnValue.IndexOf(',');

            var count = index - limit;
            if (count <= 0)
            {
                return returnValue;
            }

            returnValue = returnValue.Remove(limit, count);

            return returnValue;
        }
    }
}
