/*
 * Theme values read from a theme folder's Theme.json, with colors kept as the strings written in
 * the file. When ConfigurationService loads a theme it overwrites Name with the folder name.
 */
using System.ComponentModel;
using Newtonsoft.Json;
using M = Consortium.Model.AppManager;

namespace Consortium.App.Core
{
	public class AppTheme
	{
		public AppTheme ()
		{
		}

		public string Name { get; set; }
		public string LoginBarColor { get; set; }
		public string LoginErrorColor { get; set; }
		public string PrimaryColor { get; set; }
		public string TintColor { get; set; }
		public string SecondaryColor { get; set; }
		public string HighlightColor { get; set; }
		public string LightColor { get; set; }
		public string SignOutColor { get; set; }
		public string DarkSeparatorColor { get; set; }
		public string LightSeparatorColor { get; set; }
		public string DarkTextColor { get; set; }
		public string PrimaryTextColor { get; set; }
		public string CollectionHighlightColor { get; set; }
		public string NavigationBarTextColor { get; set; }
		public string NavigationBarTintColor { get; set; }

		/// <summary>
		/// DefaultValue with Populate makes Json.NET set this value when the property is absent
		/// from the JSON. The attribute alone assigns nothing, so an AppTheme built with new keeps
		/// null here and false for ShowLoginBar.
		/// </summary>
		[DefaultValue("#21000000")]
		[JsonProperty( DefaultValueHandling = DefaultValueHandling.Populate)]
		public string NavigationBarShadowColor { get; set; }
		public string FixedShiftColor { get; set; }

		[DefaultValue("#000000")]
		[JsonProperty( DefaultValueHandling = DefaultValueHandling.Populate)]
		public string TableHeaderBackgroundColor { get; set; }

		[DefaultValue("#FFFFFF")]
		[JsonProperty( DefaultValueHandling = DefaultValueHandling.Populate)]
		public string TableHeaderTextColor { get; set; }


		[DefaultValue("#007AFF")]
		[JsonProperty( DefaultValueHandling = DefaultValueHandling.Populate)]
		public string LinkableTextColor { get; set; }

		[DefaultValue(true)]
		[JsonProperty( DefaultValueHandling = DefaultValueHandling.Populate)]
		public bool ShowLoginBar { get; set; }		
	}
}
