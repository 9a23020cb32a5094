namespace Consortium.Model.AppManager
{
	/// <summary>
	/// One published build of an app, as the app manager lists it.
	/// </summary>
	public class AppModel
	{
		public string Version { get; set; }
	}
}
