/*
 * Exposes Akavache's encrypted BlobCache.Secure store through the ICacheStore interface, wrapping
 * each stored value in a CacheObject<T> that records its creation time and duration. The
 * constructor initialises BlobCache, names the cache after the mobile app's Id, registers the
 * injected encryption provider with Splat's Locator as IEncryptionProvider, and then vacuums the
 * secure cache. The async methods bridge Akavache's observables to Tasks by subscribing an
 * AsyncSubject and awaiting it.
 */
using System;
using System.Collections.Generic;
using System.Reactive;
using System.Reactive.Linq;
using System.Reactive.Subjects;
using System.Threading.Tasks;
using Akavache;
using Splat;
using CalnoTec.Core.Cryptography;
using Consortium.Client.Core;
using Consortium.Client.Core.Utility;
using ILogger = Consortium.Client.Core.Utility.ILogger;

namespace CalnoTec.Core.Services
{
	[ConsortiumService]
	public class AkavacheService : ICacheStore
	{
	    private readonly ILogger m_logger;
	    private readonly IMobileApp m_mobileApp;
	    private readonly IWFMEncryptionProvider m_providerInstance;

	    public AkavacheService(ILogger logger, IMobileApp mobileApp, IWFMEncryptionProvider encryptionProvider)
	    {
	        m_logger = logger;
	        m_mobileApp = mobileApp;
	        try
	        {
	            BlobCache.EnsureInitialized();
                BlobCache.ApplicationName = m_mobileApp.Id;

                m_providerInstance = encryptionProvider;
	            // The provider is given the task pool scheduler that BlobCache itself uses.
	            m_providerInstance.Scheduler = BlobCache.TaskpoolScheduler;
                // The provider is registered with the Locator before CleanUp first touches
                // BlobCache.Secure.
                Locator.CurrentMutable.Register(() => m_providerInstance, typeof(IEncryptionProvider));

                CleanUp();
            }
	        catch (Exception ex)
	        {
                m_logger.Error(ex.ToString());
                AppCenterService.ExceptionHandled(ex);
            }
	    }

		/// <summary>
		/// Returns only the Data part of the entry; a KeyNotFoundException is logged and reported,
		/// and the method then returns null.
		/// </summary>
		public async Task<T> Get<T>(String key) where T : class
		{
		    try
		    {
		        CacheObject<T> o = await Details<T>(key);
		        return o.Data;                
		    }
		    catch (KeyNotFoundException e)
		    {
                m_logger.Error(String.Format("[CACHE] Error reading from cache {0}", e.Message));
                AppCenterService.ExceptionHandled(e);
      
                return default(T);		        
		    }                   
		}

        public async Task<CacheObject<T>> Details<T>(String key) where T : class
        {
            var subject = new AsyncSubject<CacheObject<T>>();
            // For a missing key this inserts and returns a placeholder with null Data and a zero
            // Duration, so Get returns null and a later Contains reports the key as present.
            var temp = BlobCache.Secure.GetOrCreateObject(key, () => new CacheObject<T>
            {
                CreatedDate = DateTime.Now,
                Data = default(T),
                Duration = default(TimeSpan)
            });
            temp.Subscribe(subject);

            // An AsyncSubject emits only the last value, once the source completes; awaiting it
            // yields that value or rethrows the source's error.
            return await subject;                        
        }

        public async Task<bool> Contains(String key)
        {
            var subject = new AsyncSubject<DateTimeOffset?>();
            var temp = BlobCache.Secure.GetCreatedAt(key);
            temp.Subscribe(subject);

            var createdAt = await subject;
            // GetCreatedAt yields null for an absent key, so HasValue decides presence.
            return createdAt.HasValue;
        }

		public async Task Add<T>(String key, T obj, TimeSpan duration) where T : class
		{
            // TimeSpan.MaxValue is swapped for 100000 days (about 274 years), so adding it to the
            // current time stays within the DateTime range.
            if (duration == TimeSpan.MaxValue)
            {
                duration = new TimeSpan(100000, 0, 0, 0);
            }
            var cacheObj = new CacheObject<T>() { Data = obj, CreatedDate = DateTime.Now, Duration = duration };
            var subject = new AsyncSubject<Unit>();

            // The same duration is stored inside the wrapper and passed to Akavache as the entry's
            // expiration.
            var temp = BlobCache.Secure.InsertObject(key, cacheObj, duration);
            temp.Subscribe(subject);

            await subject;                
		}

        public void CleanUp()
        {
            // Vacuum drops expired entries; it runs once at construction.
            BlobCache.Secure.Vacuum();
        }

        public async Task Remove(String key)
        {                
            var subject = new AsyncSubject<Unit>();
            var temp = BlobCache.Secure.Invalidate(key);
            temp.Subscribe(subject);

            await subject;
        }

        public async Task RemoveAll()
        {     
            var subject = new AsyncSubject<Unit>();
            var temp = BlobCache.Secure.InvalidateAll();
            temp.Subscribe(subject);

            await subject;            
        }  
	}
}
