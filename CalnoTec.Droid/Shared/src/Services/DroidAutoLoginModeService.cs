/*
 * An Android subclass of the shared auto-login mode service. It passes every dependency straight
 * to the base and overrides only how it waits for the soft keyboard to close.
 */
using Consortium.Client.Core;
using System.Threading.Tasks;
using CalnoTec.Core.Services;
using CalnoTec.Core.Services.Abstract;

namespace CalnoTec.Droid.Shared.Services
{
	public class DroidAutoLoginModeService : AutoLoginModeService
	{
		public DroidAutoLoginModeService(
			IAlertBox alertbox,
			IBiometricService biometricService,
			IPINService PINService,
			IStringService localiser,
			ISSOCookieStore ssoCookieStore,
			ICredentialStoreService credentialStore,
			IMobileDevice device,
			IToastService toastService,
			ISettingsService settingsService,
			IOpenIDConnectService openIDConnectService,
			IAppSpeedRecordingService appSpeedRecordingService)
			: base(alertbox, biometricService, PINService, localiser, ssoCookieStore, credentialStore, device, toastService, settingsService, openIDConnectService, appSpeedRecordingService)
		{
		}

		public override async Task WaitForKeyboardToDismiss()
		{
			// Uses a fixed one-second delay instead of observing the keyboard, so callers always
			// wait the full second.
			await Task.Delay(1000);
		}
	}
}
