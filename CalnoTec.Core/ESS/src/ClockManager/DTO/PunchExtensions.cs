/*
 * Extension methods that turn punch data from one form into another. Single-letter status and type
 * codes on PunchEdit become PunchStatus and ClockFunction values, and a ClockFunction goes back to
 * its letter code. Punch and history states become localised display strings. The two services are
 * static, resolved from the TinyIoC container on first use and then shared by every later call;
 * only the Punch overload needs Config. Codes that are not recognised fall to None, Unknown or "u"
 * instead of throwing.
 */
using CalnoTec.Core.ESS.Models.Clocks;
using CalnoTec.Core.Services;
using TinyIoC;
using Consortium.Client.Core;
using CalnoTec.Core.MGR;
using CalnoTec.Core.ESS.ClockManager.API;

namespace CalnoTec.Core.ESS.ClockManager.DTO
{
    public static class PunchExtensions
    {
        /// <summary>
        /// Shared across all calls; it stays null until a string method first resolves it.
        /// </summary>
        static IStringService Localiser
        {
            get;
            set;
        }

        static IESSConfigurationService Config
        {
            get;
            set;
        }

        /// <summary>
        /// Maps the lowercase status letter. Any other value, including null or an uppercase
        /// letter, gives None. Example: "r" gives Disputed.
        /// </summary>
        public static PunchStatus GetPunchStatus( this PunchEdit self )
        {
            switch( self.StatusCode )
            {
                case "a":
                    return PunchStatus.Acknowledged;
                case "c":
                    return PunchStatus.Closed;
                case "r":
                    return PunchStatus.Disputed;
                case "i":
                    return PunchStatus.Unread;
                case "u":
                    return PunchStatus.Unapproved;
                default:
                    return PunchStatus.None;
            }
        }

        /// <summary>
        /// Inverse of GetPunchTypeCode for the eleven letters it emits, so a ClockFunction survives
        /// a round trip through its code. "u" and any unlisted letter give Unknown.
        /// </summary>
        public static ClockFunction GetPunchType( this PunchEdit self )
        {
            switch( self.PunchTypeCode )
            {
                case "s":
                    return ClockFunction.CLOCK_IN;
                case "t":
                    return ClockFunction.CLOCK_OUT;
                case "b":
                    return ClockFunction.BREAK_IN;
                case "k":
                    return ClockFunction.BREAK_OUT;
                case "m":
                    return ClockFunction.MEAL_IN;
                case "l":
                    return ClockFunction.MEAL_OUT;
                case "a":
                    return ClockFunction.ADMIN;
                case "j":
                    return ClockFunction.JOB_TRANSFER;
                case "o":
                    return ClockFunction.OT_IN;
                case "p":
                    return ClockFunction.OT_OUT;
                case "x":
                    return ClockFunction.OVERRIDE;
                case "u":
                default:
                    return ClockFunction.Unknown;
            }
        }

        /// <summary>
        /// Unknown, and any ClockFunction member not listed here, is written as "u".
        /// </summary>
        public static string GetPunchTypeCode( this ClockFunction self )
        {
            switch( self )
            {
                case ClockFunction.ADMIN:
                    return "a";
                case ClockFunction.BREAK_IN:
                    return "b";
                case ClockFunction.BREAK_OUT:
                    return "k";
                case ClockFunction.CLOCK_IN:
                    return "s";
                case ClockFunction.CLOCK_OUT:
                    return "t";
                case ClockFunction.JOB_TRANSFER:
                    return "j";
                case ClockFunction.MEAL_IN:
                    return "m";
                case ClockFunction.MEAL_OUT:
                    return "l";
                case ClockFunction.OT_IN:
                    return "o";
                case ClockFunction.OT_OUT:
                    return "p";
                case ClockFunction.OVERRIDE:
                    return "x";
                case ClockFunction.Unknown:
                default:
                    return "u";
            }
        }

        /// <summary>
        /// Picks the display text in order of priority. An invalid punch reads as rejected whatever
        /// its ProcessingState. Next, an approved override punch reads as a self override. Only
        /// after that does ProcessingState choose the text.
        /// </summary>
        public static string GetUserHistoryProcessingStateString(this ClockManager.API.Punch self)
        {
            if (null == Localiser)
            {
                Localiser = TinyIoCContainer.Current.Resolve<IStringService>();
            }
            // Resolved up front, before the validity check, so both services are in place for
            // every call.
            if (null == Config)
            {
                Config = TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
            }

            if (!self.IsValid)
            {
                return Localiser.Get("punch_history_processing_rejected");
            }

            if (self.ProcessingState == ProcessingState.Approved)
            {
                // Counts as an override when OverrideCode is "Manager", or "Employee" while
                // MobileClockingSelfOverrideAsManager is false, and OverridePin must also be
                // non-empty. Example: "Employee" with the setting true skips this and reads as
                // approved.
                if ((self.OverrideCode == "Employee" && !Config.MobileClockingSelfOverrideAsManager) || self.OverrideCode == "Manager")
                {
                    if (!string.IsNullOrEmpty(self.OverridePin))
                    {
                        return Localiser.Get("punch_history_processing_selfoverride");
                    }
                }
            }

            // Reached for valid punches that are not approved overrides. States outside the five
            // listed read as unknown.
            switch (self.ProcessingState)
            {
                case ClockManager.API.ProcessingState.Approved:
                    return Localiser.Get("punch_history_processing_approved");
                case ClockManager.API.ProcessingState.Edited:
                    return Localiser.Get("punch_history_processing_edited");
                case ClockManager.API.ProcessingState.Pending:
                    return Localiser.Get("punch_history_processing_pending");
                case ClockManager.API.ProcessingState.Rejected:
                    return Localiser.Get("punch_history_processing_rejected");
                case ClockManager.API.ProcessingState.Sending:
                    return Localiser.Get("punch_history_processing_submitting");
                default:
                    return Localiser.Get("punch_history_processing_unknown");
            }            
        }

        /// <summary>
        /// Uses the same text keys as the Punch overload but makes no validity or override checks,
        /// so ProcessingState alone decides; Config is not needed.
        /// </summary>
        public static string GetUserHistoryProcessingStateString(this UserHistoryStatus self)
        {
            if (null == Localiser)
            {
                Localiser = TinyIoCContainer.Current.Resolve<IStringService>();
            }

            switch (self.ProcessingState)
            {
                case UserHistoryStatusState.Approved:
                    return Localiser.Get("punch_history_processing_approved");
                case UserHistoryStatusState.Edited:
                    return Localiser.Get("punch_history_processing_edited");
                case UserHistoryStatusState.Pending:
                    return Localiser.Get("punch_history_processing_pending");
                case UserHistoryStatusState.Rejected:
                    return Localiser.Get("punch_history_processing_rejected");
                case UserHistoryStatusState.Sending:
                    return Localiser.Get("punch_history_processing_submitting");
                default:
                    return Localiser.Get("punch_history_processing_unknown");
            }            
        }
    }
}
