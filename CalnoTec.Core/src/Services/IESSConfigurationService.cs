/*
 * Declares read-only application settings, several small service contracts and a geocoder outcome
 * enum. IESSConfigurationService has only getters, so code holding it can read settings but never
 * change them. Most settings are bool switches; ints carry counts, ids and durations; strings
 * carry lists, addresses and ids; Uri and typed objects appear where structure is needed. The
 * other contracts cover REST client creation, module settings, configuration loading, SSO
 * addresses, string conversion, holiday requests and location lookup.
 */
using System;
using System.Linq;
using System.Net.Http;
using PELDAVIK.WFM.API.ConfigurationApi;
using CalnoTec.Core.Models;
using CalnoTec.Core.Models.Authentication;

namespace CalnoTec.Core.Services
{
	public interface IESSConfigurationService
	{
		/// <summary>
		/// A single string rather than a collection, so splitting or matching module names is left
		/// to callers.
		/// </summary>
		string EnabledModules { get; }
		bool ShowDaySchedule { get; }

        /// <summary>
        /// The int settings give their unit only in the name (days, weeks, months, hours). The type
        /// does not restrict the range, so zero or negative values reach callers as they are.
        /// </summary>
        int MaxTimeOffBookingDays { get; }

        int ShowHolidayFutureMonths { get; }

		int ShowHolidayPastMonths { get;  }

        int MaxTimeOffWeeksInFuture { get; }

        bool ShowTimecardsInESSSchedule { get; }

        bool CompactDayView { get; }

        bool IsTORReadOnly { get; }

        bool CanCreateTimeOff { get; }

        string DefaultESSScheduleView { get; }

        bool WhoElseIsWorking { get; }

        /// <summary>
        /// Paired with the two filter strings that follow; the value is an int, so a fractional
        /// window cannot be expressed.
        /// </summary>
        int WhoElseIsWorkingProximityHours { get; }

        string WhoElseIsWorkingTimeFilter { get; }

        string WhoElseIsWorkingDetailFilter { get; }

        /// <summary>
        /// Three independent flags; any combination, including all or none, can occur.
        /// </summary>
        bool CustomExceptionSingleWorker { get; }

        bool CustomExceptionNoFirstAider { get; }

        bool CustomExceptionOnlyMinor { get; }

        bool HolidayEnabled { get; }

        bool StartGPSOnLogon { get; }

        bool MyAvailabilityEnabled { get; }

        bool DisplayTermsOfUse { get; }

        bool PunchExceptionsEnabled { get; }

        bool ShowPunchExceptionsInStoreSchedule { get; }

        bool ShowShiftDurationOnStoreSchedule { get; }

        bool CanModifyPunchesInFuture { get; }

        bool ApprovalsEnabled { get; }

        bool CanRaisePartialDay { get; }

        bool CanSeeAvailability { get; }

        bool MobileClockingMergePunchesIntoSchedule { get; }

        bool MobileClockingMergeEditedPunchedIntoHistory { get; }

        int MobileClockingMinuteLockout { get; }

        bool MobileClockingFilterPELDAVIKFromPunchHistory { get; }

        bool AvailableShiftsEnabled { get; }

        bool ShowESSSiteInNavBar { get; }

        bool ShowMGRSiteInNavBar { get; }

        string LandingPage { get; }

        bool ShowAsterixOnEditedPunches { get; }

        int ShiftSwapSurnameLimit { get; }

        bool ShiftSwapEnabled { get; }

        bool SimpleConfigEditing { get; }

        bool AvailabilityApprovalsEnabled { get; }

        bool ShiftSwapApprovalsEnabled { get; }

        bool PaySummaryEnabled { get; }

        bool TimecardSummaryEnabled { get; }

        bool MobileClockingSelfOverrideAsManager { get; }

        bool AllowEditOfEmployeeProfile { get; }

        bool AllowEditOfEmployeeJobs { get; }

        bool ShowTimeOffType { get; }

        bool CanViewTimeOffTypeDetails { get; }

        /// <summary>
        /// The name is plural but the type is a single string, so any split into separate messages
        /// happens in the reader.
        /// </summary>
        string WelcomeMessages { get; }

        bool ShowShiftDetails { get; }

        bool ShowWeekNumberForStoreSchedule { get; }

        bool AllowPunchesForBreaks { get; }

        bool AllowPunchesForMeals { get; }

        bool TAndAOverviewEnabled { get; }

