/*
 * Shared checks that clock-in and clock-out rule validators combine to judge a punch against the
 * user's scheduled shifts and punch rule. Each check takes a flag that chooses whether the shift
 * start (clock in) or the shift end (clock out) is compared, and it reads the matching in or out
 * fields of the rule. The checks write into the ValidationResult they are given and return it,
 * setting Success, the punch's ValidationCode, override flags and messages. result.Punch must be
 * non-null for any branch that sets a code. The restriction check may also attach a TimeOffPunch
 * covering the part of the shift the punch leaves unworked.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Utilities;
using CalnoTec.Core.ESS.Models.Clocks;

namespace CalnoTec.Core.ESS.ClockManager.Validators.Rules.ClockInOut
{
    public abstract class ClockInOutValidator : IValidator
    {
        public abstract ValidationResult validate(ClockUser user, Punch punch, ValidationResult result, ClockSettings settings);

        /// <summary>
        /// Find the shifts whose start (or end) is within one half of the punch threshold of the punch time,
        /// the punch threshold can be something like +-40 minutes.
        /// </summary>
        public List<Shift> findShiftsInPunchThreshold(Punch punch, PunchRule rule, List<Shift> shifts, bool checkAgainstShiftStart) {
            // The list starts empty, so a null punch, punch time, rule or shift list yields an
            // empty list rather than null.
            List<Shift> shiftsToCheck = new List<Shift>();
            if (punch != null && punch.Time != null && 
                rule != null &&
                shifts != null)
            {
                // Half the configured threshold on each side, using integer division: a
                // PunchThreshold of 40 gives 20 minutes either way and 45 gives 22. A null
                // threshold gives 0, so only a punch exactly on the shift time matches.
                int threshold = rule.PunchThreshold.GetValueOrDefault() / 2;

                foreach (Shift shift in shifts)
                {
                    // The flag picks the shift start for clock in and the shift end for clock out.
                    DateTime shiftTime = checkAgainstShiftStart ? (DateTime)shift.ShiftStart : (DateTime)shift.ShiftEnd;
                    DateTime shiftTimeLowerBound = shiftTime.AddMinutes(-threshold);
                    DateTime shiftTimeUpperBound = shiftTime.AddMinutes(threshold);
                    DateTime punchTime = (DateTime)punch.Time;
                    // Both bounds are inclusive. With threshold 40 and a shift starting at 09:00,
                    // punches from 08:40 through 09:20 match and 09:20:01 does not. A punch can
                    // match several shifts, and all of them are returned in list order.
                    if (punchTime >= shiftTimeLowerBound && punchTime <= shiftTimeUpperBound)
                    {
                        shiftsToCheck.Add(shift);
                    }
                }
            }
            return shiftsToCheck;
        }

        /// <summary>
        /// Checks if there is at least one scheduled shift
        /// </summary>
        /// <param name="shifts">The list of Shift objects to retrieve the status from</param>
        /// <param name="result">The result of the punch validation</param>
        /// <param name="clockingIn">True if we are trying to clock a user in, false if clocking out</param>
        /// <param name="stateString">State string</param>
        /// <returns>result</returns>
        public ValidationResult checkIfAtLeastOneScheduledShiftExists(List<Shift> shifts, ValidationResult result, bool clockingIn, String stateString)
        {
            // if the shifts exist
            if (shifts != null)
            {
                // An empty list is rejected with a looked-up message. A non-empty list succeeds
                // without touching the code or the message.
                if (shifts.Count == 0)
                {
                    result.Success = false;
                    var language = new LanguageItem(); // language metadata used for looking up languages
                    language.State = stateString;
                    if (clockingIn)
                    {
                        language.StateId = 10; // no matching schedule to clock into
                    } else
                    {
                        language.StateId = 12; // no matching schedule to clock out of
                    }
                    
                    // The retriever's returned result is used from here on, so the validation code
                    // and override flag below are set on that object.
                    result = MessageRetriever.retrieveResultMessage(result, language);
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_NoScheduleFound;
                    result.SelfOverride = true;
                }
                else
                {
                    result.Success = true;
                }
            }
            else
            {
                // A null list gets a fixed message instead of a language lookup, but it gets the
                // same rejection code and self-override flag as an empty list.
                result.Success = false;
                result.Message = "Shift list null";
                result.Punch.ValidationCode = PunchValidationCode.Rejected_NoScheduleFound;
                result.SelfOverride = true;
            }

            return result;
        }

        /// <summary>
        /// Accepts a punch inside the rule's grace window around the chosen shift time and rejects
        /// it otherwise. Success is cleared first, so when the punch, punch time, rule or shift is
        /// missing, the result only gains a message and its validation code is left as it was.
        /// </summary>
        public ValidationResult checkIfPunchInGracePeriod(Punch punch, PunchRule rule,
                            Shift shift, bool checkAgainstShiftStart, ValidationResult result)
        {
            result.Success = false;

            // If the punch time is null, or the punch rule times are null, or the shift is null
            if (punch != null && punch.Time != null && 
                rule != null &&
                shift != null)
            {
                DateTime punchTime = (DateTime)punch.Time;

                DateTime shiftTime = checkAgainstShiftStart ? (DateTime)shift.ShiftStart : (DateTime)shift.ShiftEnd;

                int earlyBounds = 0, lateBounds = 0;
                // Start checks use the GraceIn values and end checks use the GraceOut values. A
                // null value disables that side of the window rather than meaning zero.
                int? earlyMinutes = checkAgainstShiftStart ? rule.GraceInEarly : rule.GraceOutEarly;
                int? lateMinutes = checkAgainstShiftStart ? rule.GraceInLate : rule.GraceOutLate;
                if (earlyMinutes != null) {
                    earlyBounds = -(int)earlyMinutes;
                }
                if (lateMinutes != null) {
                    lateBounds = (int)lateMinutes;
                }
                DateTime shiftTimeLowerBound = shiftTime.AddMinutes(earlyBounds);
                DateTime shiftTimeUpperBound = shiftTime.AddMinutes(lateBounds);

                // The early side has an inclusive lower bound and an exclusive shift time.
                // Example: GraceInEarly 5, GraceInLate 10 and a shift start of 09:00 accept 08:55
                // through 09:10, and reject 08:54 and 09:10:01.
                if (earlyMinutes != null && punchTime >= shiftTimeLowerBound && punchTime < shiftTime)
                {
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                    result.Success = true;
                }
                else if (punchTime == shiftTime)
                {
                    // A punch exactly on the shift time is accepted even when both grace values
                    // are null.
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                    result.Success = true;
                }
                else if (lateMinutes != null && punchTime <= shiftTimeUpperBound && punchTime > shiftTime)
                {
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                    result.Success = true;
                }
                else
                {
                    // Anything outside both sides is rejected, including an early or late punch
                    // whose grace value is null.
                    result.Punch.ValidationCode = PunchValidationCode.Rejected;
                    result.Success = false;
                }

            }
            else
            {
                result.Message = "Could not validate if within grace period.";
            }

            return result;
        }

        /// <summary>
        /// Rejects a punch that falls at or beyond the rule's restriction limits before or after
        /// the chosen shift time, and otherwise grades it with checkEarlyOrLate. When the punch,
        /// punch time, rule or shift is missing, only Success is cleared and nothing else changes.
        /// </summary>
        public ValidationResult checkPunchInRestrictedPeriodType(Punch punch, PunchRule rule,
                            Shift shift, bool checkAgainstShiftStart, string employeeId, ValidationResult result)
        {
            result.Success = false;
            // If the punch time is null, or the punch rule times are null, or the shift is null
            if (punch != null && punch.Time != null && 
                rule != null &&
                shift != null)
            {
                DateTime punchTime = (DateTime)punch.Time;
                DateTime shiftTime = checkAgainstShiftStart ? (DateTime)shift.ShiftStart : (DateTime)shift.ShiftEnd;

                DateTime shiftStart = (DateTime)shift.ShiftStart;
                DateTime shiftEnd = (DateTime)shift.ShiftEnd;
                // A null restriction counts as 0 minutes, which puts that limit on the shift time
                // itself.
                int? restrictInEarly = checkAgainstShiftStart ? rule.RestrictInEarly : rule.RestrictOutEarly;
                int? restrictInLate = checkAgainstShiftStart ? rule.RestrictInLate : rule.RestrictOutLate;

                // The limit is inclusive. With RestrictInEarly 60 and a 09:00 shift start, a clock
                // in at 08:00 or earlier is too early, while 08:00:01 passes this test.
                if (punchTime <= shiftTime.AddMinutes(-(double)restrictInEarly.GetValueOrDefault()))
                {
                    result.Success = false;
                    result.SelfOverride = true;
                    result.ManagerOverride = true;

                    result.Punch.ValidationCode = PunchValidationCode.Rejected_TooEarly;
                    lookupLanguage(result, checkAgainstShiftStart, true);
                    // Only a clock out that is early yet still inside the shift gets a time-off
                    // request, running from the punch to the shift end. A clock in that is too
                    // early gets none.
                    if (!checkAgainstShiftStart && punchTime > shiftStart && punchTime < shiftEnd) {
                        var timeOffPunch = new TimeOffPunch();
                        timeOffPunch.Punch = punch;
                        timeOffPunch.ShiftId = shift.ShiftId;
                        timeOffPunch.PunchInLateType = 0;
                        timeOffPunch.UserId = employeeId;

                        TimeOffRequest timeOffRequest = new TimeOffRequest();
                        // do not remove this, this code functions as math.ceil
                        long snapRight15 = TimeSpan.FromMinutes(15).Ticks;
                        // Integer division rounds the punch ticks up to the next 15-minute
                        // boundary: 16:07:30 becomes 16:15:00, and 16:15:00 stays 16:15:00. The
                        // rebuilt DateTime has no Kind, and the format writes Z as literal text
                        // without converting the time.
                        timeOffRequest.Start = new DateTime(((((DateTime)punch.Time).Ticks + snapRight15) - 1) / snapRight15 * snapRight15).ToString(ZULU_FORMAT);
                        timeOffRequest.End = ((DateTime)shift.ShiftEnd).ToString(ZULU_FORMAT);
                        timeOffRequest.UserId = employeeId;
                        timeOffPunch.TimeOffRequest = timeOffRequest;
                        result.TimeOffPunch = timeOffPunch;
                    }
                    
                }
                else if (punchTime >= shiftTime.AddMinutes(restrictInLate.GetValueOrDefault())) {
                    // The limit is inclusive. With RestrictInLate 30 and a 09:00 shift start, a
                    // clock in at 09:30 or later is too late.
                    result.Success = false;
                    result.SelfOverride = true;
                    result.ManagerOverride = true;
                    result.Punch.ValidationCode = PunchValidationCode.Rejected_TooLate;
                    lookupLanguage(result, checkAgainstShiftStart, false);
                    // Only a late clock in that still lands inside the shift gets a time-off
                    // request, running from the shift start to the punch.
                    if (checkAgainstShiftStart && punchTime > shiftStart && punchTime < shiftEnd) {
                        TimeOffPunch timeOffPunch = new TimeOffPunch();
                        timeOffPunch.Punch = punch;
                        timeOffPunch.ShiftId = shift.ShiftId;
                        timeOffPunch.PunchInLateType = 0;
                        timeOffPunch.UserId = employeeId;

                        TimeOffRequest timeOffRequest = new TimeOffRequest();
                        timeOffRequest.Start = ((DateTime)shift.ShiftStart).ToString(ZULU_FORMAT);
                        // do not remove this, this code functions as math.ceil
                        long snapRight15 = TimeSpan.FromMinutes(15).Ticks;
                        // This uses the same round-up as the early branch: a 09:31 clock in ends
                        // the request at 09:45, while 09:30 stays 09:30.
                        timeOffRequest.End = new DateTime(((((DateTime)punch.Time).Ticks + snapRight15) - 1) / snapRight15 * snapRight15).ToString(ZULU_FORMAT);
                        timeOffRequest.UserId = employeeId;
                        timeOffPunch.TimeOffRequest = timeOffRequest;
                        result.TimeOffPunch = timeOffPunch;
                    } 
                }
                else {
                    // at this point, we know we are not too soon or too late, but may be close to one of those thresholds
                    checkEarlyOrLate(punchTime, shiftTime, result, checkAgainstShiftStart, rule);
                }
            } 
            return result;
        }

        /// <summary>
        /// Accepts a punch inside the rule's auto-override window around the chosen shift time,
        /// setting both override flags and a message. Success stays false when the rule is null,
        /// the rule has no auto-override period, input is missing, or the punch falls outside the
        /// window. In those cases the validation code and message are left untouched.
        /// </summary>
        public ValidationResult checkPunchInAutoOverridePeriodType(Punch punch, PunchRule rule,
                    Shift shift, bool checkAgainstShiftStart, string employeeId, ValidationResult result) {
            // nullify result success, and pass back to caller
            result.Success = false;
            if (rule == null || !rule.HasAutoOverridePeriod) {
                return result;
            }
            // If the punch time is null, or the punch rule times are null, or the shift is null
            if (punch != null && punch.Time != null && 
                rule != null && shift != null)
            {
                DateTime punchTime = (DateTime)punch.Time;

                DateTime shiftTime = checkAgainstShiftStart ? (DateTime)shift.ShiftStart : (DateTime)shift.ShiftEnd;

                int? autoOverrideEarly = checkAgainstShiftStart ? rule.AutoOverrideInEarly : rule.AutoOverrideOutEarly;
                int? autoOverrideLate = checkAgainstShiftStart ? rule.AutoOverrideInLate : rule.AutoOverrideOutLate;

                // The window has the same shape as the grace check: a null early or late value
                // disables that side, and a punch exactly on the shift time is accepted.
                int earlyBounds = 0, lateBounds = 0;
                if (autoOverrideEarly != null) {
                    earlyBounds = -(int)autoOverrideEarly;
                }
                if (autoOverrideLate != null) {
                    lateBounds = (int)autoOverrideLate;
                }
                DateTime shiftTimeLowerBound = shiftTime.AddMinutes(earlyBounds);
                DateTime shiftTimeUpperBound = shiftTime.AddMinutes(lateBounds);

                if (autoOverrideEarly != null && punchTime >= shiftTimeLowerBound && punchTime < shiftTime)
                {
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                    result.SelfOverride = true;
                    result.ManagerOverride = true;
                    result.Success = true;
                    result.Message = "Success, but early";
                }
                else if (punchTime == shiftTime)
                {
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                    result.SelfOverride = true;
                    result.ManagerOverride = true;
                    result.Success = true;
                    result.Message = "Success";
                }
                else if (autoOverrideLate != null && punchTime <= shiftTimeUpperBound && punchTime > shiftTime)
                {
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                    result.SelfOverride = true;
                    result.ManagerOverride = true;
                    result.Success = true;
                    result.Message = "Success, but late";
                }
            }
            return result;
        }

        /// <summary>
        /// This is reached only after the punch has passed both restriction limits. It always
        /// succeeds and only picks the code and the message suffix.
        /// </summary>
        private void checkEarlyOrLate(DateTime punchTime, DateTime shiftTime, ValidationResult result, bool checkAgainstShiftStart, PunchRule rule) {
            result.Success = true;
            // A punch exactly on the shift time falls to the else branch and is treated as late.
            if (punchTime < shiftTime)
            {
                // Whether the grace value is set, whatever its size, decides the early tag; the
                // minutes themselves are not compared here.
                int? graceInEarly = checkAgainstShiftStart ? rule.GraceInEarly : rule.GraceOutEarly;
                if (graceInEarly != null)
                {
                    result.Punch.ValidationCode =
                        checkAgainstShiftStart ? PunchValidationCode.Accepted_InEarly : PunchValidationCode.Accepted_OutEarly;
                    // The suffix is appended to whatever message is already on the result. If that
                    // message is null, the text becomes just ", but early".
                    result.Message = result.Message + ", but early";
                }
                else
                {
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                }
            }
            else
            {
                int? graceInLate = checkAgainstShiftStart ? rule.GraceInLate : rule.GraceOutLate;
                if (graceInLate != null)
                {
                    result.Punch.ValidationCode =
                        checkAgainstShiftStart ? PunchValidationCode.Accepted_InLate : PunchValidationCode.Accepted_OutLate;
                    result.Message = result.Message + ", but late";
                }
                else
                {
                    result.Punch.ValidationCode = PunchValidationCode.Accepted;
                }
            }
        }

        /// <summary>
        /// UTC-style text with milliseconds. T and Z are quoted literals, so formatting does no
        /// time zone conversion.
        /// </summary>
        private readonly String ZULU_FORMAT = "yyyy-MM-dd'T'HH:mm:ss.fff'Z'";

        /// <summary>
        /// Looks up the rejection message for a too-early or too-late punch from the restriction
        /// check.
        /// </summary>
        private void lookupLanguage(ValidationResult result, bool checkAgainstShiftStart, bool early) {
            var language = new LanguageItem();
            language.State = checkAgainstShiftStart ? ClockFunctionHelper.getFunctionString(ClockFunction.CLOCK_OUT) : ClockFunctionHelper.getFunctionString(ClockFunction.CLOCK_IN);
            // Get the proper language reference
            // 0 = Validation is against shiftStart (clock in)
            // 1 = Validation is against shiftEnd (clock out)
            if (checkAgainstShiftStart) {
                // State ids by case: shift start and early gives 11, shift start and late gives
                // 16, shift end and early gives 17, and shift end and late gives 13.
                language.StateId = early
                    ? 11
                    : 16;
            } else {
                language.StateId = early
                    ? 17
                    : 13;
            }

            result = MessageRetriever.retrieveResultMessage(result, language);
        }
    }
}
