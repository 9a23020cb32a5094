/*
 * Declares string and byte-array decryption and byte-array encryption with a string key.
 */
using Consortium.Client.Core;

namespace Consortium.App.Core
{
	public interface ICryptographyService
	{
		string Decrypt(string key, string textToDecrypt);
		byte[] Decrypt(byte[] blockToDecrypt, string key);

		byte[] Encrypt(byte[] blockToEncrypt, string key);
	}
}