        bool AcknowledgeExceptionsEnabled { get; }

        bool DailyOverviewShowOnlyExceptions { get; }

        bool UseHockeyAppCrashReporting { get; }

        string DroidAppCenterId { get; }
        string iOSAppCenterId { get; }
        string iOSAppCenterUpdatesOverrideId { get; }

        bool CanCheckForUpdates { get; }

        bool EditShiftMatchButtonEnabled { get; }

        /// <summary>
        /// Five independent filter switches; any subset can be on at once.
        /// </summary>
        bool CanFilterByAttribute { get; }

        bool CanFilterByDepartment { get; }

        bool CanFilterByWorkgroup { get; }

        bool CanFilterByJob { get; }

        bool CanFilterByRole { get; }

        bool PELDAVIKHideAttributes { get; }

        bool PELDAVIKEnableDepartmentFiltering { get; }

        bool HideBreakWarnings { get; }

        int PreventChangesHours { get; }

        bool WorkgroupsAreDepartments { get; }

        bool BlockEditingInPast { get; }

        bool CanEditSchedule { get; }

        bool ShowScheduleDetails { get; }

        int MaxShiftLengthHours { get; }

        bool CallOffAppliesForFixedShiftsOnly { get; }

        bool CanDeleteShifts { get; }

        bool ShowUnfillOptions { get; }

        bool ShowCallOff { get; }

        bool IsScheduleEditorReadOnlyForUserRole { get; }

        bool PenaltyThresholdsEnabled { get; }

        bool AllowPunchEditing { get; }

        bool AllowShiftEditingJobRole { get; }

        bool AllowShiftEditingBreaks { get; }

        bool AllowShiftEditingMeals { get; }

        bool MyPaySummaryEnabled { get; }

        bool MyProfileEnabled { get; }

        bool CanEditMyProfile { get; }

        bool DisableProfileFields { get; }

        bool ShowScheduleAccuracy { get; }

        bool ShowScheduleInformationContainer { get; }

        bool MarkEditedPunches { get; }

        bool ShowTotalPunchedHours { get; }

        /// <summary>
        /// The KPI switches that follow are separate properties, and nothing here ties them to
        /// KPIOverviewEnabled, so a reader that needs both conditions must check both.
        /// </summary>
        bool KPIOverviewEnabled { get; }

        bool KPIShowScheduleEdits { get; }

        bool KPIShowScheduleAccuracy { get; }

        bool KPIShowPunchExceptions { get; }

        bool KPIShowUnpairedPunches { get; }

        bool KPIShowPunchAdjustments { get; }

        bool CanKPIGoToSchedule { get; }

        bool CanRegionalKPIGoToSchedule { get; }

        bool LockPostedScheduleEdits { get; }

        bool KPIShowPayAdjustments { get; }

        bool KPIShowPayAdjustmentAmount { get; }

        bool ProductivityReportEnabled { get; }

        bool ManagerWeeklyReportEnabled { get; }

        bool RegionalWeeklyReportEnabled { get; }

        bool ShowScheduleCost { get; }

        bool ShowPunchedCost { get; }

        bool ShowScheduleVarianceInCurrentCurrency { get; }

        bool ShowScheduleVarianceInPercentage { get; }

        bool ShowForecastedSales { get; }

        bool ShowActualSales { get; }

        bool ShowSalesVariance { get; }

        bool ShowSalesVarianceInPercentage { get; }

        bool ShowScheduleHours { get; }

        bool ShowActualHours { get; }

        bool ShowScheduleHoursVariance { get; }

        bool ShowScheduleHoursVarianceInPercentage { get; }

        bool ShowUnscheduledEmployeesInSchedule { get; }

        bool ShowUnscheduledBorrowedEmployeesInSchedule { get; }

        bool ShowDemandTab { get; }

        bool ShowTandADataInStoreSchedule { get; }

        bool AllDayAvailabilityEnabled { get; }

        string RestrictedESSSites { get; }

        bool ShowScheduledMealsBreaks { get; }

        /// <summary>
        /// Typed as Uri, unlike string addresses such as PasswordResetUrl further down, which
        /// readers have to parse themselves.
        /// </summary>
        Uri ESSCompanyInfoAddress { get; }

        Uri MGRCompanyInfoAddress { get; }

        Uri ESSCompanyInfoUrlForShiftSwapEnabled { get; }

        bool ShowNavigationOptionInCompanyInfoPage { get; }

