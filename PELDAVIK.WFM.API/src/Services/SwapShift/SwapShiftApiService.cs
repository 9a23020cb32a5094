/*
 * Serves employee shift-swap operations against a Siesta client: listing shifts that can be
 * swapped, listing swaps the user requested or must approve, and submitting, approving, rejecting
 * or cancelling swaps. Each public entry point reads the injected version service and picks one of
 * two paths. From PELDAVIK_Reflex_17R2Patch9 upward it uses REST-style Get/Post/Put requests that
 * carry no site ID; below that it posts site-scoped list requests or ESS change commands. The
 * public-path list methods refill two per-instance caches, and the public approve, reject and
 * cancel calls look the swap up in those caches, so they fail at once unless this instance has
 * already listed that swap. Every path builds a Result through ConstructResultObject and then
 * fills Object from the reply data.
 */
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Public.DataAccess.Siesta.DtoAdapters;
using PELDAVIK.WFM.API.Public.DataAccess.Siesta.Models;
using PELDAVIK.WFM.API.Public.Employee;
using PELDAVIK.WFM.API.Public.Employee.Models;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Services.SwapShift.Models;
using Siesta;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.CustomServices;

namespace PELDAVIK.WFM.API.Services.SwapShift
{
    /// <summary>
    /// Constructor requires IJDAVersionService to be injected.
    /// Each method will check the version when constructing a reply
    /// </summary>
    public class SwapShiftApiService : ISwapShiftApiService
    {
        /// <summary>
        /// Constructor to create a SwapShiftApi object
        /// </summary>
        /// <param name="versionService">Version serice, should be injected</param>
        public SwapShiftApiService(IJDAVersionService versionService)
        {
            // Version is read from this service on every call, both to choose the public or
            // private path and as the argument to each ConstructResultObject call.
            _peldavikVersionService = versionService;
        }

        /// <summary>
        /// Gets the list of open shifts that are available for swapping
        /// </summary>
        /// <param name="client">Siesta rest client</param>
        /// <param name="siteId">site ID of the currently logged in user</param>
        /// <param name="shiftId">Shift ID who's swap options we are getting</param>
        /// <param name="useCustomService">Use the custom service if defined</param>
        /// <returns>A list of available shifts that can be swapped with</returns>
        public async Task<Common.Result<List<PELDAVIKAvailableSwapShiftDetail>>> GetAvailableShifts(ISiestaClient client, string siteId, string shiftId, bool useCustomService = false)
        {
            // The custom service flag overrides the version check, so the private path is taken
            // even on versions that support the public API, since only GetAvailableShifts_Private
            // knows the custom request type.
            if (useCustomService)
            {
                return await GetAvailableShifts_Private(client, siteId, shiftId, useCustomService);
            }
            // At or above 17R2Patch9 the public employee API is used and needs only the shift ID;
            // older versions fall through to the site-scoped private request below.
            if (_peldavikVersionService.Version >= SupportedPELDAVIKVersions.PELDAVIK_Reflex_17R2Patch9)
            {
                return await GetAvailableShifts_Public(client, shiftId);
            }
            return await GetAvailableShifts_Private(client, siteId, shiftId, useCustomService);
        }

        /// <summary>
        /// Gets a list of shift swap requests that the logged in user has submitted and are pending approval
        /// </summary>
        /// <param name="client">Siesta rest client</param>
        /// <param name="siteId">Site Id of the logged in employee (all swap shifts must be with shifts from the same siteId)</param>
        /// <returns>A list of swap shift requests that the logged in user has submitted</returns>
        public async Task<Common.Result<List<PELDAVIKRequestedShiftSwap>>> GetRequestedByMe(ISiestaClient client, string siteId)
        {
            // On the public path this call also replaces RequestedByMeCache, which the public
            // cancel, reject and approve calls search when resolving a swap ID.
            if (_peldavikVersionService.Version >= SupportedPELDAVIKVersions.PELDAVIK_Reflex_17R2Patch9)
            {
                return await GetRequestedByMe_Public(client);
            }
            return await GetRequestedByMe_Private(client, siteId);
        }

