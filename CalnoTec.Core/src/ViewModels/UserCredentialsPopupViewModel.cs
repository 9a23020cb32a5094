using Consortium.App.Core;
using Consortium.Client.Core;

namespace CalnoTec.Core.ViewModels
{
    /// <summary>
    /// Asks for a user name and password and returns them as "username" and "password".
    /// </summary>
    public class UserCredentialsPopupViewModel : WFMViewModel
    {
        protected override string AnalyticsViewModelName => "User Credentials Popup";

        public string Username { get; set; }
        public string Password { get; set; }

        public UserCredentialsPopupViewModel(IConfigurationService config, IStringService localiser) : base(config, localiser)
        {
        }

        public void OnSubmit()
        {
            Close(new { from = nameof(UserCredentialsPopupViewModel), username = Username, password = Password });
        }
    }
}
