/*
 * Turns request objects into strings and responses back into objects, and names its content type.
 */
namespace Siesta {
	public interface ISiestaSerializer {

		string ContentType { get; }

		string Serialize (object request);

		T Deserialize<T> (string response);
	}
}
