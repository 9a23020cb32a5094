using System.Collections.Generic;
using System.Linq;
using Consortium.App.Core;
using Consortium.Client.Core;
using PELDAVIK.WFM.API.Common;
using CalnoTec.Core.Common;
using CalnoTec.Core.Controls;
using CalnoTec.Core.ESS.Services;
using CalnoTec.Core.Models.Schedule;
using CalnoTec.Core.Services;
using CalnoTec.Core.ViewModels;

namespace CalnoTec.Core.ESS.ViewModels
{
	/// <summary>
	/// Base for schedule screens: the date spinner picks the period, RetrieveData loads it and OnLoad takes
	/// the days in, cached ones first.
	/// </summary>
	public abstract class BaseScheduleViewModel : WFMViewModel
	{
		protected readonly ResultHandler m_resultHandler;
		protected readonly ESSModuleSettingsService m_moduleSettings;
		protected BaseScheduleDay[] m_days;

		public IDateSpinnerHandler DateSpinner { get; protected set; }

		public virtual BaseScheduleDay[] Days {
			get { return m_days; }
			set {
				m_days = value;
				RaisePropertyChanged(() => Days);
			}
		}

		protected BaseScheduleViewModel(ResultHandler resultHandler, ESSModuleSettingsService moduleSettings, IConfigurationService configService, IStringService stringService)
			: base(configService, stringService)
		{
			m_resultHandler = resultHandler;
			m_moduleSettings = moduleSettings;
			DateSpinner = new DateSpinnerHandler(stringService, configService, moduleSettings);
			DateSpinner.OnUpdatedDate = OnViewReload;
		}

		protected abstract void RetrieveData();

		/// <summary>The period the spinner steps by; the screen opens on the one holding today (or the "date" it is given).</summary>
		protected abstract DateSpinner.TimePeriod Period { get; }

		/// <summary>The spinner is set to today's period without a reload, then the first load runs.</summary>
		public override void OnViewInit(IConfiguration values)
		{
			var onUpdated = DateSpinner.OnUpdatedDate;
			DateSpinner.OnUpdatedDate = null;
			DateSpinner.Init(values != null && values.HasValue("date") ? values.GetObject<System.DateTime>("date").Date : System.DateTime.Today, Period);
			DateSpinner.OnUpdatedDate = onUpdated;
			base.OnViewInit(values);
			RetrieveData();
		}

		public override void OnViewReload()
		{
			base.OnViewReload();
			RetrieveData();
		}

		/// <summary>
		/// A cached answer shows at once and keeps BackgroundLoading set until the current one arrives;
		/// a failure goes to the result handler and keeps the days shown.
		/// </summary>
		protected void OnLoad(Result<IEnumerable<BaseScheduleDay>> result, CacheType cacheType)
		{
			if (result == null || !result.Success) {
				if (result != null) {
					m_resultHandler.TryHandleResponse(result);
				}
				return;
			}
			// The days are here, so the screen is no longer loading when it handles them.
			Loading = false;
			BackgroundLoading = cacheType == CacheType.Cached;
			Days = result.Object?.ToArray();
			OnRetrievedData();
		}

		public virtual void OnRetrievedData()
		{
		}
	}
}
