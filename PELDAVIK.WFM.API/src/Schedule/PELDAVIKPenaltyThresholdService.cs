/*
 * Loads a site's penalty thresholds and penalty reasons into two properties, and later picks the
 * threshold that applies to a date. CachePenaltyThresholdsAndReasonsForSite must run first,
 * because GetClosestPenaltyThreshold reads PenaltyThresholds and has nothing to filter until it is
 * set. Each loader picks an endpoint by the configured version (the public API from peldavik2020,
 * the private API before), and reasons may instead come from a custom private endpoint. A failed
 * or empty response leaves the earlier cached value in place.
 */
using PELDAVIK.WFM.API.Extensions;
using PELDAVIK.WFM.API.Private.Schedule;
using PELDAVIK.WFM.API.Public.Schedule;
using PELDAVIK.WFM.API.Schedule.Abstract;
using PELDAVIK.WFM.API.Schedule.Models;
using PELDAVIK.WFM.API.Services.Abstract;
using Siesta;
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

namespace PELDAVIK.WFM.API.Schedule
{
    public class PELDAVIKPenaltyThresholdService : IJDAPenaltyThresholdService
    {
        /// <summary>
        /// These are the hierarchy levels that OrgHierarchyLevel is compared with when thresholds
        /// tie on ThresholdDays; site is preferred over group.
        /// </summary>
        public const int SiteLevel = 999;
        public const int GroupLevel = 0;
        private readonly IJDAVersionService m_peldavikVersionService;
        /// <summary>
        /// Set only by the threshold loaders; the stored Select is deferred, so PenaltyThreshold
        /// objects are built again on each enumeration.
        /// </summary>
        IEnumerable<PenaltyThreshold> PenaltyThresholds { get; set; }
        /// <summary>
        /// Readable by callers after caching; stays null until a reasons loader succeeds.
        /// </summary>
        public IEnumerable<PenaltyReason> PenaltyReasons { get; private set; }

        public PELDAVIKPenaltyThresholdService(IJDAVersionService peldavikVersionService)
        {
            m_peldavikVersionService = peldavikVersionService;
        }

        public async Task CachePenaltyThresholdsAndReasonsForSite(ISiestaClient client, int siteId, bool useCustomScheduleEndpoint)
        {
            // Both requests are started before either is awaited, so they run together; each one
            // writes only its own property.
            Task penaltyThreshold = CachePenaltyThresholdsForSite(client, siteId);
            Task reasons = CachePenaltyThresholdReasonsForSite(client, siteId, useCustomScheduleEndpoint);

            await penaltyThreshold;
            await reasons;
        }

        /// <summary>
        /// Thresholds use the public API from peldavik2020 onward and the private API before; the
        /// result replaces PenaltyThresholds only on success.
        /// </summary>
        async Task CachePenaltyThresholdsForSite(ISiestaClient client, int siteId)
        {
            if (m_peldavikVersionService.Version >= Enums.PELDAVIKVersion.peldavik2020)
            {
                await CachePenaltyThresholdsForSite_Public(client, siteId);
            }
            else
            {
                await CachePenaltyThresholdsForSite_Private(client, siteId);
            }
        }

        async Task CachePenaltyThresholdsForSite_Private(ISiestaClient client, int siteId)
        {
            var response = await client.Get<Private.Schedule.PenaltyThresholdResponse>(new Private.Schedule.PenaltyThresholdRequest()
            {
                siteID = siteId
            });

            if (response.Success && response.Object != null)
            {   
                PenaltyThresholds = response.Object.Select(x =>
                {
                    return new PenaltyThreshold(x);
                });
            }
        }

        async Task CachePenaltyThresholdsForSite_Public(ISiestaClient client, int siteId)
        {
            var response = await client.Get<Public.Schedule.PenaltyThresholdResponse>(new global::PELDAVIK.WFM.API.Public.Schedule.PenaltyThresholdRequest
            {
                // The threshold set is requested as effective today, by local time.
                siteId = siteId,
                effectiveDate = DateTime.Now.ToString("yyyy-MM-d")
            });


            // The public response wraps the list in data; Object is checked with ?. so a missing
            // wrapper is treated like a failed call.
            if (response.Success && response.Object?.data != null)
            {
                PenaltyThresholds = response.Object.data.Select(x => new PenaltyThreshold(x));
            }
        }

