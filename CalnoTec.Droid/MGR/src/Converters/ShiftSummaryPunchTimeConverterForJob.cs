/*
 * Builds the colored punch-time text for one job row of a shift summary. Convert reads the job
 * index from the binding parameter and works out whether this row is the first or last job. It
 * then appends the punch start and end times, each red or green according to the shift's exception
 * flags, and uses invisible placeholder text where a time is not shown. With no punches it falls
 * back to weekly scheduled hours, and it then adds an exception message when the Other or Unknown
 * flags are set.
 */
using System;
using CalnoTec.Core;
using Android.Text;
using Android.Graphics;
using Consortium.Client.Core;
using Android.Text.Style;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Models.TimeAndAttendance;
using CalnoTec.Droid.Shared.Extensions;
using Consortium.Client.Droid;
using CalnoTec.Core.MGR;

namespace CalnoTec.Droid.MGR.Converters
{
    public class ShiftSummaryPunchTimeConverterForJob : BindingValueConverter<ShiftSummary, SpannableStringBuilder>
    {
        private static readonly Color m_punchTextColorNormal = Color.Black;
        /// <summary>
        /// Green, RGB 25,178,25, marks punches with no relevant exception.
        /// </summary>
        private static readonly Color m_punchTextColorGood = new Color(25, 178, 25);
        private static readonly Color m_punchTextColorBad = Color.Red;
        /// <summary>
        /// Transparent text fills space without being visible.
        /// </summary>
        private static readonly Color m_punchTextColorClear = Color.Transparent;

        private readonly ITimeFormatService m_timeFormatService;
        private readonly IStringService m_stringService;

        public ShiftSummaryPunchTimeConverterForJob(ITimeFormatService timeFormatService, IStringService stringService)
        {
            m_stringService = stringService;
            m_timeFormatService = timeFormatService;
        }

        protected override SpannableStringBuilder Convert(ShiftSummary source, object parameter)
        {
            var result = new SpannableStringBuilder();

            int jobIndex = -1;

            // In All mode the index is fixed at 1. With two transfers this gives onJobStarted
            // false and onJobEnded true, so only the end punch shows.
            var chosen = (int)parameter;

            if (chosen != (int)ScheduleMode.All)
            {
                jobIndex = chosen;
            }
            else
            {
                jobIndex = 1;
            }

            if (source != null)
            {
                #region working with jobTimes

                // If job times are null or the index is negative, the builder is returned empty.
                if (source.JobTimes != null && jobIndex > -1)
                {
                    
                    bool onJobStarted, onJobEnded;
                    var totalJobs = source.JobTransfers.Length;
                    // With no transfers the single row is both first and last. With three
                    // transfers, index 0 only starts and index 2 only ends.
                    if (totalJobs == 0)
                    {
                        onJobStarted = true;
                        onJobEnded = true;
                    }
                    else
                    {
                        onJobStarted = (jobIndex == 0);
                        onJobEnded = (jobIndex == totalJobs - 1);
                    }


                    // An edited punch gets a trailing asterisk after its formatted time.
                    var punchStartValue = $"{m_timeFormatService.FormatTime(source.PunchStart)}{(source.PunchStartIsEdited ? "*" : string.Empty)}";
                    var punchEndValue = $"{m_timeFormatService.FormatTime(source.PunchEnd)}{(source.PunchEndIsEdited ? "*" : string.Empty)}";

                    //Show times only for first and last job. 
                    if (source.PunchStart > DateTime.MinValue || source.PunchEnd > DateTime.MinValue)
                    {
                        // The start punch is red when Ignore or EarlyIn is flagged or when both
                        // scheduled dates are MinValue, meaning the shift was unscheduled.
                        // Otherwise it is green.
                        if (source.PunchStart > DateTime.MinValue && onJobStarted)
                        {
                            if (source.Errors.HasFlag(PunchExceptionType.Ignore) || source.Errors.HasFlag(PunchExceptionType.EarlyIn))
                            {
                                result.AppendApiSafe(punchStartValue, new ForegroundColorSpan(m_punchTextColorBad));
                            }
                            else if (source.Start.Date == DateTime.MinValue && source.End.Date == DateTime.MinValue)
                            {
                                result.AppendApiSafe(punchStartValue, new ForegroundColorSpan(m_punchTextColorBad));
                            }
                            else
                            {
                                result.AppendApiSafe(punchStartValue, new ForegroundColorSpan(m_punchTextColorGood));
                            }
                        }

                        if (source.PunchEnd > DateTime.MinValue && onJobEnded)
                        {
                            // With more than one transfer, the starting and ending rows differ.
                            // The end-only row therefore gets a transparent "12:00" in place of a
                            // start time, while a single-job row joins start and end with " - ".
                            if(totalJobs > 1)
                            {
                                result.AppendApiSafe("12:00", new ForegroundColorSpan(m_punchTextColorClear));
                            }
                            else
                            {
                                result.Append(" - ");
                            }

                            // The end punch uses the same red rules as the start punch, but checks
                            // LateOut instead of EarlyIn.
                            if (source.Errors.HasFlag(PunchExceptionType.Ignore) || source.Errors.HasFlag(PunchExceptionType.LateOut))
                            {
                                result.AppendApiSafe(punchEndValue, new ForegroundColorSpan(m_punchTextColorBad));
                            }
                            else if(source.Start== DateTime.MinValue && source.End == DateTime.MinValue)
                            {
                                result.AppendApiSafe(punchEndValue, new ForegroundColorSpan(m_punchTextColorBad));
                            }
                            else
                            {
                                result.AppendApiSafe(punchEndValue, new ForegroundColorSpan(m_punchTextColorGood));
                            }
                        }
                        else
                        {
                            // This branch is reached when the end punch is unset or the row is not
                            // the ending job. It shows the localized "missing" text in red if
                            // MissingOut is flagged, and otherwise a transparent placeholder.
                            if (source.Errors.HasFlag(PunchExceptionType.MissingOut))
                            {
                                result.AppendApiSafe(m_stringService.Get("missing"), new ForegroundColorSpan(m_punchTextColorBad));
                            }
                            else
                            {
                                result.AppendApiSafe("12:00", new ForegroundColorSpan(m_punchTextColorClear));
                            }
                        }
                    }
                    else if (source.Start > DateTime.MinValue && source.End > DateTime.MinValue && source.WeekScheduledHours.HasValue)
                    {
                        // The scheduled_hours format receives the weekly hours to two decimals, so
                        // 37.5 becomes "37.50".
                        var hoursText = string.Format(m_stringService.Get("scheduled_hours"), source.WeekScheduledHours.Value.ToString("0.00"));
                        result.AppendApiSafe(hoursText, new ForegroundColorSpan(m_punchTextColorNormal));
                    }

                    // This runs regardless of the punch branches. It appends the first exception
                    // message, or the localized "unknown" text, directly after the existing text
                    // with no separator.
                    if (source.Errors.HasFlag(PunchExceptionType.Other) || source.Errors.HasFlag(PunchExceptionType.Unknown))
                    {
                        if (source.Exceptions != null && source.Exceptions.Length > 0)
                        {
                            result.AppendApiSafe(source.Exceptions[0], new ForegroundColorSpan(m_punchTextColorBad));
                        }
                        else
                        {
                            result.AppendApiSafe(m_stringService.Get("unknown"), new ForegroundColorSpan(m_punchTextColorBad));
                        }
                    }

                }
                #endregion
            }
            // Returns an empty builder when the source is null.
            return result;
        }
    }
}
