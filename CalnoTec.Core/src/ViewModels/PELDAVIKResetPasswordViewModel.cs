/*
 * Extends the base reset-password screen. On init it prefills the username from the view
 * configuration and sets logo visibility from the theme. On submit it picks one of two paths: the
 * base class submit when an app config flag is set, or a call to the reset service, shown with a
 * spinner, when a reset URL is configured. The service path stores its outcome in Success, which
 * raises a change notification, and reports the outcome with an alert.
 */
using System;
using System.Threading.Tasks;
using PELDAVIK.WFM.API.Common;
using Consortium.App.Core;
using Consortium.App.Core.Services;
using Consortium.Client.Core;
using CalnoTec.Core.Services;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Core.ViewModels
{
    /// <summary>
    /// Reset password screen that uses the native flow when configured, otherwise a service call
    /// when a reset URL exists.
    /// </summary>
    public class PELDAVIKResetPasswordViewModel : ResetPasswordViewModel
    {
        /// <summary>
        /// Only the service path of OnSubmitButton writes this, so it stays at its last value,
        /// false by default, when the base submit path runs instead.
        /// </summary>
        private bool m_success = false;
        public bool Success
        {
            get
            {
                return m_success;
            }
            set
            {
                m_success = value;
                RaisePropertyChanged(() => Success);
            }
        }

        private bool _logoVisibility;
        public bool LogoVisibility
        {
            get
            {
                return _logoVisibility;
            }
            set
            {
                _logoVisibility = value;
                RaisePropertyChanged(() => LogoVisibility);
            }
        }

        private readonly IResetPasswordService m_passwordResetService;
        private readonly IESSConfigurationService m_essConfigService;
        private readonly ISpinnerService m_spinnerService;
        private readonly IAlertBox m_alertBox;

        public PELDAVIKResetPasswordViewModel(SessionService session, 
                                         ISpinnerService spinner, 
                                         IAlertBox alertBox, 
                                         IStringService localiser, 
                                         IMobileApp mobileApp, 
                                         IConfigurationService configuration, 
                                         IThemeService themeService,
                                         IResetPasswordService resetPasswordService,
                                         IESSConfigurationService essConfigurationService)
                                         : base(session, spinner, alertBox, localiser, mobileApp, configuration, themeService)
        {
            m_passwordResetService = resetPasswordService;
            m_essConfigService = essConfigurationService;
            // These hold the same spinner and alert instances passed to the base constructor, kept
            // here for the service path of OnSubmitButton.
            m_spinnerService = spinner;
            m_alertBox = alertBox;
        }

        public override void OnViewInit(IConfiguration values)
        {
            base.OnViewInit(values);
            // A username that is empty here makes OnSubmitButton do nothing until the user enters
            // one.
            Username = values.GetString("username");
            LogoVisibility = Theme.ShowLoginBar;
        }

        /// <summary>
        /// Nothing happens with an empty username, or when neither the native page nor a reset URL
        /// is configured.
        /// </summary>
        public async Task OnSubmitButton()
        {
            if (!string.IsNullOrEmpty(Username))
            {
                // The flag defaults to false when absent, so the reset-service path is the
                // default.
                bool usingNativeForgotPasswordPage = Configuration.AppConfig.GetBoolean(AppConfigNames.CanResetPassword, false);
                // The statement lambda discards whatever the base call returns, so the await ends
                // as soon as that call returns.
                if (usingNativeForgotPasswordPage)
                    await Task.Run(() => { base.OnSubmitButton(); });
                else
                {
                    // Only the presence of the URL is tested; the URL itself is not passed
                    // anywhere here, since the service receives just the username.
                    bool shouldOpenUrl = !string.IsNullOrEmpty(m_essConfigService.PasswordResetUrl);
                    if (shouldOpenUrl)
                    {
                        // The returned token identifies this spinner, so the later Dismiss hides
                        // exactly the one shown here.
                        var token = m_spinnerService.Show(Localiser.Get("submitting"));

                        // A throwing call is reported and counts as a failed reset, so the spinner
                        // is still dismissed and the error alert shown.
                        Result<bool> response = null;
                        try
                        {
                            // If this call throws, response keeps its null value and the code
                            // below treats the attempt as failed.
                            response = await m_passwordResetService.ResetPassword(Username);
                        }
                        catch (Exception e)
                        {
                            AppCenterService.ExceptionHandled(e);
                        }
                       
                        m_spinnerService.Dismiss(token);
                        // Success needs a non-null response, a successful call and a true result;
                        // the screen closes only after the success alert is dismissed.
                        if (response != null && response.Success && response.Object)
                        {
                            this.Success = true;
                            m_alertBox.ShowOK(Localiser.Get("reset_password_successtitle"), Localiser.Get("reset_password_successmessage"), (x) => Close());
                        }
                        else
                        {
                            this.Success = false;
                            // The empty callback leaves the screen open, so the user can correct
                            // the username and submit again.
                            m_alertBox.ShowOK(Localiser.Get("reset_password_errortitle"), Localiser.Get("reset_password_errormessage"), (x) => { });
                        }
                    }
                }
            }
        }
    }
}
