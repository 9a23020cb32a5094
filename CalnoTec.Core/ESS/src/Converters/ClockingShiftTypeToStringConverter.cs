/*
 * Binding converter that shows a ClockingShiftType as localised text. It resolves the string
 * service from TinyIoC once and keeps it in a static property shared by all instances.
 */
using System;
using Consortium.Client.Core;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.ESS.Models.Scheduling;
using TinyIoC;

namespace CalnoTec.Core.ESS.Converters
{
    public class ClockingShiftTypeToStringConverter: BindingValueConverter<ClockingShiftType, string>
    {
		static IStringService Localiser
		{
			get;
			set;
		}

        protected override string Convert( ClockingShiftType source, object parameter )
        {
            if( null == Localiser )
            {
                Localiser = TinyIoCContainer.Current.Resolve<IStringService>();
            }

            switch( source )
            {
                case ClockingShiftType.Next:
                    return Localiser.Get( "clocking_nextshift" );
                case ClockingShiftType.Current:
                    return Localiser.Get( "clocking_currentshift" );
                case ClockingShiftType.Expired:
                    return Localiser.Get( "clocking_expiredshift" );
                // Any value other than Next, Current and Expired falls back to the next-shift text
                // rather than failing.
                default:
                    return Localiser.Get( "clocking_nextshift" );
            }
        }
    }
}
