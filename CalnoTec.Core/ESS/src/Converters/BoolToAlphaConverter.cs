/*
 * Turns a boolean into an opacity: false gives partial opacity 0.4, true gives full opacity 1.0.
 */
using System;
using Consortium.Client.Core;

namespace CalnoTec.Core.ESS.Converters
{
    public class BoolToAlphaConverter: BindingValueConverter<bool, float>
    {
        protected override float Convert( bool source, object parameter )
        {
            if( !source )
            {
                return 0.4f;
            }

            return 1.0f;
        }
    }
}
