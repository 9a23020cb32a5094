using CalnoTec.Core.ESS.ClockManager.DTO;
using System;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.Models.Clocks;
using Consortium.App.Core;
using CalnoTec.Core.Services;
using TinyIoC;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Transitions
{
    /// <summary>
    /// Base class for one validator per punch function. A subclass defines which current states
    /// accept that punch and which message indexes to use.
    /// </summary>
    public abstract class FunctionTransitionValidator : IValidator
    {
        /// <summary>
        /// Applies the punch state transition to the punch and returns the result.
        /// </summary>
        /// <param name="state">Function that represents the current punch status</param>
        /// <param name="result">ValidationResult that is updated with the validation code and success flag</param>
        /// <returns>A ValidationResult object that contains the Punch, whether or not this is a success, and possible string message</returns>
        public abstract ValidationResult checkTransitionValid(ClockFunction state, ValidationResult result);

        /// <summary>
        /// Calculates the result message for the punch state transition and returns the result
        /// </summary>
        /// <param name="function">Function of the punch</param>
        /// <param name="state">Function that represents the current punch status</param>
        /// <param name="result">ValidationResult that is updated with the result message</param>
        /// <returns>A ValidationResult object that contains the Punch, whether or not this is a success, and possible string message</returns>
        public abstract ValidationResult calculateResultMessage(ClockFunction function, ClockFunction state, ValidationResult result);

        /// <summary>
        /// The order matters. The history may gain a synthetic clock-out before user.Status is
        /// read. Then the validity check sets the code, and the message step reads that result.
        /// </summary>
        public ValidationResult validate(ClockUser user, API.Punch punch, ValidationResult result, ClockSettings settings)
        {
            IConfigurationService configService = TinyIoCContainer.Current.Resolve<IConfigurationService>();
            // If the key is absent, the unpaired-punch handling is on by default.
            bool UnpairedPunches = configService.AppConfig.GetBoolean("UnpairedPunches", true);

            if (UnpairedPunches)
            {
                user = this.updateIfStatusIsUnpaired(user, punch, settings);
            }

            // Status is read from user.Status and not from History. Any clock-out added to History
            // above only affects the state if Status is derived from History.
            ClockFunction state = ClockFunctionHelper.getFunction(user.Status);
            // The function value is passed to calculateResultMessage but is not used by any of the
            // subclasses shown.
            ClockFunction function = ClockFunctionHelper.getFunction(punch.Function);

            result = checkTransitionValid(state, result);
            result = calculateResultMessage(function, state, result);
            return result;
        }

        /// <summary>
        /// Adds an automatic CLOCK_OUT to user.History when the latest CLOCK_IN is older than the
        /// threshold in hours. The user's History list is modified in place.
        /// </summary>
        private ClockUser updateIfStatusIsUnpaired(ClockUser user, Punch punch, ClockSettings settings)
        {
            // The value is wrapped from a non-nullable setting, so the null test below only
            // matters after the fallback assignment.
            int? ThresholdValueMethod1 = new int?(settings.UnpairedPunchThreshold);

            IESSConfigurationService essConfigService = TinyIoC.TinyIoCContainer.Current.Resolve<IESSConfigurationService>();
            if (essConfigService != null)
            {
                // A threshold of 0 falls back to the service's override value. If that value is
                // also 0 or null, nothing is added.
                if ((ThresholdValueMethod1 == null) || (ThresholdValueMethod1 == 0))
                {
                    ThresholdValueMethod1 = essConfigService.MobileClockUnpairedPunchOverrideWhenZero;
                }
            }

            if (ThresholdValueMethod1 != null)
            {
                if (ThresholdValueMethod1 > 0 && user.History != null)
                {
                    UserHistoryStatus latestStatus = null;
                    foreach (UserHistoryStatus status in user.History)
                    {
                        // Only CLOCK_IN entries with a time are considered. The latest one by
                        // StatusUpdateTime wins, and for equal times the first one found is kept.
                        if (status.Status != null && ClockFunctionHelper.getFunction(status.Status) == ClockFunction.CLOCK_IN && status.StatusUpdateTime != null)
                        {
                            DateTime statusUpdateTime = (DateTime)status.StatusUpdateTime;
                            if (latestStatus == null)
                            {
                                latestStatus = status;
                            }
                            else if (latestStatus.StatusUpdateTime != null)
                            {
                                DateTime lateststatusUpdateTime = (DateTime)latestStatus.StatusUpdateTime;
                                if (statusUpdateTime > lateststatusUpdateTime)
                                    latestStatus = status;
                            }
                        }
                    }

                    // latestStatus always has a time (see above), so a punch without a time adds no clock-out.
                    if (latestStatus != null)
                    {
                        if (latestStatus.StatusUpdateTime != null && punch.Time != null)
                        {
                            DateTime punchTime = (DateTime)punch.Time;
                            DateTime statustime = (DateTime)latestStatus.StatusUpdateTime;
                            // Example: clock-in at 08:00 with a threshold of 12 gives 20:00. A
                            // punch at 20:30 gets a CLOCK_OUT recorded at 20:00, and a punch at
                            // exactly 20:00 does not.
                            DateTime calculateThreshold = statustime.AddHours((int)ThresholdValueMethod1);
                            if (punchTime > calculateThreshold)
                            {
                                // The clock-out is stamped at the threshold time, not at the punch
                                // time, so the shift is capped at the threshold length.
                                user.History.Add(new UserHistoryStatus { StatusUpdateTime = calculateThreshold, Status = ClockFunctionHelper.getFunctionCode(ClockFunction.CLOCK_OUT) });
                            }
                        }
                    }
                }
            }
            return user;
        }

    }

}
