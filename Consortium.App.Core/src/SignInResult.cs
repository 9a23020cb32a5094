/*
 * Outcome of a sign-in: success flag, reply code, retry hint, failure reason and message.
 * OperationComplete defaults to success with code 200 and leaves FailReason at its zero value,
 * AlreadySignedIn.
 */
namespace Consortium.App.Core
{
	public class SignInResult
	{
		public SignInResult()
		{
		}

		public int ReplyCode { get; set; }
		public bool Success { get; set; }
		public bool ShouldRetry { get; set; }
		public Reason FailReason { get; set; }
		public string Message { get; set; }

		public static SignInResult OperationComplete(bool success = true, int code = 200)
		{
			return new SignInResult { Success = success, ReplyCode = code };
		}

		public enum Reason
		{
			AlreadySignedIn = 0,
			InvalidCredentials = 1,
			NotAcceptedTermsOfService = 2,
			IncompatibleVersion = 3,
			DataError = 4,
			ConnectionError = 5,
			NetworkError = 6,
			Timeout = 7,
			PasswordExpired = 8,
			AccountLocked = 9,
			AppLocked = 10,
			InvalidURL = 11,
			SSLCertificateError = 12,
			Other = 13,
			Success = 14,
			NotSignedIn = 15,
			Cookie = 16,
			IdentityProviderAuthenticationFailed = 17,
			// The names the session services use for the reasons above.
			Username = InvalidCredentials,
			UnAuthorized = InvalidCredentials,
			Expired = PasswordExpired,
			LockedOut = AccountLocked,
			InvalidCredentialsTooManyAttempts = AccountLocked,
			Network = NetworkError,
			Unreachable = ConnectionError,
			ConnectionFailure = ConnectionError,
			Certificate = SSLCertificateError,
			ServerError = DataError,
			InvalidInitiationURL = InvalidURL,
		}
	}
}
