/*
 * Binding converter that labels a ClockFunction as localised start or end text for shifts, meals
 * and breaks. It resolves the string service once and keeps it in a static property.
 */
using System;
using Consortium.Client.Core;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.ESS.Models.Scheduling;
using TinyIoC;

namespace CalnoTec.Core.ESS.Converters
{
    public class ClockingTypeToStringConverter: BindingValueConverter<ClockFunction, string>
    {
		static IStringService Localiser
		{
			get;
			set;
		}

        protected override string Convert( ClockFunction source, object parameter )
        {
            if( null == Localiser )
            {
                Localiser = TinyIoCContainer.Current.Resolve<IStringService>();
            }

            switch( source )
            {
                // The IN functions read as starts and the OUT functions as ends; OT_IN and OT_OUT
                // are not among these cases.
                case ClockFunction.CLOCK_IN:
                    return Localiser.Get("clocking_type_shiftstart");
                case ClockFunction.CLOCK_OUT:
                    return Localiser.Get("clocking_type_shiftend");
                case ClockFunction.MEAL_IN:
                    return Localiser.Get("clocking_type_mealstart");
                case ClockFunction.MEAL_OUT:
                    return Localiser.Get("clocking_type_mealend");
                case ClockFunction.BREAK_IN:
                    return Localiser.Get("clocking_type_breakstart");
                case ClockFunction.BREAK_OUT:
                    return Localiser.Get("clocking_type_breakend");
                // Every other function, such as ADMIN or JOB_TRANSFER, gets unlocalised English
                // text holding the enum name, for example "Unknown Clocking EventType ADMIN".
                default:
                    return string.Format("Unknown Clocking EventType {0}", source);
            }
        }
    }
}
