/*
 * Failure codes for requests, with every value negative, from -1 to -8.
 */
namespace Siesta
{
	public enum RestError {
		Cancelled = -1,
		UnknownError = -2,
		NetworkError = -3,
		Timeout = -4,
		ConnectionError = -5,
		UnhandledContent = -6,
		MaxRetires = -7,
		SSLError = -8
	};
}
