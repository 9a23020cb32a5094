// Stand-in for the Akavache library, written from this app's callers only (010 AkavacheService,
// WFMEncryptionProvider): the static entry point with the secure store and its scheduler.
using System.Reactive.Concurrency;

namespace Akavache
{
	public static class BlobCache
	{
		static SecureBlobCache s_secure;

		/// <summary>Names the app the cache belongs to.</summary>
		public static string ApplicationName { get; set; }

		/// <summary>Scheduler the cache and its encryption provider work on.</summary>
		public static IScheduler TaskpoolScheduler { get { return TaskPoolScheduler.Default; } }

		/// <summary>The encrypted store; encrypts with the IEncryptionProvider registered in Splat's locator, if any.</summary>
		public static SecureBlobCache Secure { get { EnsureInitialized(); return s_secure; } }

		public static void EnsureInitialized()
		{
			if (s_secure == null)
				System.Threading.Interlocked.CompareExchange(ref s_secure, new SecureBlobCache(), null);
		}
	}

	/// <summary>Encrypts and decrypts the bytes the secure store keeps.</summary>
	public interface IEncryptionProvider
	{
		System.IObservable<byte[]> EncryptBlock(byte[] block);
		System.IObservable<byte[]> DecryptBlock(byte[] block);
	}
}
