/*
 * Carries the theme folder name, such as "Default", that OnThemeChanged raises.
 */
using System;
namespace Consortium.App.Core
{
	public class AppThemeChangedEventArgs : EventArgs
	{
		public string ThemeName { get; set; }
	}
}
