/*
 * Drives RuleValidator and OverrideValidator on one made-up user: a punch rule, a single
 * eight-hour shift from nine on job j1, and a history whose last status is a started shift at nine
 * on j1. Run wraps a punch's function, time and optional job in a fresh ValidationResult and
 * default ClockSettings. Each test then reads Success, the punch's ValidationCode and JobId, the
 * message, or the override flags.
 */
using System;
using System.Collections.Generic;
using CalnoTec.Core.ESS.ClockManager.API;
using CalnoTec.Core.ESS.ClockManager.DTO;
using CalnoTec.Core.ESS.ClockManager.Validators.Override;
using CalnoTec.Core.ESS.ClockManager.Validators.Rules;
using Xunit;

namespace CalnoTec.Core.Tests
{
    public class ClockRuleTests
    {
        static readonly DateTime Nine = new DateTime(2024, 3, 4, 9, 0, 0);

        static ValidationResult Run(ClockUser user, string function, DateTime time, string job = null)
        {
            // The punch carries PIN "1234" and "S1". Its job stays null unless a test passes one,
            // and the first test shows that the rule then fills in the shift's job.
            var punch = new Punch(function, "1234", time, "S1", null, job, false, false, 0, null);
            return new RuleValidator().validate(user, punch, new ValidationResult { Punch = punch }, new ClockSettings());
        }

        /// <summary>
        /// In these tests the early limits act as minutes. Fifteen minutes early lies past the
        /// 10-minute early grace but inside the 30-minute early restriction. Forty-five minutes
        /// early lies past the restriction.
        /// </summary>
        static ClockUser User() => new ClockUser
        {
            PunchRule = new PunchRule { PunchThreshold = 120, RestrictInEarly = 30, RestrictInLate = 30, GraceInEarly = 10 },
            Shifts = new List<Shift> { new Shift { ShiftId = "s1", JobId = "j1", ShiftStart = Nine, ShiftEnd = Nine.AddHours(8) } },
            History = new List<UserHistoryStatus> { new UserHistoryStatus { Status = "START_SHIFT", StatusUpdateTime = Nine, JobId = "j1" } }
        };

        [Fact]
        public void ClockInEarlyOutsideGraceIsAcceptedAsEarlyAndTakesTheShiftJob()
        {
            var result = Run(User(), "START_SHIFT", Nine.AddMinutes(-15));
            Assert.True(result.Success);
            Assert.Equal(PunchValidationCode.Accepted_InEarly, result.Punch.ValidationCode);
            Assert.Equal("j1", result.Punch.JobId);
        }

        [Fact]
        public void ClockInTooEarlyIsRefusedWithOverrides()
        {
            // Forty-five minutes early is past RestrictInEarly of 30, so the punch is refused but
            // both the self and the manager override are offered.
            var result = Run(User(), "START_SHIFT", Nine.AddMinutes(-45));
            Assert.False(result.Success);
            Assert.Equal(PunchValidationCode.Rejected_TooEarly, result.Punch.ValidationCode);
            Assert.True(result.SelfOverride && result.ManagerOverride);
        }

        [Fact]
        public void ClockInWithNoShiftNearIsRefused()
        {
            // Four hours after the shift start, the rule finds no schedule for the punch. The
            // result carries the string clock_validation_clock_out_10 as its message.
            var result = Run(User(), "START_SHIFT", Nine.AddHours(4));
            Assert.Equal(PunchValidationCode.Rejected_NoScheduleFound, result.Punch.ValidationCode);
            Assert.Equal("clock_validation_clock_out_10", result.Message);
        }

        [Fact]
        public void JobTransferToTheCurrentJobIsRefused()
        {
            // History places the user on j1, so a transfer to j2 counts as a job change and a
            // transfer to j1 is refused.
            Assert.Equal(PunchValidationCode.Accepted_JobChanged, Run(User(), "JOB_TRANSFER", Nine.AddHours(1), "j2").Punch.ValidationCode);
            var same = Run(User(), "JOB_TRANSFER", Nine.AddHours(1), "j1");
            Assert.False(same.Success);
            Assert.Equal(PunchValidationCode.Rejected_JobTransferFailure, same.Punch.ValidationCode);
        }

        [Fact]
        public void SelfOverrideNeedsTheUsersOwnPin()
        {
            // With SelfOverride set, success depends on the punch's OverridePin matching the
            // user's own Pin; the settings argument is null here.
            var punch = new Punch { OverridePin = "1234" };
            var ok = new OverrideValidator().validate(new ClockUser { Pin = "1234" }, punch, new ValidationResult { Punch = punch, SelfOverride = true }, null);
            Assert.True(ok.Success);
            var bad = new OverrideValidator().validate(new ClockUser { Pin = "9999" }, punch, new ValidationResult { Punch = punch, SelfOverride = true }, null);
            Assert.False(bad.Success);
        }
    }
}
