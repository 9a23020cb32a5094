/*
 * Builds the employee profile screens of the ESS app and saves edits back to the server.
 * GetReadOnlyData fetches employment details and employee info for a site. When both succeed, it
 * caches them with the site id in instance fields and turns them into localised sections of
 * name/value entries. GetEditData, UpdateEntry, UpdateNotifications and the notification list
 * getters all read or change that cached employee record, so a successful GetReadOnlyData must
 * come first. OnSave then sends the changed record to the cached site. The server version and a
 * configuration flag decide which sections and fields appear, and failed saves become localised
 * messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Shared.Models.Employee;
using Siesta;
using CalnoTec.Core.Common;
using CalnoTec.Core.ESS.Helpers;
using CalnoTec.Core.ESS.Models;
using CalnoTec.Core.Services;
using CalnoTec.Core.Services.Abstract;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Enums;
using CalnoTec.Core.Models;

namespace CalnoTec.Core.ESS.Services
{
    /// <summary>
    /// api coordinator which handles calls to the ESS API
    /// for getting and updating employee profile
    /// </summary>
    [ConsortiumService]
    public class MyProfileService : PELDAVIKService, IMyProfileService
    {
        /// <summary>
        /// Passed into every employee info service call; this class makes no requests with it
        /// directly.
        /// </summary>
        private readonly ISiestaClient _client;
        private readonly IESSConfigurationService _essConfig;
        /// <summary>
        /// Supplies every label and display string. It is also asked for the key "dd/MM/yyyy", so
        /// the date pattern itself comes from the localised strings.
        /// </summary>
        private readonly IStringService _localiser;
        private readonly ICurrencyConverterService _currencyConverter;
        /// <summary>
        /// Read on every section build. Versions below V8 add the SSN row and the emergency contact
        /// section.
        /// </summary>
        private readonly IJDAVersionService _peldavikVersionService;
        private readonly IJDAEmployeeInfoService _peldaVikEmployeeInfoService;

        /// <summary>
        /// Employee record from the last successful load. The edit methods change this same
        /// instance in place, and OnSave sends it, so edits build up across calls until the next
        /// successful load replaces it.
        /// </summary>
        private PELDAVIKEmployeeInfoByHomeSite m_employeeData;
        /// <summary>
        /// Employment details cached together with m_employeeData and replaced at the same moment.
        /// </summary>
        private PELDAVIKEmployeeDetailsByHomeSite m_employmentData;
        /// <summary>
        /// Site the cached data came from. It is set only when the load returned sections, which
        /// happens exactly when both cached objects were replaced, so OnSave writes back to the
        /// matching site.
        /// </summary>
        private string m_siteId;

        /// <summary>
        /// Notification IDs as the server names them. They are used to find the notification in the
        /// cached record and to build the pickup and changed option lists.
        /// </summary>
        private const string ShiftPickupId = "ShiftPickup";
        private const string ShiftChangedId = "ShiftChanged";

        /// <summary>
        /// Only stores dependencies and loads nothing. Members that depend on the cached record
        /// need GetReadOnlyData to have run first.
        /// </summary>
        public MyProfileService(ISiestaClient client,
                                IESSConfigurationService essConfig,
                                IStringService localiser,
                                IESSCurrencyConverterService currencyConverter,
                                IJDAVersionService peldavikVersionService,
                                IJDAEmployeeInfoService peldaVikEmployeeInfoService)
        {
            _client = client;
            _essConfig = essConfig;
            _localiser = localiser;
            _currencyConverter = currencyConverter;
            _peldavikVersionService = peldavikVersionService;
            _peldaVikEmployeeInfoService = peldaVikEmployeeInfoService;
        }

        /// <summary>
        /// Gets the employee profile.
        /// </summary>
        /// <returns>The employee profile.</returns>
        /// <param name="siteId">Site identifier.</param>
        /// <param name="ct">CancellationToken</param>
        public async Task<List<MyProfileSection>> GetReadOnlyData(string siteId, CancellationToken ct)
        {
            // Employment details are awaited before employee info is requested, so the two
            // requests run one after the other.
            var employmentData = await GetEmploymentData(siteId, ct).ConfigureAwait(false);

            var employeeData = await _peldaVikEmployeeInfoService.GetEmployeeInfoAsync(_client, siteId, ct);

            // Cancellation is checked only after both requests finish. Returning null here leaves
            // any earlier cached data and site id as they were, so callers must read null as "no
            // result" rather than as an empty profile.
            if (ct.IsCancellationRequested)
            {
                return null;
            }

            // Returns null if either result is missing or failed. Otherwise it caches both objects
            // as a side effect before building the list.
            var sections = GenerateMyProfileReadOnlyData(employeeData, employmentData);

            // A non-null list means the cache now holds this site's data, so the site id is
            // recorded to match. An empty list still counts as success.
            if (sections != null)
            {
                m_siteId = siteId;
            }

            return sections;
        }

        /// <summary>
        /// Gets the employee profile edit data (previous called data for edition is retreived so no need to call again in this scenario).
        /// </summary>
        /// <returns>The employee profile.</returns>
        public List<MyProfileSection> GetEditData() => GenerateMyProfileEditData(m_employeeData, m_employmentData);

        /// <summary>
        /// Sends the cached record, with any changes from UpdateEntry and UpdateNotifications, to
        /// the site of the last successful load. It passes no cancellation and reports the outcome
        /// only through the callbacks, either of which may be null.
        /// </summary>
        public async Task OnSave(Action onSaveComplete, Action<string> onError)
        {
            var result = await _peldaVikEmployeeInfoService.PutEmployeeInfoAsync(_client, m_siteId, m_employeeData, CancellationToken.None);

            if (result.Success)
            {
                onSaveComplete?.Invoke();
            }
            else
            {
                // The server's error code and dev message details pick a localised text; see
                // GetErrorMessage.
                var errorMessage = GetErrorMessage(result.DevMessage, result.ErrorCode);
                onError?.Invoke(errorMessage);
            }
        }
        /// <summary>
        /// Gets the employment data.
        /// </summary>
        /// <returns>The employment data.</returns>
        /// <param name="siteId">Site identifier.</param>
        /// <param name="ct">CancellationToken</param>
        private async Task<Result<PELDAVIKEmployeeDetailsByHomeSite>> GetEmploymentData(string siteId, CancellationToken ct)
        {
            // Thin wrapper so the employment call has its own named step in GetReadOnlyData.
            return await _peldaVikEmployeeInfoService.GetEmploymentDataAsync(_client, siteId, ct);
        }

        /// <summary>
        /// Produces the read-only sections in a fixed order: information, emergency contact (below
        /// V8 only), notifications, then employment details. The validity check runs before the
        /// cache is touched, so a failed load keeps the previous cache. After it, the method always
        /// returns a list, which may be empty if every section is null.
        /// </summary>
        private List<MyProfileSection> GenerateMyProfileReadOnlyData(Result<PELDAVIKEmployeeInfoByHomeSite> employeeData, Result<PELDAVIKEmployeeDetailsByHomeSite> employmentData)
        {
            var list = new List<MyProfileSection>();

            if (!employeeData.IsResultValidAndSuccesful() || !employmentData.IsResultValidAndSuccesful())
            {
                return null;
            }

            // Caching happens here, so GetEditData, UpdateEntry and OnSave work on these exact
            // objects afterwards.
            m_employeeData = employeeData.Object;
            m_employmentData = employmentData.Object;

            var myProfileInfoSection = GenerateEmployeeInformationSection(m_employeeData);

            if (myProfileInfoSection != null)
            {
                list.Add(myProfileInfoSection);
            }

            if (_peldavikVersionService.Version < PELDAVIKVersion.V8)
            {
                var emergencyContactSection = GenerateEmergencyContactSection(m_employeeData);

                if (emergencyContactSection != null)
                {
                    list.Add(emergencyContactSection);
                }
            }

            var notificationsSection = GenerateEmployeeNotificationsSection(m_employeeData);

            if (notificationsSection != null)
            {
                list.Add(notificationsSection);
            }

            var employmentSection = GenerateEmploymentDetailsSection(m_employmentData);

            if (employmentSection != null)
            {
                list.Add(employmentSection);
            }

            return list;
        }

        /// <summary>
        /// Lists personal details for display. The SSN row is added only below V8. Every entry
        /// whose value is null, empty or whitespace is then removed, so the section shows only
        /// filled-in fields and is null when nothing remains.
        /// </summary>
        private MyProfileSection GenerateEmployeeInformationSection(PELDAVIKEmployeeInfoByHomeSite employeeData)
        {
            if (employeeData == null)
            {
                return null;
            }

            var entries = new List<MyProfileEntry>
            {
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_fullname"),
                    Value = employeeData.Fullname
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_nickname"),
                    Value = employeeData.NickName
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_address"),
                    Value = MyProfileHelper.GetAddressString(employeeData.Address)
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_country"),
                    Value = employeeData.Address?.Country.Name
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_home_phone"),
                    Value = employeeData.HomePhone
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_work_phone"),
                    Value = employeeData.WorkPhone
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_cell_phone"),
                    Value = employeeData.CellPhone
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_email"),
                    Value = employeeData.Email
                }
            };
            
            if (_peldavikVersionService.Version < PELDAVIKVersion.V8)
            {
                entries.Add(new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_ssn"),
                    Value = employeeData.SSN
                });
            }

            // The birth date uses the pattern returned by the localiser for the key "dd/MM/yyyy",
            // so translations can reorder it. A missing date gives null, and the filter below
            // drops the row.
            entries.Add(new MyProfileEntry
            {
                Name = _localiser.Get("my_profile_birthdate"),
                Value = employeeData.BirthDate?.ToString(_localiser.Get("dd/MM/yyyy"))
            });

            // For example, if only Fullname and Email are set, the section keeps just those two
            // rows, in the order they were listed.
            entries = entries.Where(x => !string.IsNullOrWhiteSpace(x.Value)).ToList();

            if (!entries.Any())
            {
                return null;
            }

            return new MyProfileSection
            {
                Name = _localiser.Get("my_profile_employee_information"),
                Items = entries
            };
        }

        /// <summary>
        /// Repeats the caller's version gate, so this returns null at V8 or later wherever it is
        /// called from. Blank contact values are filtered out just as in the information section.
        /// </summary>
        private MyProfileSection GenerateEmergencyContactSection(PELDAVIKEmployeeInfoByHomeSite employeeData)
        {
            if (employeeData == null || _peldavikVersionService.Version >= PELDAVIKVersion.V8)
            {
                return null;
            }

            var entries = new List<MyProfileEntry>
            {
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_name"),
                    Value = employeeData.EmergencyContactName
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_phone_number"),
                    Value = employeeData.EmergencyContactPhone
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_relationship"),
                    Value = MyProfileHelper.GetEmergencyContactRelationshipString(employeeData.EmergencyContactRelationship, _localiser)
                },
            };

            entries = entries.Where(x => !string.IsNullOrWhiteSpace(x.Value)).ToList();

            if (!entries.Any())
            {
                return null;
            }

            return new MyProfileSection
            {
                Name = _localiser.Get("my_profile_emergency_contact"),
                Items = entries
            };
        }

        /// <summary>
        /// Makes one row per notification. The title comes from the notification ID. The value
        /// lists the selected methods, or gives the localised "none" text when no method is
        /// selected, so the closing filter only drops rows whose translated text is blank.
        /// </summary>
        private MyProfileSection GenerateEmployeeNotificationsSection(PELDAVIKEmployeeInfoByHomeSite employeeData)
        {
            if (employeeData == null || employeeData.Notifications == null)
            {
                return null;
            }

            var entries = new List<MyProfileEntry>();

            foreach (var notification in employeeData.Notifications)
            {
                string value = string.Empty;
                if (notification.Methods.Any(x => x.Selected))
                {
                    // Only selected methods are joined, in their list order, each translated by
                    // GetNotificationString. For example, methods A (selected), B (not selected)
                    // and C (selected) give "A, C".
                    value = string.Join(", ", notification.Methods.Where(x => x.Selected).Select(x => MyProfileHelper.GetNotificationString(x.ID, _localiser)));
                }
                else
                {
                   value = _localiser.Get("my_profile_notification_none");
                }

                entries.Add(new MyProfileEntry()
                {
                    Name = MyProfileHelper.GetNotificationTitleString(notification.ID, _localiser),
                    Value = value
                });
            }

            entries = entries.Where(x => !string.IsNullOrWhiteSpace(x.Value)).ToList();

            if (!entries.Any())
            {
                return null;
            }

            return new MyProfileSection
            {
                Name = _localiser.Get("my_profile_employee_notifications"),
                Items = entries
            };
        }

        /// <summary>
        /// Status always produces active or inactive text, so this section is empty only if those
        /// strings are blank. All dates share one pattern fetched once from the localiser.
        /// </summary>
        private MyProfileSection GenerateEmploymentDetailsSection(PELDAVIKEmployeeDetailsByHomeSite employmentData)
        {
            if (employmentData == null)
            {
                return null;
            }

            var dateFormat = _localiser.Get("dd/MM/yyyy");

            var entries = new List<MyProfileEntry>
            {
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_status"),
                    Value = employmentData.IsActive? _localiser.Get("my_profile_active") : _localiser.Get("my_profile_inactive")
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_hired"),
                    Value = employmentData.HireDate?.ToString(dateFormat)
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_seniority"),
                    Value = employmentData.SeniorityDate?.ToString(dateFormat)
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_pay_rate"),
                    Value = _currencyConverter.Convert(employmentData.PayRate, null)
                }
            };

            // The pay period row appears when either end is known. A missing end prints as
            // nothing, so a known start with no end gives the start text followed by " - ". That
            // value is never blank, so the filter keeps it.
            if (employmentData.LastActivePayPeriodStart != null || employmentData.LastActivePayPeriodEnd != null)
            {
                entries.Add(new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_last_active_pay_period"),
                    Value = $"{employmentData.LastActivePayPeriodStart?.ToString(dateFormat)} - {employmentData.LastActivePayPeriodEnd?.ToString(dateFormat)}"
                });
            }

            entries.Add(new MyProfileEntry
            {
                Name = _localiser.Get("my_profile_last_punch_date"),
                Value = employmentData.LastPunchedShiftDate?.ToString(dateFormat)
            });

            entries = entries.Where(x => !string.IsNullOrWhiteSpace(x.Value)).ToList();

            if (!entries.Any())
            {
                return null;
            }

            return new MyProfileSection
            {
                Name = _localiser.Get("my_profile_employment_details"),
                Items = entries
            };
        }

        /// <summary>
        /// Builds the editable sections from the cached record: information, then emergency contact
        /// only when profile fields are enabled and the version is below V8, then notifications.
        /// There is no employment section and no blank-value filtering, so empty fields stay
        /// visible for editing. The result is never null, but may be empty.
        /// </summary>
        private List<MyProfileSection> GenerateMyProfileEditData(PELDAVIKEmployeeInfoByHomeSite employeeData, PELDAVIKEmployeeDetailsByHomeSite employmentData)
        {
            var list = new List<MyProfileSection>();

            var myProfileInfoSection = GenerateEditEmployeeInformationSection(employeeData);

            if (myProfileInfoSection != null)
            {
                list.Add(myProfileInfoSection);
            }

            if (!_essConfig.DisableProfileFields && _peldavikVersionService.Version < PELDAVIKVersion.V8)
            {
                // Reads the cached field directly. When called from GetEditData, this is the same
                // object as the employeeData parameter.
                var emergencyContactSection = GenerateEditEmergencyContactSection(m_employeeData);

                if (emergencyContactSection != null)
                {
                    list.Add(emergencyContactSection);
                }
            }

            var notificationsSection = GenerateEditEmployeeNotificationsSection(m_employeeData);

            if (notificationsSection != null)
            {
                list.Add(notificationsSection);
            }

            return list;
        }
        /// <summary>
        /// Name rows carry no Field assignment, so they keep that property's default value. Only
        /// entries whose Field matches a case in UpdateEntry are written back.
        /// </summary>
        private MyProfileSection GenerateEditEmployeeInformationSection(PELDAVIKEmployeeInfoByHomeSite employeeData)
        {
            if (employeeData == null)
            {
                return null;
            }

            var entries = new List<MyProfileEntry>
            {
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_first_name"),
                    Value = employeeData.FirstName
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_middle_name"),
                    Value = employeeData.MiddleName
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_last_name"),
                    Value = employeeData.LastName
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_suffix"),
                    Value = employeeData.Suffix
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_nickname"),
                    Value = employeeData.NickName
                },
            };

            // When profile fields are disabled, the whole address block is left out. This block
            // reads Address, Address.Country and Address.State directly. The country and state
            // rows have no Field, so UpdateEntry has no case for them.
            if (!_essConfig.DisableProfileFields)
            {
                entries.AddRange(new List<MyProfileEntry>
                {
                    new MyProfileEntry
                    {
                        Name = _localiser.Get("my_profile_country"),
                        Value = employeeData.Address.Country.Name
                    },
                    new MyProfileEntry
                    {
                        Name = _localiser.Get("my_profile_address"),
                        Value = employeeData.Address.AddressLine1,
                        Field = MyProfileField.Address
                    },
                    new MyProfileEntry
                    {
                        Name = _localiser.Get("my_profile_address_line_2"),
                        Value = employeeData.Address.AddressLine2,
                        Field = MyProfileField.AddressLine2
                    },
                    new MyProfileEntry
                    {
                        Name = _localiser.Get("my_profile_city"),
                        Value = employeeData.Address.City,
                        Field = MyProfileField.City
                    },
                    new MyProfileEntry
                    {
                        Name = _localiser.Get("my_profile_state"),
                        Value = employeeData.Address.State.Name
                    },
                    new MyProfileEntry
                    {
                        Name = _localiser.Get("my_profile_postal_code"),
                        Value = employeeData.Address.ZipCode,
                        Field = MyProfileField.PostalCode
                    }
                });
            }

            // The four contact rows are always editable, whatever the configuration flag says.
            // Each one's Field maps to a direct property assignment in UpdateEntry.
            entries.AddRange(new List<MyProfileEntry>
            {
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_home_phone"),
                    Value = employeeData.HomePhone,
                    Field = MyProfileField.HomePhone
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_work_phone"),
                    Value = employeeData.WorkPhone,
                    Field = MyProfileField.WorkPhone
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_cell_phone"),
                    Value = employeeData.CellPhone,
                    Field = MyProfileField.CellPhone
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_email"),
                    Value = employeeData.Email,
                    Field = MyProfileField.Email
                }
            });

            if (!entries.Any())
            {
                return null;
            }

            return new MyProfileSection
            {
                Name = _localiser.Get("my_profile_employee_information"),
                Items = entries
            };
        }

        /// <summary>
        /// The relationship code is shown as localised text. UpdateEntry turns the edited text back
        /// into a code through GetEmergencyContactRelationshipCodeFromString with the same
        /// localiser.
        /// </summary>
        private MyProfileSection GenerateEditEmergencyContactSection(PELDAVIKEmployeeInfoByHomeSite employeeData)
        {
            if (employeeData == null)
            {
                return null;
            }

            var entries = new List<MyProfileEntry>
            {
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_name"),
                    Value = employeeData.EmergencyContactName,
                    Field = MyProfileField.EmergencyContactName
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_phone_number"),
                    Value = employeeData.EmergencyContactPhone,
                    Field = MyProfileField.EmergencyContactPhoneNumber
                },
                new MyProfileEntry
                {
                    Name = _localiser.Get("my_profile_relationship"),
                    Value = MyProfileHelper.GetEmergencyContactRelationshipString(employeeData.EmergencyContactRelationship, _localiser),
                    Field = MyProfileField.EmergencyContactRelationship
                },
            };

            if (!entries.Any())
            {
                return null;
            }

            return new MyProfileSection
            {
                Name = _localiser.Get("my_profile_emergency_contact"),
                Items = entries
            };
        }

        /// <summary>
        /// Builds the same comma-joined values as the read-only notifications section, and tags
        /// each row with a Field from GetNotificationType. UpdateNotifications later receives that
        /// Field to locate the notification.
        /// </summary>
        private MyProfileSection GenerateEditEmployeeNotificationsSection(PELDAVIKEmployeeInfoByHomeSite employeeData)
        {
            if (employeeData?.Notifications == null)
            {
                return null;
            }

            var entries = new List<MyProfileEntry>();

            foreach (var notification in employeeData.Notifications)
            {
                string value = string.Empty;
                if (notification.Methods.Any(x => x.Selected))
                {
                    value = string.Join(", ", notification.Methods.Where(x => x.Selected).Select(x => MyProfileHelper.GetNotificationString(x.ID, _localiser)));
                }
                else
                {
                    value = _localiser.Get("my_profile_notification_none");
                }

                entries.Add(new MyProfileEntry()
                {
                    Name = MyProfileHelper.GetNotificationTitleString(notification.ID, _localiser),
                    Value = value,
                    Field = MyProfileHelper.GetNotificationType(notification.ID)
                });
            }

            if (!entries.Any())
            {
                return null;
            }

            return new MyProfileSection
            {
                Name = _localiser.Get("my_profile_employee_notifications"),
                Items = entries
            };
        }

        /// <summary>
        /// Writes one edited value into the cached record in memory; nothing reaches the server
        /// until OnSave. Any Field without a case here, including ShiftPickup and ShiftChange, is
        /// ignored. The record must already be loaded.
        /// </summary>
        public void UpdateEntry(MyProfileEntry entry)
        {
            switch (entry.Field)
            {
                case MyProfileField.Address:
                    m_employeeData.Address.AddressLine1 = entry.Value;
                    break;
                case MyProfileField.AddressLine2:
                    m_employeeData.Address.AddressLine2 = entry.Value;
                    break;
                case MyProfileField.City:
                    m_employeeData.Address.City = entry.Value;
                    break;
                case MyProfileField.PostalCode:
                    m_employeeData.Address.ZipCode = entry.Value;
                    break;
                case MyProfileField.HomePhone:
                    m_employeeData.HomePhone = entry.Value;
                    break;
                case MyProfileField.WorkPhone:
                    m_employeeData.WorkPhone = entry.Value;
                    break;
                case MyProfileField.CellPhone:
                    m_employeeData.CellPhone = entry.Value;
                    break;
                case MyProfileField.Email:
                    m_employeeData.Email = entry.Value;
                    break;
                case MyProfileField.EmergencyContactName:
                    m_employeeData.EmergencyContactName = entry.Value;
                    break;
                case MyProfileField.EmergencyContactPhoneNumber:
                    m_employeeData.EmergencyContactPhone = entry.Value;
                    break;
                case MyProfileField.EmergencyContactRelationship:
                    // The picker text is converted back into a relationship code, so it must be
                    // one of the localised strings the helper recognises, such as those from
                    // GetEmergencyContactRelationshipList.
                    m_employeeData.EmergencyContactRelationship = MyProfileHelper.GetEmergencyContactRelationshipCodeFromString(entry.Value, _localiser);
                    break;
            }
        }

        /// <summary>
        /// Replaces the method list of the ShiftPickup or ShiftChanged notification with the
        /// picker's options, in picker order, and returns the row's new display text. Any other
        /// field, or a record without that notification, returns an empty string and changes
        /// nothing.
        /// </summary>
        public string UpdateNotifications(MyProfileField profileField, MultipleSelectionPickerModel[] notificationsSelected)
        {
            if (profileField != MyProfileField.ShiftPickup && profileField != MyProfileField.ShiftChange)
            {
                return string.Empty;
            }

            // Notification IDs are matched against the server's ID text for the chosen field.
            var notificationId = profileField == MyProfileField.ShiftChange ? ShiftChangedId : ShiftPickupId;
            // FindIndex is used so the stored list element itself can be reassigned; the methods
            // are swapped on the cached record.
            var index = m_employeeData.Notifications.FindIndex(o => o.ID == notificationId);

            if (index < 0)
            {
                return string.Empty;
            }

            // Each picker label is mapped back to a method ID through the localiser, so labels
            // must be the localised method names. Every option is kept, with Selected recording
            // whether it was enabled.
            var entries = notificationsSelected.Select(o => new PELDAVIKEmployeeInfoNotificationEntry
            {
                ID = MyProfileHelper.GetNotificationTypeFromString(o.Label,_localiser),
                Selected = o.Enabled
            }).ToList();

            m_employeeData.Notifications[index].Methods = entries;

            if (notificationsSelected.Any(x => x.Enabled))
            {
                // The labels are returned as given, without re-localising. For example, A enabled,
                // B off and C enabled return "A, C"; with none enabled, the localised "none" text
                // is returned.
                return string.Join(", ", notificationsSelected.Where(x => x.Enabled).Select(x => x.Label));
            }

            return _localiser.Get("my_profile_notification_none");
        }

        /// <summary>
        /// Chooses a message in priority order. A length error with a known field label and max
        /// size gives the formatted max-length text. Any code containing
        /// EmployeeNotificationPreferencesError goes to the notification map. Everything else,
        /// including a null code, gives the unknown-error text.
        /// </summary>
        private string GetErrorMessage(Dictionary<string, string> devMessage, string errorCode)
        {
            var fieldName = GetFieldName(devMessage);

            var fieldMaxSizeValue = string.Empty;
            // TryGetValue sets the value to null when the key is missing, and the null-conditional
            // call is skipped when devMessage is null, leaving the empty string. The IsNullOrEmpty
            // check below rejects both cases.
            devMessage?.TryGetValue("FieldMaxSizeValue", out fieldMaxSizeValue);

            var errorMessage = string.Empty;

            if (errorCode != null && (errorCode.Equals("ContactInformationErrorCodes.ValueLengthIsMoreThanFieldLength")
                || errorCode.Equals("EmployeeProfileErrorCode.ValueLengthIsMoreThanFieldLength"))
                && !string.IsNullOrEmpty(fieldName) && !string.IsNullOrEmpty(fieldMaxSizeValue))
            {
                // The localised field label fills placeholder 0 and the server's limit text fills
                // placeholder 1. For example, FieldName AddressLine1 with limit 40 passes the
                // address label and "40".
                errorMessage = string.Format(_localiser.Get("my_profile_error_NameFieldExceedsMaxLength"), fieldName, fieldMaxSizeValue);
            }
            else if (errorCode != null && errorCode.Contains("EmployeeNotificationPreferencesError"))
            {
                errorMessage = MapNotificationErrorMessage(errorCode);
            }
            else
            {
                errorMessage = _localiser.Get("my_profile_error_unknown");
            }

            return errorMessage;
        }

        /// <summary>
        /// Matches only these five exact codes. A code that contains the prefix but matches none of
        /// them falls back to the unknown-error text.
        /// </summary>
        private string MapNotificationErrorMessage(string errorCode)
        {
            if (errorCode.Equals("EmployeeNotificationPreferencesError.CellPhoneNotProvidedForText"))
            {
                return _localiser.Get("my_profile_notifications_error_cellphone_not_provided_for_text");
            }
            else if (errorCode.Equals("EmployeeNotificationPreferencesError.HomePhoneNotProvided"))
            {
                return _localiser.Get("my_profile_notifications_error_homephone_not_provided");
            }
            else if (errorCode.Equals("EmployeeNotificationPreferencesError.EmailNotProvided"))
            {
                return _localiser.Get("my_profile_notifications_error_email_not_provided");
            }
            else if (errorCode.Equals("EmployeeNotificationPreferencesError.WorkPhoneNotProvided"))
            {
                return _localiser.Get("my_profile_notifications_error_workphone_not_provided");
            }
            else if (errorCode.Equals("EmployeeNotificationPreferencesError.CellPhoneNotProvided"))
            {
                return _localiser.Get("my_profile_notifications_error_cellphone_not_provided");
            }

            return _localiser.Get("my_profile_error_unknown");
        }

        /// <summary>
        /// Maps the server's FieldName detail to the label the user sees, so error text names the
        /// field as it is shown on screen. ZipCode and PostalCode share one label. A missing detail
        /// or an unlisted name gives an empty string, which makes GetErrorMessage skip the
        /// max-length message.
        /// </summary>
        private string GetFieldName(Dictionary<string, string> devMessage)
        {
            var fieldName = string.Empty;

            // If the key is missing, TryGetValue leaves fieldName null, so the empty string is
            // returned explicitly instead.
            if (devMessage == null || !devMessage.TryGetValue("FieldName", out fieldName))
            {
                return string.Empty;
            }

            switch (fieldName)
            {
                case "AddressLine1":
                    return _localiser.Get("my_profile_address");
                case "AddressLine2":
                    return _localiser.Get("my_profile_address_line_2");
                case "City":
                    return _localiser.Get("my_profile_city");
                case "State":
                    return _localiser.Get("my_profile_state");
                case "ZipCode":
                case "PostalCode":
                    return _localiser.Get("my_profile_postal_code");
                case "HomePhone":
                    return _localiser.Get("my_profile_home_phone");
                case "WorkPhone":
                    return _localiser.Get("my_profile_work_phone");
                case "CellPhone":
                    return _localiser.Get("my_profile_cell_phone");
                case "Email":
                    return _localiser.Get("my_profile_email");
                case "EmergencyContactName":
                    return _localiser.Get("my_profile_emergency_contact_name");
                case "EmergencyContactPhone":
                    return _localiser.Get("my_profile_emergency_contact_phone_number");
                case "EmergencyContactRelationship":
                    return _localiser.Get("my_profile_emergency_contact_relationship");
            }

            return string.Empty;
        }

        /// <summary>
        /// Builds a fixed option list for the relationship picker, fresh on each call and in this
        /// order. UpdateEntry later passes the chosen text back through the localiser-based
        /// relationship conversion.
        /// </summary>
        public List<string> GetEmergencyContactRelationshipList()
        {
            var values = new List<string>();
            values.Add(_localiser.Get("nextofkin_significantother"));
            values.Add(_localiser.Get("nextofkin_guardian"));
            values.Add(_localiser.Get("nextofkin_mother"));
            values.Add(_localiser.Get("nextofkin_father"));
            values.Add(_localiser.Get("nextofkin_sister"));
            values.Add(_localiser.Get("nextofkin_brother"));
            values.Add(_localiser.Get("nextofkin_other"));
            values.Add(_localiser.Get("nextofkin_friend"));
            values.Add(_localiser.Get("nextofkin_spouse"));
            return values;
        }

        /// <summary>
        /// Finds the notification by exact ID and translates every method, whether selected or not,
        /// giving the full option list for a picker. A missing notification yields an empty list
        /// rather than null. This needs the cached record to be loaded.
        /// </summary>
        private List<string> GetNotificationsList(string id) => 
                m_employeeData.Notifications
                .FirstOrDefault(p => p.ID.Equals(id))
                ?.Methods.Select(method => MyProfileHelper.GetNotificationString(method.ID, _localiser))
                .ToList() ?? new List<string>();

        /// <summary>
        /// All methods of the ShiftChanged notification, translated for display.
        /// </summary>
        public List<string> GetShiftChangedList() => GetNotificationsList(ShiftChangedId);

        /// <summary>
        /// All methods of the ShiftPickup notification, translated for display.
        /// </summary>
        public List<string> GetShiftPickupList() => GetNotificationsList(ShiftPickupId);
    }
}
