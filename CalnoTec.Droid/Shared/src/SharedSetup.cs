/*
 * Configures the Android app at launch by filling the process-wide TinyIoCContainer.Current.
 * InitialiseFirst does nothing, and InitialiseLast does all the work. InitialiseLast first
 * resolves FileService to add two file schemes. It then binds service interfaces to
 * implementations, mostly as singletons, and registers the named value converters that bindings
 * look up. It also teaches the two-way binding registry about Switch's CheckedChange event and
 * installs the exception-reporting delegate used by ResultExtensions. Registering a type only
 * records how to build it, so order matters only where a later registration replaces an earlier
 * one or where this method resolves something itself.
 */
using System.IO;
using Android.Widget;
using Consortium.App.Core;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using Consortium.Client.Droid;
using Consortium.Client.Droid.Converters;
using PELDAVIK.WFM.API.Common;
using PELDAVIK.WFM.API.Employee;
using PELDAVIK.WFM.API.Employee.Abstract;
using PELDAVIK.WFM.API.Schedule;
using PELDAVIK.WFM.API.Schedule.Abstract;
using PELDAVIK.WFM.API.Services.Abstract;
using PELDAVIK.WFM.API.Services.BlockedApiEndpoints;
using PELDAVIK.WFM.API.Services.BusinessUnit;
using PELDAVIK.WFM.API.Services.Configuration;
using PELDAVIK.WFM.API.Services.SwapShift;
using PELDAVIK.WFM.API.Services.TimeAndAttendance;
using PELDAVIK.WFM.API.Employee.Services;
using Siesta;
using TinyIoC;
using CalnoTec.Core;
using CalnoTec.Core.App.Services;
using CalnoTec.Core.Converters;
using CalnoTec.Core.Helpers;
using CalnoTec.Core.Services;
using CalnoTec.Core.Services.Abstract;
using CalnoTec.Droid.Shared.Controls;
using CalnoTec.Droid.Shared.Converters;
using CalnoTec.Droid.Shared.Services;
using PELDAVIK.WFM.API.Services;
using System;

