/*
 * Describes one entry of the navigation drawer: the view model type it opens, a visibility key, a
 * fade colour, a landing-page flag, a notification text and a show type. Name and image are looked
 * up in the drawer's configuration first, with the constructor values passed as fallbacks. Every
 * shorter constructor funnels into the full one. When not given, the full one receives white
 * "#ffffff" as the fade colour, a null configuration and logger, an empty notification and no
 * landing page.
 */
using System;
using System.Text;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;

namespace Consortium.App.Core
{
	public class AppDrawer : IAppDrawer
	{
		private string m_name;
		private string m_image;

		public Type Model { get; protected set; }

		public string Visibility { get; protected set; }

		public IConfiguration Configuration { get; protected set; }

		public ILogger Logger { get; protected set; }

		public String FadeColor { get; protected set; }

		public bool LandingPage { get; protected set; }

		public string Notification { get; set; }

		/// <summary>
		/// Resolved on every read: the "name" configuration value, with m_name passed to GetString
		/// as the default.
		/// </summary>
		public string Name
		{
			get
			{
				return Configuration.GetString("name", m_name);
			}
		}

		public string Image
		{
			get
			{
				return Configuration.GetString("image", m_image);
			}
		}

		#region Constructor


		public AppDrawer(string name, string image, Type model, string visibility)
			: this(name, image, model, visibility, "#ffffff", null, null, string.Empty, false)
		{
		}

		public AppDrawer(string name, string image, Type model, string visibility, bool landingPage)
			: this(name, image, model, visibility, "#ffffff", null, null, string.Empty, landingPage)
		{
		}

		public AppDrawer(string name, string image, Type model, string visibility, string notification, bool landingPage)
			: this(name, image, model, visibility, "#ffffff", null, null, notification, landingPage)
		{
		}

		public AppDrawer(string name, string image, Type model, string visibility, string fadeColor)
			: this(name, image, model, visibility, fadeColor, null, null, string.Empty, false)
		{
		}

		public AppDrawer(string name, string image, Type model, string visibility, string fadeColor, 
			IConfiguration configuration, ILogger logger, string notification) 
			: this(name, image, model, visibility, fadeColor, configuration, logger, notification, false)
		{
		}

		public AppDrawer(string name, string image, Type model, string visibility, string fadeColor, 
			IConfiguration configuration, ILogger logger, string notification = "", bool landingPage = false, ViewShowType showType = ViewShowType.Auto)
		{
			m_name = name;
			m_image = image;
			Model = model;
			Visibility = visibility;
			FadeColor = fadeColor;
			// The given configuration, even when null, is wrapped in a new ConfigurationStore
			// together with the logger, so Configuration is never the caller's own instance.
			Configuration = new ConfigurationStore(configuration, logger);
			Logger = logger;
			Notification = notification;
			LandingPage = landingPage;
			ShowType = showType;
		}

		#endregion
		#region IAppDrawer
		public Consortium.Client.Core.ViewShowType ShowType { get; set; }

		/// <summary>
		/// The copy takes the resolved Name and Image as its defaults and the existing
		/// ConfigurationStore, which the copy's constructor wraps again in another store.
		/// </summary>
		public IAppDrawer Clone()
		{
			return new AppDrawer(Name, Image, Model, Visibility, FadeColor, Configuration, Logger, Notification, LandingPage, ShowType);
		}
		#endregion
	}
}
