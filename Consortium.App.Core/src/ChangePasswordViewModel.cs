/*
 * Backs the change-password screen: the three password fields and an error message are bindable,
 * and submitting asks the session service to change the password. Success closes the screen with
 * the new password and IsExpired false; failure shows the service's message. Logo and background
 * paths are set once, in the constructor, from the current theme.
 */
using Consortium.Client.Core;
using System;
using System.Threading.Tasks;

namespace Consortium.App.Core 
{
    public class ChangePasswordViewModel : AppViewModel
    {
        private string m_errorMessage;
        private string m_oldPassword;
        private string m_newPassword;
        private string m_confirmPassword;

        private readonly SessionService m_session;
        private readonly ISpinnerService m_spinner;
        private readonly Services.IThemeService m_themeService;

        public string ErrorMessage
        {
            get { return m_errorMessage; }
            set
            {
                m_errorMessage = value;
                RaisePropertyChanged(() => ErrorMessage);
            }
        }

        public string OldPassword
        {
            get { return m_oldPassword; }
            set
            {
                m_oldPassword = value;
                RaisePropertyChanged(() => OldPassword);
            }
        }

        public string NewPassword
        {
            get { return m_newPassword; }
            set
            {
                m_newPassword = value;
                RaisePropertyChanged(() => NewPassword);
            }
        }

        public string ConfirmPassword
        {
            get { return m_confirmPassword; }
            set
            {
                m_confirmPassword = value;
                RaisePropertyChanged(() => ConfirmPassword);
            }
        }

        public string Logo1 { get; set; }

        public string Logo2 { get; set; }

        public string Background {get;set; }


        public ChangePasswordViewModel(IStringService localiser, 
                    IConfigurationService configuration,
                    SessionService session, 
                    ISpinnerService spinner,
                    Services.IThemeService themeService)
                :base(configuration, localiser)    
        {
            m_session = session;
            m_spinner = spinner;
            m_themeService = themeService;
            UpdateImagePaths();
        }

        /// <summary>
        /// The change call starts first, then a 500 ms delay runs alongside it, so the spinner
        /// stays up for at least half a second; e.g. a 200 ms reply keeps it for 500 ms, an 800 ms
        /// reply for 800 ms.
        /// </summary>
        public async void OnSubmitButton()
        {
            var spinnerToken = m_spinner.Show("Sending");
            var changePasswordTask = m_session.ChangePassword(OldPassword, NewPassword, ConfirmPassword);
            await Task.Delay(500);
            var changePasswordResult = await changePasswordTask;
            m_spinner.Dismiss(spinnerToken);

            if (changePasswordResult.Success)
            {
                Close(new {newPassword = NewPassword, IsExpired = false});
            }
            else
            {
                ErrorMessage = changePasswordResult.Message;
            }
        }

        /// <summary>
        /// Closes without return values, unlike a successful submit.
        /// </summary>
        public void OnCancelButton()
        {
            Close();
        }

        private void UpdateImagePaths()
        {
            // Logo paths point at Logo1.png and Logo2.png in the theme folder named by Theme.Name;
            // they are not recomputed if the theme changes later.
            Logo1 = string.Format("theme://{0}/Logo1.png", Theme.Name);
            Logo2 = string.Format("theme://{0}/Logo2.png", Theme.Name);
            Background = m_themeService.GetBackgroundPath();
        }
    }
}
