/*
 * Exposes the app's feature switches, limits, identifiers and sign-in settings as read-only
 * properties, each resolved again on every read from layered configuration sources. Most getters
 * build an ESSConfigurationItem from an app key, a typed value and sometimes a
 * PELDAVIKConfigurationItem, then hand it to one of three lookup chains. GetValue reads the app
 * configuration, GetEnvironmentValue reads the environment configuration inside the user settings,
 * and GetDownloadedValue reads the downloaded configuration before the environment one. Each chain
 * ends at the PELDAVIK configuration service when the earlier layers supply nothing. Nothing is
 * cached, so a changed source shows on the next read, and every read repeats its lookups.
 */
using System;
using Consortium.App.Core;
using Consortium.Client.Core;
using CalnoTec.Core.ESS.Configuration;
using CalnoTec.Core.Services.Abstract;
using CalnoTec.Core.Extensions;
using Consortium.Client.Core.Utility;
using CalnoTec.Core.Models;
using CalnoTec.Core.Models.Authentication;

namespace CalnoTec.Core.Services
{
    /// <summary>
    /// Implements IESSConfigurationService. Its only state is the four services passed to the
    /// constructor, and every value it returns is fetched from them when a property is read.
    /// </summary>
    [ConsortiumServiceAttribute]
    public class ESSConfigurationService : IESSConfigurationService
    {
        /// <summary>
        /// Supplies the first tier of two chains: AppConfig, read by the GetValue overloads, and
        /// UserSettings.Environment.Configuration, read by the GetEnvironmentValue overloads. The
        /// environment lookups reach it through null-conditional access, so a missing UserSettings
        /// or Environment counts as no value rather than a failure.
        /// </summary>
        private readonly IConfigurationService m_configService;
        /// <summary>
        /// Last step of every lookup chain: it receives the whole ESSConfigurationItem, including
        /// any attached server setting. DisableUnfillingShifts also asks it for the configuration
        /// behind a PELDAVIKConfig alone, to test whether the server defines a setting at all.
        /// </summary>
        private readonly IJDAConfigurationService m_peldavikConfigService;
        /// <summary>
        /// Holds the downloaded Configuration that the GetDownloadedValue overloads try first; when
        /// that Configuration is null those overloads go straight on to the environment lookup.
        /// </summary>
        private readonly IDownloadConfigurationService m_downloadConfigurationService;
        /// <summary>
        /// Used only by GetUri, to warn when a URL setting is present but is not a well-formed
        /// absolute URI.
        /// </summary>
        private readonly ILogger m_logger;

        /// <summary>
        /// App keys for properties below that have no public name field; being private, they cannot
        /// be referenced from outside this class, unlike the public static names further down.
        /// </summary>
        private const string CanFilterByAttributeName = "CanFilterByAttribute";
        private const string CanFilterByDepartmentName = "CanFilterByDepartment";
        private const string CanFilterByWorkgroupName = "CanFilterByWorkgroup";
        private const string CanFilterByJobName = "CanFilterByJob";
        private const string CanFilterByRoleName = "CanFilterByRole";
        private const string HideBreakWarningsName = "HideBreakWarnings";
        private const string PreventChangesHoursName = "PreventChangesHours";
        private const string WorkgroupsAreDepartmentsName = "WorkgroupsAreDepartments";
        private const string BlockEditingInPastName = "BlockEditingInPast";
        private const string ShowScheduleDetailsName = "ShowScheduleDetails";
        private const string CallOffAppliesForFixedShiftsOnlyName = "CallOffAppliesForFixedShiftsOnly";

        /// <summary>
        /// These public names are server setting names. They are handed to PELDAVIKConfigurationItem,
        /// not used as app keys.
        /// </summary>
        public const string IsScheduleEditorReadOnlyForUserRoleName = "SiteManager_Scheduling-WM_isScheduleEditorReadOnly";
        public const string PenaltyThresholdsEnabledName = "Persona_Scheduling-enableScheduleEditReason";
        public const string CanEditMyProfileName = "EmployeeSelfService_HumanResources-allowEditOfMyProfile";
        public const string DisableProfileFieldsName = "SiteManager_Scheduling-WM_DisableProfileFields";

        /// <summary>
        /// Public app keys for the two company-info address properties; both are read through
        /// GetUri, so a stored value must be an absolute URI or the property yields null.
        /// </summary>
        public const string ESSCompanyInfoAddressName = "ESSCompanyInfoAddress";
        public const string MGRCompanyInfoAddressName = "MGRCompanyInfoAddress";

        private const string HideSiteManagerForESSUsersName = "HideSiteManagerForESSUsers";

        /// <summary>
        /// Server setting name for LockPostedScheduleEdits, looked up in the SiteMgr module; the
        /// app key passed alongside it is empty, so this string is the only name that identifies
        /// the item.
        /// </summary>
        private const string PELDAVIKLockPostedScheduleEdits = "SiteManager_Scheduling-WM_lockPostedScheduleEdits";

        /// <summary>
        /// Server setting name for ShowScheduledMealsBreaks, looked up in the ESS module rather
        /// than SiteMgr, and also paired with an empty app key.
        /// </summary>
        private const string PELDAVIKShowScheduledMealsBreaks = "EmployeeSelfService_Scheduling-showScheduledMealsAndBreaks";

        /// <summary>
        /// These names are constants rather than static fields because they appear below as
        /// ConfigurationItem attribute arguments, and C# attribute arguments must be compile-time
        /// constants. The matching properties read them through GetEnvironmentValue, so the app
        /// configuration never supplies them.
        /// </summary>
        public const string TrustAllSSLCertificatesName = "TrustAllSSLCertificates";
        public const string IgnoreExtraCookiesName = "IgnoreExtraCookies";

        /// <summary>
        /// Also used as an attribute argument, which is why it too is declared const.
        /// </summary>
        public const string HandleDrararioRedirectName = "HandleDrararioRedirect";

        /// <summary>
        /// The properties are named MobileClockServer, but the keys looked up are these
        /// ClockManager strings; a configuration has to contain the key strings, not the property
        /// names.
        /// </summary>
        public const string MobileClockServerURLName = "ClockManagerURL";
        public const string MobileClockServerUsernameName = "ClockManagerUsername";
        public const string MobileClockServerPasswordName = "ClockManagerPassword";

        /// <summary>
        /// Keys for the SM metric and budget identifiers. The properties that use them read the
        /// environment configuration and then the server, each with a fixed number carried in its
        /// item, so renaming a string changes which environment entry is read.
        /// </summary>
        private const string SMSalesForecastGroupIdName = "SMSalesForecastGroupId";
        private const string SMSalesMetricIdName = "SMSalesMetricId";
        private const string SMBudgetMetricIdName = "SMBudgetMetricId";
        private const string SMBudgetIdName = "SMBudgetId";
        private const string SMLaborHoursBudgetMetricIdName = "SMLaborHoursBudgetMetricId";
        private const string SMLaborHoursBudgetIdName = "SMLaborHoursBudgetId";

        /// <summary>
        /// DM counterparts of the SM keys above, read the same way through GetEnvironmentValue.
        /// </summary>
        private const string DMSalesForecastGroupIdName = "DMSalesForecastGroupId";
        private const string DMSalesMetricIdName = "DMSalesMetricId";
        private const string DMBudgetMetricIdName = "DMBudgetMetricId";
        private const string DMBudgetIdName = "DMBudgetId";
        private const string DMLaborHoursBudgetMetricIdName = "DMLaborHoursBudgetMetricId";
        private const string DMLaborHoursBudgetIdName = "DMLaborHoursBudgetId";

        /// <summary>
        /// In each of these two properties the same string serves as both the app key and the
        /// server setting name, so one name is looked up first in the app configuration and then in
        /// the SiteMgr module.
        /// </summary>
        private const string PELDAVIKHideAttributesName = "SiteManager_EmployeeProfile-hideAttributes";
        private const string PELDAVIKEnableDepartmentFilteringName = "SiteManager_Settings-enableDepartmentFiltering";

        private const string ShowTandADataInStoreScheduleName = "ShowTandADataInStoreSchedule";

        /// <summary>
        /// Public key for UseCustomESSScheduleEndpoints; it is distinct from
        /// UseCustomScheduleEndpointsName further down, so the two flags are set independently.
        /// </summary>
        public const string UseCustomESSScheduleEndpointsName = "UseCustomESSScheduleEndpoints";

        /// <summary>
        /// Server setting names for the two unfilled-shift windows. Both properties pass an empty
        /// app key, so only these names identify them, and the values are read as int.
        /// </summary>
        public const string UnfilledShiftStartCheckPeriodMinutesName = "SiteManager_Scheduling-WM_showPossibleUnfilledShiftsMinutes";
        public const string UnfilledShiftEndCheckPeriodMinutesName = "SiteManager_Scheduling-WM_showPossibleUnfilledShiftsEndMinutes";
        /// <summary>
        /// DisableUnfillingShifts uses both names: the server must define
        /// PELDAVIKDisableUnfillingShiftsName before the app key DisableUnfillingShiftsName is
        /// consulted at all.
        /// </summary>
        public const string PELDAVIKDisableUnfillingShiftsName = "SiteManager_Scheduling-WM_disableUnfillingShifts";
        public const string DisableUnfillingShiftsName = "DisableUnfillingShifts";

        /// <summary>
        /// Private keys for the downloaded-configuration location and expiry and for the ESS break
        /// and meal switches; the first two are read through GetEnvironmentValue, the last two
        /// through GetValue.
        /// </summary>
        private const string JalvaviaConfigEnvironmentUrlName = "JalvaviaConfigEnvironmentUrl";
        private const string DownloadConfigJSONExpiryDaysName = "DownloadConfigJSONExpiryDays";
        private const string ShowBreaksForESSName = "ShowBreaksForESS";
        private const string ShowMealsForESSName = "ShowMealsForESS";

        private const string ShowScheduleCoverageName = "ShowScheduleCoverage";

        /// <summary>
        /// Key for the AccountStoreID property; the field name differs from the property name only
        /// in the case of its first letter.
        /// </summary>
        private const string accountStoreID = "AccountStoreID";

