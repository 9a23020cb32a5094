using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using Consortium.App.Core;

namespace CalnoTec.Droid.Shared.Services
{
    /// <summary>
    /// AES (CBC) with a key made from the SHA-256 of the key text; an encrypted block starts with
    /// its 16-byte IV. Text is Base64 of such a block.
    /// </summary>
    public class DroidCryptographyService : ICryptographyService
    {
        public string Decrypt(string key, string textToDecrypt)
        {
            return Encoding.UTF8.GetString(Decrypt(Convert.FromBase64String(textToDecrypt), key));
        }

        public byte[] Decrypt(byte[] blockToDecrypt, string key)
        {
            using (var aes = Create(key))
            {
                aes.IV = blockToDecrypt.AsSpan(0, 16).ToArray();
                return aes.DecryptCbc(blockToDecrypt.AsSpan(16), aes.IV);
            }
        }

        public byte[] Encrypt(byte[] blockToEncrypt, string key)
        {
            using (var aes = Create(key))
            using (var output = new MemoryStream())
            {
                aes.GenerateIV();
                output.Write(aes.IV, 0, aes.IV.Length);
                var encrypted = aes.EncryptCbc(blockToEncrypt, aes.IV);
                output.Write(encrypted, 0, encrypted.Length);
                return output.ToArray();
            }
        }

        private static Aes Create(string key)
        {
            var aes = Aes.Create();
            aes.Key = SHA256.HashData(Encoding.UTF8.GetBytes(key ?? string.Empty));
            return aes;
        }
    }
}