        /// <summary>
        /// Get the shift swap requests that the logged in user has pending approval
        /// </summary>
        /// <param name="client">Siesta rest client</param>
        /// <param name="siteId">Site Id of the logged in employee (all swap shifts must be with shifts from the same siteId)</param>
        /// <returns>A list of shift swap requests that the logged in user has pending approval for</returns>
        public async Task<Common.Result<List<PELDAVIKPendingApprovalShiftSwap>>> GetPendingMyApproval(ISiestaClient client, string siteId)
        {
            // On the public path this replaces PendingMyApprovalCache, the first cache searched
            // when a public approve, reject or cancel looks up a swap ID.
            if (_peldavikVersionService.Version >= SupportedPELDAVIKVersions.PELDAVIK_Reflex_17R2Patch9)
            {
                return await GetPendingMyApproval_Public(client);
            }
            return await GetPendingMyApproval_Private(client, siteId);
        }

        /// <summary>
        /// Submits a shift swap request
        /// </summary>
        /// <param name="client">Siesta rest client</param>
        /// <param name="siteId">Site Id of the logged in employee (all swap shifts must be with shifts from the same siteId)</param>
        /// <param name="sourceShiftId">Logged in users shift Id</param>
        /// <param name="targetShiftId">Other users shift id</param>
        /// <returns>A result object containing the result of the process</returns>
        public async Task<Result<PELDAVIKProcessingResult>> SubmitSwapShiftRequest(ISiestaClient client, string siteId, int sourceShiftId, int targetShiftId)
        {
            // siteId is ignored on the public path; the private path needs it to scope the change
            // command.
            if (_peldavikVersionService.Version >= SupportedPELDAVIKVersions.PELDAVIK_Reflex_17R2Patch9)
            {
                return await SubmitSwapShiftRequest_Public(client, sourceShiftId, targetShiftId);
            }
            return await SubmitSwapShiftRequest_Private(client, siteId, sourceShiftId, targetShiftId);
        }

        /// <summary>
        /// Approves a swap as its recipient. customAutoApproveEnabled forces the private path
        /// regardless of version, where an extra custom approve command is sent; otherwise the
        /// public path is chosen from 17R2Patch9 upward, and shiftId is only used by the private
        /// path.
        /// </summary>
        public async Task<Common.Result<PELDAVIKProcessingResult>> ApproveSwapShiftRequest(Siesta.ISiestaClient client, string siteId, int shiftId, int swapId, bool customAutoApproveEnabled = false)
        {
            if (customAutoApproveEnabled)
            {
                return await ApproveSwapShiftRequest_Private(client, siteId, shiftId, swapId, customAutoApproveEnabled);
            }
            if (_peldavikVersionService.Version >= SupportedPELDAVIKVersions.PELDAVIK_Reflex_17R2Patch9)
            {
                return await ApproveSwapShiftRequest_Public(client, swapId);
            }
            return await ApproveSwapShiftRequest_Private(client, siteId, shiftId, swapId, customAutoApproveEnabled);
        }

        /// <summary>
        /// Cancels a swap the user sent. The public path takes only swapId and finds the full
        /// request in a cache; the private path sends shiftId and swapId in a change command
        /// together with siteId.
        /// </summary>
        public async Task<Common.Result<PELDAVIKProcessingResult>> CancelSwapShiftRequest(Siesta.ISiestaClient client, string siteId, int shiftId, int swapId)
        {
            if (_peldavikVersionService.Version >= SupportedPELDAVIKVersions.PELDAVIK_Reflex_17R2Patch9)
            {
                return await CancelSwapShiftRequest_Public(client, swapId);
            }
            return await CancelSwapShiftRequest_Private(client, siteId, shiftId, swapId);
        }

        /// <summary>
        /// Rejects a swap as its recipient; the two paths differ as in CancelSwapShiftRequest, and
        /// the status sent is RecipientDenied.
        /// </summary>
        public async Task<Common.Result<PELDAVIKProcessingResult>> RejectSwapShiftRequest(Siesta.ISiestaClient client, string siteId, int shiftId, int swapId)
        {
            if (_peldavikVersionService.Version >= SupportedPELDAVIKVersions.PELDAVIK_Reflex_17R2Patch9)
            {
                return await RejectSwapShiftRequest_Public(client, swapId);
            }
            return await RejectSwapShiftRequest_Private(client, siteId, shiftId, swapId);
        }