        bool CanRedirectToNativeBrowser { get; }

        bool ShowShiftsFromPreviousDayWhenDayCutEnabled { get; } 

        bool ShowShiftsFromPreviousWeekInManagerSchedule { get; }

        bool TrustAllSSLCertificates { get; }

        bool IgnoreExtraCookies { get; }

        bool HandleDrararioRedirect { get; }

        string MobileClockServerURL { get; }

        string MobileClockServerUsername { get; }

        string MobileClockServerPassword { get; }

        int MobileClockCustomRestrict { get; }

        bool SendScheduleAudit { get; }

        bool SendWeeklyWarningsUpdates { get; }

        bool SendLocalDateTime { get; }

        /// <summary>
        /// Units differ across the mobile clock settings: this one is milliseconds by name and the
        /// three lifespans after it are minutes, so convert before combining them with each other
        /// or with a TimeSpan.
        /// </summary>
        int MobileClockManualRefreshDelayMiliseconds { get; }

        int MobileClockStateCacheLifespanMinutes { get; }

        int MobileClockHistoryTodayLifespanMinutes { get; }

        int MobileClockHistoryPastLifespanMinutes { get; }

        bool MobileClockSyncUserBeforePunch { get; }

        int MobileClockUnpairedPunchOverrideWhenZero { get; }

        //Manager Weekly Report
        string WeeklyReportSalesMetricIDs { get; }

        /// <summary>
        /// Each MetricIDs member holds its ids in one string, unlike the int id settings below, so
        /// converting them to numbers is up to the reader.
        /// </summary>
        string WeeklyReportCostsLaborCostMetricIDs { get; }

        string WeeklyReportCostsForecastMetricIDs { get; }

        string WeeklyReportScheduleAccuracyMetricIDs { get; }

        string FirstAiderAttributeCode { get; }

        //Regional Weekly Report
        int DMBudgetId { get; }

        /// <summary>
        /// The DM and SM groups each have six int ids with matching suffixes, so the two groups can
        /// be read the same way with only the prefix changed.
        /// </summary>
        int DMBudgetMetricId { get; }

        int DMSalesMetricId { get; }

        int DMSalesForecastGroupId { get; }

        int DMLaborHoursBudgetId { get; }

        int DMLaborHoursBudgetMetricId { get; }

        int SMBudgetId { get; }

        int SMBudgetMetricId { get; }

        int SMSalesMetricId { get; }

        int SMSalesForecastGroupId { get; }

        int SMLaborHoursBudgetId { get; }

        int SMLaborHoursBudgetMetricId { get; }

        /// <summary>
        /// IsDemo and IsLive are separate flags, so the type allows both to be true or both false;
        /// one is not the negation of the other.
        /// </summary>
        bool IsDemo { get; }

        string ConfigPortalAPIAddress { get; }

        string DemoCustomerID { get; }

        bool IsLive { get; }

        string InternalSSOAddress { get; }
        string ExternalSSOAddress { get; }

        string SSOAppKey { get; }

        string SSOCustomUserAgentSuffix { get; }

        OpenIDConnectSettings OpenIDConnect { get; }

        bool InvalidOIDCToken { get; }

        bool AllowTouchID { get; }

        string CareersPageUrl { get; }

        string JasperMetricAzureAddress { get; }
        string JasperMetricAzureKey { get; }
        int JasperCacheTimeInMinutes { get; }

        /// <summary>
        /// Milliseconds by name, unlike the minute-based cache time above it.
        /// </summary>
        int MinimumSignOutTimeMS { get; }

        /// <summary>
        /// A single string, while IAppVersionService.ValidateVersions takes a string array and
        /// AppleReviewVersion below is already an array, so passing this value there needs a split
        /// first.
        /// </summary>
        string DisallowedVersions { get; }

        string[] AppleReviewVersion { get; }

        /// <summary>
        /// There is one pre-login message but an array of post-login messages; the array may be
        /// null or empty, and readers must handle both cases.
        /// </summary>
        PreLoginMessageData PreLoginMessage { get; }
        PostLoginMessageData[] PostLoginMessage { get; }

        /// <summary>
        /// Five custom endpoint switches, each independent of the others.
        /// </summary>
        bool UseCustomScheduleEndpoints { get; }

        bool UseCustomFilterEndpoints { get; }

        bool UseCustomAttributeFilterEndPoints { get; }

        bool UseCustomSiteListEndpoint { get; }

