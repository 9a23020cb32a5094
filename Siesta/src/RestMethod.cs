/*
 * The HTTP verbs a request can use, stored in a byte.
 */
namespace Siesta
{
	public enum RestMethod : byte {
		GET, POST, PUT, DELETE, PATCH, HEAD
	}
}
