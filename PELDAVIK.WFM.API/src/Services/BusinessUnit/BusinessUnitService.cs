/*
 * Fetches a site's business-unit reference data (departments, jobs, job summaries for chosen ids,
 * workgroups and site settings) from a remote web API through an ISiestaClient that the caller
 * passes to each method. Each public method reads Version from the injected service on every call.
 * Dublin or later goes to a "_Public" helper that sends GET requests; earlier versions go to a
 * "_Private" helper that sends POST requests. The helpers map the replies onto shared models. Most
 * of them return null when the reply failed, carries no data or the token was cancelled;
 * GetJobs_Public for job ids returns an empty list instead, except on cancellation.
 */
using PELDAVIK.WFM.API.Public.BusinessUnit;
using PELDAVIK.WFM.API.Public.BusinessUnit.Models;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Shared.Models.BusinessUnit;
using Siesta;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace PELDAVIK.WFM.API.Services.BusinessUnit
{
    /// <summary>
    /// Service for communication with the BusinessUnit services on the web api.
    /// </summary>
    public class BusinessUnitService : IBusinessUnitService
    {
        /// <summary>
        /// This is the only state the class holds, and only the constructor sets it. Because
        /// Version is read again on each call, every request follows the value current at that
        /// moment.
        /// </summary>
        IJDAVersionService m_peldavikVersionService;

        public BusinessUnitService(IJDAVersionService peldavikVersionService)
        {
            m_peldavikVersionService = peldavikVersionService;
        }

        /// <summary>
        /// Calls the GetAllDepartments web method asynchonously.
        /// </summary>
        /// <param name="siteId">The configured SiteID.</param>
        /// <returns></returns>
        public async Task<IEnumerable<Department>> GetAllDepartments(ISiestaClient client, int siteId, CancellationToken ct)
        {
            // Dublin and any version ordered after it use the GET-based public interface; every
            // earlier version falls back to the POST-based one.
            if (m_peldavikVersionService.Version >= PELDAVIKVersion.Dublin)
                return await GetAllDepartments_Public(client, siteId, ct);
            return await GetAllDepartments_Private(client, siteId, ct);
        }

        /// <summary>
        /// Calls the GetAllJobs web method asynchonously.
        /// </summary>
        /// <param name="siteId">The configured SiteID.</param>
        /// <returns></returns>
        public async Task<IEnumerable<PELDAVIKJob>> GetJobs(ISiestaClient client, int siteId, CancellationToken ct)
        {
            if (m_peldavikVersionService.Version >= PELDAVIKVersion.Dublin)
                return await GetJobs_Public(client, siteId, ct);
            return await GetJobs_Private(client, siteId, ct);
        }

        /// <summary>
        /// Calls the GetJobs web method asynchronously.
        /// </summary>
        /// <param name="siteId">The configured SiteID.</param>
        /// <param name="jobIds">The Job IDs to query properties for.</param>
        /// <returns></returns>
        public async Task<IEnumerable<JobSummary>> GetJobs(ISiestaClient client, int siteId, int[] jobIds, CancellationToken ct)
        {
            // The two branches differ in how many requests they send: the public branch sends one
            // request per job id, while the private branch sends every id in a single request.
            if (m_peldavikVersionService.Version >= PELDAVIKVersion.Dublin)
                return await GetJobs_Public(client, siteId, jobIds, ct);
            return await GetJobs_Private(client, siteId, jobIds, ct);
        }
        
        /// <summary>
        /// Calls the GetAllWorkgroups web method asynchonously.
        /// </summary>
        /// <param name="siteId">The configured SiteID.</param>
        /// <returns></returns>
        public async Task<IEnumerable<Workgroup>> GetAllWorkgroups(ISiestaClient client, int siteId, CancellationToken ct)
        {
            if (m_peldavikVersionService.Version >= PELDAVIKVersion.Dublin)
                return await GetWorkgroups_Public(client, siteId, ct);
            return await GetWorkgroups_Private(client, siteId, ct);
        }

        private async Task<IEnumerable<Department>> GetAllDepartments_Private(ISiestaClient client, int siteId, CancellationToken ct)
        {
            //Making the actual web service call
            var result = await client.Post<DeptByAuthJobsReply>(new DeptByAuthJobsRequest()
            {
                siteID = siteId
            }, ct);

            // The null-conditional checks mean a null reply, an unsuccessful reply or a reply
            // without an object all return null rather than throwing.
            if (result?.Success == true && result?.Object != null)
            {
                // A null data list gives a null Count, so the comparison is false; missing and
                // empty lists therefore both return null. A cancellation noticed after the reply
                // arrives also returns null rather than throwing. The Select is deferred, so
                // Department objects are built only when the caller enumerates the result.
                if (result?.Object?.data?.Count > 0 && !ct.IsCancellationRequested)
                    return result.Object.data.Select(x => new Department() { ID = x.ID, Name = x.Name });
                return null;
            }

            return null;
        }

        private async Task<IEnumerable<Department>> GetAllDepartments_Public(ISiestaClient client, int siteId, CancellationToken ct)
        {
            var result = await client.Get<GetDepartmentsResponse>(new GetDepartmentsRequest()
            {
                siteId = siteId
            }, ct);

            if (result?.Success == true && result?.Object != null)
            {
                // Count() is the LINQ operator here, so data may be any sequence; as with the
                // private branch, an empty or missing sequence returns null.
                if (result.Object?.data?.Count() > 0 && !ct.IsCancellationRequested)
                    return result.Object.data;
                return null;
            }

            return null;
        }

        private async Task<IEnumerable<PELDAVIKJob>> GetJobs_Private(ISiestaClient client, int siteId, CancellationToken ct)
        {
            //Making the actual web service call
            var result = await client.Post<GetAllJobsForSiteResponse>(new GetAllJobsForSiteRequest()
            {
                siteID = siteId
            }, ct);

            if (result?.Success == true && result?.Object != null)
            {
                // Only null data returns null; unlike the department helpers, an empty list is
                // passed through as an empty result.
                if (result?.Object?.data != null && !ct.IsCancellationRequested)
                    return result.Object.data;
                return null;
            }

            return null;
        }


        private async Task<IEnumerable<PELDAVIKJob>> GetJobs_Public(ISiestaClient client, int siteId, CancellationToken ct)
        {
            //Making the actual web service call
            var result = await client.Get<Public.BusinessUnit.GetJobsResponse>(new Public.BusinessUnit.GetJobsRequest()
            {
                siteId = siteId
            }, ct);

            // The job models are built lazily, when the caller enumerates the result rather than
            // when this method returns.
            if (result?.Success == true && result?.Object != null)
            {
                // DisplayCode from the public reply fills JobColor so both interfaces produce the
                // same PELDAVIKJob shape.
                if (result?.Object?.data != null && !ct.IsCancellationRequested)
                    return result.Object.data.Select(x => new PELDAVIKJob()
                    {
                        JobName = x.JobName,
                        JobID = x.JobID,
                        DepartmentID = x.DepartmentID,
                        DepartmentName = x.DepartmentName,
                        JobColor = x.DisplayCode
                    });
                return null;
            }

            return null;
        }

        /// <summary>
        /// The jobIds array is passed whole to a single POST, so the server applies any filtering.
        /// </summary>
        private async Task<IEnumerable<JobSummary>> GetJobs_Private(ISiestaClient client, int siteId, int[] jobIds, CancellationToken ct)
        {
            //Making the actual web service call
            var result = await client.Post<GetJobsResponse>(new GetJobsRequest()
            {
                siteID = siteId,
                jobIDs = jobIds
            }, ct);

            if (result?.Success == true && result?.Object != null)
            {
                // The mapping copies only the four summary fields into JobSummary and runs on
                // enumeration.
                if (result?.Object?.data != null && !ct.IsCancellationRequested)
                    return result.Object.data.Select(x => new JobSummary() { JobID = x.JobID, JobName = x.JobName, DepartmentID = x.DepartmentID, DepartmentName = x.DepartmentName });
                return null;
            }

            return null;
        }

        /// <summary>
        /// Starts every request before awaiting any of them, so they run concurrently, then gathers
        /// the replies once all have finished.
        /// </summary>
        private async Task<IEnumerable<JobSummary>> GetJobs_Public(ISiestaClient client, int siteId, int[] jobIds, CancellationToken ct)
        {
            List<Task<RestReply<GetJobResponse>>> requests = new List<Task<RestReply<GetJobResponse>>>();
            // jobIds must not be null because foreach reads it directly. An empty array sends no
            // requests and yields an empty list.
            foreach (var jobId in jobIds)
            {
                requests.Add(client.Get<GetJobResponse>(new GetJobRequest()
                {
                    siteId = siteId,
                    jobId = jobId
                }, ct));
            }

            // If any request faults or is cancelled, awaiting WhenAll rethrows, and none of the
            // other replies are returned.
            await Task.WhenAll(requests);
            // Cancellation is checked only once, after every request has finished; if it was
            // requested, the completed replies are discarded.
            if (ct.IsCancellationRequested == true)
                return null;

            List<JobSummary> result = new List<JobSummary>();
            foreach (var request in requests)
            {
                // Reading Result does not block here, because WhenAll has already completed every
                // task in the list.
                var response = request.Result;
                // A failed or empty reply for one id is skipped, so the list can be shorter than
                // jobIds. For example, ids {4, 7, 9} with 7 failing give two summaries, in the
                // order 4, 9, since replies are read in request order.
                if (response?.Success == true && response?.Object != null)
                {
                    if (response?.Object?.data != null)
                    {
                        result.Add(response.Object.data);
                    }
                }
            }
            // Unlike the other helpers, this one returns an empty list rather than null when no
            // reply held data.
            return result;
        }

        /// <summary>
        /// Calls the GetSite web method asynchronously.
        /// </summary>
        /// <param name="siteId">The configured SiteID.</param>
        /// <returns></returns>
        public async Task<IEnumerable<PELDAVIKSiteSettings>> GetSite(ISiestaClient client, int siteId, CancellationToken ct)
        {
            // Both branches return a sequence, although the public branch always yields exactly
            // one entry.
            if (m_peldavikVersionService.Version >= PELDAVIKVersion.Dublin)
                return await GetSite_Public(client, siteId, ct);
            return await GetSite_Private(client, siteId, ct);
        }

        private async Task<IEnumerable<PELDAVIKSiteSettings>> GetSite_Public(ISiestaClient client, int siteId, CancellationToken ct)
        {
            //Making the actual web service call
            var result = await client.Get<PublicSiteReply>(new PublicSiteRequest()
            {
                siteID = siteId
            }, ct);

            if (result?.Success == true && result?.Object != null)
            {
                // The public reply carries a single site object; ToCommonModel converts it to the
                // shared PELDAVIKSiteSettings type.
                if (result?.Object?.data != null && !ct.IsCancellationRequested)
                    return new PELDAVIKSiteSettings[1] { result.Object.data.ToCommonModel() };
                return null;
            }

            return null;
        }

        private async Task<IEnumerable<PELDAVIKSiteSettings>> GetSite_Private(ISiestaClient client, int siteId, CancellationToken ct)
        {
            //Making the actual web service call
            var result = await client.Post<SiteReply>(new SiteRequest()
            {
                siteID = siteId
            }, ct);

            if (result?.Success == true && result?.Object != null)
            {
                // The private reply's data is already a sequence of site settings and is returned
                // unchanged; an empty sequence is passed through.
                if (result?.Object?.data != null && !ct.IsCancellationRequested)
                    return result.Object.data;
                return null;
            }

            return null;
        }


        private async Task<IEnumerable<Workgroup>> GetWorkgroups_Private(ISiestaClient client, int siteId, CancellationToken ct)
        {
            var result = await client.Post<WorkgroupBySiteReply>(new WorkgroupBySiteRequest()
            {
                siteID = siteId
            }, ct);

            if (result?.Success == true && result?.Object != null)
            {
                // As with departments, an empty or missing list returns null, and the Workgroup
                // objects are built only when enumerated.
                if (result?.Object?.data?.Count > 0 && !ct.IsCancellationRequested)
                    return result.Object.data.Select(x => new Workgroup() { ID = x.ID, Name = x.Name });
                return null;
            }

            return null;
        }

        private async Task<IEnumerable<Workgroup>> GetWorkgroups_Public(ISiestaClient client, int siteId, CancellationToken ct)
        {
            var result = await client.Get<GetWorkgroupsResponse>(new GetWorkgroupsRequest()
            {
                siteId = siteId
            }, ct);

            if (result?.Success == true && result?.Object != null)
            {
                // Count() works on any sequence type; an empty or missing sequence returns null,
                // and otherwise the reply's data is returned without mapping.
                if (result.Object?.data?.Count() > 0 && !ct.IsCancellationRequested)
                    return result.Object.data;
                return null;
            }

            return null;
        }
    }
}