namespace CalnoTec.Droid.Shared
{
    /// <summary>
    /// Launch-time setup for the Android app: binds service interfaces to implementations in the
    /// shared TinyIoC container and registers the named value converters used by bindings.
    /// </summary>
    public class SharedSetup : IConsortiumSetup
    {
        /// <summary>
        /// Left empty; every registration and resolution in this class happens in InitialiseLast.
        /// </summary>
        public void InitialiseFirst()
        {

        }
        /// <summary>
        /// Runs after the framework's own registrations, so FileService, IBindingConverterRegistry
        /// and IBindingTwoWayRegistry must already be resolvable here or resolution throws.
        /// </summary>
        public void InitialiseLast()
        {
            // Resolved by its concrete type, so the two schemes are added to whichever FileService
            // instance the container hands out at this moment.
            var fileService = TinyIoCContainer.Current.Resolve<FileService>();
            // Path.Combine below adds the separator itself, so this folder path needs no trailing
            // slash.
            var personalFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Paths under the "filter" scheme resolve to a Filters folder inside the app's
            // personal folder.
            fileService.RegisterScheme("filter", new FileSchemeLocal(Path.Combine(personalFolder, "Filters")));
            // The shared drawer's icons (peldavik://Icons/...) are read from resources embedded in this assembly.
            fileService.RegisterScheme("peldavik", new FileSchemeEmbedded(typeof(SharedSetup)));
            // The IAppManager factory below resolves IMobileDevice, so this binding decides which
            // device object the app manager receives.
            TinyIoCContainer.Current.Register<IMobileDevice, CalnoTec.Droid.Shared.Services.DroidTabletMobileDevice>().AsSingleton();

            // AsSingleton makes every Resolve of the interface return one shared instance, built
            // on first request; the same holds for each AsSingleton registration below.
            TinyIoCContainer.Current.Register<IResetPasswordService, CalnoTec.Core.Services.ResetPasswordService>().AsSingleton();
            // This delegate registration for IAppManager is replaced by the type registration
            // further down, which TinyIoC lets overwrite the same interface; only the later one is
            // used.
            TinyIoCContainer.Current.Register<IAppManager>((container, options) => new WFMAppManager(container.Resolve<ConsortiumRestClientProvider>(options), container.Resolve<ISessionEventService>(options), container.Resolve<FileService>(options), container.Resolve<IMobileApp>(options), container.Resolve<IMobileDevice>(options), container.Resolve<IConfigurationService>(options), container.Resolve<ILogger>(options)));
            // Registered as a singleton like the services around it, so every consumer shares one
            // WebClientService instance.
            TinyIoCContainer.Current.Register<IWebClientService, WebClientService>().AsSingleton();
            TinyIoCContainer.Current.Register<IThemeZipDownloadService, ThemeZipDownloadService>().AsSingleton();
            // Must stay registered as the concrete WFMConfigurationService, because the factory
            // below casts the resolved interface to that type and would throw InvalidCastException
            // otherwise.
            TinyIoCContainer.Current.Register<IConfigurationService, WFMConfigurationService>().AsSingleton();
            // GeocoderService takes this singleton and reads StartGPSOnLogon from it to decide
            // whether to start location listening on sign-in.
            TinyIoCContainer.Current.Register<IESSConfigurationService, ESSConfigurationService>().AsSingleton();
            TinyIoCContainer.Current.Register<ICryptographyService, DroidCryptographyService>().AsSingleton();
            TinyIoCContainer.Current.Register<IStringConverter, DroidStringConverter>().AsSingleton();
            // GeocoderService fetches its localised alert headers, bodies and button labels
            // through this service by string key.
            TinyIoCContainer.Current.Register<IStringService, WFMThemedStringService>().AsSingleton();
            TinyIoCContainer.Current.Register<IAutoLoginModeService, DroidAutoLoginModeService>().AsSingleton();
            TinyIoCContainer.Current.Register<IJDAEmployeeInfoService, PELDAVIKEmployeeInfoService>().AsSingleton();

            // Makes the concrete type resolve to the same singleton as IConfigurationService
            // instead of creating a second instance with separate state.
            TinyIoCContainer.Current.Register<WFMConfigurationService>((container, options) => (WFMConfigurationService)container.Resolve<IConfigurationService>());

            // Converter names are the keys bindings refer to; renaming one breaks every binding
            // that uses the old name.
            IBindingConverterRegistry bindingConverterRegistry = TinyIoCContainer.Current.Resolve<IBindingConverterRegistry>();
            // One converter object is built here for each name and handed to the registry.
            bindingConverterRegistry.AddValueConverter("HolidayRequestAuditComment", new HolidayRequestAuditCommentConverter());
            bindingConverterRegistry.AddValueConverter("HolidayRequestColor", new HolidayRequestColorConverter());
            bindingConverterRegistry.AddValueConverter("HolidayRequestTextColor", new HolidayRequestTextColorConverter());
            bindingConverterRegistry.AddValueConverter("HolidayRequestText", new HolidayRequestTextConverter());
            bindingConverterRegistry.AddValueConverter("EmptyString", new EmptyStringConverter());
            // Written with its full namespace because CalnoTec.Droid.ESS.Converters is not among
            // the file's using directives.
            bindingConverterRegistry.AddValueConverter("ShiftSwapStatusToString", new CalnoTec.Droid.ESS.Converters.ShiftSwapStatusToStringConverter());
            bindingConverterRegistry.AddValueConverter("EmployeeName", new EmployeeNameConverter());
            bindingConverterRegistry.AddValueConverter("ScheduleEventShiftSwapToString", new ScheduleEventShiftSwapToStringConverter());
            bindingConverterRegistry.AddValueConverter("NextOfKinToString", new NextOfKinToStringConverter());
            bindingConverterRegistry.AddValueConverter("ScheduleRequirementWeekNumber", new ScheduleRequirementWeekNumberConverter());
            bindingConverterRegistry.AddValueConverter("EmptyStringOrNull", new EmptyStringOrNullConverter());
            bindingConverterRegistry.AddValueConverter("ShortToLongFrequency", new ShortToLongFrequencyConverter());
            bindingConverterRegistry.AddValueConverter("EnumToVisibility", new EnumToVisibilityConverter());
            bindingConverterRegistry.AddValueConverter("TrimmedDecimal", new TrimmedDecimalConverter());
            bindingConverterRegistry.AddValueConverter("StringCase", new StringCaseConverter());
            bindingConverterRegistry.AddValueConverter("DateTimeToCustomTimeString", new DateTimeToCustomTimeStringConverter());
            bindingConverterRegistry.AddValueConverter("TimeSpanToCustomTimeString", new TimeSpanToCustomTimeStringConverter());
            bindingConverterRegistry.AddValueConverter("NullableDateTimeToCustomTimeString", new NullableDateTimeToCustomTimeStringConverter());
            bindingConverterRegistry.AddValueConverter("RequestedShiftToStartEndTimeString", new RequestedShiftToStartEndTimeStringConverter());
            bindingConverterRegistry.AddValueConverter("DecimalToPercent", new DecimalToPercentConverter());
            bindingConverterRegistry.AddValueConverter("BoolToItalicFont", new BoolToItalicFontConverter());
            bindingConverterRegistry.AddValueConverter("IsPreviousWeekToColor", new IsPreviousWeekToColorConverter());
            bindingConverterRegistry.AddValueConverter("TimeOffPeriodToString", new TimeOffPeriodToStringConverter());
            bindingConverterRegistry.AddValueConverter("TimeOffTypeAndApprovalToString", new TimeOffTypeAndApprovalToStringConverter());
            bindingConverterRegistry.AddValueConverter("HolidayRequestToStatusString", new HolidayRequestToStatusStringConverter());
            bindingConverterRegistry.AddValueConverter("StringFromDateTime", new StringFromDateTimeConverter());
            bindingConverterRegistry.AddValueConverter("StringFromNullableDateTimeWithDateFormat", new StringFromNullableDateTimeWithDateFormatConverter());
            bindingConverterRegistry.AddValueConverter("StringFromArrayByIndex", new StringFromArrayByIndexConverter());
            bindingConverterRegistry.AddValueConverter("StringFromFormat", new StringFromFormatConverter());
            bindingConverterRegistry.AddValueConverter("StringByJoiningArrayWithSeparator", new StringByJoiningArrayWithSeparatorConverter());
            // This converter and the two after it come from CalnoTec.Core.ESS.Converters, which is
            // not imported, so they are named in full.
            bindingConverterRegistry.AddValueConverter("EmployeeAvailabilityRequestStatus", new CalnoTec.Core.ESS.Converters.EmployeeAvailabilityRequestStatusConverter());
            bindingConverterRegistry.AddValueConverter("ClockingTypeToString", new CalnoTec.Core.ESS.Converters.ClockingTypeToStringConverter());
            bindingConverterRegistry.AddValueConverter("ClockingStatusToString", new CalnoTec.Core.ESS.Converters.ClockingStatusToStringConverter());

            // Resolution is lazy, so registrations made after the IAppManager factory above are
            // still in place when that factory first runs.
            TinyIoCContainer.Current.Register<IConsortiumClientProvider, AppManagerRestClientProvider>().AsSingleton();
            // Registered as a singleton, so all code that resolves ISiestaClient works through one
            // WFMSiestaClient.
            TinyIoCContainer.Current.Register<ISiestaClient, WFMSiestaClient>().AsSingleton();
            // A single AkavacheService instance backs ICacheStore for the whole app.
            TinyIoCContainer.Current.Register<ICacheStore, AkavacheService>().AsSingleton();
            // Overrides the delegate registration above and makes IAppManager a container-built
            // singleton.
            TinyIoCContainer.Current.Register<IAppManager, WFMAppManager>().AsSingleton();
            // Resolution is lazy, so these services are only constructed when first requested.
            TinyIoCContainer.Current.Register<ITimeFormatService, TimeFormatService>().AsSingleton();
            TinyIoCContainer.Current.Register<IAppVersionService, DroidAppVersionService>().AsSingleton();
            TinyIoCContainer.Current.Register<ILocaleService, DroidLocaleService>().AsSingleton();
            TinyIoCContainer.Current.Register<IAnalyticsService, CoreAnalyticsService>().AsSingleton();
            TinyIoCContainer.Current.Register<IFirebaseAnalyticsService, DroidFirebaseAnalyticsService>().AsSingleton();
            TinyIoCContainer.Current.Register<IUserDetailsService, UserDetailsService>().AsSingleton();
            TinyIoCContainer.Current.Register<ITermsOfUseService, TermsOfUseService>().AsSingleton();
            TinyIoCContainer.Current.Register<IConfigPortalService, ConfigPortalService>().AsSingleton();
            TinyIoCContainer.Current.Register<ISettingsService, SettingsService>().AsSingleton();
            TinyIoCContainer.Current.Register<IDeviceRootDetectionService, DroidDeviceRootDetectionService>().AsSingleton();
            // Being a singleton matters here, because GeocoderService sets CanBeShown and reads
            // IsShown on this instance. Any other consumer therefore sees the same flags.
            TinyIoCContainer.Current.Register<ILoginMessagePopupService, LoginMessagePopupService>().AsSingleton();
            // GeocoderService requests the Location permission and opens the app settings screen
            // through this shared instance.
            TinyIoCContainer.Current.Register<IPermissionService, PermissionService>().AsSingleton();
            // Registered as a singleton, so every consumer shares one TimeoutService instance.
            TinyIoCContainer.Current.Register<ITimeoutService, TimeoutService>().AsSingleton();

            // Two-Way Data Binding Events.
            var bindingTwoWayRegistry = TinyIoCContainer.Current.Resolve<IBindingTwoWayRegistry>();
            // Lets a Switch push its Checked value back to the bound property when its
            // CheckedChange event fires.
            bindingTwoWayRegistry.AddTwoWayEvent<Android.Widget.Switch>(b => b.Checked, "CheckedChange");        

            // Employee-facing API services follow. Each is bound as a singleton, so every consumer
            // shares one instance per interface.
            TinyIoCContainer.Current.Register<IEmployeeTimeOffRequestService, EmployeeTimeOffRequestService>().AsSingleton();
            TinyIoCContainer.Current.Register<IJDAVersionService, PELDAVIKVersionService>().AsSingleton();
            TinyIoCContainer.Current.Register<IMyAvailableShiftsService, MyAvailableShiftsService>().AsSingleton();
            TinyIoCContainer.Current.Register<IBlockedApiEndpointsService, BlockedApiEndpointsService>().AsSingleton();
            TinyIoCContainer.Current.Register<IJDAPenaltyThresholdService, PELDAVIKPenaltyThresholdService>().AsSingleton();
            // Registered among the API services as a singleton, so every consumer shares one
            // FeatureConfigurationService.
            TinyIoCContainer.Current.Register<IFeatureConfigurationService, FeatureConfigurationService>().AsSingleton();
            TinyIoCContainer.Current.Register<IJDAMyAvailabilityService, PELDAVIKMyAvailabilityService>().AsSingleton();
            TinyIoCContainer.Current.Register<IMyScheduleService, MyScheduleService>().AsSingleton();
            TinyIoCContainer.Current.Register<IMyTimecardsService, MyTimecardsService>().AsSingleton();
            TinyIoCContainer.Current.Register<IBusinessUnitService, BusinessUnitService>().AsSingleton();
            // Registered as a singleton, so every consumer shares one TimeAndAttendanceService.
            TinyIoCContainer.Current.Register<ITimeAndAttendanceService, TimeAndAttendanceService>().AsSingleton();
            TinyIoCContainer.Current.Register<IEmployeeContactInfoService, EmployeeContactInfoService>().AsSingleton();
            TinyIoCContainer.Current.Register<IAuditReasonService, AuditReasonService>().AsSingleton();
            TinyIoCContainer.Current.Register<IJDAEmployeePaySummaryService, PELDAVIKEmployeePaySummaryService>().AsSingleton();
            // Last service registration before the exception-reporting delegate is installed.
            TinyIoCContainer.Current.Register<ISwapShiftApiService, PELDAVIK.WFM.API.Services.SwapShift.SwapShiftApiService>().AsSingleton();          
			  
            // These handlers are added in place because PELDAVIK.WFM.API project does not have access to the Core methods.
            ResultExtensions._exceptionReportingAction = (exception, message) =>
            {
                // The exception goes to AppCenter before the logger is resolved, so the report is
                // already sent even if resolving ILogger throws.
                AppCenterService.ExceptionHandled(exception);
                // ILogger is resolved at every call rather than captured when the delegate is
                // created, so it must be registered by the time an exception is reported.
                TinyIoCContainer.Current.Resolve<ILogger>().Error(message, exception);
            };
        }
    }
}