        /// <summary>
        /// Posts a site-scoped request for shifts that could replace the given shift and returns
        /// the reply items as they are, with no status filtering.
        /// </summary>
        private async Task<Result<List<PELDAVIKAvailableSwapShiftDetail>>> GetAvailableShifts_Private(ISiestaClient client, string siteId, string shiftId, bool useCustomService = false)
        {
            // The custom request derives from GetAvailableShiftsRequest, so the same fields are
            // set and the same response type is read either way.
            GetAvailableShiftsRequest request = useCustomService ? new GetAvailableShiftsCustomJalvaviaRequest() : new GetAvailableShiftsRequest();
            request.myShiftID = shiftId;
            request.siteId = siteId;

            var response = client.Post<GetAvailableShiftsResponse>(request);
            await response;

            // ConstructResultObject sets Success and the error details from the completed reply;
            // Object is filled only afterwards.
            var result = response.ConstructResultObject<List<PELDAVIKAvailableSwapShiftDetail>, GetAvailableShiftsResponse>(_peldavikVersionService.Version);

            // A successful reply with a null body or null data leaves Object untouched, so Success
            // alone does not mean a list was filled here.
            if (result.Success && response.Result.Object != null && response.Result.Object.data != null)
            {
                result.Object = response.Result.Object.data.ToList();
            }

            return result;
        }

        /// <summary>
        /// Older-version list of swaps the user asked for; items whose approval status is Denied
        /// are dropped and any other status is kept.
        /// </summary>
        private async Task<Result<List<PELDAVIKRequestedShiftSwap>>> GetRequestedByMe_Private(ISiestaClient client, string siteId)
        {
            // The reply task is awaited before ConstructResultObject and Result are read, so they
            // see a completed request.
            var request = client.Post<GetRequestedByMeResponse>(new GetRequestedByMeRequest() { siteId = siteId });
            await request;

            var result = request.ConstructResultObject<List<PELDAVIKRequestedShiftSwap>, GetRequestedByMeResponse>(_peldavikVersionService.Version);

            if (result.Success && (request.Result.Object != null && request.Result.Object.data != null))
            {
                // Only the Denied status is filtered out, so a request that is still being
                // processed still appears in the list.
                result.Object = (from x in request.Result.Object.data
                                 where x.GetApprovalStatus() != ApprovalStatus.Denied
                                 select x).ToList();
            }

            return result;
        }

        /// <summary>
        /// Older-version list of swaps waiting on the user, with the same rule as
        /// GetRequestedByMe_Private: items whose GetApprovalStatus is Denied are removed.
        /// </summary>
        private async Task<Result<List<PELDAVIKPendingApprovalShiftSwap>>> GetPendingMyApproval_Private(ISiestaClient client, string siteId)
        {
            var request = client.Post<GetPendingApprovalsResponse>(new GetPendingApprovalsRequest() { siteId = siteId });
            await request;

            var result = request.ConstructResultObject<List<PELDAVIKPendingApprovalShiftSwap>, GetPendingApprovalsResponse>(_peldavikVersionService.Version);

            if (result.Success && (request.Result.Object != null && request.Result.Object.data != null))
            {
                result.Object = (from x in request.Result.Object.data
                                 where x.GetApprovalStatus() != ApprovalStatus.Denied
                                 select x).ToList();
            }

            return result;
        }

        /// <summary>
        /// Sends one submit command through ProcessESSChangeCommands; which command type is used
        /// depends on how old the version is.
        /// </summary>
        private async Task<Result<PELDAVIKProcessingResult>> SubmitSwapShiftRequest_Private(ISiestaClient client, string siteId, int sourceShiftId, int targetShiftId)
        {
            // Default for versions above 2012R1Patch21 and below 17R2Patch9: one original shift
            // and an array of requested shifts, here holding the single target.
            PELDAVIKBaseChangeCommand cmd = new PELDAVIKSubmitShiftSwapRequestCommand()
            {
                OriginalScheduledShiftID = sourceShiftId,
                RequestedScheduledShiftIDs = new[] { targetShiftId }
            };

            // At or below 2012R1Patch21 the older add command replaces it; that command names
            // exactly one swapper shift and one swappee shift, so the target is not wrapped in an
            // array.
            if (_peldavikVersionService.Version <= SupportedPELDAVIKVersions.PELDAVIK_Reflex_2012R1Patch21)
            {
                cmd = new PELDAVIKAddSwapShiftRequestCommand()
                {
                    SwapperScheduledShiftID = sourceShiftId,
                    SwappeeScheduledShiftID = targetShiftId
                };
            }

            // The command goes out as a one-element array together with siteId, which scopes the
            // change on these older versions.
            var request = client.Post<ProcessESSChangeCommandsReply>(new ProcessESSChangeCommandsRequest() { siteId = siteId, jsChangeCommands = new[] { cmd } });
            await request;

            var result = new Result<PELDAVIKProcessingResult>(request.ConstructResultObject<PELDAVIKProcessingResult, ProcessESSChangeCommandsReply>(_peldavikVersionService.Version));

            if (result.Success && request.Result.Object.data != null)
            {
                result.Object = request.Result.Object.data;
                // A reply can succeed at the transport level and still carry command errors; any
                // non-empty Errors array turns Success to false, while the data stays in Object so
                // callers can read those errors.
                if (result.Object.Errors != null && result.Object.Errors.Length > 0)
                {
                    result.Success = false;
                }
            }

            return result;
        }

