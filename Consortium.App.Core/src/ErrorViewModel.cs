using Consortium.Client.Core;

namespace Consortium.App.Core
{
	public class ErrorViewModel : AppViewModel
	{
		public string Logo { get; set; }
		public string Text { get; set; }

        public ErrorViewModel(IConfigurationService configuration, IStringService stringService) : base(configuration, stringService)
		{
		}

		/// <summary>
		/// Call this after construction, because the constructor leaves Text and Logo unset until
		/// now.
		/// </summary>
		public void Init(string message)
		{
			Text = message;
			Logo = string.Format("theme://{0}/Logo1.png", Theme.Name);
		}
	}
}
