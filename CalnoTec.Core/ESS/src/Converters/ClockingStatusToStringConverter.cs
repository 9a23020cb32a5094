/*
 * Binding converter that turns a ClockingStatus into localised status text. The string service is
 * resolved from TinyIoC on first use and kept in a static property for every instance. Many
 * statuses share a text key, so the screen shows fewer distinct states than the enum has. The
 * grace and warning variants reuse the scheduled and not-scheduled keys, and GraceEarlyNotClocked
 * is the only one with a key of its own.
 */
using System;
using Consortium.Client.Core;
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.ESS.Models.Scheduling;
using TinyIoC;

namespace CalnoTec.Core.ESS.Converters
{
    public class ClockingStatusToStringConverter: BindingValueConverter<ClockingStatus, string>
    {
		static IStringService Localiser
		{
			get;
			set;
		}

        protected override string Convert( ClockingStatus source, object parameter )
        {
            // Resolved once; later conversions in any instance reuse the same service.
            if( null == Localiser )
            {
                Localiser = TinyIoCContainer.Current.Resolve<IStringService>();
            }

            switch( source )
            {
                // The first eight cases each map to a key named after the status.
                case ClockingStatus.NotScheduledNotClocked:
                    return Localiser.Get("clocking_status_notschedulednotclocked");

                case ClockingStatus.NotScheduledClocked:
                    return Localiser.Get("clocking_status_notscheduledclocked");

                case ClockingStatus.ScheduledNotClocked:
                    return Localiser.Get("clocking_status_schedulednotclocked");

                case ClockingStatus.ScheduledClocked:
                    return Localiser.Get("clocking_status_scheduledclocked");

                case ClockingStatus.ScheduledOnMeal:
                    return Localiser.Get("clocking_status_scheduledonmeal");

                case ClockingStatus.ScheduledOnBreak:
                    return Localiser.Get("clocking_status_scheduledonbreak");

                case ClockingStatus.NotScheduledOnMeal:
                    return Localiser.Get("clocking_status_notscheduledonmeal");

                case ClockingStatus.NotScheduledOnBreak:
                    return Localiser.Get("clocking_status_notscheduledonbreak");

                // Early grace before an unclocked shift gets the scheduled-soon text, a key that
                // no other status uses.
                case ClockingStatus.GraceEarlyNotClocked:
                    return Localiser.Get("clocking_status_scheduledsoonnotclocked");
                
                // Late not-clocked statuses, grace or warning, read as scheduled but not clocked.
                // The early warning case below reads as not scheduled and not clocked.
                case ClockingStatus.GraceLateNotClocked:
                    return Localiser.Get("clocking_status_schedulednotclocked");

                case ClockingStatus.WarningEarlyNotClocked:
                    return Localiser.Get("clocking_status_notschedulednotclocked");

                case ClockingStatus.WarningLateNotClocked:
                    return Localiser.Get("clocking_status_schedulednotclocked");

                // Clocked variants split by timing. Early grace or warning reads as scheduled and
                // clocked, while late grace or warning reads as not scheduled but clocked.
                // Example: WarningLateClocked shows the clocking_status_notscheduledclocked text.
                case ClockingStatus.GraceEarlyClocked:
                    return Localiser.Get("clocking_status_scheduledclocked");

                case ClockingStatus.GraceLateClocked:
                    return Localiser.Get("clocking_status_notscheduledclocked");

                case ClockingStatus.WarningEarlyClocked:
                    return Localiser.Get("clocking_status_scheduledclocked");

                case ClockingStatus.WarningLateClocked:
                    return Localiser.Get("clocking_status_notscheduledclocked");

                // The remaining statuses each map to the key named after them.
                case ClockingStatus.ShiftInFuture:
                    return Localiser.Get("clocking_status_shiftinfuture");

                case ClockingStatus.NoShiftInFuture:
                    return Localiser.Get("clocking_status_noshiftinfuture");

                case ClockingStatus.ShiftCompleteClocked:
                    return Localiser.Get("clocking_status_shiftcompleteclocked");

                case ClockingStatus.ShiftCompleteHalfClocked:
                    return Localiser.Get("clocking_status_shiftcompletehalfclocked");

                case ClockingStatus.ShiftCompleteInvalidClocked:
                    return Localiser.Get("clocking_status_shiftcompleteinvalidclocked");

                case ClockingStatus.ShiftCompleteNotClocked:
                    return Localiser.Get("clocking_status_shiftcompletenotclocked");

                case ClockingStatus.NoShiftClocked:
                    return Localiser.Get("clocking_status_noshiftclocked");

                case ClockingStatus.NoShiftHalfClocked:
                    return Localiser.Get("clocking_status_noshifthalfclocked");

                case ClockingStatus.NoShiftNotClocked:
                    return Localiser.Get("clocking_status_noshiftnotclocked");

                // Any unlisted value shows the not-scheduled, not-clocked text.
                default:
                    return Localiser.Get("clocking_status_notschedulednotclocked");
            }
        }
    }
}
