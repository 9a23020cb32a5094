/*
 * Base view model that exposes the configuration service, app settings, theme and localiser, plus
 * two loading flags that notify on every set.
 */
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;

namespace Consortium.App.Core
{
	public abstract class AppViewModel : ConsortiumViewModel
	{
		private bool m_loading;
		private bool m_backgroundLoading;

		protected AppViewModel(
			IConfigurationService configuration,
			IStringService stringService
		)
		{
			Localiser = stringService;
			Configuration = configuration;

			Values = Configuration.AppConfig;
			// Values keeps the store object that the loader clears and refills, so it follows
			// reloads. Theme keeps the AppTheme current at construction, and the loader assigns a
			// new object on each theme load.
			Theme = Configuration.AppTheme;

			Loading = false;
			BackgroundLoading = false;
		}

		public virtual string Title { get; set; }
		public IStringService Localiser { get; set; }

		public IConfigurationService Configuration { get; private set; }

		public IConfiguration Values { get; protected set; }
		public AppTheme Theme { get; protected set; }

		/// <summary>
		/// Setting this raises PropertyChanged even when the value is unchanged.
		/// </summary>
		public virtual bool Loading
		{
			get { return m_loading; }
			protected set
			{
				m_loading = value;
				RaisePropertyChanged(() => Loading);
			}
		}

		public bool BackgroundLoading
		{
			get { return m_backgroundLoading; }
			protected set
			{
				m_backgroundLoading = value;
				RaisePropertyChanged(() => BackgroundLoading);
			}
		}
	}
}
