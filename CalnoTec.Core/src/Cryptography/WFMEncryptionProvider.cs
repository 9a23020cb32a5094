/*
 * Lets Akavache encrypt and decrypt cache blocks through ICryptographyService using one key fixed
 * at construction. Each call runs as an observable on whatever Scheduler holds at that moment.
 */
using Akavache;
using Consortium.App.Core;
using Consortium.Client.Core;
using Newtonsoft.Json;
using System;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using TinyIoC;
using CalnoTec.Core.Services;

namespace CalnoTec.Core.Cryptography
{
	/// <summary>
	/// See <see cref="https://github.com/akavache/Akavache/blob/master/src/Akavache/AppKeyRijndaelEncryptionProvider.cs"/> for original code
	/// </summary>
	[ConsortiumService]
	public class WFMEncryptionProvider : IWFMEncryptionProvider, IEncryptionProvider
    {
		readonly ICryptographyService m_cryptographyService;
		string m_appKey;

		public IScheduler Scheduler { get; set; }

		public WFMEncryptionProvider(ICryptographyService cryptographyService, IConfigurationService configService)
		{
            m_cryptographyService = cryptographyService;
			// With the "Cache" suffix the key is the app Id plus "Cache", so theme changes never
			// alter it.
			m_appKey = CryptographyHelper.GenerateAppKey(configService, "Cache");
		}

		public IObservable<byte[]> DecryptBlock(byte[] block)
        {
			return Observable.Start(() =>
            {
                // The byte overload takes the block before the key, the reverse of the string
                // Decrypt used by CryptographyHelper.
                return m_cryptographyService.Decrypt(block, m_appKey);

			}, Scheduler);
		}

		public IObservable<byte[]> EncryptBlock(byte[] block)
        {
			return Observable.Start(() =>
            {
                return m_cryptographyService.Encrypt(block, m_appKey);
			}, Scheduler);
		}
	}
}