        bool UseCustomESSScheduleEndpoints { get; }

        bool JalvaviaCustomServicesEnabled { get; }

        bool JalvaviaCanadaCustomServicesEnabled { get; }

        bool JalvaviaMexicoCustomServicesEnabled { get; }

        string CustomShiftEditColor { get;  }

        /// <summary>
        /// Nullable, so null is a third state separate from 0. Min and max are independent
        /// properties, so nothing here guarantees that min is less than or equal to max.
        /// </summary>
        int? CustomMinMealDuration { get; }

        int? CustomMaxMealDuration { get; }

        //Unfilled shift service config

        bool ShowEmployeePersonalDetails { get; }

        int UnfilledShiftStartCheckPeriodMinutes { get; }

        int UnfilledShiftEndCheckPeriodMinutes { get; }

        /// <summary>
        /// A nullable bool: callers must handle null separately, because GetValueOrDefault turns it
        /// into false.
        /// </summary>
        bool? DisableUnfillingShifts { get; }

        FirebaseConfiguration iOSFirebaseConfiguration { get; }
        FirebaseConfiguration AndroidFirebaseConfiguration { get; }

        bool PridatroCustomServicesEnabled { get; }

        bool PELDAVIKScheduleFilteringEnabled { get; }

        string ESSLandingPage { get; }

        string MGRLandingPage { get; }

        //DM Landing Page
        string DMLandingPage { get; }

        // Manager TOR changes
        bool ShowPrimaryJobInManagerTORView { get; }
        // MGR To ESS
        bool HideSiteManagerForESSUsers { get; }
        // Manager TOR changes
        bool IndicateMinorsOnMyTeamsPage { get; }

        bool IsPELBETOFilteringEnabled { get; }

        string PasswordResetUrl { get; }

        //Login Method
        bool EnablePinLogin { get; }

        //Unfilled Shifts

        bool EnableUnfilledShifts { get; }

        //New Availability Page
        bool CanESSRequestAvailability { get; }
        bool CanMGREditAvailability { get; }

        int EnforceMinimumScheduleRequirementWeeks { get; }

        bool ShowPreferredScheduleRequirements { get; }

        bool ShowFixedScheduleRequirements { get; }

        bool CanCreateFixedScheduleRequirementsWithoutJob { get; }

        bool BrivoNorCustomServicesEnabled { get; }

        bool ShowFixedShiftsInMyAvailability { get; }

        string ModifiedCellBackgroundColour { get; }

        /// <summary>
        /// A double, unlike the int hour settings elsewhere, so fractional hours such as 37.5 can
        /// be represented.
        /// </summary>
        double MaxWeeklyHoursToRequest { get; }

        bool ShowPELDAVIKFilterInManagerApprovalsView { get; }

        string BrivoNorDomainHintUrl { get; }

        string BrivoNorDomainHint { get; }

        //Config Narrowing
        string JalvaviaConfigEnvironmentUrl { get; }

        /// <summary>
        /// An int day count, the same shape as the cacheNumberInDays argument of
        /// IDownloadConfigurationService.CacheConfiguration.
        /// </summary>
        int DownloadConfigJSONExpiryDays { get; }

        bool CheckPELDAVIKVersion { get; }

        int PELDAVIKBudgetID { get; }

        int PELDAVIKMetricID { get; }

        bool HideMealsAndBreaksSection { get; }

        /// <summary>
        /// The name carries no unit, unlike the other duration settings, so the unit depends
        /// entirely on the code that reads it.
        /// </summary>
        int ConfigurableAuthenticationLogoutTime { get; }

        bool ShowFinanceBudget { get; }

        bool ShowBreaksForESS { get; }

        bool ShowMealsForESS { get; }

        bool ShowScheduleCoverage { get; }

        int DefaultSiteOnLogin { get; }

        string AccountStoreID { get; }

        string ACRValues { get; }
    }

    /// <summary>
    /// Three ways to create a Siesta client: with no arguments, for one url, or for a base url with
    /// a user and password.
    /// </summary>
    public interface IRestClientFactory
    {
        Siesta.ISiestaClient Create();
        Siesta.ISiestaClient Create(string url);
        Siesta.ISiestaClient Create(string baseUrl, string user, string pass);
    }

