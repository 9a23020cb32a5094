/*
 * Maps a request object and a RestMethod to a route string.
 */
namespace Siesta
{
	public interface ISiestaRouter
	{
		string GetRoute(object send, RestMethod method);
	}
}