        /// <summary>
        /// Stores the four collaborators without checking them. The config and PELDAVIK services
        /// are used by almost every getter, the download service only by GetDownloadedValue, and
        /// the logger only by GetUri.
        /// </summary>
        public ESSConfigurationService(IConfigurationService configService, IJDAConfigurationService peldavikConfigService, ILogger logger, IDownloadConfigurationService downloadConfigurationService)
        {
            m_configService = configService;
            m_peldavikConfigService = peldavikConfigService;
            m_logger = logger;
            m_downloadConfigurationService = downloadConfigurationService;
        }

        #region Helper Methods
        /// <summary>
        /// Resolves the app configuration first, then the scheduling server through the PELDAVIK
        /// service. The environment and downloaded configurations are never read here. A key set
        /// only there has no effect on properties that use this overload. An explicit type argument
        /// such as GetValue&lt;bool&gt; selects this generic overload. A call with an
        /// ESSConfigurationItem&lt;string&gt; and no type argument binds to the non-generic string
        /// overload below.
        /// </summary>
        public T GetValue<T>(ESSConfigurationItem<T> item)
        {
            // CheckConfigHasValue is used here instead of HasValue alone, so for a non-string T a
            // key present with an empty value counts as missing. For example, an empty
            // MaxShiftLengthHours entry goes on to the PELDAVIK service instead of being passed to
            // GetObject<int>.
            if (CheckConfigHasValue(m_configService.AppConfig, item))
            {
                var value = m_configService.AppConfig.GetObject<T>(item.AppConfig);
                return value;
            }
            else
            {
                // The whole item goes to the PELDAVIK service, including any attached
                // PELDAVIKConfigurationItem and the T value the item was built with.
                return m_peldavikConfigService.GetConfiguration(item);
            }
        }

        /// <summary>
        /// Same two-step shape as GetValue&lt;T&gt;, but the first tier is the environment
        /// configuration inside the user settings. The null-conditional chain passes null to
        /// CheckConfigHasValue when UserSettings or Environment is missing, which that method
        /// reports as no value, so the lookup falls through to the PELDAVIK service.
        /// </summary>
        public T GetEnvironmentValue<T>(ESSConfigurationItem<T> item)
        {
            if (CheckConfigHasValue(m_configService.UserSettings?.Environment?.Configuration, item))
            {
                // The chain is dereferenced here without null checks because this branch runs only
                // after CheckConfigHasValue found the configuration non-null and holding the key.
                var value = m_configService.UserSettings.Environment.Configuration.GetObject<T>(item.AppConfig);
                return value;
            }
            else
            {
                return m_peldavikConfigService.GetConfiguration(item);
            }
        }

        /// <summary>
        /// Three-tier lookup: downloaded configuration, then environment configuration, then the
        /// PELDAVIK service by way of GetEnvironmentValue. The app configuration is never consulted
        /// on this path. Example: if PreLoginMessage is absent from the download but present in the
        /// environment configuration, the environment value is returned.
        /// </summary>
        public T GetDownloadedValue<T>(ESSConfigurationItem<T> item)
        {
            if (CheckConfigHasValue(m_downloadConfigurationService.Configuration, item))
            {
                var value = m_downloadConfigurationService.Configuration.GetObject<T>(item.AppConfig);
                return value;
            }

            return GetEnvironmentValue(item);
        }

        /// <summary>
        /// String overload of GetValue. It tests HasValue directly, without CheckConfigHasValue, so
        /// a key present with an empty value returns that empty string instead of falling back,
        /// which matches CheckConfigHasValue's rule that string items accept empty text.
        /// </summary>
        public string GetValue(ESSConfigurationItem<string> item)
        {
            if (m_configService.AppConfig.HasValue(item.AppConfig))
            {
                var value = m_configService.AppConfig.GetString(item.AppConfig);
                return value;
            }
            else
            {
                return m_peldavikConfigService.GetConfiguration(item);
            }
        }

        /// <summary>
        /// String counterpart of GetEnvironmentValue&lt;T&gt;. Comparing the null-conditional
        /// result with == true makes a missing UserSettings, Environment or Configuration count as
        /// no value, because null == true is false.
        /// </summary>
        public string GetEnvironmentValue(ESSConfigurationItem<string> item)
        {
            if (m_configService.UserSettings?.Environment?.Configuration?.HasValue(item.AppConfig) == true)
            {
                var value = m_configService.UserSettings.Environment.Configuration.GetString(item.AppConfig);
                return value;
            }
            else
            {
                return m_peldavikConfigService.GetConfiguration(item);
            }
        }

        /// <summary>
        /// String counterpart of GetDownloadedValue&lt;T&gt;: an empty downloaded string is
        /// returned as it is, and only a missing key or a null Configuration defers to
        /// GetEnvironmentValue, which then tries the environment configuration and the PELDAVIK
        /// service.
        /// </summary>
        public string GetDownloadedValue(ESSConfigurationItem<string> item)
        {
            if (m_downloadConfigurationService.Configuration?.HasValue(item.AppConfig) == true)
            {
                var value = m_downloadConfigurationService.Configuration?.GetString(item.AppConfig);
                return value;
            }

            return GetEnvironmentValue(item);
        }

        /// <summary>
        /// Reads a string setting through the app-then-server chain and turns it into an absolute
        /// Uri. Null or empty text yields null with no log entry; text that is present but not a
        /// well-formed absolute URI yields null after a warning that names the key and the value.
        /// Callers therefore receive either an absolute Uri or null.
        /// </summary>
        private Uri GetUri(ESSConfigurationItem<string> item)
        {
            var url = GetValue(item);

            if (!string.IsNullOrEmpty(url))
            {
                // UriKind.Absolute rejects relative text, so a value without a scheme, such as a
                // bare path, is treated as invalid and logged rather than resolved against
                // anything.
                if (Uri.IsWellFormedUriString(url, UriKind.Absolute))
                {
                    return new Uri(url);
                }
                else
                {
                    m_logger.Warn("{0} was set to an invalid URL({1})", item.AppConfig, url);
                    return null;
                }
            }

            return null;
        }

        /// <summary>
        /// Decides whether one configuration layer really supplies a value. The layer must be
        /// non-null and report the key through HasValue; the raw text in Properties under the key's
        /// string form is then checked. Non-string types need non-empty text, while string types
        /// accept empty text. Example with T=int: an entry stored as an empty string returns false,
        /// so the caller moves to the next layer; with T=string the same entry returns true and the
        /// empty string is used.
        /// </summary>
        private bool CheckConfigHasValue<T>(IConfiguration config, ESSConfigurationItem<T> item)
        {
            var hasValue = false;

            if (config != null && config.HasValue(item.AppConfig))
            {
                // TryGetValue overwrites this with the stored text; if Properties lacks the key
                // the out value becomes null, which IsNullOrEmpty treats the same as empty.
                var value = string.Empty;
                config.Properties.TryGetValue(item.AppConfig.ToString(), out value);

                if (!string.IsNullOrEmpty(value) || typeof(T) == typeof(string))
                {
                    hasValue = true;
                }
            }

            return hasValue;
        }
        #endregion