        private async Task<Result<PELDAVIKProcessingResult>> CancelSwapShiftRequest_Private(ISiestaClient client, string siteId, int shiftId, int swapId)
        {
            // Cancel maps to the SenderCanceled status; BuildChangeCommands picks the command
            // shape for the version.
            return await ProcessChangeCommands(client, siteId, BuildChangeCommands(SwapShiftStatus.SenderCanceled, shiftId, swapId));
        }

        private async Task<Result<PELDAVIKProcessingResult>> RejectSwapShiftRequest_Private(ISiestaClient client, string siteId, int shiftId, int swapId)
        {
            // Reject maps to RecipientDenied; on versions at or below 2012R1Patch21 this becomes
            // an approve-or-deny command with IsApproved false.
            return await ProcessChangeCommands(client, siteId, BuildChangeCommands(SwapShiftStatus.RecipientDenied, shiftId, swapId));
        }

        private async Task<Result<PELDAVIKProcessingResult>> ApproveSwapShiftRequest_Private(ISiestaClient client, string siteId, int shiftId, int swapId, bool customAutoApproveEnabled = false)
        {
            // The custom flag is checked again here because the public entry point passes it
            // through unchanged.
            if (customAutoApproveEnabled)
            {
                return await CustomAutoApproveSwapShiftRequest_Private(client, siteId, shiftId, swapId);
            }
            // Approval sends AwaitingManager: as a status update on versions above 2012R1Patch21,
            // and as an approve-or-deny command with IsApproved true at or below it.
            return await ProcessChangeCommands(client, siteId, BuildChangeCommands(SwapShiftStatus.AwaitingManager, shiftId, swapId));
        }

