/*
 * Registers the manager module's binding value converters under string keys and maps a file scheme
 * to local storage during app setup. InitialiseFirst does nothing. InitialiseLast resolves shared
 * services from the TinyIoC container, so those services must already be registered when it runs.
 * It fills the converter registry first and then calls SetupAcknowledgedExceptionScheme.
 */
using Consortium.App.Core;
using Consortium.Client.Core;
using PELDAVIK.WFM.MobileConsumer.Version2;
using System;
using CalnoTec.Core.MGR;
using CalnoTec.Core.MGR.Services;
using CalnoTec.Core.MGR.Services.Abstract;
using CalnoTec.Core.MGR.ServicesImplementation;
using CalnoTec.Core.MGR.ViewModels;
using CalnoTec.Droid.MGR.Converters;
using Android.App;
using Android.Views;
using Android.Widget;
using CalnoTec.Droid.Shared.Converters;
using Consortium.Client.Droid;
using PELDAVIK.WFM.MobileConsumer.Version2.Private;
using TinyIoC;
using PELDAVIK.WFM.API.Private;
using CalnoTec.Core.MGR.Models;

namespace CalnoTec.Droid.MGR
{
	public class MGRSetup : IConsortiumSetup
	{


		public void InitialiseFirst ()
		{
			
		}

		public void InitialiseLast ()
		{
			// Bindings look up converters by the key string given here, not by class name, so a
			// WithConversion call must use the exact key. For example, the key RedFilterTextColor
			// resolves to RedTextColorConverter.
			IBindingConverterRegistry registry = TinyIoCContainer.Current.Resolve<IBindingConverterRegistry> ();
			registry.AddValueConverter ("FilterTextColour", new FilterTextColourConverter ());
			registry.AddValueConverter ("AccuracyToColour", new AccuracyToColourConverter ());
			registry.AddValueConverter ("ShiftToBackgroundColour", new ShiftToBackgroundColourConverter ());
			registry.AddValueConverter ("FilterBackgroundColour", new FilterBackgroundColourConverter ());
			// The fully qualified names tie these converters to the core MGR converters namespace,
			// while the unqualified ones resolve through the using directives at the top of the
			// file.
			registry.AddValueConverter ("FilterString", new CalnoTec.Core.MGR.Converters.FilterStringConverter ());
			registry.AddValueConverter ("UnpairedPunchesColourConverter", new UnpairedPunchesColourConverter ());
			registry.AddValueConverter ("DailyOverviewExceptionBackgroundColour", new DailyOverviewExceptionBackgroundColourConverter ());
			registry.AddValueConverter ("EditShiftMinorExceptionIcon", new EditShiftMinorExceptionIconConverter ());
			registry.AddValueConverter ("EditShiftMinorExceptionsBackgroundColour", new EditShiftMinorExceptionsBackgroundColourConverter ());
			registry.AddValueConverter ("AcknowledgeExceptionIcon", new AcknowledgeExceptionIconConverter ());
			registry.AddValueConverter ("ShiftSummaryTime", new CalnoTec.Core.MGR.Converters.ShiftSummaryTimeConverter ());
		    registry.AddValueConverter("WeeklyOverviewPunchExceptionsString", new CalnoTec.Core.MGR.Converters.WeeklyOverviewPunchExceptionsStringConverter());
            registry.AddValueConverter("PayAllocationWeekString", new CalnoTec.Core.MGR.Converters.PayAllocationWeekStringConverter());

            registry.AddValueConverter ("MGRDecimalToCurrency", new CalnoTec.Core.MGR.Converters.MGRDecimalToCurrencyConverter ());
		    registry.AddValueConverter("MGRDecimalToRoundedCurrency", new CalnoTec.Core.MGR.Converters.MGRDecimalToRoundedCurrencyConverter());
		    registry.AddValueConverter("ReportMetricValueFormat", new ReportMetricValueFormatConverter());
            registry.AddValueConverter("ScheduleTabColor", new ScheduleTabColorConverter());
			registry.AddValueConverter ("RedFilterTextColor", new RedTextColorConverter());
			registry.AddValueConverter ("RedFilterTitleTextColor", new RedTextTitleColorConverter());
			
			SetupAcknowledgedExceptionScheme ();
		}

		/// <summary>
		/// Maps the AcknowledgedExceptions scheme to a folder of the same name inside the Personal
		/// special folder. Paths under that scheme then resolve to local device storage instead of
		/// embedded resources.
		/// </summary>
		void SetupAcknowledgedExceptionScheme ()
		{
			FileService fileService = TinyIoCContainer.Current.Resolve<FileService>();
			var localPath = System.Environment.GetFolderPath (System.Environment.SpecialFolder.Personal);
			fileService.RegisterScheme ("AcknowledgedExceptions", new FileSchemeLocal(System.IO.Path.Combine(localPath, "AcknowledgedExceptions")));
		}
	}
}