        #region Configuration Items

        
        /// <summary>
        /// Returns the app or server text unchanged. EnabledModulesName is a static field declared
        /// below; static fields are initialized before they are first read, so its position after
        /// this getter does not matter.
        /// </summary>
        public string EnabledModules { get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.EnabledModulesName, "")); } }

        public static string EnabledModulesName = "EnabledModules";

        public bool IsTORReadOnly
        {
            get
            {
                // The app key IsTORReadOnly is checked first. The server setting named by
                // IsTORReadOnlyPELDAVIKName is the fallback. The same two-name pattern applies wherever
                // a PELDAVIKConfigurationItem is passed alongside a name.
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.IsTORReadOnlyPELDAVIKName, PELDAVIKConfigurationItemModule.SiteMgr);
                return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.IsTORReadOnlyName, true, peldavik));
            }
        }

        /// <summary>
        /// IsTORReadOnlyName and IsTORReadOnlyPELDAVIKName are public static fields, so code
        /// outside the class can reach both the app key and the server name of this switch.
        /// </summary>
        public static string IsTORReadOnlyName = "IsTORReadOnly";

        public static string IsTORReadOnlyPELDAVIKName = "SiteManager_Scheduling-isTORReadOnly";

        public bool CanCreateTimeOff
        {
            // No PELDAVIKConfigurationItem is attached here, so when the app configuration lacks
            // the key, the PELDAVIK service receives an item carrying only the app key and the
            // value true. The same holds for every two-argument item below.
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanCreateTimeOffName, true)); }
        }

        public static string CanCreateTimeOffName = "CanCreateTimeOff";

        public bool ApprovalsEnabled
        {
            get
            {
                // The app key ApprovalsEnabled and the server setting named by
                // ApprovalsEnabledPELDAVIKName describe one switch; a non-empty app entry means
                // the SiteMgr setting is not read.
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.ApprovalsEnabledPELDAVIKName, PELDAVIKConfigurationItemModule.SiteMgr);
                return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ApprovalsEnabledName, true, peldavik));
            }
        }

        public static string ApprovalsEnabledName = "ApprovalsEnabled";

        public static string ApprovalsEnabledPELDAVIKName = "SiteManager_Scheduling-WM_showApprovals";

        public bool AvailabilityApprovalsEnabled
        {
            // Unlike ApprovalsEnabled and ShiftSwapApprovalsEnabled, this item is built with false
            // and has no server setting attached.
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.AvailabilityApprovalsEnabledName, false)); }
        }

        public static string AvailabilityApprovalsEnabledName = "AvailabilityApprovalsEnabled";

        public bool ShowWeekNumberForStoreSchedule
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowWeekNumberForStoreScheduleName, false)); }
        }

        public static string ShowWeekNumberForStoreScheduleName = "ShowWeekNumberForStoreSchedule";

        public bool ShiftSwapApprovalsEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShiftSwapApprovalsEnabledName, true)); }
        }

        public static string ShiftSwapApprovalsEnabledName = "ShiftSwapApprovalsEnabled";

        public bool StartGPSOnLogon
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.StartGPSOnLogonName, false)); }
        }

        public static string StartGPSOnLogonName = "StartGPSOnLogon";

        public bool AvailableShiftsEnabled
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.AvailableShiftsEnabledPELDAVIKName, PELDAVIKConfigurationItemModule.ESS);
                // Read as a string rather than a bool so that textual values can be matched: only
                // false or off, in any letter case, turn the feature off. Any other text leaves it
                // on, including no, 0 or an empty string returned by the app configuration.
                // Example: OFF gives false, Disabled gives true.
                var value = GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.AvailableShiftsEnabledName, "true", peldavik));
                if (value.Equals("false", StringComparison.OrdinalIgnoreCase) || value.Equals("off", StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
                return true;
            }
        }

        public static string AvailableShiftsEnabledName = "AvailableShiftsEnabled";

        public static string AvailableShiftsEnabledPELDAVIKName = "EmployeeSelfService_Scheduling-enableAvailableShifts";

        public bool AllowEditOfEmployeeProfile
        {
            get
            {
                // This SiteMgr setting is separate from the ESS-module setting behind
                // CanEditMyProfile further down, and the two are resolved independently, so they
                // can disagree.
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.AllowEditOfEmployeeProfilePELDAVIKName, PELDAVIKConfigurationItemModule.SiteMgr);
                return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.AllowEditOfEmployeeProfileName, true, peldavik));
            }
        }

        public static string AllowEditOfEmployeeProfileName = "AllowEditOfEmployeeProfile";

        public static string AllowEditOfEmployeeProfilePELDAVIKName = "SiteManager_HumanResources-allowEditOfEmployeeProfile";

        public bool AllowEditOfEmployeeJobs
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.AllowEditOfEmployeeJobsName, false)); }
        }

        public static string AllowEditOfEmployeeJobsName = "AllowEditOfEmployeeJobs";

        public bool CanRaisePartialDay
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanRaisePartialDayName, true)); }
        }

        public static string CanRaisePartialDayName = "CanRaisePartialDay";

        public bool CanSeeAvailability
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanSeeAvailabilityName, true)); }
        }

        public static string CanSeeAvailabilityName = "CanSeeAvailability";

        public bool CanViewTimeOffTypeDetails
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanViewTimeOffTypeDetailsName, true)); }
        }

        public static string CanViewTimeOffTypeDetailsName = "CanViewTimeOffTypeDetails";

        public bool CompactDayView
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CompactDayViewName, true)); }
        }

        public static string CompactDayViewName = "CompactDayView";

        public bool CustomExceptionNoFirstAider
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CustomExceptionNoFirstAiderName, true)); }
        }

        public static string CustomExceptionNoFirstAiderName = "CustomExceptionNoFirstAider";

        public bool CustomExceptionOnlyMinor
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CustomExceptionOnlyMinorName, true)); }
        }

        public static string CustomExceptionOnlyMinorName = "CustomExceptionOnlyMinor";

        public bool CustomExceptionSingleWorker
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CustomExceptionSingleWorkerName, true)); }
        }

        public static string CustomExceptionSingleWorkerName = "CustomExceptionSingleWorker";

        public string DefaultESSScheduleView
        {
            // The stored text is returned as it is; nothing here checks it against a list of
            // views, so any value from the app configuration or the server reaches callers
            // unchanged.
            get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.DefaultESSScheduleViewName, "Month")); }
        }

        public static string DefaultESSScheduleViewName = "DefaultESSScheduleView";

        public bool DisplayTermsOfUse
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.DisplayTermsOfUseName, false)); }
        }

        public static string DisplayTermsOfUseName = "DisplayTermsOfUse";

        public bool ShowTimeOffType
        {
            get
            {
                // The server setting has a different name from the app key: the field
                // ShowTimeOffReasonsName holds it, rather than a field ending in PELDAVIKName as
                // with the other paired switches.
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.ShowTimeOffReasonsName, PELDAVIKConfigurationItemModule.SiteMgr);
                return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowTimeOffTypeName, true, peldavik));
            }
        }

        public static string ShowTimeOffTypeName = "ShowTimeOffType";

        public static string ShowTimeOffReasonsName = "SiteManager_Scheduling-showTimeOffReasons";

        public bool HolidayEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.HolidayEnabledName, true)); }
        }

        public static string HolidayEnabledName = "HolidayEnabled";

        public string LandingPage { get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.LandingPageName, "")); } }

        public static string LandingPageName = "LandingPage";

        public int MaxTimeOffBookingDays
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.MaxTimeOffBookingDaysName, 0)); }
        }

        public static string MaxTimeOffBookingDaysName = "MaxTimeOffBookingDays";

        public int MaxTimeOffWeeksInFuture
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.MaxTimeOffWeeksInFutureName, 0)); }
        }

        public static string MaxTimeOffWeeksInFutureName = "MaxTimeOffWeeksInFuture";

        public bool MobileClockingFilterPELDAVIKFromPunchHistory
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.MobileClockingFilterPELDAVIKFromPunchHistoryName, false)); }
        }

        public static string MobileClockingFilterPELDAVIKFromPunchHistoryName = "MobileClockingFilterPELDAVIKFromPunchHistory";

        public bool MobileClockingMergeEditedPunchedIntoHistory
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.MobileClockingMergeEditedPunchedIntoHistoryName, true)); }
        }

        public static string MobileClockingMergeEditedPunchedIntoHistoryName = "MobileClockingMergeEditedPunchedIntoHistory";

        public bool MobileClockingMergePunchesIntoSchedule
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.MobileClockingMergePunchesIntoScheduleName, true)); }
        }

        public static string MobileClockingMergePunchesIntoScheduleName = "MobileClockingMergePunchesIntoSchedule";

        public int MobileClockingMinuteLockout
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.MobileClockingMinuteLockoutName, 15)); }
        }

        public static string MobileClockingMinuteLockoutName = "MobileClockingMinuteLockout";

        public bool MobileClockingSelfOverrideAsManager
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.MobileClockingSelfOverrideAsManagerName, false)); }
        }

        public static string MobileClockingSelfOverrideAsManagerName = "MobileClockingSelfOverrideAsManager";

        public bool MyAvailabilityEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.MyAvailabilityEnabledName, true)); }
        }

        public static string MyAvailabilityEnabledName = "MyAvailabilityEnabled";

        public bool PaySummaryEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.PaySummaryEnabledName, true)); }
        }

        public static string PaySummaryEnabledName = "PaySummaryEnabled";

        public bool PunchExceptionsEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.PunchExceptionsEnabledName, true)); }
        }

        public static string PunchExceptionsEnabledName = "PunchExceptionsEnabled";

        public bool ShowPunchExceptionsInStoreSchedule
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowPunchExceptionsInStoreScheduleName, true)); }
        }

        public static string ShowPunchExceptionsInStoreScheduleName = "ShowPunchExceptionsInStoreSchedule";

        public bool ShowShiftDurationOnStoreSchedule
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowShiftDurationOnStoreScheduleName, false)); }
        }

        public static string ShowShiftDurationOnStoreScheduleName = "ShowShiftDurationOnStoreSchedule";

        public bool CanModifyPunchesInFuture
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanModifyPunchesInFutureName, false)); }
        }

        public static string CanModifyPunchesInFutureName = "CanModifyPunchesInFuture";

        public bool ShiftSwapEnabled
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.ShiftSwapEnabledPELDAVIKName, PELDAVIKConfigurationItemModule.ESS);
                // Same textual rule as AvailableShiftsEnabled: for example False or OFF disable
                // swaps, while 0 or No leave them enabled, because only false and off are matched.
                var value = GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.ShiftSwapEnabledName, "true", peldavik));
                if (value.Equals("false", StringComparison.OrdinalIgnoreCase) || value.Equals("off", StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
                return true;
            }
        }

        public static string ShiftSwapEnabledName = "ShiftSwapEnabled";

        public static string ShiftSwapEnabledPELDAVIKName = "EmployeeSelfService_Scheduling-enableSwapShift";

        public Uri ESSCompanyInfoUrlForShiftSwapEnabled
        {
            // Resolved through GetUri, so an empty or malformed setting gives null rather than a
            // Uri, and only the malformed case is logged.
            get { return GetUri(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.ESSCompanyInfoUrlForShiftSwapEnabledName, null)); }
        }

        public static string ESSCompanyInfoUrlForShiftSwapEnabledName = "ESSCompanyInfoUrlForShiftSwapEnabled";

        public int ShiftSwapSurnameLimit
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.ShiftSwapSurnameLimitName, 0)); }
        }

        public static string ShiftSwapSurnameLimitName = "ShiftSwapSurnameLimit";

        public bool ShowAsterixOnEditedPunches
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowAsterixOnEditedPunchesName, false)); }
        }

        public static string ShowAsterixOnEditedPunchesName = "ShowAsterixOnEditedPunches";

        public bool ShowDaySchedule
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowDayScheduleName, true)); }
        }

        public static string ShowDayScheduleName = "ShowDaySchedule";

        public bool ShowESSSiteInNavBar
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowESSSiteInNavBarName, true)); }
        }

        public static string ShowESSSiteInNavBarName = "ShowESSSiteInNavBar";

        public int ShowHolidayFutureMonths
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.ShowHolidayFutureMonthsName, 12)); }
        }

        public static string ShowHolidayFutureMonthsName = "ShowHolidayFutureMonths";

        public int ShowHolidayPastMonths
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.ShowHolidayPastMonthsName, 12)); }
        }

        public static string ShowHolidayPastMonthsName = "ShowHolidayPastMonths";

        public bool ShowMGRSiteInNavBar
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowMGRSiteInNavBarName, true)); }
        }

        public static string ShowMGRSiteInNavBarName = "ShowMGRSiteInNavBar";

        public bool ShowTimecardsInESSSchedule
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowTimecardsInESSScheduleName, false)); }
        }

        public static string ShowTimecardsInESSScheduleName = "ShowTimecardsInESSSchedule";

        public bool SimpleConfigEditing
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.SimpleConfigEditingName, false)); }
        }

        public static string SimpleConfigEditingName = "SimpleConfigEditing";

        public bool TimecardSummaryEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.TimecardSummaryEnabledName, true)); }
        }

        public static string TimecardSummaryEnabledName = "TimecardSummaryEnabled";

        public bool UseAppManager
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.UseAppManagerName, false)); }
        }

        public static string UseAppManagerName = "UseAppManager";

        public bool WhoElseIsWorking
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.WhoElseIsWorkingName, false)); }
        }

        public static string WhoElseIsWorkingName = "WhoElseIsWorking";

        public string WhoElseIsWorkingDetailFilter
        {
            get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.WhoElseIsWorkingDetailFilterName, "")); }
        }

        public static string WhoElseIsWorkingDetailFilterName = "WhoElseIsWorkingDetailFilter";

        public int WhoElseIsWorkingProximityHours
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.WhoElseIsWorkingProximityHoursName, 0)); }
        }

        public static string WhoElseIsWorkingProximityHoursName = "WhoElseIsWorkingProximityHours";

        public string WhoElseIsWorkingTimeFilter
        {
            get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.WhoElseIsWorkingTimeFilterName, "")); }
        }

        public static string WhoElseIsWorkingTimeFilterName = "WhoElseIsWorkingTimeFilter";

        public string WelcomeMessages { get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.WelcomeMessagesName, null)); } }

        public static string WelcomeMessagesName = "WelcomeMessages";

        public bool ShowShiftDetails
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowShiftDetailsName, false)); }
        }

        public static string ShowShiftDetailsName = "ShowShiftDetails";

        public int MobileClockManualRefreshDelayMiliseconds
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.MobileClockManualRefreshDelayMilisecondsName, 5000)); }
        }

        public static string MobileClockManualRefreshDelayMilisecondsName = "MobileClockManualRefreshDelayMiliseconds";

        public int MobileClockStateCacheLifespanMinutes
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.MobileClockStateCacheLifespanMinutesName, 60)); }
        }

        public static string MobileClockStateCacheLifespanMinutesName = "MobileClockStateCacheLifespanMinutes";

        public int MobileClockHistoryTodayLifespanMinutes
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.MobileClockHistoryTodayLifespanMinutesName, 15)); }
        }

        public static string MobileClockHistoryTodayLifespanMinutesName = "MobileClockHistoryTodayLifespanMinutes";

        public int MobileClockHistoryPastLifespanMinutes
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.MobileClockHistoryPastLifespanMinutesName, 240)); }
        }

        public static string MobileClockHistoryPastLifespanMinutesName = "MobileClockHistoryPastLifespanMinutes";

        public bool MobileClockSyncUserBeforePunch
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.MobileClockSyncUserBeforePunchName, false)); }
        }

        public static string MobileClockSyncUserBeforePunchName = "MobileClockSyncUserBeforePunch";

        public bool AllowPunchesForBreaks
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.AllowPunchesForBreaksName, true)); }
        }

        public static string AllowPunchesForBreaksName = "AllowPunchesForBreaks";

        public bool AllowPunchesForMeals
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.AllowPunchesForMealsName, true)); }
        }

        public static string AllowPunchesForMealsName = "AllowPunchesForMeals";

        public int MobileClockUnpairedPunchOverrideWhenZero
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.MobileClockUnpairedPunchOverrideWhenZeroName, 0)); }
        }

        public static string MobileClockUnpairedPunchOverrideWhenZeroName = "MobileClockUnpairedPunchOverrideWhenZero";

        public bool TAndAOverviewEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.TAndAOverviewEnabledName, false)); }
        }

        public static string TAndAOverviewEnabledName = "TAndAOverviewEnabled";

        public bool UseHockeyAppCrashReporting
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.UseHockeyAppCrashReportingName, true)); }
        }

        public static string UseHockeyAppCrashReportingName = "UseHockeyAppCrashReporting";

        /// <summary>
        /// The key strings behind the two AppCenter identifier properties are DroidHockeyAppId and
        /// iOSHockeyAppId, so a configuration must use those names, not the property names.
        /// </summary>
        public string DroidAppCenterId { get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.DroidAppCenterIdName, "")); } }

        public static string DroidAppCenterIdName = "DroidHockeyAppId";

        public string iOSAppCenterId { get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.iOSAppCenterIdName, "")); } }

        public static string iOSAppCenterIdName = "iOSHockeyAppId";

        public string iOSAppCenterUpdatesOverrideId { get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.iOSAppCenterUpdatesOverrideIdName, "")); } }

        public static string iOSAppCenterUpdatesOverrideIdName = "iOSAppCenterUpdatesOverrideId";

        /// <summary>
        /// Unlike the neighbouring name fields this one is an instance field, which is why the
        /// getter below reads it without the class prefix.
        /// </summary>
        public string CanCheckForUpdatesName = "CanCheckForUpdates";
        public bool CanCheckForUpdates
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(CanCheckForUpdatesName, false)); }
        }

        public bool AcknowledgeExceptionsEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.AcknowledgeExceptionsEnabledName, false)); }
        }

        public static string AcknowledgeExceptionsEnabledName = "AcknowledgeExceptionsEnabled";

        public bool DailyOverviewShowOnlyExceptions
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.DailyOverviewShowOnlyExceptionsName, true)); }
        }

        public static string DailyOverviewShowOnlyExceptionsName = "DailyOverviewShowOnlyExceptions";

        public bool EditShiftMatchButtonEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.EditShiftMatchButtonEnabledName, true)); }
        }

        public static string EditShiftMatchButtonEnabledName = "EditShiftMatchButtonEnabled";

        public bool CanFilterByAttribute
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanFilterByAttributeName, true)); }
        }

        public bool CanFilterByDepartment
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanFilterByDepartmentName, true)); }
        }

        public bool CanFilterByWorkgroup
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanFilterByWorkgroupName, true)); }
        }

        public bool CanFilterByJob
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanFilterByJobName, false)); }
        }

        public bool CanFilterByRole
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanFilterByRoleName, false)); }
        }

        public bool HideBreakWarnings
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.HideBreakWarningsName, false)); }
        }

        public int PreventChangesHours
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.PreventChangesHoursName, 0)); }
        }

        public bool WorkgroupsAreDepartments
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.WorkgroupsAreDepartmentsName, false)); }
        }

        public bool BlockEditingInPast
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.BlockEditingInPastName, false)); }
        }

        public bool CanEditSchedule
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanEditScheduleName, false)); }
        }

        public static string CanEditScheduleName = "CanEditSchedule";

        public bool ShowScheduleDetails
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowScheduleDetailsName, true)); }
        }

        public int MaxShiftLengthHours
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.MaxShiftLengthHoursName, 24)); }
        }

        public static string MaxShiftLengthHoursName = "MaxShiftLengthHours";

        public bool CallOffAppliesForFixedShiftsOnly
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CallOffAppliesForFixedShiftsOnlyName, false)); }
        }

        public bool CanDeleteShifts
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanDeleteShiftsName, true)); }
        }

        public static string CanDeleteShiftsName = "CanDeleteShifts";

        public bool ShowUnfillOptions
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowUnfillOptionsName, true)); }
        }

        public static string ShowUnfillOptionsName = "ShowUnfillOptions";

        public bool ShowCallOff
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowCallOffName, false)); }
        }

        public static string ShowCallOffName = "ShowCallOff";

        public bool IsScheduleEditorReadOnlyForUserRole
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.IsScheduleEditorReadOnlyForUserRoleName, PELDAVIKConfigurationItemModule.SiteMgr);
                // Passes an empty app key, so only the server setting named by the public constant
                // identifies this item; it is read from the SiteMgr module.
                return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(string.Empty, false, peldavik));
            }
        }

        public bool PenaltyThresholdsEnabled
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.PenaltyThresholdsEnabledName, PELDAVIKConfigurationItemModule.SiteMgr);
                // Same shape as IsScheduleEditorReadOnlyForUserRole: empty app key, built with
                // false, SiteMgr module.
                return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(string.Empty, false, peldavik));
            }
        }

        public bool AllowPunchEditing
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.AllowPunchEditingName, true)); }
        }

        public static string AllowPunchEditingName = "AllowPunchEditing";

        public bool ShowTotalPunchedHours
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowTotalPunchedHoursName, true)); }
        }

        public static string ShowTotalPunchedHoursName = "ShowTotalPunchedHours";

        /// <summary>
        /// Controls the display of the button in the Shift Details page that allows you to change the role/job.
        /// </summary>
        public bool AllowShiftEditingJobRole
        {
            // The && short-circuits, so CanEditSchedule is read only when this item resolves to
            // true. Since CanEditSchedule is built with false, the result stays false unless
            // CanEditSchedule is enabled by the app configuration or the server. Example: item
            // true and CanEditSchedule false gives false.
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.AllowShiftEditingJobRoleName, true)) && CanEditSchedule; }
        }

        public static string AllowShiftEditingJobRoleName = "AllowShiftEditingJobRole";

        /// <summary>
        /// Controls the display of the button in the Shift Details page that allows you to change the break times.
        /// </summary>
        public bool AllowShiftEditingBreaks
        {
            // Same gating as AllowShiftEditingJobRole: the item's own value and CanEditSchedule
            // must both be true.
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.AllowShiftEditingBreaksName, true)) && CanEditSchedule; }
        }

        public static string AllowShiftEditingBreaksName = "AllowShiftEditingBreaks";

        /// <summary>
        /// Controls the display of the button in the Shift Details page that allows you to change the meal times.
        /// </summary>
        public bool AllowShiftEditingMeals
        {
            // Same gating again; changing CanEditSchedule changes all three shift-editing switches
            // together.
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.AllowShiftEditingMealsName, true)) && CanEditSchedule; }
        }

        public static string AllowShiftEditingMealsName = "AllowShiftEditingMeals";

        public bool MyPaySummaryEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.MyPaySummaryEnabledName, false)); }
        }

        public static string MyPaySummaryEnabledName = "MyPaySummaryEnabled";

        public bool MyProfileEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.MyProfileEnabledName, true)); }
        }

        public static string MyProfileEnabledName = "MyProfileEnabled";

        public bool CanEditMyProfile
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.CanEditMyProfileName, PELDAVIKConfigurationItemModule.ESS);
                // Empty app key and an ESS-module server setting, built with true, unlike the
                // SiteMgr-based AllowEditOfEmployeeProfile.
                return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(string.Empty, true, peldavik));
            }
        }

        public bool DisableProfileFields
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.DisableProfileFieldsName, PELDAVIKConfigurationItemModule.ESS);
                // Empty app key, ESS module, built with false; the server setting name is the
                // public constant DisableProfileFieldsName.
                return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(string.Empty, false, peldavik));
            }
        }

        public bool KPIOverviewEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.KPIOverviewEnabledName, true)); }
        }

        public static string KPIOverviewEnabledName = "KPIOverviewEnabled";

        public bool KPIShowScheduleEdits
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.KPIShowScheduleEditsName, true)); }
        }

        public static string KPIShowScheduleEditsName = "KPIShowScheduleEdits";

        public bool KPIShowScheduleAccuracy
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.KPIShowScheduleAccuracyName, true)); }
        }

        public static string KPIShowScheduleAccuracyName = "KPIShowScheduleAccuracy";

        public bool KPIShowPunchExceptions
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.KPIShowPunchExceptionsName, true)); }
        }

        public static string KPIShowPunchExceptionsName = "KPIShowPunchExceptions";

        public bool KPIShowUnpairedPunches
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.KPIShowUnpairedPunchesName, true)); }
        }

        public static string KPIShowUnpairedPunchesName = "KPIShowUnpairedPunches";

        public bool KPIShowPunchAdjustments
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.KPIShowPunchAdjustmentsName, true)); }
        }

        public static string KPIShowPunchAdjustmentsName = "KPIShowPunchAdjustments";

        public bool KPIShowPayAdjustments
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.KPIShowPayAdjustmentsName, true)); }
        }

        public static string KPIShowPayAdjustmentsName = "KPIShowPayAdjustments";

        public bool KPIShowPayAdjustmentAmount
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.KPIShowPayAdjustmentAmountName, true)); }
        }

        public static string KPIShowPayAdjustmentAmountName = "KPIShowPayAdjustmentAmount";

        public bool CanKPIGoToSchedule
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanKPIGoToScheduleName, false)); }
        }

        public static string CanKPIGoToScheduleName = "CanKPIGoToSchedule";

        public bool CanRegionalKPIGoToSchedule
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanRegionalKPIGoToScheduleName, true)); }
        }

        public static string CanRegionalKPIGoToScheduleName = "CanRegionalKPIGoToSchedule";

        public bool ProductivityReportEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ProductivityReportEnabledName, true)); }
        }

        public static string ProductivityReportEnabledName = "ProductivityReportEnabled";

        public bool ShowScheduleCost
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowScheduleCostName, false)); }
        }

        public static string ShowScheduleCostName = "ShowScheduleCost";

        public bool ShowPunchedCost
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowPunchedCostName, true)); }
        }

        public static string ShowPunchedCostName = "ShowPunchedCost";

        public bool ShowScheduleVarianceInCurrentCurrency
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowScheduleVarianceInCurrentCurrencyName, true)); }
        }

        public static string ShowScheduleVarianceInCurrentCurrencyName = "ShowScheduleVarianceInCurrentCurrency";

        public bool ShowScheduleVarianceInPercentage
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowScheduleVarianceInPercentageName, true)); }
        }

        public static string ShowScheduleVarianceInPercentageName = "ShowScheduleVarianceInPercentage";

        public bool ShowForecastedSales
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowForecastedSalesName, true)); }
        }

        public static string ShowForecastedSalesName = "ShowForecastedSales";

        public bool ShowActualSales
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowActualSalesName, true)); }
        }

        public static string ShowActualSalesName = "ShowActualSales";

        public bool ShowSalesVariance
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowSalesVarianceName, true)); }
        }

        public static string ShowSalesVarianceName = "ShowSalesVariance";

        public bool ShowSalesVarianceInPercentage
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowSalesVarianceInPercentageName, true)); }
        }

        public static string ShowSalesVarianceInPercentageName = "ShowSalesVarianceInPercentage";

        public bool ShowScheduleHours
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowScheduleHoursName, true)); }
        }

        public static string ShowScheduleHoursName = "ShowScheduleHours";

        public bool ShowActualHours
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowActualHoursName, true)); }
        }

        public static string ShowActualHoursName = "ShowActualHours";

        public bool ShowScheduleHoursVariance
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowScheduleHoursVarianceName, true)); }
        }

        public static string ShowScheduleHoursVarianceName = "ShowScheduleHoursVariance";

        public bool ShowScheduleHoursVarianceInPercentage
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowScheduleHoursVarianceInPercentageName, true)); }
        }

        public static string ShowScheduleHoursVarianceInPercentageName = "ShowScheduleHoursVarianceInPercentage";

        public bool ShowUnscheduledEmployeesInSchedule
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowUnscheduledEmployeesInScheduleName, false)); }
        }

        public static string ShowUnscheduledEmployeesInScheduleName = "ShowUnscheduledEmployeesInSchedule";

        public bool ShowUnscheduledBorrowedEmployeesInSchedule
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowUnscheduledBorrowedEmployeesInScheduleName, true)); }
        }

        public static string ShowUnscheduledBorrowedEmployeesInScheduleName = "ShowUnscheduledBorrowedEmployeesInSchedule";

        public bool ShowDemandTab
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowDemandTabName, false)); }
        }

        public static string ShowDemandTabName = "ShowDemandTab";

        public bool ShowScheduleAccuracy
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowScheduleAccuracyName, true)); }
        }

        public static string ShowScheduleAccuracyName = "ShowScheduleAccuracy";

        public bool ShowScheduleInformationContainer
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowScheduleInformationContainerName, true)); }
        }

        public static string ShowScheduleInformationContainerName = "ShowScheduleInformationContainer";

        public bool MarkEditedPunches
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.MarkEditedPunchesName, true)); }
        }

        public static string MarkEditedPunchesName = "MarkEditedPunches";

        public bool ManagerWeeklyReportEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ManagerWeeklyReportEnabledName, false)); }
        }

        public static string ManagerWeeklyReportEnabledName = "ManagerWeeklyReportEnabled";

        public bool RegionalWeeklyReportEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.RegionalWeeklyReportEnabledName, false)); }
        }

        public static string RegionalWeeklyReportEnabledName = "RegionalWeeklyReportEnabled";

        private bool WeeklyReportsHaveMetrics
        {
            get
            {
                // True when at least one of the four environment-backed metric ID strings is
                // non-empty. Evaluation stops at the first non-empty one, so later getters are not
                // read in that case. Example: sales IDs empty and forecast IDs set gives true
                // after two lookups; all four empty or null gives false.
                return !string.IsNullOrEmpty(WeeklyReportSalesMetricIDs)
                    || !string.IsNullOrEmpty(WeeklyReportCostsForecastMetricIDs)
                    || !string.IsNullOrEmpty(WeeklyReportCostsLaborCostMetricIDs)
                    || !string.IsNullOrEmpty(WeeklyReportScheduleAccuracyMetricIDs);
            }
        }

        public bool IsDemo
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.IsDemoName, false)); }
        }

        public static string IsDemoName = "IsDemo";

        public string DemoCustomerID
        {
            get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.DemoCustomerIDName, "")); }
        }

        public static string DemoCustomerIDName = "DemoCustomerID";

        public string ConfigPortalAPIAddress
        {
            // Returned as raw text, unlike the company-info addresses, so it gets no URI
            // validation and no warning.
            get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.ConfigPortalAPIAddressName, "")); }
        }

        public static string ConfigPortalAPIAddressName = "ConfigPortalAPIAddress";

        public bool IsLive
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.IsLiveName, false)); }
        }

        public static string IsLiveName = "IsLive";

        public bool AllDayAvailabilityEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.AllDayAvailabilityEnabledName, true)); }
        }

        public static string AllDayAvailabilityEnabledName = "AllDayAvailabilityEnabled";

        public Uri ESSCompanyInfoAddress
        {
            // Both company-info addresses go through GetUri with a null item value, so they share
            // its rules: absent or empty gives null quietly, malformed gives null with a warning.
            get { return GetUri(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.ESSCompanyInfoAddressName, null)); }
        }

        public Uri MGRCompanyInfoAddress
        {
            get { return GetUri(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.MGRCompanyInfoAddressName, null)); }
        }

        public bool ShowNavigationOptionInCompanyInfoPage
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowNavigationOptionInCompanyInfoPageName, true)); }
        }

        public static string ShowNavigationOptionInCompanyInfoPageName = "ShowNavigationOptionInCompanyInfoPage";

        public bool CanRedirectToNativeBrowser
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanRedirectToNativeBrowserName, true)); }
        }

        public static string CanRedirectToNativeBrowserName = "CanRedirectToNativeBrowser";

        public bool ShowShiftsFromPreviousDayWhenDayCutEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowShiftsFromPreviousDayWhenDayCutEnabledName, true)); }
        }

        public static string ShowShiftsFromPreviousDayWhenDayCutEnabledName = "ShowShiftsFromPreviousDayWhenDayCutEnabled";

        public bool ShowShiftsFromPreviousWeekInManagerSchedule
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowShiftsFromPreviousWeekInManagerScheduleName, true)); }
        }

        public static string ShowShiftsFromPreviousWeekInManagerScheduleName = "ShowShiftsFromPreviousWeekInManagerSchedule";

        public bool PELDAVIKScheduleFilteringEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.PELDAVIKScheduleFilteringEnabledName, false)); }
        }

        public static string PELDAVIKScheduleFilteringEnabledName = "PELDAVIKScheduleFilteringEnabled";

        public bool ShowPrimaryJobInManagerTORView
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowPrimaryJobInManagerTORViewName, false)); }
        }

        public static string ShowPrimaryJobInManagerTORViewName = "ShowPrimaryJobInManagerTORView";

        public bool HideSiteManagerForESSUsers
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.HideSiteManagerForESSUsersName, false)); }
        }

        public bool IndicateMinorsOnMyTeamsPage
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.IndicateMinorsOnMyTeamsPageName, false)); }
        }

        public static string IndicateMinorsOnMyTeamsPageName = "IndicateMinorsOnMyTeamsPage";

        /// <summary>
        /// The ESS, MGR and DM landing-page keys are separate from LandingPage above; this class
        /// does not combine or prioritise them.
        /// </summary>
        public string ESSLandingPage { get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.ESSLandingPageName, "")); } }

        public static string ESSLandingPageName = "ESSLandingPage";

        public string MGRLandingPage { get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.MGRLandingPageName, "")); } }

        public static string MGRLandingPageName = "MGRLandingPage";

        public string DMLandingPage { get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.DMLandingPageName, "")); } }

        public static string DMLandingPageName = "DMLandingPage";

        public bool IsPELBETOFilteringEnabled
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.IsPELBETOFilteringEnabledName, true)); }
        }

        public static string IsPELBETOFilteringEnabledName = "IsPELBETOFilteringEnabled";

        public bool LockPostedScheduleEdits
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.PELDAVIKLockPostedScheduleEdits, PELDAVIKConfigurationItemModule.SiteMgr);
                // Built with false and an empty app key; the SiteMgr setting named by
                // PELDAVIKLockPostedScheduleEdits is the only named source.
                return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(string.Empty, false, peldavik));
            }
        }

        public bool ShowScheduledMealsBreaks
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.PELDAVIKShowScheduledMealsBreaks, PELDAVIKConfigurationItemModule.ESS);
                // Uses the ESS module, unlike the SiteMgr lock above; ShowBreaksForESS and
                // ShowMealsForESS further down are separate app keys with no server setting
                // attached.
                return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(string.Empty, false, peldavik));
            }
        }

        public bool CanESSRequestAvailability
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanESSRequestAvailabilityName, true)); }
        }

        public static string CanESSRequestAvailabilityName = "CanESSRequestAvailability";

        public bool CanMGREditAvailability
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.CanMGREditAvailabilityPELDAVIKName, PELDAVIKConfigurationItemModule.SiteMgr);
                // Paired with the server setting named by CanMGREditAvailabilityPELDAVIKName,
                // while CanESSRequestAvailability above has no server setting attached.
                return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanMGREditAvailabilityName, true, peldavik));
            }
        }

        public static string CanMGREditAvailabilityName = "CanMGREditAvailability";

        public static string CanMGREditAvailabilityPELDAVIKName = "SiteManager_Scheduling-allowGeneralAvailabilityEdits";

        public int EnforceMinimumScheduleRequirementWeeks
        {
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.EnforceMinimumScheduleRequirementWeeksName, 0)); }
        }

        public static string EnforceMinimumScheduleRequirementWeeksName = "EnforceMinimumScheduleRequirementWeeks";

        public bool ShowPreferredScheduleRequirements
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowPreferredScheduleRequirementsName, false)); }
        }

        public static string ShowPreferredScheduleRequirementsName = "ShowPreferredScheduleRequirements";

        public bool ShowFixedScheduleRequirements
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowFixedScheduleRequirementsName, true)); }
        }

        public static string ShowFixedScheduleRequirementsName = "ShowFixedScheduleRequirements";

        public bool CanCreateFixedScheduleRequirementsWithoutJob
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CanCreateFixedScheduleRequirementsWithoutJobName, true)); }
        }

        public static string CanCreateFixedScheduleRequirementsWithoutJobName = "CanCreateFixedScheduleRequirementsWithoutJob";

        public bool BrivoNorCustomServicesEnabled
        {
            // Environment-backed: the app configuration is never read for this flag, so an entry
            // there has no effect on it.
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.BrivoNorCustomServicesEnabledName, false)); }
        }

        public static string BrivoNorCustomServicesEnabledName = "BrivoNorCustomServicesEnabled";

        public bool ShowFixedShiftsInMyAvailability
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowFixedShiftsInMyAvailabilityName, false)); }
        }

        public static string ShowFixedShiftsInMyAvailabilityName = "ShowFixedShiftsInMyAvailability";

        public string ModifiedCellBackgroundColour
        {
            // Returned with its leading # intact, unlike CustomShiftEditColor, which rewrites # to
            // 0x.
            get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.ModifiedCellBackgroundColourName, "#F49F9F")); }
        }

        public static string ModifiedCellBackgroundColourName = "ModifiedCellBackgroundColour";

        public double MaxWeeklyHoursToRequest
        {
            // Read as double, so fractional hours are accepted; an empty app entry counts as
            // missing under CheckConfigHasValue and the lookup moves to the server.
            get { return GetValue<double>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<double>(ESSConfigurationService.MaxWeeklyHoursToRequestName, 0.0)); }
        }

        public static string MaxWeeklyHoursToRequestName = "MaxWeeklyHoursToRequest";

        public bool ShowPELDAVIKFilterInManagerApprovalsView
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowPELDAVIKFilterInManagerApprovalsViewName, false)); }
        }

        public static string ShowPELDAVIKFilterInManagerApprovalsViewName = "ShowPELDAVIKFilterInManagerApprovalsView";

        public bool ShowEmployeePersonalDetails
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowEmployeePersonalDetailsName, true)); }
        }

        public static string ShowEmployeePersonalDetailsName = "ShowEmployeePersonalDetails";

        public string BrivoNorDomainHintUrl
        {
            // Both domain-hint values are environment-backed raw strings; neither goes through
            // GetUri, so no URI check is made here.
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.BrivoNorDomainHintUrlName, "")); }
        }

        public static string BrivoNorDomainHintUrlName = "BrivoNorDomainHintUrl";

        public string BrivoNorDomainHint
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.BrivoNorDomainHintName, "")); }
        }

        public static string BrivoNorDomainHintName = "BrivoNorDomainHint";

        /// <summary>
        /// The attribute carries the same constant key that the getter passes to
        /// GetEnvironmentValue.
        /// </summary>
        [ConfigurationItem(TrustAllSSLCertificatesName)]
        public bool TrustAllSSLCertificates
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.TrustAllSSLCertificatesName, false)); }
        }

        [ConfigurationItem(IgnoreExtraCookiesName)]
        public bool IgnoreExtraCookies
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.IgnoreExtraCookiesName, false)); }
        }

        [ConfigurationItem(HandleDrararioRedirectName)]
        public bool HandleDrararioRedirect
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.HandleDrararioRedirectName, false)); }
        }

        [ConfigurationItem(MobileClockServerURLName)]
        public string MobileClockServerURL
        {
            // Address, user name and password for the clock manager are all environment-backed
            // strings built with an empty string, read under the ClockManager keys.
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.MobileClockServerURLName, "")); }
        }

        [ConfigurationItem(MobileClockServerUsernameName)]
        public string MobileClockServerUsername
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.MobileClockServerUsernameName, "")); }
        }

        [ConfigurationItem(MobileClockServerPasswordName)]
        public string MobileClockServerPassword
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.MobileClockServerPasswordName, "")); }
        }

        public int MobileClockCustomRestrict
        {
            // Carries -1, the only negative value among the int items in this class; the key
            // ClockManagerOverrideRestrictLengthInMinutes differs from the property name.
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.MobileClockCustomRestrictName, -1)); }
        }

        public static string MobileClockCustomRestrictName = "ClockManagerOverrideRestrictLengthInMinutes";

        public bool SendLocalDateTime
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.SendLocalDateTimeName, false)); }
        }

        public static string SendLocalDateTimeName = "SendLocalDateTime";

        public bool SendScheduleAudit
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.SendScheduleAuditName, false)); }
        }

        public static string SendScheduleAuditName = "SendScheduleAudit";

        public bool SendWeeklyWarningsUpdates
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.SendWeeklyWarningsUpdatesName, false)); }
        }

        /// <summary>
        /// The key string is SendWeeklyWarnings, without the Updates suffix that the property and
        /// field names have.
        /// </summary>
        public static string SendWeeklyWarningsUpdatesName = "SendWeeklyWarnings";

        public string WeeklyReportSalesMetricIDs
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.WeeklyReportSalesMetricIDsName, "")); }
        }

        public static string WeeklyReportSalesMetricIDsName = "WeeklyReportSalesMetricIDs";

        public string WeeklyReportCostsForecastMetricIDs
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.WeeklyReportCostsForecastMetricIDsName, "")); }
        }

        public static string WeeklyReportCostsForecastMetricIDsName = "WeeklyReportCostsForecastMetricIDs";

        public string WeeklyReportCostsLaborCostMetricIDs
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.WeeklyReportCostsLaborCostMetricIDsName, "")); }
        }

        public static string WeeklyReportCostsLaborCostMetricIDsName = "WeeklyReportCostsLaborCostMetricIDs";

        public string WeeklyReportScheduleAccuracyMetricIDs
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.WeeklyReportScheduleAccuracyMetricIDsName, "")); }
        }

        public static string WeeklyReportScheduleAccuracyMetricIDsName = "WeeklyReportScheduleAccuracyMetricIDs";

        public string FirstAiderAttributeCode
        {
            // Environment-backed, and returned exactly as found; no case folding or trimming is
            // applied.
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.FirstAiderAttributeCodeName, "FA")); }
        }

        public static string FirstAiderAttributeCodeName = "FirstAiderAttributeCode";

        public int SMSalesForecastGroupId
        {
            // Environment-backed identifiers, each built with a fixed number. SMBudgetId and
            // SMLaborHoursBudgetId carry the same number, and SMLaborHoursBudgetMetricId alone
            // carries 0; none of the numbers is checked here.
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.SMSalesForecastGroupIdName, 1000121)); }
        }

        public int SMSalesMetricId
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.SMSalesMetricIdName, 1000189)); }
        }

        public int SMBudgetMetricId
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.SMBudgetMetricIdName, 1000047)); }
        }

        public int SMBudgetId
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.SMBudgetIdName, 1000012)); }
        }

        public int SMLaborHoursBudgetMetricId
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.SMLaborHoursBudgetMetricIdName, 0)); }
        }

        public int SMLaborHoursBudgetId
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.SMLaborHoursBudgetIdName, 1000012)); }
        }

        public int DMSalesForecastGroupId
        {
            // DMBudgetMetricId, DMBudgetId, DMLaborHoursBudgetMetricId and DMLaborHoursBudgetId
            // all carry the same number in their items, while the sales group and sales metric
            // each carry their own.
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.DMSalesForecastGroupIdName, 1000101)); }
        }

        public int DMSalesMetricId
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.DMSalesMetricIdName, 1000103)); }
        }

        public int DMBudgetMetricId
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.DMBudgetMetricIdName, 1000108)); }
        }

        public int DMBudgetId
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.DMBudgetIdName, 1000108)); }
        }

        public int DMLaborHoursBudgetMetricId
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.DMLaborHoursBudgetMetricIdName, 1000108)); }
        }

        public int DMLaborHoursBudgetId
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.DMLaborHoursBudgetIdName, 1000108)); }
        }

        public bool PELDAVIKHideAttributes
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.PELDAVIKHideAttributesName, PELDAVIKConfigurationItemModule.SiteMgr);
                // Built with true; a non-empty app entry under this same server-style name takes
                // precedence over the SiteMgr setting.
                return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.PELDAVIKHideAttributesName, true, peldavik));
            }
        }

        public bool PELDAVIKEnableDepartmentFiltering
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.PELDAVIKEnableDepartmentFilteringName, PELDAVIKConfigurationItemModule.SiteMgr);
                return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.PELDAVIKEnableDepartmentFilteringName, true, peldavik));
            }
        }

        public bool ShowTandADataInStoreSchedule
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowTandADataInStoreScheduleName, true)); }
        }

        public string InternalSSOAddress
        {
            // The key is SSOStartInternal, not the property name; like the other SSO values it
            // comes from the environment configuration or the server, never from the app
            // configuration.
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.SSOStartInternalName, null)); }
        }

        public string ExternalSSOAddress
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.SSOStartExternalName, null)); }
        }

        public string SSOAppKey
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.SSOAppKeyName, null)); }
        }

        public string SSOCustomUserAgentSuffix
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.SSOCustomUserAgentSuffixName, null)); }
        }

        public OpenIDConnectSettings OpenIDConnect
        {
            get
            {
                // Builds a new settings object on each access from nine private environment-backed
                // getters, each doing its own lookup. A caller that holds the result keeps a
                // snapshot, and two reads can differ if the environment configuration changes in
                // between.
                return new OpenIDConnectSettings
                {
                    ClientID = oidcClientID,
                    ClientSecret = oidcClientSecret,
                    Scope = oidcScope,
                    AuthURL = oidcAuthURL,
                    RedirectURL = oidcRedirectURL,
                    AccessTokenURL = oidcAccessTokenURL,
                    UseNativeBrowser = oidcUseNativeBrowser,
                    JalvaviaRedirect = oidcJalvaviaRedirect,
                    JalvaviaManualRedirectQuery = oidcJalvaviaManualRedirectQuery,
                };
            }
        }

        private string oidcClientID
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.oidcClientIDName, null)); }
        }

        private string oidcClientSecret
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.oidcClientSecretName, null)); }
        }

        private string oidcScope
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.oidcScopeName, null)); }
        }

        private string oidcAuthURL
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.oidcAuthURLName, null)); }
        }

        private string oidcRedirectURL
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.oidcRedirectURLName, null)); }
        }

        private string oidcAccessTokenURL
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.oidcAccessTokenURLName, null)); }
        }

        private bool oidcUseNativeBrowser
        {
            // The only OIDC value built with true; oidcJalvaviaRedirect beside it is built with
            // false.
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.oidcUseNativeBrowserName, true)); }
        }

        private bool oidcJalvaviaRedirect
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.oidcJalvaviaRedirectName, false)); }
        }

        private string oidcJalvaviaManualRedirectQuery
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.oidcJalvaviaManualRedirectQueryName, null)); }
        }

        public static string SSOStartInternalName = "SSOStartInternal";
        public static string SSOStartExternalName = "SSOStartExternal";
        public static string SSOAppKeyName = "SSOAppKey";
        public static string SSOCustomUserAgentSuffixName = "SSOCustomUserAgentSuffix";

        /// <summary>
        /// All of these OIDC keys are read through GetEnvironmentValue, so the app configuration
        /// cannot supply any of them.
        /// </summary>
        public static string oidcClientIDName = "oidcClientID";
        public static string oidcClientSecretName = "oidcClientSecret";
        public static string oidcScopeName = "oidcScope";
        public static string oidcAuthURLName = "oidcAuthURL";
        public static string oidcRedirectURLName = "oidcRedirectURL";
        public static string oidcAccessTokenURLName = "oidcAccessTokenURL";
        public static string oidcUseNativeBrowserName = "oidcUseNativeBrowser";
        public static string oidcJalvaviaRedirectName = "oidcJalvaviaRedirect";
        public static string oidcJalvaviaManualRedirectQueryName = "oidcJalvaviaManualRedirectQuery";

        public bool InvalidOIDCToken
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.InvalidOIDCTokenName, false)); }
        }

        public static string InvalidOIDCTokenName = "InvalidOIDCToken";

        public bool AllowTouchID
        {
            get
            {
                // Compared as text rather than read as a bool: only true, in any letter case,
                // enables it. This is the opposite of AvailableShiftsEnabled's rule, so yes, 1 or
                // on all give false here. ToLower uses the current culture.
                var value = GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.AllowTouchIDName, "true"));
                return value.ToLower().Equals("true");
            }
        }

        public static string AllowTouchIDName = "AllowTouchID";

        public string CareersPageUrl
        {
            // App configuration first, then server; the value is raw text and does not go through
            // GetUri.
            get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.CareersPageUrlName, "")); }
        }

        public static string CareersPageUrlName = "CareersPageUrl";

        /// <summary>
        /// Returned as a single string; any splitting into individual sites happens outside this
        /// getter.
        /// </summary>
        public string RestrictedESSSites { get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.RestrictedESSSitesName, "")); } }

        public static string RestrictedESSSitesName = "RestrictedESSSites";

        public string JasperMetricAzureAddress { get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.JasperMetricAzureAddressName, "")); } }

        public static string JasperMetricAzureAddressName = "JasperMetricAzureAddress";

        public string JasperMetricAzureKey { get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.JasperMetricAzureKeyName, "")); } }

        public static string JasperMetricAzureKeyName = "JasperMetricAzureKey";

        public int JasperCacheTimeInMinutes
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.JasperCacheTimeInMinutesName, 15)); }
        }

        public static string JasperCacheTimeInMinutesName = "JasperCacheTimeInMinutes";

        public int MinimumSignOutTimeMS
        {
            // App configuration first, then server, read as int with 0 in the item.
            get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.MinimumSignOutTimeMSName, 0)); }
        }

        public static string MinimumSignOutTimeMSName = "MinimumSignOutTimeMS";

        public string DisallowedVersions
        {
            // Downloaded-configuration setting: the download wins, then the environment
            // configuration, then the server. The string overload is used, so an empty downloaded
            // value is returned rather than skipped.
            get { return GetDownloadedValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.DisallowedVersionsName, "")); }
        }

        public static string DisallowedVersionsName = "DisallowedVersions";

        public string[] AppleReviewVersion
        {
            // Generic downloaded lookup with T=string[]: an empty stored value counts as missing,
            // so the chain moves to the environment and the server rather than handing empty text
            // to GetObject.
            get { return GetDownloadedValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string[]>(ESSConfigurationService.AppleReviewVersionName, new string[] { })); }
        }

        public static string AppleReviewVersionName = "AppleReviewVersion";

        public PELDAVIK.WFM.API.ConfigurationApi.PreLoginMessageData PreLoginMessage
        {
            // GetObject converts the downloaded entry into PreLoginMessageData; the item carries
            // null, and an empty stored value counts as missing.
            get { return GetDownloadedValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<PELDAVIK.WFM.API.ConfigurationApi.PreLoginMessageData>(ESSConfigurationService.PreLoginMessageName, null)); }
        }

        public static string PreLoginMessageName = "PreLoginMessage";

        public bool UseCustomScheduleEndpoints
        {
            // UseCustomScheduleEndpoints, UseCustomFilterEndpoints,
            // UseCustomAttributeFilterEndPoints and UseCustomSiteListEndpoint are separate
            // environment flags; enabling one does not set the others.
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.UseCustomScheduleEndpointsName, false)); }
        }

        public static string UseCustomScheduleEndpointsName = "UseCustomScheduleEndpoints";

        public bool UseCustomFilterEndpoints
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.UseCustomFilterEndpointsName, false)); }
        }

        public static string UseCustomFilterEndpointsName = "UseCustomFilterEndpoints";

        public bool UseCustomAttributeFilterEndPoints
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.UseCustomAttributeFilterEndPointsName, false)); }
        }

        public static string UseCustomAttributeFilterEndPointsName = "UseCustomAttributeFilterEndPoints";

        public bool UseCustomSiteListEndpoint
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.UseCustomSiteListEndpointName, false)); }
        }

        public static string UseCustomSiteListEndpointName = "UseCustomSiteListEndpoint";

        public PELDAVIK.WFM.API.ConfigurationApi.PostLoginMessageData[] PostLoginMessage
        {
            // Read like PreLoginMessage but as an array of PostLoginMessageData, with null in the
            // item.
            get { return GetDownloadedValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<PELDAVIK.WFM.API.ConfigurationApi.PostLoginMessageData[]>(ESSConfigurationService.PostLoginMessageName, null)); }
        }

        public static string PostLoginMessageName = "PostLoginMessage";

        public bool JalvaviaCustomServicesEnabled
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.JalvaviaCustomServicesEnabledName, false)); }
        }

        public static string JalvaviaCustomServicesEnabledName = "JalvaviaCustomServicesEnabled";

        public bool UseCustomESSScheduleEndpoints
        {
            // Its key is the public constant declared near the top rather than a static field next
            // to it, unlike the other custom-endpoint flags.
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.UseCustomESSScheduleEndpointsName, false)); }
        }

        public bool JalvaviaCanadaCustomServicesEnabled
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.JalvaviaCanadaCustomServicesEnabledName, false)); }
        }

        public static string JalvaviaCanadaCustomServicesEnabledName = "JalvaviaCanadaCustomServicesEnabled";

        public bool JalvaviaMexicoCustomServicesEnabled
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.JalvaviaMexicoCustomServicesEnabledName, false)); }
        }

        public static string JalvaviaMexicoCustomServicesEnabledName = "JalvaviaMexicoCustomServicesEnabled";

        public string CustomShiftEditColor
        {
            // Every # is replaced, not only a leading one: #ABC becomes 0xABC, and an empty value
            // stays empty.
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.CustomShiftEditColorName, "")).Replace("#", "0x"); }
        }

        public static string CustomShiftEditColorName = "CustomShiftEditColor";

        public int? CustomMinMealDuration
        {
            // With T=int? the generic GetValue is inferred; an empty app entry counts as missing,
            // so a blank value sends the lookup to the server. The item carries null.
            get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int?>(ESSConfigurationService.CustomMinMealDurationName, null)); }
        }

        public static string CustomMinMealDurationName = "CustomMinMealDuration";

        public int? CustomMaxMealDuration
        {
            get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int?>(ESSConfigurationService.CustomMaxMealDurationName, null)); }
        }

        public static string CustomMaxMealDurationName = "CustomMaxMealDuration";

        public int UnfilledShiftStartCheckPeriodMinutes
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.UnfilledShiftStartCheckPeriodMinutesName, PELDAVIKConfigurationItemModule.SiteMgr);
                // Empty app key, so only the SiteMgr setting identifies this window; the end
                // window below has the same shape.
                return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(string.Empty, 0, peldavik));
            }
        }

        public int UnfilledShiftEndCheckPeriodMinutes
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.UnfilledShiftEndCheckPeriodMinutesName, PELDAVIKConfigurationItemModule.SiteMgr);
                return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(string.Empty, 0, peldavik));
            }
        }

        /// <summary>
        /// Three-state result: null when the PELDAVIK service returns no configuration for the
        /// SiteMgr setting, or returns one that lacks the setting name. Only when the server
        /// defines the setting does GetValue run, and then a non-empty DisableUnfillingShifts entry
        /// in the app configuration still overrides the server value. Example: server lacks the
        /// setting and the app sets true gives null, not true.
        /// </summary>
        public bool? DisableUnfillingShifts
        {
            get
            {
                var peldavik = new PELDAVIKConfigurationItem(ESSConfigurationService.PELDAVIKDisableUnfillingShiftsName, PELDAVIKConfigurationItemModule.SiteMgr);
                var item = new ESSConfigurationItem<bool>(ESSConfigurationService.DisableUnfillingShiftsName, false, peldavik);

                // This call passes only the PELDAVIKConfig and gets a configuration object back,
                // which is then queried with HasValue; it is separate from the value lookup made
                // in GetValue.
                var config = m_peldavikConfigService.GetConfiguration(item.PELDAVIKConfig);

                if (config == null || !config.HasValue(item.PELDAVIKConfig.ConfigName))
                {
                    return null;
                }

                // No type argument is given; the item is ESSConfigurationItem<bool>, so
                // GetValue<bool> is inferred and its bool is converted to bool?.
                return GetValue(item);
            }
        }

        public string PasswordResetUrl
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.PasswordResetUrlName, "")); }
        }

        public bool EnablePinLogin
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.EnablePinLoginName, true)); }
        }

        public bool EnableUnfilledShifts
        {
            // The item's type makes the compiler infer GetValue<bool>, since the string overload
            // does not apply, so this reads the app configuration first, unlike the two
            // environment-backed neighbours.
            get { return GetValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.EnableUnfilledShiftsName, true)); }
        }

        public static string PasswordResetUrlName = "PasswordResetUrl";
        public static string EnablePinLoginName = "EnablePinLogin";
        public static string EnableUnfilledShiftsName = "EnableUnfilledShifts";

        public bool CheckPELDAVIKVersion
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.CheckPELDAVIKVersionName, true)); }
        }

        public static string CheckPELDAVIKVersionName = "CheckPELDAVIKVersion";

        public bool PridatroCustomServicesEnabled
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.PridatroCustomServicesEnabledName, false)); }
        }

        public static string PridatroCustomServicesEnabledName = "PridatroCustomServicesEnabled";
        public int PELDAVIKBudgetID
        {
            // Environment-backed and built with 0, like PELDAVIKMetricID below.
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.PELDAVIKBudgetIDName, 0)); }
        }

        public static string PELDAVIKBudgetIDName = "PELDAVIKBudgetID";

        public int PELDAVIKMetricID
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.PELDAVIKMetricIDName, 0)); }
        }

        public static string PELDAVIKMetricIDName = "PELDAVIKMetricID";

        public string JalvaviaConfigEnvironmentUrl
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<string>(ESSConfigurationService.JalvaviaConfigEnvironmentUrlName, "")); }
        }

        /// <summary>
        /// The expiry is read from the environment and the server, not from the downloaded
        /// configuration it applies to. JalvaviaConfigEnvironmentUrl above is read the same way.
        /// </summary>
        public int DownloadConfigJSONExpiryDays
        {
            get { return GetEnvironmentValue(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.DownloadConfigJSONExpiryDaysName, 14)); }
        }

        public bool HideMealsAndBreaksSection
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.HideMealsAndBreaksSectionName, false)); }
        }

        public static string HideMealsAndBreaksSectionName = "HideMealsAndBreaksSection";

        public bool ShowFinanceBudget
        {
            get { return GetValue<bool>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<bool>(ESSConfigurationService.ShowFinanceBudgetName, false)); }
        }

        public static string ShowFinanceBudgetName = "ShowFinanceBudget";

        /// <summary>
        /// App configuration first, then server, read as int with 0 in the item.
        /// </summary>
        public int ConfigurableAuthenticationLogoutTime { get { return GetValue<int>(new CalnoTec.Core.ESS.Configuration.ESSConfigurationItem<int>(ESSConfigurationService.ConfigurableAuthenticationLogoutTimeName, 0)); } }

        public static string ConfigurableAuthenticationLogoutTimeName = "ConfigurableAuthenticationLogoutTime";

        /// <summary>
        /// These three use the short type name through the using directive. ShowBreaksForESS and
        /// ShowMealsForESS are built with true, ShowScheduleCoverage with false, and none has a
        /// server setting attached.
        /// </summary>
        public bool ShowBreaksForESS { get { return GetValue<bool>(new ESSConfigurationItem<bool>(ShowBreaksForESSName, true)); } }

        public bool ShowMealsForESS { get { return GetValue<bool>(new ESSConfigurationItem<bool>(ShowMealsForESSName, true)); } }

        public bool ShowScheduleCoverage { get { return GetValue<bool>(new ESSConfigurationItem<bool>(ShowScheduleCoverageName, false)); } }

        /// <summary>
        /// Environment-backed int built with 0; the app configuration cannot supply it.
        /// </summary>
        public int DefaultSiteOnLogin { get { return GetEnvironmentValue(new ESSConfigurationItem<int>(DefaultSiteOnLoginName, 0)); } }

        public static string DefaultSiteOnLoginName = "DefaultSiteOnLogin";

        /// <summary>
        /// Ten separate string lookups through the app-then-server chain, each keyed by a literal
        /// rather than a named field. Six keys are shared with AndroidFirebaseConfiguration:
        /// database URL, deep link scheme, sender id, project id, storage bucket and tracking id.
        /// Only the api key, client id, Google app id and bundle id differ by platform. Each access
        /// returns a new object.
        /// </summary>
        public FirebaseConfiguration iOSFirebaseConfiguration
        {
            get
            {
                var apiKey = GetValue(new ESSConfigurationItem<string>("Firebase_iOS_ApiKey", null));
                var clientId = GetValue(new ESSConfigurationItem<string>("Firebase_iOS_ClientId", null));
                var databaseUrl = GetValue(new ESSConfigurationItem<string>("Firebase_DatabaseUrl", null));
                var deepLinkUrlScheme = GetValue(new ESSConfigurationItem<string>("Firebase_DeepLinkUrlScheme", null));
                var gcmSenderId = GetValue(new ESSConfigurationItem<string>("Firebase_GcmSenderId", null));
                var googleAppId = GetValue(new ESSConfigurationItem<string>("Firebase_iOS_GoogleAppId", null));
                var projectId = GetValue(new ESSConfigurationItem<string>("Firebase_ProjectId", null));
                var storageBucket = GetValue(new ESSConfigurationItem<string>("Firebase_StorageBucket", null));
                var trackingId = GetValue(new ESSConfigurationItem<string>("Firebase_TrackingId", null));
                var bundleId = GetValue(new ESSConfigurationItem<string>("Firebase_iOS_BundleId", null));

                return new FirebaseConfiguration
                {
                    ApiKey = apiKey,
                    ClientId = clientId,
                    DatabaseUrl = databaseUrl,
                    DeepLinkUrlScheme = deepLinkUrlScheme,
                    GcmSenderId = gcmSenderId,
                    GoogleAppId = googleAppId,
                    ProjectId = projectId,
                    StorageBucket = storageBucket,
                    TrackingId = trackingId,
                    BundleId = bundleId
                };
            }
        }

        /// <summary>
        /// Mirrors iOSFirebaseConfiguration with Android keys for the four platform fields; a
        /// shared key literal changed here but not in the iOS getter would make the two platforms
        /// read different entries.
        /// </summary>
        public FirebaseConfiguration AndroidFirebaseConfiguration
        {
            get
            {
                var apiKey = GetValue(new ESSConfigurationItem<string>("Firebase_Android_ApiKey", null));
                var clientId = GetValue(new ESSConfigurationItem<string>("Firebase_Android_ClientId", null));
                var databaseUrl = GetValue(new ESSConfigurationItem<string>("Firebase_DatabaseUrl", null));
                var deepLinkUrlScheme = GetValue(new ESSConfigurationItem<string>("Firebase_DeepLinkUrlScheme", null));
                var gcmSenderId = GetValue(new ESSConfigurationItem<string>("Firebase_GcmSenderId", null));
                var googleAppId = GetValue(new ESSConfigurationItem<string>("Firebase_Android_GoogleAppId", null));
                var projectId = GetValue(new ESSConfigurationItem<string>("Firebase_ProjectId", null));
                var storageBucket = GetValue(new ESSConfigurationItem<string>("Firebase_StorageBucket", null));
                var trackingId = GetValue(new ESSConfigurationItem<string>("Firebase_TrackingId", null));
                var bundleId = GetValue(new ESSConfigurationItem<string>("Firebase_Android_BundleId", null));

                return new FirebaseConfiguration
                {
                    ApiKey = apiKey,
                    ClientId = clientId,
                    DatabaseUrl = databaseUrl,
                    DeepLinkUrlScheme = deepLinkUrlScheme,
                    GcmSenderId = gcmSenderId,
                    GoogleAppId = googleAppId,
                    ProjectId = projectId,
                    StorageBucket = storageBucket,
                    TrackingId = trackingId,
                    BundleId = bundleId
                };
            }
        }

        public string AccountStoreID
        {
            // Reads the lowercase accountStoreID key; the item carries a fixed identifier string,
            // which goes to the PELDAVIK service when the app configuration lacks the key.
            get { return GetValue(new ESSConfigurationItem<string>(accountStoreID, "com.replgroup.wfm-digital")); }
        }

        public string ACRValues
        {
            // Environment-backed and built with null; the app configuration cannot supply it.
            get { return GetEnvironmentValue(new ESSConfigurationItem<string>(ESSConfigurationService.ACRValuesName, null)); }
        }
        public static string ACRValuesName = "ACRValues";

        #endregion
    }
}
