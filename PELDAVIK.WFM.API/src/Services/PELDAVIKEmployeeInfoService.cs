/*
 * Reads and updates the current employee's profile and employment details through an
 * ISiestaClient, choosing the request shape from the version reported by the injected version
 * service. Versions from _2022_1 up use the Public.Employee request and response types. For those,
 * addresses and notification lists are converted between the shared PELDAVIKEmployee* models and
 * the My*Resource types in both directions. Older versions use private request types, with
 * separate branches for _2012_1 and _2018_2. Each remote call is started, awaited, and only then
 * handed as a finished task to a builder that reads .Result and calls ConstructResultObject.
 * Before every Put, null strings in the outgoing request are passed through ToEmptyIfNull.
 */
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Employee.Models;
using PELDAVIK.WFM.API.Enums;
using PELDAVIK.WFM.API.Public.Employee.Models;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Shared.Extensions;
using PELDAVIK.WFM.API.Shared.Models.Employee;
using Siesta;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace PELDAVIK.WFM.API.Services
{
    /// <summary>
    /// Each public method branches on the version once and delegates to a _Public or _Private
    /// method. No state is kept between calls apart from the injected version service.
    /// </summary>
    public class PELDAVIKEmployeeInfoService : IJDAEmployeeInfoService
    {
        /// <summary>
        /// Read on every call rather than cached, so the version it reports at call time decides
        /// which API is used.
        /// </summary>
        private readonly IJDAVersionService _peldavikVersionService;
        /// <summary>
        /// Sent as the id value in both private GET requests for employee information (the default
        /// branch and the _2018_2 branch).
        /// </summary>
        private const string ZeroId = "0";

        /// <summary>
        /// The service keeps only this dependency; the ISiestaClient is supplied per call instead.
        /// </summary>
        public PELDAVIKEmployeeInfoService(IJDAVersionService peldavikVersionService)
        {
            _peldavikVersionService = peldavikVersionService;
        }

        /// <summary>
        /// nativeSiteId and username are passed on only for versions below _2022_1. The public
        /// branch ignores both, and username is only read by the _2012_1 lookup.
        /// </summary>
        public async Task<Result<PELDAVIKEmployeeInfoByHomeSite>> GetEmployeeInfoAsync(ISiestaClient client, string nativeSiteId, CancellationToken cancellationToken, string username = null)
        {
            // This relies on PELDAVIKVersion members being ordered so that later releases compare
            // greater; every version at or above _2022_1 takes the public API.
            if (_peldavikVersionService.Version >= PELDAVIKVersion._2022_1)
            {
                return await GetEmployeeInfoAsync_Public(client, cancellationToken);
            }
            else
            {
                return await GetEmployeeInfoAsync_Private(client, nativeSiteId, cancellationToken, username);
            }
        }

        /// <summary>
        /// Employment details follow the same split. Only the private path sends nativeSiteId, as
        /// the siteId of the request.
        /// </summary>
        public async Task<Result<PELDAVIKEmployeeDetailsByHomeSite>> GetEmploymentDataAsync(ISiestaClient client, string nativeSiteId, CancellationToken cancellationToken)
        {
            if (_peldavikVersionService.Version >= PELDAVIKVersion._2022_1)
            {
                return await GetEmploymentDataAsync_Public(client, cancellationToken);
            }
            else
            {
                return await GetEmploymentDataAsync_Private(client, nativeSiteId, cancellationToken);
            }
        }

        /// <summary>
        /// The same PELDAVIKEmployeeInfoByHomeSite shape is accepted and returned on both paths.
        /// The private-to-public conversion happens inside PutEmployeeInfoAsync_Public.
        /// </summary>
        public async Task<Result<PELDAVIKEmployeeInfoByHomeSite>> PutEmployeeInfoAsync(ISiestaClient client, string nativeSiteId, PELDAVIKEmployeeInfoByHomeSite data, CancellationToken cancellationToken)
        {
            if (_peldavikVersionService.Version >= PELDAVIKVersion._2022_1)
            {
                return await PutEmployeeInfoAsync_Public(client, data, cancellationToken);
            }
            else
            {
                return await PutEmployeeInfoAsync_Private(client, nativeSiteId, data, cancellationToken);
            }
        }

        #region Public API

        /// <summary>
        /// The public GET request carries no site or user, so the reply is for whichever employee
        /// the client's session represents.
        /// </summary>
        private async Task<Result<PELDAVIKEmployeeInfoByHomeSite>> GetEmployeeInfoAsync_Public(ISiestaClient client, CancellationToken cancellationToken)
        {
            // The task is kept rather than awaited inline, because the builder takes the task
            // itself and reads its Result.
            var publicResponse = GetEmployeeInfoPublicApiAsync(client, cancellationToken);

            // Awaiting first means the builder's later .Result access finds the task already
            // finished and does not block. Any exception from the call surfaces here.
            await publicResponse;
            // The result's Object is never null after a successful reply; see the builder.
            return BuildEmployeeInfoResultFromPublicAPI(publicResponse);
        }

        /// <summary>
        /// Same await-then-build pattern as the employee info read, with a fresh
        /// EmploymentDetailsPublicApiRequest each time.
        /// </summary>
        private async Task<Result<PELDAVIKEmployeeDetailsByHomeSite>> GetEmploymentDataAsync_Public(ISiestaClient client, CancellationToken cancellationToken)
        {
            // The reply type EmploymentDetailsResponse here is the Public.Employee one, not the
            // private type of the same name used further down.
            var request = client.Get<Public.Employee.EmploymentDetailsResponse>(new Public.Employee.EmploymentDetailsPublicApiRequest(), cancellationToken);

            await request;
            return BuildEmployeeDataResultFromPublicAPI(request);
        }

        /// <summary>
        /// Only the fields listed below are sent. EmergencyContact*, SSN and Uri on data are not
        /// part of the public request.
        /// </summary>
        private async Task<Result<PELDAVIKEmployeeInfoByHomeSite>> PutEmployeeInfoAsync_Public(ISiestaClient client, PELDAVIKEmployeeInfoByHomeSite data, CancellationToken cancellationToken)
        {
            // Address and Notifications go through ConvertFromPrivateDTO, which builds new
            // My*Resource objects. The later sanitising therefore changes these copies, not
            // data.Address itself.
            var requestData = new Public.Employee.SaveEmployeeInformationRequest
            {
                EmployeeId = data.ID,
                LastName = data.LastName,
                MiddleName = data.MiddleName,
                FirstName = data.FirstName,
                NickName = data.NickName,
                Suffix = data.Suffix,
                BadgeNumber = data.BadgeNumber,
                Address = ConvertFromPrivateDTO(data.Address),
                HomePhone = data.HomePhone,
                WorkPhone = data.WorkPhone,
                CellPhone = data.CellPhone,
                Email = data.Email,
                BirthDate = data.BirthDate,
                Notifications = ConvertFromPrivateDTO(data.Notifications)
            };

            // Address may be null here, either when data.Address was null or after conversion;
            // SanitiseAddressData returns early in that case.
            SanitiseAddressData(requestData.Address);
            SanitiseEmployeeProfileData(requestData);

            // The request is sent only after both sanitise calls, so the body never carries the
            // original null strings for the covered fields.
            var response = client.Put<Public.Employee.EmployeeInformationResponse>(requestData, cancellationToken);

            await response;
            // The reply is mapped back by the same builder as the GET, so callers receive the
            // saved profile in the shared shape.
            return BuildEmployeeInfoResultFromPublicAPI(response);
        }

        /// <summary>
        /// Builds the Public Api for getting the employee information.
        /// </summary>
        /// <param name="client">The Siesta Client to use for the request.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The response from the Public Api.</returns>
        private Task<RestReply<Public.Employee.EmployeeInformationResponse>> GetEmployeeInfoPublicApiAsync(ISiestaClient client, CancellationToken cancellationToken)
        {
            // The request object carries no parameters, so every call asks for the same resource.
            var publicRequest = new Public.Employee.EmployeeInfoPublicApiRequest();

            return client.Get<Public.Employee.EmployeeInformationResponse>(publicRequest, cancellationToken);
        }

        /// <summary>
        /// Build up the "GetEmployeeInfoAysnc" result object based on the Public API we've provided.
        /// </summary>
        /// <param name="restReply">The Public Api task.</param>
        /// <returns>The result object.</returns>
        private Result<PELDAVIKEmployeeInfoByHomeSite> BuildEmployeeInfoResultFromPublicAPI(Task<RestReply<Public.Employee.EmployeeInformationResponse>> restReply)
        {
            // ConstructResultObject turns the finished reply into a Result, given the current
            // version. That Result is passed to the Result constructor, and its Object is replaced
            // below when the call succeeded.
            var result = new Result<PELDAVIKEmployeeInfoByHomeSite>(restReply.ConstructResultObject<PELDAVIKEmployeeInfoByHomeSite, Public.Employee.EmployeeInformationResponse>(_peldavikVersionService.Version));

            // On failure, whatever ConstructResultObject produced is returned untouched.
            if (result.Success)
            {
                // A successful reply without a data payload still yields an empty profile rather
                // than a null Object.
                var data = new PELDAVIKEmployeeInfoByHomeSite();

                // Each link is null-checked because a successful reply may still lack an Object or
                // its data.
                if (restReply?.Result?.Object?.data != null)
                {
                    var resource = restReply.Result.Object.data;

                    data.ID = resource.EmployeeId;
                    data.LastName = resource.LastName;
                    data.MiddleName = resource.MiddleName;
                    data.FirstName = resource.FirstName;
                    data.NickName = resource.NickName;
                    data.Suffix = resource.Suffix;
                    data.BadgeNumber = resource.BadgeNumber;
                    data.HomePhone = resource.HomePhone;
                    data.WorkPhone = resource.WorkPhone;
                    data.CellPhone = resource.CellPhone;
                    data.Email = resource.Email;
                    data.BirthDate = resource.BirthDate;

                    // Both nested conversions return null for a null input, so a profile without
                    // an address or notifications keeps those properties null.
                    data.Address = ConvertFromPublicDTO(resource.Address);
                    data.Notifications = ConvertFromPublicDTO(resource.Notifications);
                }
                
                // Assigned whether or not data was filled, so Success true always comes with a
                // non-null Object here.
                result.Object = data;
            }

            return result;
        }

        /// <summary>
        /// Build up the "GetEmploymentDataAsync" result object based on the Public API we've provided.
        /// </summary>
        /// <param name="request">The Siesta REST call.</param>
        /// <returns>The result object.</returns>
        private Result<PELDAVIKEmployeeDetailsByHomeSite> BuildEmployeeDataResultFromPublicAPI(Task<RestReply<Public.Employee.EmploymentDetailsResponse>> request)
        {
            // Unlike the info builder, the Result from ConstructResultObject is used directly,
            // without wrapping it in a new Result.
            var result = request.ConstructResultObject<PELDAVIKEmployeeDetailsByHomeSite, Public.Employee.EmploymentDetailsResponse>(_peldavikVersionService.Version);

            // If the reply succeeded but Object or data is null, the Object set by
            // ConstructResultObject is left as it is.
            if (result.Success && request.Result.Object != null && request.Result.Object.data != null)
            {
                var data = new PELDAVIKEmployeeDetailsByHomeSite();

                data.ID = request.Result.Object.data.EmployeeId;
                data.HireDate = request.Result.Object.data.HireDate;
                data.SeniorityDate = request.Result.Object.data.SeniorityDate;
                // Nullable flags become plain bools, with null read as false. For example,
                // IsActive null gives data.IsActive false.
                data.IsActive = request.Result.Object.data.IsActive.GetValueOrDefault();
                data.PayRate = request.Result.Object.data.PayRate;
                data.LastActivePayPeriodStart = request.Result.Object.data.LastActivePayPeriodStart;
                data.LastActivePayPeriodEnd = request.Result.Object.data.LastActivePayPeriodEnd;
                data.LastPunchedShiftDate = request.Result.Object.data.LastPunchedShiftDate;
                // IsSalaried and IsMinor follow the same rule, so an absent value is reported as
                // false rather than unknown.
                data.IsSalaried = request.Result.Object.data.IsSalaried.GetValueOrDefault();
                data.IsMinor = request.Result.Object.data.IsMinor.GetValueOrDefault();
                data.MinorRuleCode = request.Result.Object.data.MinorRuleCode;
                
                result.Object = data;
            }

            return result;
        }

        /// <summary>
        /// Sanitises certain string data fields to ensure they are set to empty rather than null.
        /// This will prevent any null reference exceptions on the PELDAVIK application side.
        /// </summary>
        /// <param name="address">The address resource containing the data to sanitise.</param>
        private void SanitiseAddressData(MyAddressResource address)
        {
            // A null address is allowed and left as null; only an existing object has its strings
            // replaced.
            if (address == null)
            {
                return;
            }

            // Each string property of the address is reassigned from ToEmptyIfNull, changing the
            // object in place.
            address.AddressLine1 = address.AddressLine1.ToEmptyIfNull();
            address.AddressLine2 = address.AddressLine2.ToEmptyIfNull();
            address.City = address.City.ToEmptyIfNull();
            address.ZipCode = address.ZipCode.ToEmptyIfNull();
            // Country and State are optional sub-objects. Their Code and Name are touched only
            // when the sub-object exists, and a missing one is not created.
            if (address.Country != null)
            {
                address.Country.Code = address.Country.Code.ToEmptyIfNull();
                address.Country.Name = address.Country.Name.ToEmptyIfNull();
            }
            if (address.State != null)
            {
                address.State.Code = address.State.Code.ToEmptyIfNull();
                address.State.Name = address.State.Name.ToEmptyIfNull();
            }
        }

        /// <summary>
        /// Sanitises and data fields in the employee profile request data structure needed by the PELDAVIK application.
        /// </summary>
        /// <param name="requestData">The data structure to sanitise.</param>
        private void SanitiseEmployeeProfileData(Public.Employee.SaveEmployeeInformationRequest requestData)
        {
            // Each listed string on the request is replaced in place. BirthDate and EmployeeId are
            // not touched, nor are the Address and Notifications objects.
            requestData.CellPhone = requestData.CellPhone.ToEmptyIfNull();
            requestData.HomePhone = requestData.HomePhone.ToEmptyIfNull();
            requestData.WorkPhone = requestData.WorkPhone.ToEmptyIfNull();
            requestData.Email = requestData.Email.ToEmptyIfNull();
            requestData.NickName = requestData.NickName.ToEmptyIfNull();
            requestData.Suffix = requestData.Suffix.ToEmptyIfNull();
            requestData.FirstName = requestData.FirstName.ToEmptyIfNull();
            requestData.MiddleName = requestData.MiddleName.ToEmptyIfNull();
            requestData.LastName = requestData.LastName.ToEmptyIfNull();
            requestData.Suffix = requestData.Suffix.ToEmptyIfNull();
            requestData.BadgeNumber = requestData.BadgeNumber.ToEmptyIfNull();
        }

        /// <summary>
        /// Converts an address DTO as received from a private API call to our Shared Model DTO used in the business logic layer.
        /// </summary>
        /// <param name="dto">The DTO to convert.</param>
        /// <returns>The converted DTO.</returns>
        private MyAddressResource ConvertFromPrivateDTO(PELDAVIKEmployeeInfoAddress dto)
        {
            // A null address maps to null, which the caller and SanitiseAddressData both accept.
            if (dto == null)
            {
                return null;
            }

            // IDs are carried across as AddressId, CountryId and StateId, so the receiving side
            // can match the existing records.
            var convertedDTO = new MyAddressResource
            {
                AddressId = dto.ID,
                AddressLine1 = dto.AddressLine1,
                AddressLine2 = dto.AddressLine2,
                City = dto.City,
                ZipCode = dto.ZipCode,
            };

            // Country and State are copied only when present, so a missing sub-object stays null
            // in the public resource.
            if (dto.Country != null)
            {
                convertedDTO.Country = new MyCountryResource
                {
                    CountryId = dto.Country.ID,
                    Name = dto.Country.Name,
                    Code = dto.Country.Code,
                };
            }

            if (dto.State != null)
            {
                convertedDTO.State = new MyStateResource
                {
                    StateId = dto.State.ID,
                    Name = dto.State.Name,
                    Code = dto.State.Code,
                };
            }

            return convertedDTO;
        }

        /// <summary>
        /// Converts an address DTO as received from a public API call to our Shared Model DTO used in the business logic layer.
        /// </summary>
        /// <param name="dto">The DTO to convert.</param>
        /// <returns>The converted DTO.</returns>
        private PELDAVIKEmployeeInfoAddress ConvertFromPublicDTO(MyAddressResource dto)
        {
            // This mirrors ConvertFromPrivateDTO in the other direction and is used when reading
            // public replies.
            if (dto == null)
            {
                return null;
            }

            var convertedDTO = new PELDAVIKEmployeeInfoAddress
            {
                ID = dto.AddressId,
                AddressLine1 = dto.AddressLine1,
                AddressLine2 = dto.AddressLine2,
                City = dto.City,
                ZipCode = dto.ZipCode
            };

            if (dto.Country != null)
            {
                convertedDTO.Country = new PELDAVIKEmployeeInfoCountry
                {
                    ID = dto.Country.CountryId,
                    Name = dto.Country.Name,
                    Code = dto.Country.Code,
                };
            }

            // The state is built as a PELDAVIKEmployeeInfoCountry, filled from StateId, Name and
            // Code.
            if (dto.State != null)
            {
                convertedDTO.State = new PELDAVIKEmployeeInfoCountry
                {
                    ID = dto.State.StateId,
                    Name = dto.State.Name,
                    Code = dto.State.Code,
                };
            }

            return convertedDTO;
        }

        /// <summary>
        /// Converts an Notification Preference DTO as received from a private API call to our Shared Model DTO used in the business logic layer.
        /// </summary>
        /// <param name="dto">The DTO to convert.</param>
        /// <returns>The converted DTO.</returns>
        private List<MyEmployeeNotificationPreferenceResource> ConvertFromPrivateDTO(IEnumerable<PELDAVIKEmployeeInfoNotifications> dto)
        {
            // A null list maps to null, while an empty list maps to an empty list.
            if (dto == null)
            {
                return null;
            }

            var convertedDTO = new List<MyEmployeeNotificationPreferenceResource>();

            // Order is kept: each preference becomes one item in the same position, with its
            // methods also in their original order.
            foreach (var entry in dto)
            {
                var convertedListItem = new MyEmployeeNotificationPreferenceResource();

                convertedListItem.NotificationPreferenceId = entry.ID;

                var convertedContactMethodList = new List<MyContactMethodPreferenceResource>();

                // entry.Methods is enumerated without a check, so every notification entry must
                // carry a non-null Methods collection.
                foreach (var notifyEntry in entry.Methods)
                {
                    var convertedEntry = new MyContactMethodPreferenceResource();

                    convertedEntry.ContactMethodPreferenceId = notifyEntry.ID;
                    convertedEntry.Selected = notifyEntry.Selected;

                    convertedContactMethodList.Add(convertedEntry);
                }

                convertedListItem.Methods = convertedContactMethodList;

                convertedDTO.Add(convertedListItem);
            }

            return convertedDTO;
        }

        /// <summary>
        /// Converts an Notification Preference DTO as received from a public API call to our Shared Model DTO used in the business logic layer.
        /// </summary>
        /// <param name="dto">The DTO to convert.</param>
        /// <returns>The converted DTO.</returns>
        private List<PELDAVIKEmployeeInfoNotifications> ConvertFromPublicDTO(IEnumerable<MyEmployeeNotificationPreferenceResource> dto)
        {
            // Same rules as the private-to-public notification conversion: null in gives null out,
            // and order is kept.
            if (dto == null)
            {
                return null;
            }

            var convertedDTO = new List<PELDAVIKEmployeeInfoNotifications>();

            foreach (var entry in dto)
            {
                var convertedListItem = new PELDAVIKEmployeeInfoNotifications();

                convertedListItem.ID = entry.NotificationPreferenceId;

                // Methods is created before the loop and filled through the item's own property. A
                // preference without methods therefore still gets an empty list.
                convertedListItem.Methods = new List<PELDAVIKEmployeeInfoNotificationEntry>();

                // As in the other direction, each entry's Methods must not be null.
                foreach (var notifyEntry in entry.Methods)
                {
                    var convertedEntry = new PELDAVIKEmployeeInfoNotificationEntry();

                    convertedEntry.ID = notifyEntry.ContactMethodPreferenceId;
                    convertedEntry.Selected = notifyEntry.Selected;

                    convertedListItem.Methods.Add(convertedEntry);
                }

                convertedDTO.Add(convertedListItem);
            }

            return convertedDTO;
        }
        #endregion

        #region Private API
        /// <summary>
        /// The switch matches exact enum members, so any version other than _2012_1 and _2018_2,
        /// including those after _2018_2, goes to the default branch.
        /// </summary>
        private async Task<Result<PELDAVIKEmployeeInfoByHomeSite>> GetEmployeeInfoAsync_Private(ISiestaClient client, string nativeSiteId, CancellationToken cancellationToken, string username = null)
        {
            switch (_peldavikVersionService.Version)
            {
                // _2012_1 reads the employee out of a list and needs the username to find it.
                case PELDAVIKVersion._2012_1:
                    return await GetEmployeeInfo2012Async(client, nativeSiteId, username, cancellationToken);
                // The _2018_2 read uses its own response type, which is then mapped into the
                // common model.
                case PELDAVIKVersion._2018_2:
                    var result = await GetEmployeeInfo2018_2Async(client, nativeSiteId, cancellationToken);
                    // The Result constructor copies the typed result's outcome, and Object is
                    // replaced by the converted profile. A null data object stays null through
                    // ConvertFrom2018_2DTO.
                    return new Result<PELDAVIKEmployeeInfoByHomeSite>(result) { Object = ConvertFrom2018_2DTO(result.Object) };
                // All remaining private versions use the generic private request and builder.
                default:
                    var response = GetEmployeeInfoPrivateApiAsync(client, nativeSiteId, cancellationToken);

                    await response;
                    return BuildEmployeeInfoResultFromPrivateAPI(response);
            }
        }

        /// <summary>
        /// The site is sent as siteId. Unlike the info read, no version-specific variant exists
        /// here.
        /// </summary>
        private async Task<Result<PELDAVIKEmployeeDetailsByHomeSite>> GetEmploymentDataAsync_Private(ISiestaClient client, string nativeSiteId, CancellationToken cancellationToken)
        {
            // Built from the private EmploymentDetailsRequest and EmploymentDetailsResponse types,
            // not the Public.Employee ones.
            var request = client.Get<EmploymentDetailsResponse>(new EmploymentDetailsRequest { siteId = nativeSiteId }, cancellationToken);

            await request;
            return BuildEmployeeDataResultFromPrivateAPI(request);
        }

        /// <summary>
        /// The write path splits at _2018_2 using &gt;=. Any version from _2018_2 up to below
        /// _2022_1 writes with the V20182 request, even though reads for versions after _2018_2 use
        /// the default branch.
        /// </summary>
        private async Task<Result<PELDAVIKEmployeeInfoByHomeSite>> PutEmployeeInfoAsync_Private(ISiestaClient client, string nativeSiteId, PELDAVIKEmployeeInfoByHomeSite data, CancellationToken cancellationToken)
        {
            // Versions from _2018_2 up use a request without emergency contact and SSN fields.
            if (_peldavikVersionService.Version >= PELDAVIKVersion._2018_2)
            {
                // The shared model's values are assigned directly, with Address and Notifications
                // passed as they are rather than converted.
                var requestData = new SaveEmployeeInformationRequestV20182 { siteId = nativeSiteId, Address = data.Address, BadgeNumber = data.BadgeNumber, BirthDate = data.BirthDate, CellPhone = data.CellPhone, Email = data.Email, FirstName = data.FirstName, HomePhone = data.HomePhone, ID = data.ID, LastName = data.LastName, MiddleName = data.MiddleName, NickName = data.NickName, Notifications = data.Notifications, Suffix = data.Suffix, Uri = data.Uri, WorkPhone = data.WorkPhone };

                // Sanitising happens on requestData before the Put, so nulls in the covered
                // strings are sent as empty.
                SanitiseAddressData(requestData.Address);
                SanitiseEmployeeProfileDataV20182(requestData);

                var request = client.Put<EmployeeInformationResponseV20182>(requestData, cancellationToken);

                await request;

                // The V20182 reply is mapped back with ConvertFrom2018_2DTO, so the caller gets
                // the common model.
                var result = request.ConstructResultObject<PELDAVIKEmployeeInfoByHomeSite, EmployeeInformationResponseV20182>(_peldavikVersionService.Version);

                // If data is missing in a successful reply, the Object set by
                // ConstructResultObject is kept.
                if (result.Success && request.Result.Object != null && request.Result.Object.data != null)
                {
                    result.Object = ConvertFrom2018_2DTO(request.Result.Object.data);
                }

                return result;
            }
            else
            {
                // The older request also carries EmergencyContactName, EmergencyContactPhone,
                // EmergencyContactRelationship and SSN, and the matching sanitiser covers those
                // too.
                var requestData = new SaveEmployeeInformationRequest { siteId = nativeSiteId, Address = data.Address, BadgeNumber = data.BadgeNumber, BirthDate = data.BirthDate, CellPhone = data.CellPhone, Email = data.Email, EmergencyContactName = data.EmergencyContactName, EmergencyContactPhone = data.EmergencyContactPhone, EmergencyContactRelationship = data.EmergencyContactRelationship, FirstName = data.FirstName, HomePhone = data.HomePhone, ID = data.ID, LastName = data.LastName, MiddleName = data.MiddleName, NickName = data.NickName, Notifications = data.Notifications, SSN = data.SSN, Suffix = data.Suffix, Uri = data.Uri, WorkPhone = data.WorkPhone };

                SanitiseAddressData(requestData.Address);
                SanitiseEmployeeProfileData(requestData);

                var response = client.Put<EmployeeInformationResponse>(requestData, cancellationToken);

                await response;

                // The reply's data is already the common model type, so no conversion is needed on
                // this branch.
                var result = response.ConstructResultObject<PELDAVIKEmployeeInfoByHomeSite, EmployeeInformationResponse>(_peldavikVersionService.Version);

                if (result.Success && response.Result.Object != null && response.Result.Object.data != null)
                {
                    result.Object = response.Result.Object.data;
                }

                return result;
            }
        }

        /// <summary>
        /// Gets the full employee info for the current employee in the Private API for PELDAVIK 2012 R1.
        /// </summary>
        /// <param name="client">The Siesta Client to use for the request.</param>
        /// <param name="nativeSiteId">The native site ID to match against.</param>
        /// <param name="username">The currently logged in PELDAVIK users username.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>A <see cref="Result{PELDAVIKEmployeeInfoByHomeSite}"/> representing the full employee info for the current user.</returns>
        private async Task<Result<PELDAVIKEmployeeInfoByHomeSite>> GetEmployeeInfo2012Async(ISiestaClient client, string nativeSiteId, string username, CancellationToken cancellationToken)
        {
            // This Result is returned as first created on every failure path below, with Success
            // left unset.
            var result = new Result<PELDAVIKEmployeeInfoByHomeSite>();

            // The first character of the username is dropped before matching. For example,
            // "E12345" becomes "12345", while a one-character or null username is kept as is.
            if (username?.Length > 1)
            {
                username = username.Substring(1);
            }

            // A POST with only the site returns a list of employee records, which is filtered
            // locally rather than on the server.
            var response = await client.Post<EmployeeInformationResponseV2012>(new EmployeeInformationRequestV2012 { siteId = nativeSiteId }, cancellationToken);

            // A failed call or an empty body returns the unset result instead of throwing.
            if (!response.Success || response.Object == null)
            {
                return result;
            }

            // The trimmed username is compared with BadgeNumber by exact, case-sensitive string
            // equality. If several records match, the first one in the reply order wins.
            var data = response.Object.data?.FirstOrDefault(x => x.BadgeNumber == username);

            if (data == null)
            {
                return result;
            }

            // Success is set by hand because this path builds its Result without
            // ConstructResultObject.
            result.Object = data;
            result.Success = true;

            return result;
        }

        /// <summary>
        /// Gets the full employee info for the current employee in the Private API for PELDAVIK 2018.2 and beyond.
        /// </summary>
        /// <param name="client">The Siesta Client to use for the request.</param>
        /// <param name="siteId">The native site ID to match against.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>A <see cref="Result{PELDAVIKEmployeeInfoByHomeSiteRequestV20182}"/> representing the full employee info for the current user.</returns>
        private async Task<Result<PELDAVIKEmployeeInfoByHomeSiteRequestV20182>> GetEmployeeInfo2018_2Async(ISiestaClient client, string siteId, CancellationToken cancellationToken)
        {
            // The same EmployeeInformationRequest as the default private path is sent, with
            // ZeroId, but the reply is read as the V20182 response type.
            var request = client.Get<EmployeeInformationResponseV20182>(new EmployeeInformationRequest { siteId = siteId, id = ZeroId }, cancellationToken);

            await request;
            // The result is typed to the V20182 model, and the caller converts it into the common
            // model.
            var result = request.ConstructResultObject<PELDAVIKEmployeeInfoByHomeSiteRequestV20182, EmployeeInformationResponseV20182>(_peldavikVersionService.Version);

            if (result.Success && request.Result.Object != null && request.Result.Object.data != null)
            {
                result.Object = request.Result.Object.data;
            }

            return result;
        }

        /// <summary>
        /// Builds the Private Api for getting the employee information.
        /// </summary>
        /// <param name="client">The Siesta Client to use for the request.</param>
        /// <param name="nativeSiteId">The native site ID to match against.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <returns>The response from the Private Api.</returns>
        private Task<RestReply<EmployeeInformationResponse>> GetEmployeeInfoPrivateApiAsync(ISiestaClient client, string nativeSiteId, CancellationToken cancellationToken)
        {
            // The task is returned without awaiting, so the caller must await it before the
            // builder reads its Result.
            var privateRequest = new EmployeeInformationRequest { siteId = nativeSiteId, id = ZeroId };
            
            return client.Get<EmployeeInformationResponse>(privateRequest, cancellationToken);
        }

        /// <summary>
        /// Build up the "GetEmployeeInfoAysnc" result object based on the Private API we've provided.
        /// </summary>
        /// <param name="restReply">The Private Api task.</param>
        /// <returns>The result object.</returns>
        private Result<PELDAVIKEmployeeInfoByHomeSite> BuildEmployeeInfoResultFromPrivateAPI(Task<RestReply<EmployeeInformationResponse>> restReply)
        {
            // An empty body leaves Object null, which ConstructResultObject cannot read.
            if (restReply.Result.Success && restReply.Result.Object == null)
            {
                return new Result<PELDAVIKEmployeeInfoByHomeSite> { Success = true, Object = new PELDAVIKEmployeeInfoByHomeSite() };
            }

            // This is reached when the call failed or the body has an Object.
            // ConstructResultObject then decides Success.
            var result = new Result<PELDAVIKEmployeeInfoByHomeSite>(restReply.ConstructResultObject<PELDAVIKEmployeeInfoByHomeSite, EmployeeInformationResponse>(_peldavikVersionService.Version));

            // On failure, the Result from ConstructResultObject is returned as built.
            if (result.Success)
            {
                // A successful reply whose data is null still gives an empty profile, matching the
                // public builder.
                result.Object = restReply.Result.Object.data ?? new PELDAVIKEmployeeInfoByHomeSite();
            }

            return result;
        }

        /// <summary>
        /// Build up the "GetEmploymentDataAsync" result object based on the Private API we've provided.
        /// </summary>
        /// <param name="request">The Siesta REST request.</param>
        /// <returns>The result object.</returns>
        private Result<PELDAVIKEmployeeDetailsByHomeSite> BuildEmployeeDataResultFromPrivateAPI(Task<RestReply<EmploymentDetailsResponse>> request)
        {
            // If the task's RestReply is null, the method returns null instead of a Result, so
            // GetEmploymentDataAsync can complete with null on versions below _2022_1.
            if (request.Result == null)
            {
                return null;
            }

            // The caller awaits the task before calling here, so reading its Result does not
            // block.
            var result = request.ConstructResultObject<PELDAVIKEmployeeDetailsByHomeSite, EmploymentDetailsResponse>(_peldavikVersionService.Version);

            // The private data is already the shared model, so it is assigned without mapping.
            if (result.Success && request.Result.Object != null && request.Result.Object.data != null)
            {
                result.Object = request.Result.Object.data;
            }

            return result;
        }

        /// <summary>
        /// Sanitises certain string data fields to ensure they are set to empty rather than null.
        /// This will prevent any null reference exceptions on the PELDAVIK application side.
        /// </summary>
        /// <param name="address">The address resource containing the data to sanitise.</param>
        private void SanitiseAddressData(PELDAVIKEmployeeInfoAddress address)
        {
            // This is the private-model counterpart of the MyAddressResource overload, with the
            // same null and sub-object rules.
            if (address == null)
            {
                return;
            }

            address.AddressLine1 = address.AddressLine1.ToEmptyIfNull();
            address.AddressLine2 = address.AddressLine2.ToEmptyIfNull();
            address.City = address.City.ToEmptyIfNull();
            address.ZipCode = address.ZipCode.ToEmptyIfNull();
            if (address.Country != null)
            {
                address.Country.Code = address.Country.Code.ToEmptyIfNull();
                address.Country.Name = address.Country.Name.ToEmptyIfNull();
            }
            if (address.State != null)
            {
                address.State.Code = address.State.Code.ToEmptyIfNull();
                address.State.Name = address.State.Name.ToEmptyIfNull();
            }
        }

        /// <summary>
        /// Sanitises and data fields in the employee profile request data structure needed by the PELDAVIK application.
        /// </summary>
        /// <param name="requestData">The data structure to sanitise.</param>
        private void SanitiseEmployeeProfileData(SaveEmployeeInformationRequest requestData)
        {
            // This covers the older request shape, including the emergency contact and SSN strings
            // that the V20182 and public variants lack.
            requestData.CellPhone = requestData.CellPhone.ToEmptyIfNull();
            requestData.HomePhone = requestData.HomePhone.ToEmptyIfNull();
            requestData.WorkPhone = requestData.WorkPhone.ToEmptyIfNull();
            requestData.Email = requestData.Email.ToEmptyIfNull();
            requestData.NickName = requestData.NickName.ToEmptyIfNull();
            requestData.Suffix = requestData.Suffix.ToEmptyIfNull();
            requestData.EmergencyContactName = requestData.EmergencyContactName.ToEmptyIfNull();
            requestData.EmergencyContactPhone = requestData.EmergencyContactPhone.ToEmptyIfNull();
            requestData.EmergencyContactRelationship = requestData.EmergencyContactRelationship.ToEmptyIfNull();
            requestData.FirstName = requestData.FirstName.ToEmptyIfNull();
            requestData.MiddleName = requestData.MiddleName.ToEmptyIfNull();
            requestData.LastName = requestData.LastName.ToEmptyIfNull();
            requestData.Suffix = requestData.Suffix.ToEmptyIfNull();
            requestData.SSN = requestData.SSN.ToEmptyIfNull();
            requestData.BadgeNumber = requestData.BadgeNumber.ToEmptyIfNull();
        }

        /// <summary>
        /// Sanitises and data fields in the employee profile request data structure needed by the PELDAVIK application.
        /// </summary>
        /// <param name="requestData">The data structure to sanitise.</param>
        private void SanitiseEmployeeProfileDataV20182(SaveEmployeeInformationRequestV20182 requestData)
        {
            // Used only on the _2018_2-and-later private write, whose request has no emergency
            // contact or SSN fields.
            requestData.CellPhone = requestData.CellPhone.ToEmptyIfNull();
            requestData.HomePhone = requestData.HomePhone.ToEmptyIfNull();
            requestData.WorkPhone = requestData.WorkPhone.ToEmptyIfNull();
            requestData.Email = requestData.Email.ToEmptyIfNull();
            requestData.NickName = requestData.NickName.ToEmptyIfNull();
            requestData.Suffix = requestData.Suffix.ToEmptyIfNull();
            requestData.FirstName = requestData.FirstName.ToEmptyIfNull();
            requestData.MiddleName = requestData.MiddleName.ToEmptyIfNull();
            requestData.LastName = requestData.LastName.ToEmptyIfNull();
            requestData.Suffix = requestData.Suffix.ToEmptyIfNull();
            requestData.BadgeNumber = requestData.BadgeNumber.ToEmptyIfNull();
        }

        /// <summary>
        /// Only the fields that exist on the V20182 model are carried over. Properties that the
        /// common model alone has stay at their defaults.
        /// </summary>
        private PELDAVIKEmployeeInfoByHomeSite ConvertFrom2018_2DTO(PELDAVIKEmployeeInfoByHomeSiteRequestV20182 dto)
        {
            if (dto == null)
            {
                return null;
            }

            // Address and Notifications are assigned directly, since both models use the same
            // private types for them.
            return new PELDAVIKEmployeeInfoByHomeSite
            {
                Address = dto.Address,
                BadgeNumber = dto.BadgeNumber,
                BirthDate = dto.BirthDate,
                CellPhone = dto.CellPhone,
                Email = dto.Email,
                FirstName = dto.FirstName,
                HomePhone = dto.HomePhone,
                ID = dto.ID,
                LastName = dto.LastName,
                MiddleName = dto.MiddleName,
                NickName = dto.NickName,
                Notifications = dto.Notifications,
                Suffix = dto.Suffix,
                Uri = dto.Uri,
                WorkPhone = dto.WorkPhone
            };
        }
        #endregion
    }
}
