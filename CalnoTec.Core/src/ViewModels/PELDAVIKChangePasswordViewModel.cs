using Consortium.App.Core;
using Consortium.App.Core.Services;
using Consortium.Client.Core;

namespace CalnoTec.Core.ViewModels
{
    /// <summary>
    /// The framework's change-password screen as the app opens it when a password has expired.
    /// </summary>
    public class PELDAVIKChangePasswordViewModel : ChangePasswordViewModel
    {
        public PELDAVIKChangePasswordViewModel(IStringService localiser, IConfigurationService configuration, SessionService session, ISpinnerService spinner, IThemeService themeService)
            : base(localiser, configuration, session, spinner, themeService)
        {
        }

        /// <summary>The reason the screen opened (an expired password) shows until a refusal replaces it.</summary>
        public void Init(string reason)
        {
            ErrorMessage = reason;
        }
    }
}
