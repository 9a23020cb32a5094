/*
 * Builds two display strings for a schedule event from its meal and break details: one of labelled
 * durations and one of start–end times. Each qualifying detail adds a newline-separated entry to
 * both strings, so the entries line up one to one. Configuration flags decide whether any details
 * are shown and which of the two types. GetLocalisedDetailType supplies the label.
 */
using System;

using Consortium.Client.Core;

using TinyIoC;

using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.Extensions
{
    public static class ScheduleEventExtensions
    {
        public static void SetMealAndBreakStrings(this ScheduleEvent scheduleEvent, IStringService localiser, ITimeFormatService timeFormatService, IESSConfigurationService essConfigurationService)
        {
            SetMealBreakLabel(scheduleEvent, localiser, timeFormatService, essConfigurationService);
        }

        private static void SetMealBreakLabel(this ScheduleEvent scheduleEvent, IStringService localiser, ITimeFormatService timeFormatService, IESSConfigurationService essConfigurationService)
        {
            // Both texts start empty and are always written back, so a call clears earlier strings
            // when nothing qualifies.
            string mealBreakText = string.Empty;
            string mealBreakTimeText = string.Empty;

            // ShowScheduledMealsBreaks is the master switch. ShowBreaksForESS and ShowMealsForESS
            // are then checked for each detail.
            if (scheduleEvent.ScheduleDetails != null && essConfigurationService.ShowScheduledMealsBreaks)
            {
                foreach (ScheduleDetail scheduleDetail in scheduleEvent.ScheduleDetails)
                {
                    if (scheduleDetail == null) continue;

                    var detailType = scheduleDetail.DetailType;

                    if (essConfigurationService.ShowBreaksForESS && detailType == "Break")
                    {
                        // The format gets a separator (empty for the first entry, a newline after
                        // it), the localised type and the duration in whole minutes. NetHours 0.5
                        // gives 30, and 0.258 gives 15 (15.48 rounded).
                        mealBreakText += string.Format(localiser.Get("manager_schedule_event_mealbreak"), string.IsNullOrEmpty(mealBreakText) ? "" : "\n", GetLocalisedDetailType(localiser, detailType), (int)Math.Round(scheduleDetail.NetHours * 60));
                        // The times entry is appended in the same branch as the duration entry,
                        // using the start and end formatted by the time format service.
                        mealBreakTimeText += string.Format(localiser.Get("manager_schedule_event_time_mealbreak"), string.IsNullOrEmpty(mealBreakTimeText) ? "" : "\n", timeFormatService.FormatTime(scheduleDetail.Start), timeFormatService.FormatTime(scheduleDetail.End));
                    }

                    if (essConfigurationService.ShowMealsForESS && detailType == "Meal")
                    {
                        // Same as the break branch. Details are appended in list order, so breaks
                        // and meals interleave as they appear.
                        mealBreakText += string.Format(localiser.Get("manager_schedule_event_mealbreak"), string.IsNullOrEmpty(mealBreakText) ? "" : "\n", GetLocalisedDetailType(localiser, detailType), (int)Math.Round(scheduleDetail.NetHours * 60));
                        mealBreakTimeText += string.Format(localiser.Get("manager_schedule_event_time_mealbreak"), string.IsNullOrEmpty(mealBreakTimeText) ? "" : "\n", timeFormatService.FormatTime(scheduleDetail.Start), timeFormatService.FormatTime(scheduleDetail.End));
                    }
                }
            }

            scheduleEvent.BreaksAndMealsString = mealBreakText;
            scheduleEvent.BreaksAndMealsTimesString = mealBreakTimeText;
        }

        private static string GetLocalisedDetailType(IStringService localiser, string detailType)
        {
            string localisedString = string.Empty;
            // Break, Meal and Role map to localised keys. Any other type is shown as its raw
            // value.
            switch (detailType)
            {
                case "Break":
                    localisedString = localiser.Get("break");
                    break;
                case "Meal":
                    localisedString = localiser.Get("meal");
                    break;
                case "Role":
                    localisedString = localiser.Get("filter_role");
                    break;
                default:
                    localisedString = detailType;
                    break;
            }

            return localisedString;
        }
    }
}