    /// <summary>
    /// Module settings for one site. Setup takes the client and the site and reports success as a
    /// bool; the getters take no arguments, so their values cannot depend on a site passed to them.
    /// </summary>
    public interface IModuleSettingsService
    {
        /// <summary>
        /// A DateTime rather than a DayOfWeek, so it carries a full date, not just a weekday.
        /// </summary>
        DateTime FirstDayOfWeek { get; }
        PELDAVIK.WFM.API.PELDAVIKSiteSettings SiteSettings { get; }
        /// <summary>
        /// A TimeSpan offset; the interface does not fix which direction a positive value shifts a
        /// time.
        /// </summary>
        TimeSpan ServerTimeOffset { get; }
        System.Threading.Tasks.Task<bool> Setup(Siesta.ISiestaClient client, PELDAVIK.WFM.API.PELDAVIKModule.Site site);
		Consortium.Client.Core.IConfiguration Config { get; }
    }

    /// <summary>
    /// Holds separate ESS and MGR configurations, each settable, with a load method for each side
    /// that takes a client and a site, plus a lookup by configuration item.
    /// </summary>
    public interface IJDAConfigurationService
    {
		Consortium.Client.Core.IConfiguration ESSConfiguration { get; set; }
		Consortium.Client.Core.IConfiguration MGRConfiguration { get; set; }
        System.Threading.Tasks.Task LoadESSFeatures(Siesta.ISiestaClient client, PELDAVIK.WFM.API.PELDAVIKModule.Site site);
        System.Threading.Tasks.Task LoadMGRFeatures(Siesta.ISiestaClient client, PELDAVIK.WFM.API.PELDAVIKModule.Site site);
        Consortium.Client.Core.IConfiguration GetConfiguration(ESS.Configuration.PELDAVIKConfigurationItem peldavikConfig);
    }

    /// <summary>
    /// Returns the SSO start address as a plain string.
    /// </summary>
    public interface ISSOURLProvider
    {
        string RetrieveSSOStartURL();
    }

    /// <summary>
    /// Converts text to the requested type but returns object, so callers must cast the result, and
    /// a mismatched direct cast throws at run time.
    /// </summary>
    public interface IStringConverter
    {
        object ConvertString(string s, Type requestedType);
    }

    /// <summary>
    /// Reads one time-off request by long id and int employee id, and cancels one by date range,
    /// type, request id and last-modified timestamp; both return Result wrappers.
    /// </summary>
    public interface IHolidayRequestInfoService
    {
        System.Threading.Tasks.Task<PELDAVIK.WFM.API.Common.Result<Models.Holiday.HolidayRequest>> GetTimeOffRequest(long id, int employeeID);

        System.Threading.Tasks.Task<PELDAVIK.WFM.API.Common.Result<bool>> CancelHolidayRequest(DateTime fromDate, DateTime toDate, int typeID, long torID, DateTime lastModifiedTimestamp);
    }

    /// <summary>
    /// Geocoder outcome codes. ErrorBackend equals ErrorRetrievingLocation (1) and Emulator equals
    /// RunningOnNonPhysicalDevice (2), so each pair compares equal, cannot be separate switch
    /// cases, and ToString may print either name.
    /// </summary>
    public enum GeocoderResultReturnCode
    {
        Success,
        ErrorRetrievingLocation,
        RunningOnNonPhysicalDevice,
        GPS_IS_DISABLED,
        NoPermissions,
        ErrorBackend = ErrorRetrievingLocation,
        Emulator = RunningOnNonPhysicalDevice,
    }

    /// <summary>
    /// Position updates arrive through a settable callback; start and stop listening calls and an
    /// Active flag sit beside a distance method and three lookups that return GeocoderResult.
    /// </summary>
    public interface IGeocoderService
    {
        /// <summary>
        /// Coordinates are a pair of doubles, and the interface does not fix which item is which,
        /// so every caller and implementation must use the same order.
        /// </summary>
        Action<Tuple<double, double>> OnPositionChanged { get; set; }

        bool Active { get; }

        System.Threading.Tasks.Task StartListeningAsync();

        System.Threading.Tasks.Task StopListeningAsync();

        /// <summary>
        /// Returns a double whose unit this interface does not state.
        /// </summary>
        double DistanceBetween(Tuple<double, double> from, Tuple<double, double> to);

        System.Threading.Tasks.Task<GeocoderResult> LookupLocationByCoordinates(Tuple<double, double> coordinates);

        System.Threading.Tasks.Task<GeocoderResult> LookupLocationByName(string location);

        System.Threading.Tasks.Task<GeocoderResult> LookupCurrentLocation();
    }
}