        /// <summary>
        /// Sends two commands in one request to the custom ESS endpoint: first a status update to
        /// AwaitingManager, then a custom approve with isApprove true for the same swap and shift.
        /// The result is handled as in ProcessChangeCommands.
        /// </summary>
        private async Task<Result<PELDAVIKProcessingResult>> CustomAutoApproveSwapShiftRequest_Private(ISiestaClient client, string siteId, int shiftId, int swapId)
        {
            var commands = new List<PELDAVIKBaseChangeCommand>
            {
                new PELDAVIKCustomUpdateShiftSwapRequestCommand
                {
                    // Sent as the enum member name, the text AwaitingManager, the same way
                    // BuildChangeCommands sends status.
                    RequestStatus = SwapShiftStatus.AwaitingManager.ToString(),
                    SwapShiftID = swapId,
                    RequestedScheduledShiftID = shiftId
                },
                new PELDAVIKCustomApproveShiftSwapRequestCommand
                {
                    SwapID = swapId,
                    isApprove = true,
                    SwappeeShiftID = shiftId
                }
            }; 

            var customCommandRequest = client.Post<ProcessESSChangeCommandsReply>(new ProcessCustomEssChangeCommandsRequest()
            {
                siteId = siteId,
                jsChangeCommands = commands.ToArray()
            });

            await customCommandRequest;
            // Failure is set as in ProcessChangeCommands: a successful reply whose data reports
            // any errors is marked unsuccessful, with the data kept in Object.
            var result = new Result<PELDAVIKProcessingResult>(customCommandRequest.ConstructResultObject<PELDAVIKProcessingResult, ProcessESSChangeCommandsReply>(_peldavikVersionService.Version));

            if (result.Success && customCommandRequest.Result.Object.data != null)
            {
                result.Object = customCommandRequest.Result.Object.data;
                if (result.Object.Errors != null && result.Object.Errors.Length > 0)
                {
                    result.Success = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Builds a one-element command array for a status change on a swap. At or below
        /// 2012R1Patch21, SenderCanceled gives a cancel command and every other status gives an
        /// approve-or-deny command; newer versions always get an update command carrying the status
        /// name.
        /// </summary>
        private PELDAVIKBaseChangeCommand[] BuildChangeCommands(SwapShiftStatus status, int shiftId, int swapId)
        {
            if (_peldavikVersionService.Version <= SupportedPELDAVIKVersions.PELDAVIK_Reflex_2012R1Patch21)
            {
                if (status == SwapShiftStatus.SenderCanceled)
                {
                    return new[]{
                        new PELDAVIKCancelSwapShiftRequestCommand()
                        {
                            SwapID = swapId,
                            SwappeeScheduledShiftID = shiftId
                        }
                    };
                }
                else
                {
                    // IsApproved is derived from the status: anything other than RecipientDenied
                    // counts as approval, so AwaitingManager gives true and RecipientDenied gives
                    // false.
                    return new[] {
                            new ESSJDAApproveOrDenyShiftSwapRequestCommandV2012()
                            {
                                SwapID = swapId,
                                SwappeeScheduledShiftID = shiftId,
                                IsApproved = status != SwapShiftStatus.RecipientDenied
                            }
                        };
                }
            }
            return new[] {
                    new PELDAVIKUpdateShiftSwapRequestCommand()
                    {
                        // status.ToString() sends the enum member name, for instance
                        // SenderCanceled, so renaming a SwapShiftStatus member changes what is
                        // sent.
                        RequestStatus = status.ToString(),
                        SwapShiftID = swapId,
                        RequestedScheduledShiftID = shiftId
                    }
            };
        }

        /// <summary>
        /// Shared sender for the private cancel, reject and approve paths. It posts the commands
        /// with siteId, builds the Result, and marks it failed when the processing data reports
        /// errors.
        /// </summary>
        private async Task<Result<PELDAVIKProcessingResult>> ProcessChangeCommands(ISiestaClient client, string siteId, PELDAVIKBaseChangeCommand[] changeCommands)
        {
            var request = client.Post<ProcessESSChangeCommandsReply>(new ProcessESSChangeCommandsRequest() { siteId = siteId, jsChangeCommands = changeCommands });
            await request;

            var result = new Result<PELDAVIKProcessingResult>(request.ConstructResultObject<PELDAVIKProcessingResult, ProcessESSChangeCommandsReply>(_peldavikVersionService.Version));

            if (result.Success && request.Result.Object.data != null)
            {
                result.Object = request.Result.Object.data;
                // A non-empty Errors array means failure even though Object has been set from the
                // reply data.
                if (result.Object.Errors != null && result.Object.Errors.Length > 0)
                {
                    result.Success = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Public-path search for swappable shifts, keyed by the shift ID alone; no site is sent.
        /// </summary>
        private async Task<Common.Result<List<PELDAVIKAvailableSwapShiftDetail>>> GetAvailableShifts_Public(Siesta.ISiestaClient client, string shiftId)
        {
            var request = new global::PELDAVIK.WFM.API.Public.Employee.GetAvailableShiftsRequest()
            {
                shiftId = shiftId
            };

            // Sent as a GET, whereas the private path uses POST.
            var response = client.Get<global::PELDAVIK.WFM.API.Public.Employee.GetAvailableShiftsResponse>(request);
            await response;

            var result = response.ConstructResultObject<List<PELDAVIKAvailableSwapShiftDetail>, global::PELDAVIK.WFM.API.Public.Employee.GetAvailableShiftsResponse>(_peldavikVersionService.Version);

            if (result.Success && response.Result.Object != null && response.Result.Object.data != null)
            {
                // Each public item is copied into the shared detail model so both paths return the
                // same type. ShiftID comes from TryParseShiftId, and Date is ShiftStart with the
                // time of day cleared.
                result.Object = response.Result.Object.data.Select(x => new PELDAVIKAvailableSwapShiftDetail()
                {
                    EmployeeName = x.EmployeeName,
                    NetHoursDelta = x.NetHoursDelta,
                    ShiftID = x.TryParseShiftId(),
                    ShiftStart = x.ShiftStart,
                    ShiftEnd = x.ShiftEnd,
                    JobNames = x.JobNames,
                    Date = x.ShiftStart.Date
                }).ToList();
            }

            return result;
        }

        /// <summary>
        /// Public-path list of the user's own swap requests; unlike the private path it applies no
        /// Denied filter.
        /// </summary>
        private async Task<Common.Result<List<PELDAVIKRequestedShiftSwap>>> GetRequestedByMe_Public(Siesta.ISiestaClient client)
        {
            var request = new global::PELDAVIK.WFM.API.Public.Employee.GetRequestedByMeRequest();
            var response = client.Get<global::PELDAVIK.WFM.API.Public.Employee.GetRequestedByMeResponse>(request);
            await response;

            var result = response.ConstructResultObject<List<PELDAVIKRequestedShiftSwap>, global::PELDAVIK.WFM.API.Public.Employee.GetRequestedByMeResponse>(_peldavikVersionService.Version);

            if (result.Success && response.Result.Object != null && response.Result.Object.data != null)
            {
                // The raw resources are cached before mapping, because the public update call must
                // send back the full resource and has only a swap ID to find it by. Each
                // successful call replaces the cache rather than merging into it.
                RequestedByMeCache = response.Result.Object.data.ToList();
                // A null StartOfWeek becomes the type's default value; the swap and shift IDs come
                // from the TryParse helpers on the resource.
                result.Object = response.Result.Object.data.Select(x => new PELDAVIKRequestedShiftSwap()
                {
                    SwappeeName = x.SwappeeName,
                    StartOfWeek = x.StartOfWeek.GetValueOrDefault(),
                    SwapperNetWeeklyHoursDelta = x.SwapperNetWeeklyHoursDelta,
                    RequestStatus = x.GetRequestStatusCode(),
                    SwappeeScheduledShiftID = x.TryParseSwappeeScheduledShiftId(),
                    SwapID = x.TryParseSwapRequestId(),
                    GainedShift = new PELDAVIKRequestShiftSwapScheduleDetail()
                    {
                        Date = x.GainedShift.ShiftStart.Date,
                        TypeCode = x.GainedShift.Type,
                        ShiftStart = x.GainedShift.ShiftStart,
                        ShiftEnd = x.GainedShift.ShiftEnd,
                        ShiftID = x.GainedShift.TryParseShiftId(),
                        JobNames = x.GainedShift.JobNames,
                        JobColor = x.GainedShift.JobColor,
                        FixedShift = x.GainedShift.FixedShift
                    },
                    LostShift = new PELDAVIKRequestShiftSwapScheduleDetail()
                    {
                        Date = x.LostShift.ShiftStart.Date,
                        TypeCode = x.LostShift.Type,
                        ShiftStart = x.LostShift.ShiftStart,
                        ShiftEnd = x.LostShift.ShiftEnd,
                        ShiftID = x.LostShift.TryParseShiftId(),
                        JobNames = x.LostShift.JobNames,
                        JobColor = x.LostShift.JobColor,
                        FixedShift = x.LostShift.FixedShift
                    }
                }).ToList();
            }

            return result;
        }

        /// <summary>
        /// Public-path list of swaps waiting on the user; it refills PendingMyApprovalCache and
        /// returns mapped items with no Denied filter.
        /// </summary>
        private async Task<Common.Result<List<PELDAVIKPendingApprovalShiftSwap>>> GetPendingMyApproval_Public(Siesta.ISiestaClient client)
        {
            var request = new global::PELDAVIK.WFM.API.Public.Employee.GetPendingApprovalsRequest();
            var response = client.Get<global::PELDAVIK.WFM.API.Public.Employee.GetPendingApprovalsResponse>(request);
            await response;

            var result = response.ConstructResultObject<List<PELDAVIKPendingApprovalShiftSwap>, global::PELDAVIK.WFM.API.Public.Employee.GetPendingApprovalsResponse>(_peldavikVersionService.Version);

            if (result.Success && response.Result.Object != null && response.Result.Object.data != null)
            {

                // This cache is rebuilt as new resources from the reply. SwapRequestId is the
                // numeric SwapId as text (42 becomes "42", the form the update lookup compares
                // against), shift IDs come from the gained and lost shifts or stay null when those
                // are absent, and every entry is stamped AwaitingManager.
                PendingMyApprovalCache = response.Result.Object.data.Select(x => new SwapShiftRequestResource()
                {
                    SwapRequestId = x.SwapId.ToString(),
                    SwapperScheduledShiftId = x.GainedShift?.ShiftId,
                    SwappeeScheduledShiftId = x.LostShift?.ShiftId,
                    StartOfWeek = x.StartOfWeek,
                    RequestStatus = SwapShiftRequestStatus.AwaitingManager,
                    LostShift = x.LostShift,
                    GainedShift = x.GainedShift
                }).ToList();

                // The same reply is mapped a second time into the returned model, with new detail
                // objects for the gained and lost shifts.
                result.Object = response.Result.Object.data.Select(x => new PELDAVIKPendingApprovalShiftSwap()
                {
                    StartOfWeek = x.StartOfWeek,
                    SwapperName = x.SwapperName,
                    SwappeeStatusCode = x.SwappeeStatusCode,
                    SwapID = x.SwapId,
                    SwappeeNetWeeklyHoursDelta = x.SwappeeNetWeeklyHoursDelta,
                    GainedShift = new PELDAVIKRequestShiftSwapScheduleDetail()
                    {
                        Date = x.GainedShift.ShiftStart.Date,
                        TypeCode = x.GainedShift.Type,
                        ShiftStart = x.GainedShift.ShiftStart,
                        ShiftEnd = x.GainedShift.ShiftEnd,
                        ShiftID = x.GainedShift.TryParseShiftId(),
                        JobNames = x.GainedShift.JobNames,
                        JobColor = x.GainedShift.JobColor,
                        FixedShift = x.GainedShift.FixedShift
                    },
                    LostShift = new PELDAVIKRequestShiftSwapScheduleDetail()
                    {
                        Date = x.LostShift.ShiftStart.Date,
                        TypeCode = x.LostShift.Type,
                        ShiftStart = x.LostShift.ShiftStart,
                        ShiftEnd = x.LostShift.ShiftEnd,
                        ShiftID = x.LostShift.TryParseShiftId(),
                        JobNames = x.LostShift.JobNames,
                        JobColor = x.LostShift.JobColor,
                        FixedShift = x.LostShift.FixedShift
                    }
                }).ToList();
            }

            return result;
        }

        /// <summary>
        /// Public-path submit: one swapper shift and a single-element array of requested shifts,
        /// sent as a POST without a site ID.
        /// </summary>
        private async Task<Common.Result<PELDAVIKProcessingResult>> SubmitSwapShiftRequest_Public(Siesta.ISiestaClient client, int sourceShiftId, int targetShiftId)
        {
            var request = new global::PELDAVIK.WFM.API.Public.Employee.SubmitSwapShiftRequest()
            {
                swapperScheduledShiftId = sourceShiftId,
                requestedScheduledShiftIds = new[] { targetShiftId }
            };
            var response = client.Post<global::PELDAVIK.WFM.API.Public.Employee.SubmitSwapShiftResponse>(request);
            await response;

            var result = response.ConstructResultObject<PELDAVIKProcessingResult, global::PELDAVIK.WFM.API.Public.Employee.SubmitSwapShiftResponse>(_peldavikVersionService.Version);

            if (result.Success && response.Result.Object.data.Any())
            {
                // Object becomes a new, empty processing result instead of reply data, so success
                // here reflects only ConstructResultObject and a non-empty data list.
                result.Object = new PELDAVIKProcessingResult();

                if (result.Object.Errors != null && result.Object.Errors.Length > 0)
                {
                    result.Success = false;
                }
            }

            return result;
        }

        private async Task<Result<PELDAVIKProcessingResult>> DeleteSwapShiftRequest_Public(ISiestaClient client, int swapId)
        {
            var request = new global::PELDAVIK.WFM.API.Public.Employee.DeleteSwapShiftRequest()
            {
                swapRequestId = swapId
            };

            var response = client.Delete<global::PELDAVIK.WFM.API.Public.Employee.DeleteSwapShiftResponse>(request);
            await response;

            var result = response.ConstructResultObject<PELDAVIKProcessingResult, global::PELDAVIK.WFM.API.Public.Employee.DeleteSwapShiftResponse>(_peldavikVersionService.Version);

            if (result.Success && response.Result.Object.data.Any())
            {
                result.Object = new PELDAVIKProcessingResult();

                if (result.Object.Errors != null && result.Object.Errors.Length > 0)
                {
                    result.Success = false;
                }
            }

            return result;
        }

        private async Task<Result<PELDAVIKProcessingResult>> CancelSwapShiftRequest_Public(ISiestaClient client, int swapId)
        {
            // Cancel, reject and approve on the public path differ only in the status written into
            // the cached resource.
            return await UpdateSwapShiftRequest_Public(client, swapId, SwapShiftRequestStatus.SenderCanceled);
        }

        private async Task<Result<PELDAVIKProcessingResult>> RejectSwapShiftRequest_Public(ISiestaClient client, int swapId)
        {
            return await UpdateSwapShiftRequest_Public(client, swapId, SwapShiftRequestStatus.RecipientDenied);
        }

        private async Task<Result<PELDAVIKProcessingResult>> ApproveSwapShiftRequest_Public(ISiestaClient client, int swapId)
        {
            // A recipient's approval hands the swap on to the manager, so the status sent is
            // AwaitingManager.
            return await UpdateSwapShiftRequest_Public(client, swapId, SwapShiftRequestStatus.AwaitingManager);
        }

        /// <summary>
        /// Changes a swap's status by a PUT of the whole resource. The resource must come from one
        /// of the caches, so GetPendingMyApproval or GetRequestedByMe must have listed this swap on
        /// this instance first.
        /// </summary>
        private async Task<Common.Result<PELDAVIKProcessingResult>> UpdateSwapShiftRequest_Public(Siesta.ISiestaClient client, int swapId, SwapShiftRequestStatus newStatus)
        {
            //Use the cached query
            SwapShiftRequestResource existingRequest = null;
            // Pending approvals are searched first, so a swap ID found in both caches is taken
            // from PendingMyApprovalCache. Matching is by string: swapId 42 matches only an entry
            // whose SwapRequestId is exactly "42".
            if (PendingMyApprovalCache != null && PendingMyApprovalCache.Any(x => x.SwapRequestId == swapId.ToString()))
            {
                existingRequest = PendingMyApprovalCache.FirstOrDefault(x => x.SwapRequestId == swapId.ToString());
            }
            else if (RequestedByMeCache != null && RequestedByMeCache.Any(x => x.SwapRequestId == swapId.ToString()))
            {
                existingRequest = RequestedByMeCache.FirstOrDefault(x => x.SwapRequestId == swapId.ToString());
            }

            if (existingRequest == null)
            {
                // With no cached match nothing is sent, and the caller gets a failure with
                // ErrorSource PELDAVIK and an empty processing result.
                return new Result<PELDAVIKProcessingResult>() { Success = false, ErrorSource = "PELDAVIK", Object = new PELDAVIKProcessingResult() };
            }

            // The cached entry itself is changed, so it keeps the new status after this call
            // whatever the server replies.
            existingRequest.RequestStatus = newStatus;

            var request = new global::PELDAVIK.WFM.API.Public.Employee.UpdateSwapShiftRequest()
            {
                SwapShiftResource = existingRequest
            };

            var response = client.Put<global::PELDAVIK.WFM.API.Public.Employee.UpdateSwapShiftResponse>(request);
            await response;

            var result = response.ConstructResultObject<PELDAVIKProcessingResult, global::PELDAVIK.WFM.API.Public.Employee.UpdateSwapShiftResponse>(_peldavikVersionService.Version);

            // Success also needs non-null data; Object again becomes a new, empty processing
            // result.
            if (result.Success && response.Result.Object.data != null)
            {
                result.Object = new PELDAVIKProcessingResult();

                if (result.Object.Errors != null && result.Object.Errors.Length > 0)
                {
                    result.Success = false;
                }
            }

            return result;
        }

        /// <summary>
        /// Set once by the constructor; read on every call to choose the path and to build results.
        /// </summary>
        private IJDAVersionService _peldavikVersionService;

        /// <summary>
        /// Raw resources from the last successful public GetRequestedByMe call; starts empty, is
        /// replaced wholesale, and is searched second by UpdateSwapShiftRequest_Public.
        /// </summary>
        private List<SwapShiftRequestResource> RequestedByMeCache { get; set; } = new List<SwapShiftRequestResource>();

        /// <summary>
        /// Resources built from the last successful public GetPendingMyApproval call, each stamped
        /// AwaitingManager; searched first by UpdateSwapShiftRequest_Public.
        /// </summary>
        private List<SwapShiftRequestResource> PendingMyApprovalCache { get; set; } = new List<SwapShiftRequestResource>();
    }
}