        async Task CachePenaltyThresholdReasonsForSite(ISiestaClient client, int siteId, bool useCustomScheduleEndpoint)
        {
            // The custom endpoint takes priority over the version check, so it is used on any
            // version when requested.
            if(useCustomScheduleEndpoint)
            {
               await  CachePenaltyThresholdReasonsForSite_Custom(client, siteId);
            }
            else if (m_peldavikVersionService.Version >= Enums.PELDAVIKVersion.peldavik2020) // Using public api
            {
               await CachePenaltyThresholdReasonsForSite_Public(client, siteId);
            }
            else // using private api
            {
               await CachePenaltyThresholdReasonsForSite_Private(client, siteId);
            }
        }

        /// <summary>
        /// The custom request asks for reasons but decodes into the same response type as the
        /// private endpoint, so both map through the private PenaltyReason constructor.
        /// </summary>
        async Task CachePenaltyThresholdReasonsForSite_Custom(ISiestaClient client, int siteId)
        {
            var request = new Private.Schedule.GetCustomReasonsForSiteRequest()
            {
                siteID = siteId
            };
            var response = await client.Get<Private.Schedule.GetReasonsForSiteResponse>(request);

            if (response.Success && response.Object != null)
            {
                PenaltyReasons = response.Object.Select(x => new PenaltyReason(x));
            }
        }

        async Task CachePenaltyThresholdReasonsForSite_Private(ISiestaClient client, int siteId)
        {
            var request = new Private.Schedule.GetReasonsForSiteRequest()
            {
                siteID = siteId
            };
            var response = await client.Get<Private.Schedule.GetReasonsForSiteResponse>(request);

            if (response.Success && response.Object != null)
            {
                PenaltyReasons = response.Object.Select(x => new PenaltyReason(x));
            }
        }

        async Task CachePenaltyThresholdReasonsForSite_Public(ISiestaClient client, int siteId)
        {
            var response = await client.Get<Public.Schedule.GetReasonsForSiteResponse>(new Public.Schedule.GetReasonsForSiteRequest
            {
                siteId = siteId
            });

            if (response.Success && response.Object?.data != null)
            {
                PenaltyReasons = response.Object.data.Select(x => new PenaltyReason(x));
            }
        }

        /// <summary>
        /// Gets the closest penalty threshold that is applicable for the given date
        /// </summary>
        /// <param name="forDate">The date you wish to check for next call out restrictions</param>
        /// <returns>A single PenaltyThreshold</returns>
        public PenaltyThreshold GetClosestPenaltyThreshold(DateTime forDate, bool useCustomScheduleEndpoints)
        {
            // Get a date diff from today.
            var today = useCustomScheduleEndpoints ? DateTime.UtcNow.Date : DateTime.UtcNow;
            // Casting TotalDays truncates toward zero. With the custom flag, today is midnight
            // UTC, so a forDate 1.75 days ahead gives 1; without it, a forDate 0.6 days ago gives
            // 0, the same as a date later today.
            int totalDaysDifference = (int)(forDate - today).TotalDays;

            //find the first threshold day value that is GREATER than or equal to the totalDaysDifference
            var thresholds = PenaltyThresholds.Where(p => p.ThresholdDays >= totalDaysDifference);

            // With one candidate or none, this block is skipped and the final line returns that
            // candidate or null; the ordering only matters when several remain.
            if (thresholds.Count() > 1)
            {
                // Grouping the ascending sequence puts the smallest qualifying ThresholdDays
                // first. For example, with candidates at 2 days (site), 2 days (group) and 5 days,
                // the first group holds both 2-day entries and the site one is returned.
                var groupedThresholds = thresholds.OrderBy(p => p.ThresholdDays).GroupBy(p => p.ThresholdDays).FirstOrDefault();

                if (groupedThresholds != null)
                {
                    //if we find more than one available threshold with the closest day difference
                    if (groupedThresholds.Count() > 1)
                    {
                        //we will grab the SITE level threshold whenever possible
                        PenaltyThreshold siteThreshold = groupedThresholds.FirstOrDefault(p => (int)p.OrgHierarchyLevel == SiteLevel);
                        if (siteThreshold != null)
                        {
                            return siteThreshold;
                        }

                        //There theoretically can only be 2 top level thresholds (site and group) so if we are here, grab the group threshold
                        PenaltyThreshold groupThreshold = groupedThresholds.FirstOrDefault(p => (int)p.OrgHierarchyLevel == GroupLevel);
                        if (groupThreshold != null)
                        {
                            return groupThreshold;
                        }
                    }

                    //otherwise take the first threshold matching the closest day difference. Don't worry about the orgHierarchy
                    return groupedThresholds.FirstOrDefault();
                }
            }

            //Return the first threshold that somehow matches the day difference
            return thresholds.FirstOrDefault();
        }
    }
}
